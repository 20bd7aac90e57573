using System;
using System.Collections;
using System.Dynamic;
using WeldeVia.Definitions.Anl;

///////////////////////////////////////////////////////////////////////////////
// Dateiname      : WirtschaftsgutVerwaltungEnumerator.cs 
// Beschreibung   : Enumerationsklasse der Wirtschaftsgutverwaltung.
///////////////////////////////////////////////////////////////////////////////

namespace weldeviaanl
{
	using Dorrinex.CLI.Base;
	using unsigned = System.UInt32;
	using ANL;

	// --------------------
	// *****   WirtschaftsgutVerwaltungEnumeratorKlasse   ******
	public partial class WirtschaftsgutVerwaltungEnumerator : IEnumerator, IDisposable
	{

		private void DisposeManaged()
		{
			ReleaseNative();
		}

		/// <summary>
		/// Gibt die Konten und die aktuelle AfA-Position frei.
		/// </summary>
		private unsafe void ReleaseNative()
		{
			// The enumerator holds its own reference on the accounts, released here independently
			// of the owning manager.
			TAnlKonten* pTKonten = m_pTKonten;
			if (pTKonten != null)
				((TObject*)pTKonten)->DekrementiereReferenzzaehlung();
			m_pTKonten = null;

			// The AfA position is deleted rather than reference-counted; the field is reset so a
			// second release does not delete it twice.
			TAnlAfAContainer.POSITION* pPosition = m_pCurrentAfAPosition;
			if (pPosition != null)
			{
				TAnlAfAContainer.POSITION.Loesche(pPosition);
				m_pCurrentAfAPosition = null;
			}
		}

		/// <summary>
		/// The finalizer takes the same path as Dispose(false), so native references are still
		/// released when the enumerator is never disposed.
		/// </summary>
		~WirtschaftsgutVerwaltungEnumerator()
		{
			Dispose(false);
		}

		/// <summary>
		///  Freigeben der Ressourcen.
		/// </summary>
		protected virtual void Dispose(bool bDestructing)
		{
			if (bDestructing)
			{
				DisposeManaged();
			}
			else
			{
				ReleaseNative();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			// After an explicit Dispose the finalizer is suppressed, preventing a second release
			// attempt.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		#region IEnumerator Members

		/// <summary>
		/// Gibt das aktuelle Element in der Aufzählung zurück.
		/// </summary>
		/// <value></value>
		public virtual object Current
		{
			get
			{
				return m_CurrentWirtschaftsgut;
			}
		}

		/// <summary>
		/// Setzt die Aufzählung zurück.
		/// </summary>
		public virtual void Reset()
		{
			// Only the current element is cleared; the AfA position and the account reference stay
			// held until disposal.
			m_CurrentWirtschaftsgut = null;
		}

		#endregion


		#region Old Stuff :-)
		private  IWirtschaftsgut m_CurrentWirtschaftsgut;
		// Aktuelle Position im AfA-Container
		private unsafe TAnlAfAContainer.POSITION* m_pCurrentAfAPosition;
		private unsafe TAnlKonten* m_pTKonten;
		private  ValueType m_wirtschaftsgutFilter;
		private  Int32 m_steuerrechtlicheAfAVariante; // steuerrechtliche AfA-Variante, die allen zurückgegebenen Objekten zugewiesen werden soll (sowohl Konten als auch Lösungen)
		#endregion
	}
}
