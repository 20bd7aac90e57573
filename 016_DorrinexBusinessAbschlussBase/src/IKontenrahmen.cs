using System;
using System.Collections.Generic;

namespace Dorrinex.Business.Abschluss.Base
{
	/// <summary>
	/// Interface f. Kontenrahmen
	/// </summary>
	public interface IKontenrahmen : Dorrinex.Business.Base.IBusinessObject, System.IDisposable
	{			
		/// <summary>
		/// Kontenrahmendatenbasis auslesen
		/// </summary>
		bool GetKontenrahmen(ref Dictionary<Int64, string> KontenRahmen);
    }
}
