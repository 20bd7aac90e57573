/*
 * Tests that OneClickShoppingFaktura bills AbrPos purchase records into OneClickRechnung elements,
 * one per mandant, period and code, up to a cutoff date. The first test also expects a repeated
 * run to find nothing left to bill. The second test expects a locked position to stop the run with
 * a repairable error that is written to the protocol.
 */
extern alias kanzlei;
using System;
using System.Linq;
using System.Xml.Linq;
using kanzlei::weldeviakanzlei.OneClickShoppingData;
using WeldeVia.Definitions;
using Xunit;

namespace Dorrinex.Tests
{
    public class OneClickFakturaTests
    {
        /// <summary>
        /// KanzleiId 4711 matches the Kanzlei's Id; Datum is built from zeitraum, so 202402 gives
        /// the 10th of February 2024.
        /// </summary>
        static XElement Position(int mandant, int zeitraum, int code, string app, string name, string hinweis, decimal preis, int anzeige, params XAttribute[] weitere) =>
            new XElement("AbrPos", new XAttribute("KanzleiId", 4711), new XAttribute("MandantId", mandant), new XAttribute("Zeitraum", zeitraum), new XAttribute("Code", code),
                new XAttribute("App", app), new XAttribute("Name", name), new XAttribute("Hinweis", hinweis), new XAttribute("Preis", preis),
                new XAttribute("Datum", new DateTime(zeitraum / 100, zeitraum % 100, 10)), new XAttribute("Anzeige", anzeige), weitere);

        static XElement Kanzlei() => new XElement("Kanzlei", new XAttribute("Nr", 1), new XAttribute("Id", 4711));

        [Fact]
        public unsafe void KaeufeJeMandantAbrechnen()
        {
            // Six positions across mandants 5, 10 and 20, with one dated April 2024, after the
            // cutoff of 31 March 2024 given to the constructor.
            using (var daten = new OffeneDaten(Kanzlei(),
                Position(20, 202403, 5, "ElsterServicegebuehr", "ELSTER-Service", "USt-VA 02/2024", 1.5m, 0),
                Position(20, 202403, 5, "Archiv", "Archiv", "", 9m, 2),
                Position(20, 202402, 7, "Belegscan", "Belegscan", "", 2.5m, 1),
                Position(10, 202403, 5, "Archiv", "Archiv", "", 9m, 2),
                Position(5, 202403, 3, "Belegscan", "Belegscan", "", 2.5m, 0),
                Position(5, 202404, 3, "Belegscan", "Belegscan", "", 2.5m, 0)))
            using (var faktura = new OneClickShoppingFaktura(OffeneDaten.Zeiger<TKanzlei>("Kanzlei"), new DateTime(2024, 3, 31), null, null))
            {
                // Three invoices are expected, ordered by mandant and then period.
                Assert.Equal(3, faktura.Run(8));
                var rechnungen = Native.Store.Root.Elements("OneClickRechnung").ToList();
                Assert.Equal(new[] { "5/202403/3", "20/202402/7", "20/202403/5" },
                    rechnungen.Select(r => r.Attribute("MandantId").Value + "/" + r.Attribute("Zeitraum").Value + "/" + r.Attribute("Code").Value));
                // Convert.ToString keeps the expected price in the current culture's decimal
                // format; the date is in dd.MM.yyyy form.
                Assert.Equal("<app_details ads=\"true\"><app name=\"Belegscan\" preis=\"" + Convert.ToString(2.5m) + "\" datum=\"10.02.2024\" /></app_details>", rechnungen[1].Value);
                // A non-empty Hinweis is expected to be appended to the name, and this Anzeige 0
                // position carries its own ads attribute; the Archiv position with Anzeige 2 in
                // the same group is not listed.
                Assert.Equal("<app_details ads=\"true\"><app name=\"ELSTER-Service USt-VA 02/2024\" preis=\"" + Convert.ToString(1.5m) + "\" datum=\"10.03.2024\" ads=\"true\" /></app_details>", rechnungen[2].Value);
                // Two of the six positions are expected to be left with neither an Abgerechnet nor
                // a Gesperrt mark.
                Assert.Equal(2, Native.Store.Root.Elements("AbrPos").Count(p => p.Attribute("Abgerechnet") == null && p.Attribute("Gesperrt") == null));
                // Everything billable was already marked, so a second run is expected to bill
                // nothing.
                Assert.Equal(0, faktura.Run(0));
                Assert.False(faktura.HasRepairableErrors());
            }
        }

        [Fact]
        public unsafe void GesperrtePositionIstBehebbarerFehler()
        {
            // The first test passes null here; this test needs a protocol to read the error
            // message back.
            var protokoll = new OneClickFakturaProtocol();
            using (var daten = new OffeneDaten(Kanzlei(), Position(20, 202403, 5, "Belegscan", "Belegscan", "", 2.5m, 0, new XAttribute("Gesperrt", 1))))
            using (var faktura = new OneClickShoppingFaktura(OffeneDaten.Zeiger<TKanzlei>("Kanzlei"), new DateTime(2024, 3, 31), protokoll, null))
            {
                // A run that hits the locked position is expected to return -1, report the error
                // as repairable and write no invoice.
                Assert.Equal(-1, faktura.Run(0));
                Assert.True(faktura.HasRepairableErrors());
                Assert.Contains("Locking AbrPos: -2041", protokoll.ErrorMessage);
                Assert.Empty(Native.Store.Root.Elements("OneClickRechnung"));
            }
        }
    }
}
