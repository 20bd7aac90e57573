using System;
using System.Collections.Generic;
using WeldeVia.Definitions.Fibu;

namespace talrolio
{
	public partial class BilanzInfo
	{
		/// <summary>
		/// Takes its own reference on the fiscal year; the positions are loaded on the first lookup.
		/// </summary>
		public unsafe BilanzInfo(TFibuWJ* pWJ, BilanzInfoParameter parameter)
		{
			bool passed = false;
			try
			{
				this.m_pWJ = pWJ;
				if (pWJ != null)
					tfibu.TFibuWJ_addref(pWJ);
				this.m_pUeberleitung = null;
				this.m_BilanzInfoParameter = parameter;
				this.m_Positionen = new List<IBilanzPosition>();
				GC.KeepAlive(this);
				passed = true;
			}
			finally
			{
				if (!passed)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// Fills an empty list with the balance positions of the year, one value per column of the
		/// current report type; the first (the current year) from the bookings up to the period of the
		/// parameters where the position has account ranges or sub-positions. A filter without
		/// MitNullwert leaves out positions whose values are all zero. A list that already holds positions is kept as it is.
		/// </summary>
		protected unsafe void LoadBilanzPositionen(ref List<IBilanzPosition> positionen, BilanzPositionsFilter filter)
		{
			if (positionen == null)
				positionen = new List<IBilanzPosition>();
			if (positionen.Count > 0 || m_pWJ == null)
				return;
			int spalten = m_CurrentAuswertungsart?.Spalten?.Count ?? 1;
			TAuswertungsZeile* pZeile;
			for (int i = 0; (pZeile = bilanz.TFibuWJ_GetBilanzZeile(m_pWJ, i)) != null; i++)
			{
				var position = new BilanzPosition(bilanz.Zeile_Zahl(pZeile, "Nr"), bilanz.Zeile_Text(pZeile, "Kuerzel"), bilanz.Zeile_Text(pZeile, "Bezeichnung"),
					bilanz.Zeile_Text(pZeile, "Taxonomie"), (Bereich)bilanz.Zeile_Zahl(pZeile, "Bereich"), PositionsArt.Default, bilanz.Zeile_Text(pZeile, "Gliederung"),
					new AuswPositionDefinition(new List<IAuswItemDefinition>()));
				bool nullwert = true;
				for (int spalte = 0; spalte < spalten; spalte++)
				{
					decimal betrag = Convert.ToDecimal((spalte == 0 ? bilanz.Zeile_Saldo(pZeile, 0, m_BilanzInfoParameter.Periode) : null) ?? bilanz.Zeile_Wert(pZeile, spalte));
					nullwert &= betrag == 0;
					position.AddBilanzWert(new PositionsWert { Betrag = betrag });
				}
				Native.Store.Free(pZeile);
				if (filter != null && !filter.MitNullwert && nullwert)
					continue;
				positionen.Add(position);
			}
			GC.KeepAlive(this);
		}
	}
}
