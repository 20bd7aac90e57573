/*
 * Takes a native year's account list and enumerates it as Wirtschaftsgut wrappers. The constructor
 * takes a reference on the list, marks it dirty and clears the filter. GetEnumerator clears the
 * dirty flag and passes the list, the filter and the tax variant to a new enumerator, which takes
 * its own reference. MoveNext advances a native position and wraps the account at that index.
 */
using System;
using System.Collections;

namespace weldeviaanl
{
	using ANL;

	public partial class WirtschaftsgutVerwaltung
	{
		/// <summary>
		/// Constructor: die Konten des Wirtschaftsjahres werden beim ersten Zugriff geladen.
		/// </summary>
		public unsafe WirtschaftsgutVerwaltung(TAnlWj* pTAnlWj)
		{
			Boolean bContructed = false;
			try
			{
				// A null year leaves m_pTKonten null, and the enumerator's MoveNext then returns
				// false at once.
				m_pTKonten = pTAnlWj != null ? pTAnlWj->GibKonten() : null;
				if (m_pTKonten != null)
					((TObject*)m_pTKonten)->InkrementiereReferenzzaehlung();
				m_bKontenDirty = true;
				ClearFilter();
				GC.KeepAlive(this);
				bContructed = true;
			}
			finally
			{
				if (!bContructed)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// Lädt die Konten neu in den Container.
		/// </summary>
		private void RefreshKonten()
		{
			m_bKontenDirty = false;
		}

		public virtual unsafe IEnumerator GetEnumerator()
		{
			// RefreshKonten clears the dirty flag, so only the first call runs it until something
			// sets the flag again.
			if (m_bKontenDirty == true) RefreshKonten();
			WirtschaftsgutVerwaltungEnumerator enumerator = new WirtschaftsgutVerwaltungEnumerator(m_pTKonten, m_wirtschaftsgutFilter, m_steuerrechtlicheAfAVariante);
			GC.KeepAlive(this);
			return enumerator;
		}
	}

	public partial class WirtschaftsgutVerwaltungEnumerator
	{
		public unsafe WirtschaftsgutVerwaltungEnumerator(TAnlKonten* pTKonten, ValueType wirtschaftsgutFilter, Int32 steuerrechtlicheAfAVariante)
		{
			m_pTKonten = pTKonten;
			if (pTKonten != null)
				((TObject*)pTKonten)->InkrementiereReferenzzaehlung();
			m_wirtschaftsgutFilter = wirtschaftsgutFilter;
			m_steuerrechtlicheAfAVariante = steuerrechtlicheAfAVariante;
			m_pCurrentAfAPosition = null;
			m_CurrentWirtschaftsgut = null;
		}

		/// <summary>
		/// Geht zum nächsten Wirtschaftsgut im AfA-Container.
		/// </summary>
		public virtual unsafe bool MoveNext()
		{
			m_CurrentWirtschaftsgut = null;
			if (m_pTKonten == null)
				return false;
			// The position is created on the first call only and is reused by later calls.
			if (m_pCurrentAfAPosition == null)
				m_pCurrentAfAPosition = TAnlAfAContainer.POSITION.Neu();
			// The index is raised before it is compared with GibAnzahl, so each call reads the
			// next index. Once it reaches the count, this call and every later one return false.
			if (++m_pCurrentAfAPosition->Index >= m_pTKonten->GibAnzahl())
				return false;
			TAnlKonto* pTAnlKonto = m_pTKonten->GibKonto(m_pCurrentAfAPosition->Index);
			// The signed variant is cast to uint, and each step builds a new Wirtschaftsgut for
			// the account.
			m_CurrentWirtschaftsgut = new Wirtschaftsgut(pTAnlKonto, (uint)m_steuerrechtlicheAfAVariante);
			GC.KeepAlive(this);
			return true;
		}
	}
}
