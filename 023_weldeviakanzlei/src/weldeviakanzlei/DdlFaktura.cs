/*
 * Holds the shared state and helpers of a billing run over a native Kanzlei object. The
 * constructor adds a reference to that object, and dispose releases it. Protocol lines go to an
 * in-memory writer, and error text builds up for GetErrorMessages. ReadJobControlFile fills a map
 * from names to combined flags. WriteToProtocol and both SetError overloads write timestamped
 * lines, and SetError also appends to the error text. PatchDruckJobData looks up the included page
 * count for a letter type in m_lstFormeln and passes it to DdlFakturaDaten.PatchPrintJob.
 */
namespace weldeviakanzlei
{
	using System;
	using System.IO;
	using System.Runtime.InteropServices;
	using System.Collections.Generic;
	using System.Runtime.ExceptionServices;
	using Dorrinex.Business.Global.FakturaReports;

	public partial class DdlFaktura : IDisposable
	{
		/// <summary>
		/// One formula entry in m_lstFormeln. PatchDruckJobData matches m_XmlToken against a
		/// BriefTypes name and uses m_PagesInclusive as the number of pages to subtract.
		/// </summary>
		protected class GGWFormelData
		{
			public GGW_BERECHNUNGSFORMEL m_Formel;
			public string m_XmlToken;
			public string m_Description;
			public string m_RelatedTo;
			public int m_PagesInclusive;
			public GGWFormelData()
			{
			}
		}

		protected DateTime m_dtCreationDate;

		protected unsafe TKanzlei* m_pKanzlei;

		/// <summary>
		/// Maps a name from the job control file to the OR of every flag value read for that name.
		/// </summary>
		protected Dictionary<string, int> m_dctAlrdyProcessed;

		protected List<GGWFormelData> m_lstFormeln;

		protected SortedSet<string> m_setDdlXmlTokens;

		/// <summary>
		/// Writes into a MemoryStream created in the constructor, so protocol lines collect in
		/// memory.
		/// </summary>
		protected StreamWriter m_strmProtocol;

		protected List<DdlMandantDaten> m_lstMandanten;

		protected string m_sErrorMessages;

		protected bool m_bHasRepairableError;

		/// <summary>
		/// Bit flags: the static constructor sets them to 1 and 2, so they can be combined in one
		/// option word.
		/// </summary>
		public static uint OPTION_IGNORE_PROCESS_INFO;

		public static uint OPTION_HIDE_PROTOCOL_HEADER;

		/// <summary>
		/// Blank lines and lines starting with '#' are skipped. A line without a comma stores the
		/// name with flag 0, and "name,n" ORs n into that name's flags. For example, "A,1" and
		/// "A,4" give A = 5. A second field that is not numeric makes Convert.ToInt32 throw.
		/// </summary>
		protected void ReadJobControlFile(string jobControlFilePath, Dictionary<string, int> dctAlreadyProcessed)
		{
			int num = 0;
			// Clearing first means the map reflects only the file read now.
			dctAlreadyProcessed.Clear();
			string[] array = File.ReadAllLines(jobControlFilePath);
			for (int i = 0; i < array.Length; i++)
			{
				string text = array[i];
				if (text.Length > 0 && text[0] != '#')
				{
					// The header line itself is not stored. It sets num to 1, and since parsing
					// goes on while num is below 2, the lines after it are read the same way.
					if (text == "[PROCESS_STATUS]")
					{
						num = 1;
					}
					else if (num < 2)
					{
						string[] array2 = text.Split(',');
						int value = 0;
						string text2 = null;
						if (array2.GetLength(0) == 1)
						{
							text2 = text;
						}
						else if (array2.GetLength(0) == 2)
						{
							text2 = array2[0];
							value = Convert.ToInt32(array2[1]);
						}
						int value2 = 0;
						if (dctAlreadyProcessed.TryGetValue(text2, out value2))
						{
							dctAlreadyProcessed[text2] = (value2 | value);
						}
						else
						{
							dctAlreadyProcessed.Add(text2, value);
						}
					}
				}
			}
		}

		protected void WriteToProtocol(string format, params object[] args)
		{
			string text = DateTime.Now.ToString("u");
			// The "u" format ends with 'Z'. Replacing that last character with a space leaves the
			// date and time followed by a separator.
			text = text.Substring(0, text.Length - 1) + " ";
			m_strmProtocol.Write(text);
			m_strmProtocol.WriteLine(format, args);
		}

