/*
 * Stores a position's number, texts, value list and two format flags; the list is kept by
 * reference, not copied.
 */
using System.Collections.Generic;
using WeldeVia.Definitions.Fibu;

namespace talrolio
{
partial class BwaPosition
{
	public BwaPosition(uint nummer, string kurzbezeichnung, string bezeichnung, List<PositionsWert> werte, bool formatBold, bool formatShaded)
	{
	  _nummer = nummer;
	  _kurzbezeichnung = kurzbezeichnung;
	  _bezeichnung = bezeichnung;
	  _listPositionsWerte = werte;
	  _formatBold = formatBold;
	  _formatShaded = formatShaded;
	}
}
}
