using WeldeVia.Definitions.Fibu;
using System;
using System.Collections.Generic;

namespace talrolio;

internal partial class BwaInfo
{
	/// <summary>
	/// The positions of the BWA frame named in the parameters, one value per column of the
	/// evaluation type (the period alone and the year up to it from the bookings where the line has
	/// account ranges or sub-lines); the list is kept for GetPosition until another type is asked for.
	/// </summary>
	public virtual unsafe List<IBwaPosition> GetBwaPositionen(Auswertungsart auswertungsart)
	{
		if (_Positionen != null && _Auswertungsart is Auswertungsart aktuelleArt && aktuelleArt.Art == auswertungsart.Art)
		{
			return _Positionen;
		}
		_Auswertungsart = auswertungsart;
		_Positionen = new List<IBwaPosition>();
		TFibuWJ* pTWJ = m_pTWJ;
		if (pTWJ != null)
		{
			if (m_pTBWAView == null)
			{
				m_pTBWAView = bilanz.TFibuWJ_GetBWAView(pTWJ, _bwaInfoParameter?.BwaRahmen ?? 10);
				NativeMethods.AddRef((TObject*)m_pTBWAView);
			}
			int spalten = auswertungsart.Spalten?.Count ?? 1;
			int periode = _bwaInfoParameter?.Periode ?? 0;
			TAuswertungsZeile* pZeile;
			for (int i = 0; (pZeile = bilanz.TBWAView_GetZeile(m_pTBWAView, i)) != null; i++)
			{
				var werte = new List<PositionsWert>();
				for (int spalte = 0; spalte < spalten; spalte++)
				{
					werte.Add(new PositionsWert { Betrag = Convert.ToDecimal((spalte < 2 ? bilanz.Zeile_Saldo(pZeile, spalte == 0 ? periode : 1, periode) : null) ?? bilanz.Zeile_Wert(pZeile, spalte)) });
				}
				_Positionen.Add(new BwaPosition((uint)bilanz.Zeile_Zahl(pZeile, "Nr"), new string(bilanz.Zeile_Text(pZeile, "Kuerzel")), new string(bilanz.Zeile_Text(pZeile, "Bezeichnung")),
					werte, bilanz.Zeile_Bool(pZeile, "Fett"), bilanz.Zeile_Bool(pZeile, "Schattiert")));
				Native.Store.Free(pZeile);
			}
		}
		GC.KeepAlive(this);
		return _Positionen;
	}

	/// <summary>Number 1 is the standard BWA: the period and the year up to it; other numbers give null.</summary>
	protected Auswertungsart GetAuswertungsart(uint nummer)
	{
		Auswertungsart result = null;
		if (nummer == 1)
		{
			int periode = _bwaInfoParameter?.Periode ?? 0;
			var spalten = new List<AuswertungSpaltendefinition>
			{
				new AuswertungSpaltendefinition("Periode", "", "", true, 0, 1, periode),
				new AuswertungSpaltendefinition("Kumuliert", "", "", true, 1, 1, periode)
			};
			result = new Auswertungsart(1, "Standard", spalten);
			result.UniqueId = "1";
		}
		GC.KeepAlive(this);
		return result;
	}
}
