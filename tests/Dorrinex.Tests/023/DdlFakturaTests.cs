/*
 * Tests DdlFaktura, which bills the letter dispatch orders of office 1 per client. Daten builds
 * the office with its calculation formulas, client 10 and six orders. Each test opens this data
 * with OffeneDaten and runs the billing for 15 March 2024 over a control file. The first test
 * traces the items billed per client, the protocol, the error list and the order ids appended to
 * the control file. The second shows that one malformed control line makes the whole run fail.
 */
extern alias kanzlei;
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using kanzlei::weldeviakanzlei;
using Xunit;

namespace Dorrinex.Tests
{
    public class DdlFakturaTests
    {
        /// <summary>
        /// A letter formula gives in SeitenInklusive the pages it already includes; a page formula
        /// names that letter formula's token in Bezug, and only pages beyond the included ones are
        /// billed.
        /// </summary>
        static XElement Formel(int nr, string token, string bezug, int inklusive) => new XElement("Berechnungsformel", new XAttribute("Nr", nr),
            new XAttribute("XmlToken", token), new XAttribute("Beschreibung", token), new XAttribute("Bezug", bezug), new XAttribute("SeitenInklusive", inklusive));

        /// <summary>
        /// An order for office 1, dated the given day of March 2024 and delivered the next day; the
        /// attributes go onto its Brief element.
        /// </summary>
        static XElement Auftrag(string id, int mandant, int tag, params XAttribute[] brief) => new XElement("DdlAuftrag", new XAttribute("JobId", id),
            new XAttribute("Kanzlei", 1), new XAttribute("Mandant", mandant), new XAttribute("Auftragsdatum", new DateTime(2024, 3, tag)),
            new XAttribute("Lieferdatum", new DateTime(2024, 3, tag + 1)), new XElement("Brief", brief));

        /// <summary>
        /// A1 and A2 belong to client 10, A3 and A4 to client 20, A5 is dated 20 March, after the
        /// billing date, and A6 belongs to client 30, which has no Mandant element.
        /// </summary>
        static object[] Daten() => new object[]
        {
            new XElement("Kanzlei", new XAttribute("Nr", 1), Formel(501, "Letter", "", 2), Formel(502, "LetterColor", "", 1),
                Formel(510, "PagesBWSimplex", "Letter", 0), Formel(511, "PagesColorSimplex", "LetterColor", 0), new XElement("Berechnungsformel", new XAttribute("Nr", 520))),
            new XElement("Mandant", new XAttribute("Nr", 10), new XAttribute("Name", "Muster GmbH")),
            Auftrag("A1", 10, 1, new XAttribute("Letter", 1), new XAttribute("PagesBWSimplex", 5)),
            Auftrag("A2", 10, 2, new XAttribute("Letter", 1), new XAttribute("PagesColorSimplex", 4)),
            Auftrag("A3", 20, 3, new XAttribute("Letter", 1)),
            Auftrag("A4", 20, 4, new XAttribute("CompactLetter", 0)),
            Auftrag("A5", 10, 20, new XAttribute("Letter", 1)),
            Auftrag("A6", 30, 5, new XAttribute("Letter", 2), new XAttribute("PagesBWSimplex", 1)),
        };

        [Fact]
        public unsafe void BriefversandAbrechnen()
        {
            using (var daten = new OffeneDaten(Daten()))
            using (var faktura = new DdlFaktura(OffeneDaten.Zeiger<TKanzlei>("Kanzlei"), new DateTime(2024, 3, 15)))
            {
                string steuerdatei = Path.GetTempFileName();
                // The control file holds a comment line, A3 with a number, an empty line, a
                // section header and A3 again; the run treats A3 as already processed.
                File.WriteAllLines(steuerdatei, new[] { "# Steuerdatei Briefversand", "A3,1", "", "[PROCESS_STATUS]", "A3,2" });
                Assert.Equal(2, faktura.Run(steuerdatei, 0));

                var mandanten = faktura.GetMandantDaten();
                // Clients 10 and 30 are billed. Client 20 is not: A3 is already processed and A4
                // fails. A5 is left out as dated after 15 March.
                Assert.Equal(new[] { 10, 30 }, mandanten.Select(m => m.MandantNr));
                Assert.Equal("Muster GmbH", mandanten[0].Mandantname);
                // A1 bills one letter (501) and 5 - 2 included = 3 black-and-white pages (510).
                // A2, which has colour pages, bills its letter under 502 and 4 - 1 = 3 colour
                // pages (511).
                Assert.Equal(new[] { "501:1", "502:1", "510:3", "511:3" }, mandanten[0].Posten.Select(p => (int)p.Key + ":" + p.Value));
                // A6 has 2 letters and 1 page, within the 2 included, so only 501:2 is billed,
                // even though client 30 is absent from the data.
                Assert.Equal(new[] { "501:2" }, mandanten[1].Posten.Select(p => (int)p.Key + ":" + p.Value));
                Assert.Contains("Auftrag A3 (Mandant 20) bereits verarbeitet, Status 3", faktura.GetProtocol());
                // The run appends the billed orders A1, A2 and A6 after the five original lines.
                Assert.Equal(new[] { "A1", "A2", "A6" }, File.ReadAllLines(steuerdatei).Skip(5));

                // The unknown letter kind of A4 and the absent client of A6 are both reported and
                // count as repairable.
                Assert.True(faktura.HasRepairableErrors());
                string fehler = faktura.GetErrorMessages();
                Assert.Contains("Auftrag A4 (Mandant 20): Briefart unbekannt", fehler);
                Assert.Contains("Mandant 30 des Auftrags A6 nicht vorhanden", fehler);
                File.Delete(steuerdatei);
            }
        }

        /// <summary>
        /// A non-numeric second field and a third field both make a line malformed.
        /// </summary>
        [Theory]
        [InlineData("A1,nein")]
        [InlineData("A1,1,2")]
        public unsafe void FehlerhafteZeileDerSteuerdatei(string zeile)
        {
            using (var daten = new OffeneDaten(Daten()))
            using (var faktura = new DdlFaktura(OffeneDaten.Zeiger<TKanzlei>("Kanzlei"), new DateTime(2024, 3, 15)))
            {
                string steuerdatei = Path.GetTempFileName();
                File.WriteAllLines(steuerdatei, new[] { zeile });
                // One bad line makes Run return -1 and report a fatal error, and no client data is
                // kept; the option hides the protocol header.
                Assert.Equal(-1, faktura.Run(steuerdatei, DdlFaktura.OPTION_HIDE_PROTOCOL_HEADER));
                Assert.Contains("FATALER FEHLER", faktura.GetProtocol());
                Assert.NotEmpty(faktura.GetErrorMessages());
                Assert.Null(faktura.GetMandantDaten().FirstOrDefault());
                File.Delete(steuerdatei);
            }
        }
    }
}
