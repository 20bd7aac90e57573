using System;
using WeldeVia.Definitions.Enums;
using WeldeVia.Definitions;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace weldevia
{
	#region VastRechtContainer

	/// <summary>
	/// Liste von Vastrechten
	/// </summary>
	public unsafe class VastRechtContainer : DorrinexConnectObject, IVastRechtContainer
	{
		/// <summary>
		/// _count is never read or written here, so GetCount does not report it.
		/// </summary>
		protected uint _count;

		/// <summary>Konstruktor für VastRechtContainer</summary>
		/// <returns>Standardkonstruktor</returns>
		public VastRechtContainer()
		{
		}

		private void OnDispose()
		{
		}

		/// <summary>
		/// Löscht ein VastRecht `r` aus dem Container.
		/// Unterklassen sollen diese Funktion überschreiben sofern sie dies benötigen.
		/// </summary>
		/// <param name="r">Das zu löschende VastRecht</param>
		/// <returns>Das Ergebnis von `Delete` des VastRechts</returns>
		public virtual int DeleteVastRecht(IVastRecht r)
		{
			// Delegates to the record itself; the container keeps no list, so nothing else is
			// updated.
			return r.Delete();
		}

		/// <summary>
		/// Gibt die Anzahl von `VastRecht` im Container an
		/// </summary>
		/// <returns>Anzahl von `VastRecht`</returns>
		public virtual uint GetCount()
		{
			// Callers always get 0 from this class, whatever the container holds.
			return 0; // Sofern es für die API nicht wirklich gebraucht wird immer 0 zurückgeben.
		}

		/// <summary>
		/// Disposing runs OnDispose first; the finally ensures the base class is disposed even if
		/// it throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] System.Boolean disposing)
		{
			if (disposing)
			{
				try
				{
					OnDispose();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				// On finalization there is nothing of its own to release, so only the base class
				// is finalized.
				base.Dispose(false);
			}
		}
    }

    #endregion
}
