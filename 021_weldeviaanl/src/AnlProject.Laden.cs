using System;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Anl;

namespace weldeviaanl
{
	using ANL;

	public partial class AnlProject
	{
		/// <summary>
		/// Lädt das Anl-Projekt des Mandanten (020 ruft das über IMandant.GetProject auf);
		/// false, wenn der Mandant keins hat.
		/// </summary>
		public virtual unsafe bool LoadMandant(IMandant mandant, int prj, int vj)
		{
			return Open(AnlNative.OpenProject(mandant.MandantNr));
		}

		/// <summary>
		/// Öffnet das Projekt über den TAnlProject-Zeiger; die Wirtschaftsjahre werden beim ersten Zugriff geholt.
		/// </summary>
		public virtual unsafe bool Open(TAnlProjectImp* pTAnlProject)
		{
			ReleaseNative();
			m_pIABVerwaltung = null;
			m_FoerderGeberVerwaltung = null;
			m_WirtschaftsjahrCache.Clear();
			if (pTAnlProject == null)
				return false;
			m_pTAnlProject = pTAnlProject;
			pTAnlProject->IncRefcount();
			GC.KeepAlive(this);
			return true;
		}

		/// <summary>
		/// Liefert das Wirtschaftsjahr, in dem das Datum liegt (aus dem Cache oder neu angelegt), oder null.
		/// </summary>
		public virtual unsafe IAnlWirtschaftsjahr GetWJ(DateTime dateInWj)
		{
			IAnlWirtschaftsjahr wj = FindWJFromCache(dateInWj);
			if (wj == null && m_pTAnlProject != null)
			{
				TAnlWJahre* pTAnlWJahre = GetTAnlWJahre();
				for (int i = 0; i < pTAnlWJahre->GibWJAnzahl() && wj == null; i++)
				{
					TAnlWj* pTAnlWj = pTAnlWJahre->GibWJ(i);
					if (pTAnlWj->GibBeginn() <= dateInWj && pTAnlWj->GibEnde() >= dateInWj)
					{
						wj = new AnlWirtschaftsjahr(pTAnlWj);
						m_WirtschaftsjahrCache.Add(wj);
					}
					else
						((TObject*)pTAnlWj)->DekrementiereReferenzzaehlung();
				}
			}
			GC.KeepAlive(this);
			return wj;
		}

		private unsafe TAnlWJahre* GetTAnlWJahre()
		{
			if (m_pTAnlWJahre == null)
			{
				m_pTAnlWJahre = m_pTAnlProject->GibWJahre();
				((TObject*)m_pTAnlWJahre)->InkrementiereReferenzzaehlung();
			}
			return m_pTAnlWJahre;
		}
	}

	public partial class AuswPosition
	{
		/// <summary>
		/// Die Position hält eine eigene Kopie der Berichtszeile.
		/// </summary>
		public unsafe AuswPosition(TAnlWeldeViaRepAnalyzer* pRepAnalyzer, TAnlWeldeViaReportLine* pReportLine, AnlAuswertungEbene ebene)
		{
			m_pReportLine = (TAnlWeldeViaReportLine*)Native.Store.Alloc(sizeof(TAnlWeldeViaReportLine));
			if (pReportLine != null)
				*m_pReportLine = *pReportLine;
			_ebene = ebene;
		}

		private unsafe void ReleaseNative()
		{
			if (m_pReportLine != null)
				System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)m_pReportLine);
			m_pReportLine = null;
		}
	}
}
