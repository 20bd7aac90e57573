// Stand-in for the balance computation of the native ledger engine (Fibu) on the bookings of a
// fiscal year (Mandant/Fibu/FibuWJ, stubs/Native/README.md), which both parts over that engine call
// from their own natives: weldevia.fibu (022, its balance sheet and BWA lines, stubs/Native/weldevia.fibu)
// and Dorrinex.CLI.ReWe (the account balances, stubs/Native/Dorrinex.CLI.ReWe).
using System.Linq;
using System.Xml.Linq;

namespace Native
{
    public static class FibuKern
    {
        /// <summary>
        /// Saldo der Konten von..bis aus den Buchungen der Perioden vonPeriode..bisPeriode (0: ohne
        /// Periode, die Anfangsbestände) des Wirtschaftsjahres: Konto im Soll positiv, als Gegenkonto
        /// negativ. Nur Anfangsbestände (Herkunft 3) oder nur die Stapel eines Buchungskreises, wenn
        /// verlangt.
        /// </summary>
        public static double Saldo(XElement wj, ulong von, ulong bis, int vonPeriode, int bisPeriode, bool nurAnfangsbestand, int buchungskreis)
        {
            double saldo = 0;
            foreach (XElement stapel in (wj?.Elements("Stapel") ?? Enumerable.Empty<XElement>()).Where(s => buchungskreis == 0 || (int?)s.Attribute("Buchungskreis") == buchungskreis))
                foreach (XElement buchung in stapel.Elements("Buchung").Where(b => ((int?)b.Attribute("Periode") ?? 0) >= vonPeriode && ((int?)b.Attribute("Periode") ?? 0) <= bisPeriode
                    && (!nurAnfangsbestand || (int?)b.Attribute("Herkunft") == 3)))
                    foreach (XElement detail in buchung.Elements("Detail"))
                        saldo += (Im(detail, "Konto", von, bis) - Im(detail, "GKonto", von, bis)) * ((double?)detail.Attribute("Betrag") ?? 0);
            return saldo;
        }

        static int Im(XElement detail, string feld, ulong von, ulong bis) => ulong.TryParse((string)detail.Attribute(feld), out ulong nr) && nr >= von && nr <= bis ? 1 : 0;
    }
}
