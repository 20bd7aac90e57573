/*
 * Holds references on a fiscal year and its inventory management, and enumerates inventories and
 * their entries by position. The inventory enumerator keeps the current inventory alive and lets
 * go of it on the next step; the entry enumerator only points at the current entry.
 */
using System;

namespace weldeviaanl
{
	internal unsafe partial class AnlInventurverwaltung
	{
		public AnlInventurverwaltung(ANL.TAnlWj* pTAnlWj)
		{
			// Set to null before the try, so Dispose in the catch sees defined fields.
			m_pTAnlWj = null;
			m_pTInventurVerwaltung = null;
			try
			{
				m_pTAnlWj = pTAnlWj;
				if (pTAnlWj != null)
				{
					AnlNative.AddRefObject((TObject*)pTAnlWj);
					m_pTInventurVerwaltung = pTAnlWj->GibInventurVerwaltung();
					AnlNative.AddRefObject((TObject*)m_pTInventurVerwaltung);
				}
				GC.KeepAlive(this);
			}
			catch (Exception)
			{
				base.Dispose(true);
				throw;
			}
		}
	}

	public partial class AnlInventurverwaltungEnumerator
	{
		/// <summary>
		/// Geht zur nächsten Inventur; die aktuelle hält eine eigene Referenz.
		/// </summary>
		public virtual unsafe bool MoveNext()
		{
			if (m_pTCurrentInventur != null)
				TObject.TObject_Destroy((TObject*)m_pTCurrentInventur);
			m_pTCurrentInventur = null;

			// The position is incremented before the bounds check; with GibAnzahl() at 3,
			// positions 0 to 2 succeed and the step that reaches 3 returns false.
			if (m_pTInventurVerwaltung == null || ++m_lCurrentPos >= m_pTInventurVerwaltung->GibAnzahl())
				return false;
			m_pTCurrentInventur = m_pTInventurVerwaltung->GibInventur(m_lCurrentPos);
			TObject.TObject_Update((TObject*)m_pTCurrentInventur);
			GC.KeepAlive(this);
			return true;
		}
	}

	public unsafe partial class AnlInventurEnumerator
	{
		/// <summary>
		/// Geht zum nächsten Eintrag der Inventur; der Enumerator hält am aktuellen Eintrag keine Referenz.
		/// </summary>
		public virtual bool MoveNext()
		{
			m_pTCurrentEintrag = null;
			if (m_pTAnlInventur == null || ++m_lCurrentPos >= m_pTAnlInventur->GibAnzahl())
				return false;
			m_pTCurrentEintrag = m_pTAnlInventur->GibEintrag(m_lCurrentPos);
			GC.KeepAlive(this);
			return true;
		}
	}
}
