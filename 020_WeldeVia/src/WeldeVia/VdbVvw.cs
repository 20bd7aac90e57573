/*
 * Implements the VdbVvw operations by returning -1 from each of them without reading the requests.
 * It also provides the standard dispose pattern, whose Resets step does nothing.
 */
using System;
using System.Collections.Generic;
using WeldeVia.Definitions.Common;
using WeldeVia.Definitions.Enums;
using WeldeVia.Definitions;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace weldevia
{
	public class VdbVvw : IVdbVvw, IDisposable
	{
		private void Resets()
		{
		}

		public virtual int AbholungPOZ(IEnumerable<IVdbVvwRecht> antraege)
		{
			return -1;
		}

		public virtual int AbrufRechteListe(IEnumerable<IVdbVvwRecht> antraege)
		{
			return -1;
		}

		public virtual int Beleganzeige(IEnumerable<IVdbVvwRecht> antraege, IDictionary<string, string> variablen)
		{
			return -1;
		}

		public virtual int UebertragungVdbVvwBRM(IEnumerable<IVdbVvwRecht> antraege)
		{
			return -1;
		}

		public virtual int StornierungStKtoBRM(IEnumerable<IVdbVvwRecht> antraege)
		{
			return -1;
		}

		/// <summary>
		/// Resets runs only on the disposing path.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.Resets();
			}
		}

		/// <summary>
		/// Disposes, then tells the garbage collector not to run a finalizer for this instance.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
