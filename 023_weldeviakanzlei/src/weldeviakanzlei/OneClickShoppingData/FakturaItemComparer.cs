/*
 * Orders faktura items by FlZeitraum ascending and breaks ties by GGWBerechnungsCode. Null sorts
 * before any item, and two nulls compare equal.
 */
namespace weldeviakanzlei.OneClickShoppingData
{
	using System;
	using WeldeVia.Definitions;
	using System.Collections.Generic;
	using Dorrinex.CLI.BO;
	using System.Runtime.ExceptionServices;
	using static WeldeVia.Definitions.OneClickFakturaDaten;
	
	internal class FakturaItemComparer : Comparer<FakturaItem>
	{
		public override int Compare(FakturaItem lhs, FakturaItem rhs)
		{
			if (lhs == null)
			{
				return 0 - ((rhs != null) ? 1 : 0);
			}
			if (rhs == null)
			{
				return 1;
			}
			if (lhs.FlZeitraum == rhs.FlZeitraum)
			{
				return lhs.GGWBerechnungsCode.CompareTo(rhs.GGWBerechnungsCode);
			}
			// Only the sign matters: -1 when lhs is earlier, otherwise 1.
			int num = -1;
			if (!(lhs.FlZeitraum < rhs.FlZeitraum))
			{
				num = -num;
			}
			return num;
		}
	}
}
