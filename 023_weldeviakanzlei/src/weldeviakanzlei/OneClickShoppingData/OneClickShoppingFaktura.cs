/*
 * Holds the shared state and helpers of a one-click shopping billing run over a native Kanzlei
 * reference, which dispose releases. A protocol object collects the error text. FilterPosten trims
 * Mandant data down to visible entries and sorts it. GetEinzelPostenAsXML renders one item's
 * visible entries as an XML fragment, using tag and attribute names prepared once in the static
 * constructor. GetErrorMessages merges the helper library's last error into the protocol text and
 * flags repairable lock errors.
 */
namespace weldeviakanzlei.OneClickShoppingData
{
	using System;
	using System.Xml.Linq;
	using WeldeVia.Definitions;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;
	using Dorrinex.CLI.BO;
	using System.Runtime.CompilerServices;
	using System.Runtime.ExceptionServices;
	using Dorrinex.CLI.Base;
	using static WeldeVia.Definitions.OneClickFakturaDaten;
	
	internal partial class OneClickShoppingFaktura : IDisposable
	{
		protected DateTime m_dtCreationDate;

		protected unsafe TKanzlei* m_pKanzlei;

		protected OneClickFakturaProtocol m_pProt;

		protected List<MandantDaten> m_lstMdtData;

		protected bool m_bHasRepairableErrors;

		protected OneClickFakturaTrace m_pTracer;

		/// <summary>
		/// These names are set once by the static constructor and read by GetEinzelPostenAsXML.
		/// </summary>
		private static string m_gsXmlDetails;

		private static string m_gsXmlTagname;

		private static string m_gsXmlName;

		private static string m_gsXmlPreis;

		private static string m_gsXmlDatum;