		/// <summary>
		/// Writes the exception's source, message and stack trace to the protocol and adds the
		/// message to the error text. It returns -1 so callers can return the result directly as a
		/// failure code.
		/// </summary>
		protected int SetError(Exception ex)
		{
			string text = DateTime.Now.ToString("u");
			int num = text.Length - 1;
			m_strmProtocol.WriteLine("{0}  FATALER FEHLER in {1}", text.Substring(0, num), ex.Source);
			m_strmProtocol.WriteLine(ex.Message);
			m_strmProtocol.WriteLine("");
			m_strmProtocol.WriteLine("AufrufSequenz:");
			m_strmProtocol.WriteLine(ex.StackTrace);
			m_sErrorMessages = m_sErrorMessages + ex.Message + "\n";
			return -1;
		}

		protected unsafe int SetError(int lineNo, string format, params object[] args)
		{
			string dateText = DateTime.Now.ToString("u");
			int num = dateText.Length - 1;
			// Blank padding as wide as the timestamp, so the message line sits under the header
			// line.
			string text = new string(' ', num);
			m_strmProtocol.Write("{0} FEHLER bei ", dateText.Substring(0, num));
			string text2 = new string(NativeMethods.SourceFileName);
			m_strmProtocol.WriteLine("Datei: {0} in Zeile {1}", text2, lineNo);
			m_strmProtocol.Write(text);
			string text3 = string.Format(format, args);
			m_strmProtocol.WriteLine(text3);
			m_sErrorMessages = m_sErrorMessages + text3 + "\n";
			return -1;
		}

		/// <summary>
		/// Unknown types are left untouched. The first formula whose token equals the enum name
		/// supplies the included pages. With no match, 0 pages are included, so the page counts
		/// stay as they are.
		/// </summary>
		protected void PatchDruckJobData(DdlFakturaDaten data)
		{
			DdlFakturaDaten.BriefTypes briefType = data.GetBriefType();
			if (briefType != DdlFakturaDaten.BriefTypes.Unknown)
			{
				int pagesInclusive = 0;
				string xmlToken = briefType.ToString();
				foreach (GGWFormelData current in m_lstFormeln)
				{
					if (current.m_XmlToken == xmlToken)
					{
						pagesInclusive = current.m_PagesInclusive;
						break;
					}
				}
				data.PatchPrintJob(briefType, pagesInclusive);
			}
		}

		/// <summary>
		/// A non-null pointer gets a reference that ReleaseKanzlei later gives back. The lists and
		/// map stay null until they are filled, so PatchDruckJobData needs m_lstFormeln set before
		/// it is called.
		/// </summary>
		public unsafe DdlFaktura(TKanzlei* pKanzlei, DateTime creationDate)
		{
			m_pKanzlei = pKanzlei;
			if (m_pKanzlei != null)
			{
				NativeMethods.AddReference((TObject*)m_pKanzlei);
			}
			m_dtCreationDate = creationDate;
			m_lstFormeln = null;
			m_dctAlrdyProcessed = null;
			m_setDdlXmlTokens = null;
			m_lstMandanten = null;
			m_sErrorMessages = "";
			m_strmProtocol = new StreamWriter(new MemoryStream());
			m_bHasRepairableError = false;
		}

		/// <summary>
		/// Clearing the pointer after the release makes a second call do nothing.
		/// </summary>
		private unsafe void ReleaseKanzlei()
		{
			if (m_pKanzlei != null)
			{
				NativeMethods.ReleaseReference((TObject*)m_pKanzlei);
				m_pKanzlei = null;
			}
		}

		private void DisposeManaged()
		{
			ReleaseKanzlei();
		}

		/// <summary>
		/// A non-empty GetLastError result is appended to the stored text, so it stays part of
		/// later results.
		/// </summary>
		public virtual string GetErrorMessages()
		{
			string lastError = GetLastError();
			if (lastError.Length > 0)
			{
				m_sErrorMessages = m_sErrorMessages + lastError + "\n";
			}
			return m_sErrorMessages;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool HasRepairableErrors()
		{
			return m_bHasRepairableError;
		}

		/// <summary>
		/// Both branches give back the Kanzlei reference.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				DisposeManaged();
			}
			else
			{
				ReleaseKanzlei();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		static DdlFaktura()
		{
			OPTION_HIDE_PROTOCOL_HEADER = 2u;
			OPTION_IGNORE_PROCESS_INFO = 1u;
		}
	}
}
