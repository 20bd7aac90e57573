namespace weldeviakanzlei.OneClickShoppingData
{
	using System;
	using WeldeVia.Definitions;
	using System.Collections.Generic;
	using static WeldeVia.Definitions.OneClickFakturaDaten;

	internal partial class OneClickShoppingFaktura
	{
		public unsafe OneClickShoppingFaktura(TKanzlei* pKanzlei, DateTime creationDate, OneClickFakturaProtocol pProt, OneClickFakturaTrace pTracer)
		{
			m_pKanzlei = pKanzlei;
			if (m_pKanzlei != null)
			{
				// Takes a native reference that ReleaseKanzlei gives back on dispose.
				NativeMethods.AddReference((TObject*)m_pKanzlei);
			}
			m_dtCreationDate = creationDate;
			m_pProt = pProt ?? new OneClickFakturaProtocol();
			m_pTracer = pTracer;
			m_lstMdtData = null;
			m_bHasRepairableErrors = false;
		}

		/// <summary>
		/// Takes the firm's in-app purchases to bill up to the creation date from the shop (which locks
		/// them), keeps the shown entries and bills each client's items with their detail XML. The
		/// entries left unbilled are unlocked again. Returns the number of billed entries, -1 when the
		/// purchases could not be read or an item could not be billed.
		/// </summary>
		public unsafe int Run(int nOptions)
		{
			List<MandantDaten> mdtData = ShoppingHelperCli.GetFakturaDaten(m_pKanzlei, m_dtCreationDate);
			if (mdtData == null)
			{
				GetErrorMessages();
				return -1;
			}
			m_lstMdtData = FilterPosten(mdtData);
			int billed = 0;
			bool ok = true;
			foreach (MandantDaten mdt in m_lstMdtData)
			{
				foreach (FakturaItem item in mdt.FakturaItems)
				{
					int relevantEntries = 0;
					string xml = GetEinzelPostenAsXML(nOptions, item, ref relevantEntries);
					m_pTracer?.Write(string.Format("Mandant {0}, Zeitraum {1}, Code {2}: {3}", mdt.MandantId, item.FlZeitraum, item.GGWBerechnungsCode, xml));
					if (ShoppingHelperCli.Abrechnen(m_pKanzlei, mdt.MandantId, item.FlZeitraum, item.GGWBerechnungsCode, xml))
					{
						billed += relevantEntries;
					}
					else
					{
						GetErrorMessages();
						ok = false;
					}
				}
			}
			ShoppingHelperCli.Freigeben(m_pKanzlei);
			return ok ? billed : -1;
		}
	}
}
