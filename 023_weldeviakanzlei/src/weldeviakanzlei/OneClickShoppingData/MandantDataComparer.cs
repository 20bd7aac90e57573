/*
 * Orders MandantDaten by KanzleiId, then MandantId, or by MandantId alone when built with
 * bMandantOnly true, as FilterPosten does. Nulls sort first. Results are raw differences, so
 * MandantId 7 against 4 gives 3.
 */
namespace weldeviakanzlei.OneClickShoppingData
{
	using WeldeVia.Definitions;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;
	using Dorrinex.CLI.BO;
	using System.Runtime.ExceptionServices;
	using static WeldeVia.Definitions.OneClickFakturaDaten;
	
	internal class MandantDataComparer : Comparer<MandantDaten>
	{
		private bool m_bMandantOnly;

		public MandantDataComparer([MarshalAs(UnmanagedType.U1)] bool bMandantOnly)
		{
			m_bMandantOnly = bMandantOnly;
		}

		/// <summary>
		/// Without the flag, Kanzlei is compared before Mandant.
		/// </summary>
		public MandantDataComparer()
		{
			m_bMandantOnly = false;
		}

		public override int Compare(MandantDaten lhs, MandantDaten rhs)
		{
			if (lhs == null)
			{
				return 0 - ((rhs != null) ? 1 : 0);
			}
			if (rhs == null)
			{
				return 1;
			}
			int result;
			if (!m_bMandantOnly)
			{
				result = lhs.KanzleiId - rhs.KanzleiId;
				if (result == 0)
				{
					return lhs.MandantId - rhs.MandantId;
				}
			}
			else
			{
				result = lhs.MandantId - rhs.MandantId;
			}
			return result;
		}
	}
}
