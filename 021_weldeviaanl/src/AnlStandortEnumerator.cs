using System;
using System.Collections;
using System.Collections.Generic;
using WeldeVia.Definitions.Anl;

///////////////////////////////////////////////////////////////////////////////
// Dateiname      : AnlStandortEnumerator.cs 
// Beschreibung	  : Enumerationsklasse der AnlStandortEnumerator
///////////////////////////////////////////////////////////////////////////////

namespace weldeviaanl
{
	using System.Dynamic;
	using System.Runtime.CompilerServices;
	using System.Runtime.ExceptionServices;
	using Dorrinex.CLI.Base;
	using unsigned = System.UInt32;
	using SP_Numerische_Gebiete = System.Int32;
	using TAnlDatum = System.UInt32;
	using TAnlJahr = System.Int32;
	using ANL;
	using WeldeVia;
	using WeldeVia.Definitions.Anl;

	// --------------------
	// *****   AnlStandortEnumeratorKlasse   ******
	public partial class AnlStandortEnumerator : IEnumerator<IAnlStandort>
	{

		/// <summary>
		/// Die den Konstruktor der Enumerationsklasse.
		/// </summary>
		/// <param name="pTStandorte"></param>
		public unsafe  AnlStandortEnumerator(TAnlStandorte* pTStandorte)
		{
			m_pTStandorte = pTStandorte;		// Der jeweilige Standortverwalter.
			// The enumerator takes its own reference on the location set, so it stays valid even
			// if the creating manager is disposed first.
			if (pTStandorte != null)
				((TObject*)pTStandorte)->InkrementiereReferenzzaehlung(); // Referenzzählung des Objekts hochsetzen

			// Set before Reset so ReleaseNative never decrements an uninitialised current
			// location.
			m_pTCurrentStandort = null;

			Reset();						// Aufzählung auf erstes Element setzen.
		}

		private void DisposeManaged()
		{
			ReleaseNative();
		}

		/// <summary>
		/// Gibt die Standortverwaltung und den aktuellen Standort frei.
		/// </summary>
		private unsafe void ReleaseNative()
		{
			TAnlStandorte* pTStandorte = m_pTStandorte;
			if (pTStandorte != null)
				((TObject*)pTStandorte)->DekrementiereReferenzzaehlung();
			m_pTStandorte = null;

			// The current location is released separately because the enumerator holds its own
			// reference on it, besides the set's.
			TAnlStandort* pTStandort = m_pTCurrentStandort;
			if (pTStandort != null)
				((TObject*)pTStandort)->DekrementiereReferenzzaehlung();
			m_pTCurrentStandort = null;
		}

		~AnlStandortEnumerator()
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
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		#region IEnumerator Members

		/// <summary>
		/// Liefert das aktuelle Element in der Aufzählung.
		/// </summary>
		/// <value></value>
		Object System.Collections.IEnumerator.Current
		{
			get
			{
				return Current;
			}
		}
		/// <summary>
		/// Liefert das aktuelle Element in der Aufzählung.
		/// </summary>
		/// <value></value>
		public virtual unsafe IAnlStandort Current
		{
			get
			{
				// Returns null before the first MoveNext or after the end, when no current
				// location is held.
				AnlStandort pAnlStandort = null;

				// Every read builds a new AnlStandort with its own reference; callers must dispose
				// each returned object, and two reads yield distinct wrappers.
				TAnlStandort* pTStandort = m_pTCurrentStandort;
				if (pTStandort != null)
				{
					// AnlStandort-Objekt erzeugen
					pAnlStandort = new AnlStandort(pTStandort);
				}
				return pAnlStandort;
			}
		}

		/// <summary>
		/// Setzt die Aufzählung zurück vor das erste Element.
		/// </summary>
		public virtual void Reset()
		{
			//Aktuelle Position (Index) auf -1 setzen
			m_lCurrentPos = -1;
		}

		#endregion

		#region Old Stuff :-)

		// member data
		/// <summary>
		/// Instanz der Standortverwaltung dieses Wirtschaftsjahrs.
		/// </summary>
		private unsafe TAnlStandorte* m_pTStandorte;

		/// <summary>
		/// Instanz der aktiven Standorts in der Menge.
		/// </summary>
		private unsafe TAnlStandort* m_pTCurrentStandort;

		/// <summary>
		/// Aktuelle Position in der Menge.
		/// </summary>
		private  int m_lCurrentPos;
		#endregion
	}
}
