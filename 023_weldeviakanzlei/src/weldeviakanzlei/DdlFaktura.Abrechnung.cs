namespace weldeviakanzlei
{
	using System;
	using System.IO;
	using System.Linq;
	using System.Text;
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;
	using Dorrinex.CLI.Base;
	using Dorrinex.Business.Global.FakturaReports;

	public partial class DdlFaktura
	{
		/// <summary>
		/// Bills the letter-service jobs of the firm delivered up to the creation date: jobs the job
		/// control file names are skipped, the others are patched against the fee formulas and their
		/// quantities summed per client and formula. Returns the number of clients, -1 on error.
		/// Unless OPTION_IGNORE_PROCESS_INFO is set, the billed jobs are added to the control file.
		/// </summary>
		public unsafe int Run(string jobControlFilePath, uint nOptions)
		{
			try
			{
				m_lstMandanten = new List<DdlMandantDaten>();
				if ((nOptions & OPTION_HIDE_PROTOCOL_HEADER) == 0)
				{
					WriteToProtocol("Faktura Briefversand zum {0:dd.MM.yyyy}, Steuerdatei {1}", m_dtCreationDate, jobControlFilePath);
				}
				if (!LoadFormeln())
				{
					return SetError(Zeile(), "Für den Briefversand ist keine Berechnungsformel hinterlegt.");
				}
				m_dctAlrdyProcessed = new Dictionary<string, int>();
				bool processInfo = (nOptions & OPTION_IGNORE_PROCESS_INFO) == 0;
				if (processInfo && File.Exists(jobControlFilePath))
				{
					ReadJobControlFile(jobControlFilePath, m_dctAlrdyProcessed);
				}
				List<DdlFakturaDaten> jobs = new List<DdlFakturaDaten>();
				if (NativeMethods.GetDdlAuftraege(m_pKanzlei, m_dtCreationDate, jobs) < 0)
				{
					return SetError(Zeile(), "Die Aufträge des Briefversands konnten nicht gelesen werden.");
				}
				jobs.Sort();
				List<string> billed = new List<string>();
				foreach (DdlFakturaDaten job in jobs)
				{
					int status;
					if (m_dctAlrdyProcessed.TryGetValue(job.JobId, out status))
					{
						job.IgnoreJob = true;
						WriteToProtocol("Auftrag {0} (Mandant {1}) bereits verarbeitet, Status {2}", job.JobId, job.MandantNr, status);
						continue;
					}
					DdlFakturaDaten.BriefTypes briefType = job.GetBriefType();
					if (briefType == DdlFakturaDaten.BriefTypes.Unknown)
					{
						// Not recorded in the control file, so the next run takes the job up again.
						job.HasError = true;
						job.ErrorMessage = "Briefart unbekannt";
						m_bHasRepairableError = true;
						SetError(Zeile(), "Auftrag {0} (Mandant {1}): {2}", job.JobId, job.MandantNr, job.ErrorMessage);
						continue;
					}
					PatchDruckJobData(job);
					AddPosten(job, briefType);
					billed.Add(job.JobId);
				}
				if (processInfo && billed.Count > 0)
				{
					File.AppendAllLines(jobControlFilePath, billed);
				}
				WriteToProtocol("{0} Aufträge für {1} Mandanten abgerechnet", billed.Count, m_lstMandanten.Count);
				return m_lstMandanten.Count;
			}
			catch (Exception ex)
			{
				return SetError(ex);
			}
		}

		/// <summary>
		/// Adds the job's quantities to its client: each property named by a formula's XML token, for
		/// formulas related to no letter type or to the job's.
		/// </summary>
		protected void AddPosten(DdlFakturaDaten job, DdlFakturaDaten.BriefTypes briefType)
		{
			DdlMandantDaten mandant = m_lstMandanten.Find(m => m.KanzleiNr == job.KanzleiNr && m.MandantNr == job.MandantNr);
			if (mandant == null)
			{
				mandant = new DdlMandantDaten { KanzleiNr = job.KanzleiNr, MandantNr = job.MandantNr, Mandantname = job.Mandantname };
				m_lstMandanten.Add(mandant);
			}
			StringBuilder text = new StringBuilder();
			foreach (KeyValuePair<string, string> eigenschaft in job.BriefEigenschaften)
			{
				int menge;
				if (!m_setDdlXmlTokens.Contains(eigenschaft.Key) || !int.TryParse(eigenschaft.Value, out menge) || menge <= 0)
				{
					continue;
				}
				foreach (GGWFormelData formel in m_lstFormeln)
				{
					if (formel.m_XmlToken == eigenschaft.Key && (string.IsNullOrEmpty(formel.m_RelatedTo) || formel.m_RelatedTo == briefType.ToString()))
					{
						int bisher;
						mandant.Posten.TryGetValue(formel.m_Formel, out bisher);
						mandant.Posten[formel.m_Formel] = bisher + menge;
						text.AppendFormat(", {0} {1}", menge, formel.m_Description);
					}
				}
			}
			WriteToProtocol("Auftrag {0} (Mandant {1}, {2}){3}", job.JobId, job.MandantNr, briefType, text);
		}

		/// <summary>
		/// Loads the firm's fee formulas and the set of their XML tokens; false when there is none.
		/// </summary>
		protected unsafe bool LoadFormeln()
		{
			m_lstFormeln = new List<GGWFormelData>();
			m_setDdlXmlTokens = new SortedSet<string>();
			int nr, pagesInclusive;
			PtString* xmlToken, description, relatedTo;
			for (int i = 0; NativeMethods.GetBerechnungsformel(m_pKanzlei, i, out nr, out xmlToken, out description, out relatedTo, out pagesInclusive); i++)
			{
				GGWFormelData formel = new GGWFormelData();
				formel.m_Formel = (GGW_BERECHNUNGSFORMEL)nr;
				formel.m_XmlToken = new StringConvert(xmlToken);
				formel.m_Description = new StringConvert(description);
				formel.m_RelatedTo = new StringConvert(relatedTo);
				formel.m_PagesInclusive = pagesInclusive;
				if (formel.m_XmlToken.Length > 0)
				{
					m_lstFormeln.Add(formel);
					m_setDdlXmlTokens.Add(formel.m_XmlToken);
				}
			}
			return m_lstFormeln.Count > 0;
		}

		/// <summary>The last error the native layer reported, "" when there is none.</summary>
		public virtual unsafe string GetLastError()
		{
			using (StringConvert lastError = new StringConvert(NativeMethods.GetLastError()))
			{
				return lastError;
			}
		}

		public virtual List<DdlMandantDaten> GetMandantDaten()
		{
			return m_lstMandanten;
		}

		/// <summary>The protocol written so far.</summary>
		public virtual string GetProtocol()
		{
			m_strmProtocol.Flush();
			return m_strmProtocol.Encoding.GetString(((MemoryStream)m_strmProtocol.BaseStream).ToArray());
		}

		static int Zeile([CallerLineNumber] int zeile = 0)
		{
			return zeile;
		}
	}
}
