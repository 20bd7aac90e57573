/*
 * Gives a site its native context, carries a site forward into later years, and enumerates the
 * sites of a fiscal year. GetEnumerator fetches the site list anew on every call; the enumerator
 * drops its count on the previous site and raises it on the new one, so it holds exactly one count
 * while a site is current.
 */
namespace weldeviaanl
{
	using ANL;

	public partial class AnlStandort
	{
		private unsafe TAnlContext* GetContext()
		{
			return AnlNative.GetContext((TAnlObject*)m_pTStandort);
		}

		/// <summary>
		/// Trägt den übergeordneten Standort in die Folgejahre vor.
		/// </summary>
		private unsafe void VortragenInFolgeJahre()
		{
			AnlNative.StandortVortragen(m_pTStandort);
		}
	}

	public partial class AnlStandortVerwaltung
	{
		public virtual unsafe System.Collections.Generic.IEnumerator<WeldeVia.Definitions.Anl.IAnlStandort> GetEnumerator()
		{
			TAnlStandorte* pTStandorte = m_pTAnlWj->GibStandorte();
			AnlStandortEnumerator enumerator = new AnlStandortEnumerator(pTStandorte);
			System.GC.KeepAlive(this);
			return enumerator;
		}
	}

	public partial class AnlStandortEnumerator
	{
		/// <summary>
		/// Geht zum nächsten Standort; der aktuelle hält eine eigene Referenz.
		/// </summary>
		public virtual unsafe bool MoveNext()
		{
			TAnlStandort* pTStandort = m_pTCurrentStandort;
			if (pTStandort != null)
				((TObject*)pTStandort)->DekrementiereReferenzzaehlung();
			// Cleared before the bounds check, so a false return leaves no site referenced.
			m_pTCurrentStandort = null;

			if (m_pTStandorte == null || ++m_lCurrentPos >= m_pTStandorte->GibAnzahl())
				return false;
			m_pTCurrentStandort = m_pTStandorte->GibStandort(m_lCurrentPos);
			((TObject*)m_pTCurrentStandort)->InkrementiereReferenzzaehlung();
			System.GC.KeepAlive(this);
			return true;
		}
	}
}
