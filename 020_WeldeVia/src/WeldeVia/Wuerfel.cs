/*
 * Wraps a native client pointer and a native cube pointer, releases each on dispose, and hands out
 * cube and view objects. GetCube with a range name and a date forwards to the five-argument
 * overload with a null Auswertungskreis and zeros for the last two values. GetWuerfelAnsicht
 * builds a view over the client pointer.
 */
using System;
using WeldeVia.Helper;
using Interop.dorrinexfastobjects;

using WeldeVia.Definitions;

namespace weldevia
{
	public partial class Wuerfel : DorrinexConnectObject, WeldeVia.Definitions.IWuerfel
	{
		private unsafe TMandant* m_pTMandant;
		private unsafe TWuerfel* m_pTWuerfel;
		
		/// <summary>
		/// Releases the client and then the cube, zeroing each field, so a repeated dispose skips
		/// both releases.
		/// </summary>
		private unsafe void Wuerfel_Dispose_Impl(global::System.Boolean bForce)
		{
			TMandant* pTMandant = this.m_pTMandant;
			if (pTMandant != null)
			{
				Module1.TObject_Release((TObject*)pTMandant);
			}
			this.m_pTMandant = (TMandant*)0;
			TWuerfel* pTWuerfel = this.m_pTWuerfel;
			if (pTWuerfel != null)
			{
				Module1.TObject_Release((TObject*)pTWuerfel);
			}
			this.m_pTWuerfel = (TWuerfel*)0;
		}
		
		private void Wuerfel_Dispose_Override(global::System.Boolean disposing)
		{
			
			Wuerfel_Dispose_Impl(disposing);
		}
		
		public virtual WeldeVia.Definitions.ICube GetCube(global::System.String bereich , global::System.DateTime date)
		{
			return this.GetCube(bereich, date, (WeldeVia.Definitions.Auswertungskreis)null, 0, 0);
		}
		
		/// <summary>
		/// The view gets the raw client pointer and takes its own TObject_AddRef on it, so it may outlive this
		/// object.
		/// </summary>
		public virtual unsafe WeldeVia.Definitions.IWuerfelAnsicht GetWuerfelAnsicht()
		{
			return new WuerfelAnsicht(this.m_pTMandant);
		}

		protected override void Dispose (global::System.Boolean disposing)
		{
			if (disposing)
			{
				try
				{
					Wuerfel_Dispose_Override(true);
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					Wuerfel_Dispose_Override(false);
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