		private static string m_gsXmlAdsContext;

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
		/// An error text containing "Locking AbrPos: -2041" sets the flag that HasRepairableErrors
		/// reports. A non-empty error is appended to the protocol's ErrorMessage, which is then
		/// returned.
		/// </summary>
		public virtual string GetErrorMessages()
		{
			string text = ShoppingHelperCli.GetLastError();
			if (text.IndexOf("Locking AbrPos: -2041") != -1)
			{
				m_bHasRepairableErrors = true;
			}
			if (text.Length > 0)
			{
				m_pProt.ErrorMessage = m_pProt.ErrorMessage + text + "\n";
			}
			return m_pProt.ErrorMessage;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool HasRepairableErrors()
		{
			return m_bHasRepairableErrors;
		}

		/// <summary>
		/// Each name goes through a StringConvert that is disposed in finally, even if ToString
		/// throws. Only the resulting string is kept.
		/// </summary>
		static OneClickShoppingFaktura()
		{
			StringConvert stringConvert = new StringConvert("app_details");
			try
			{
				m_gsXmlDetails = stringConvert.ToString();
			}
			finally
			{
				if (stringConvert != null)
				{
					stringConvert.Dispose();
				}
			}
			StringConvert stringConvert2 = new StringConvert("app");
			try
			{
				m_gsXmlTagname = stringConvert2.ToString();
			}
			finally
			{
				if (stringConvert2 != null)
				{
					stringConvert2.Dispose();
				}
			}
			StringConvert stringConvert3 = new StringConvert("name");
			try
			{
				m_gsXmlName = stringConvert3.ToString();
			}
			finally
			{
				if (stringConvert3 != null)
				{
					stringConvert3.Dispose();
				}
			}
			StringConvert stringConvert4 = new StringConvert("preis");
			try
			{
				m_gsXmlPreis = stringConvert4.ToString();
			}
			finally
			{
				if (stringConvert4 != null)
				{
					stringConvert4.Dispose();
				}
			}
			StringConvert stringConvert5 = new StringConvert("datum");
			try
			{
				m_gsXmlDatum = stringConvert5.ToString();
			}
			finally
			{
				if (stringConvert5 != null)
				{
					stringConvert5.Dispose();
				}
			}
			StringConvert stringConvert6 = new StringConvert("ads");
			try
			{
				m_gsXmlAdsContext = stringConvert6.ToString();
			}
			finally
			{
				if (stringConvert6 != null)
				{
					stringConvert6.Dispose();
				}
			}
		}

		/// <summary>
		/// Bit 8 of nOptions decides the ads attribute on the root element. relevantEntries is
		/// reset to 0 and counts only entries shown with or without billing address. For example,
		/// one shown and one hidden entry give one child element and a count of 1. Prices use
		/// Convert.ToString and dates use dd.MM.yyyy. The result is a single unformatted line.
		/// </summary>
		private string GetEinzelPostenAsXML(int nOptions, FakturaItem fakturaInfo, ref int relevantEntries)
		{
			relevantEntries = 0;
			XAttribute xAttribute;
			if ((nOptions & 8) != 0)
			{
				xAttribute = new XAttribute(m_gsXmlAdsContext, "true");
			}
			else
			{
				xAttribute = new XAttribute(m_gsXmlAdsContext, "false");
			}
			XElement xElement = new XElement(m_gsXmlDetails, xAttribute);
			foreach (AppFakturaItem current in fakturaInfo.EinzelPosten)
			{
				if (current.HideEntry == AppFakturaItem.HideOptions.ShowEntry || current.HideEntry == AppFakturaItem.HideOptions.ShowEntryWithoutBillingAddress)
				{
					XElement xElement2;
					// This entry type gets its note appended to the name, and always ads="true",
					// whatever the options say.
					if (current.InternalAppName == "ElsterServicegebuehr")
					{
						string text = current.OfficialAppName + " " + current.Hinweis;
						xElement2 = new XElement(m_gsXmlTagname, new XAttribute(m_gsXmlName, text), new XAttribute(m_gsXmlPreis, Convert.ToString(current.Preis)), new XAttribute(m_gsXmlDatum, current.AbrechnungsDatum.ToString("dd.MM.yyyy")), new XAttribute(m_gsXmlAdsContext, "true"));
					}
					else
					{
						xElement2 = new XElement(m_gsXmlTagname, new XAttribute(m_gsXmlName, current.OfficialAppName), new XAttribute(m_gsXmlPreis, Convert.ToString(current.Preis)), new XAttribute(m_gsXmlDatum, current.AbrechnungsDatum.ToString("dd.MM.yyyy")));
					}
					xElement.Add(xElement2);
					relevantEntries++;
				}
			}
			return xElement.ToString(SaveOptions.DisableFormatting);
		}

		/// <summary>
		/// Drops hidden entries, then items with no entries left, then Mandants with no items left.
		/// Each Mandant's items are sorted by period, and the list is sorted by MandantId alone.
		/// </summary>
		private List<MandantDaten> FilterPosten(List<MandantDaten> theMdtList)
		{
			List<MandantDaten> list = new List<MandantDaten>();
			foreach (MandantDaten current in theMdtList)
			{
				List<FakturaItem> list2 = new List<FakturaItem>();
				foreach (FakturaItem current2 in current.FakturaItems)
				{
					List<AppFakturaItem> list3 = new List<AppFakturaItem>();
					foreach (AppFakturaItem current3 in current2.EinzelPosten)
					{
						if (current3.HideEntry == AppFakturaItem.HideOptions.ShowEntry || current3.HideEntry == AppFakturaItem.HideOptions.ShowEntryWithoutBillingAddress)
						{
							list3.Add(current3);
						}
					}
					if (list3.Count > 0)
					{
						// Assigning the filtered list changes the caller's objects too, so the
						// original entry lists are replaced.
						current2.EinzelPosten = list3;
						list2.Add(current2);
					}
				}
				if (list2.Count > 0)
				{
					// A Mandant that is kept now holds only its filtered items, which are sorted
					// right after.
					current.FakturaItems = list2;
					current.FakturaItems.Sort(new FakturaItemComparer());
					list.Add(current);
				}
			}
			list.Sort(new MandantDataComparer(true));
			return list;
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
	}
}
