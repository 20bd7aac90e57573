using System;
using WeldeVia.Definitions.Anl;

///////////////////////////////////////////////////////////////////////////////
// Klassennamen   : WirtschaftsgutVerwaltung 
// Beschreibung   : Verwaltet die Wirtschaftsgüter (Anlagekonten)
///////////////////////////////////////////////////////////////////////////////
namespace weldeviaanl
{
	using System.Dynamic;
	using Dorrinex.CLI.Base;
	using unsigned = System.UInt32;
	using ANL;
	using weldevia;
	using WeldeVia;
	using WeldeVia.Definitions.Anl;

	public partial class WirtschaftsgutVerwaltung : DorrinexConnectObject, IWirtschaftsgutVerwaltung
	{

		private void DisposeManaged()
		{
			ReleaseNative();
		}

		/// <summary>
		/// Gibt die Referenz auf die Konten frei.
		/// </summary>
		private unsafe void ReleaseNative()
		{
			// The filter and the AfA variant are cleared first, so a manager whose native
			// reference is already gone never keeps filter state into a later reload.
			ClearFilter();
			TAnlKonten* pTKonten = m_pTKonten;
			if (pTKonten != null)
				((TObject*)pTKonten)->DekrementiereReferenzzaehlung();
			// Nulling the field makes a second release a no-op, which matters because Dispose and
			// the finalizer path both end here.
			m_pTKonten = null;
		}

		/// <summary>
		/// Destruktor.
		/// </summary>
		protected override void Dispose(bool bDestructing)
		{
			// Both branches release the native reference, but only the disposing branch also runs
			// the managed cleanup; the base class is always told which path was taken.
			if (bDestructing)
			{
				try
				{
					DisposeManaged();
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
					ReleaseNative();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}


		#region ::IObjectSet::
		#region Implementation of IObjectSet

		/// <summary>
		/// 			Funktion 	: GetAnzahl			Läd, falls notwendig, die Konten neu in den Container und liefert deren Anzahl
		/// </summary>
		/// <returns> Anzahl</returns>
		public virtual unsafe int GetAnzahl()
		{
			// The container is reloaded only when marked dirty; otherwise the count reflects the
			// last load.
			if (m_bKontenDirty == true) RefreshKonten();
			int iRetwert = m_pTKonten->GibAnzahl();

			// Keeps the wrapper alive until the native call returns, so the finalizer cannot
			// release the container in the middle of the call.
			GC.KeepAlive(this);
			return iRetwert;
		}

		public virtual void ClearFilter()
		{
			// Wirtschaftsgutfilter löschen
			m_wirtschaftsgutFilter = null;

			// Steuerrechtliche AfA-Variante löschen
			m_steuerrechtlicheAfAVariante = -1;
		}


		#endregion


		#endregion
		#region Old Stuff :-)
		private unsafe TAnlKonten* m_pTKonten;
		private  bool m_bKontenDirty;
		private  ValueType m_wirtschaftsgutFilter;
		private  Int32 m_steuerrechtlicheAfAVariante; // steuerrechtliche AfA-Variante, die allen zurückgegebenen Objekten zugewiesen werden soll (sowohl Konten als auch Lösungen)
		#endregion
	}
}
