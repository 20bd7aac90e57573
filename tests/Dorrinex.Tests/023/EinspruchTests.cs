/*
 * Tests that objections are numbered, stored, cloned and found again through eEinspruch and
 * eEinspruchContainer. Each test passes XML records to OffeneDaten and reads results back through
 * the objects or through Native.Store. The first test expects a new objection and its clone to
 * take the next free numbers after the seeded record. It also expects the container to show only
 * records of its current StandortNr. The second test expects each objection's status to come from
 * its Auftrag child and its type to come from the Kanzlei's Einspruchsdokument mapping.
 */
extern alias kanzlei;
using System;
using System.Linq;
using System.Xml.Linq;
using WeldeVia.Definitions.Enums;
using WeldeVia.Kanzlei;
using kanzlei::weldeviakanzlei;
using Xunit;

namespace Dorrinex.Tests
{
    public class EinspruchTests
    {
        /// <summary>
        /// Kanzlei 1 with Standorte 0 and 2 and one Einspruchsdokument that maps Dokumenttyp 7 to
        /// Aenderungsantrag, which the type filter in the second test depends on.
        /// </summary>
        static XElement Kanzlei() => new XElement("Kanzlei", new XAttribute("Nr", 1),
            new XElement("Standort", new XAttribute("Nr", 0)), new XElement("Standort", new XAttribute("Nr", 2)),
            new XElement("Einspruchsdokument", new XAttribute("Dokumenttyp", 7), new XAttribute("Typ", (int)eEinspruchType.Aenderungsantrag)));

        /// <summary>
        /// A null auftragsstatus adds no Auftrag child, because LINQ to XML ignores null content;
        /// Mandant is always 10 and Kanzlei always 1.
        /// </summary>
        static XElement Einspruch(int nr, int standort, int dokumenttyp, int? auftragsstatus) => new XElement("Einspruch",
            new XAttribute("Nr", nr), new XAttribute("Kanzlei", 1), new XAttribute("Standort", standort), new XAttribute("Mandant", 10),
            new XAttribute("Steuernummer", "123/456/78901"), new XAttribute("Finanzamt", "Finanzamt Musterstadt"), new XAttribute("Dokumenttyp", dokumenttyp),
            auftragsstatus == null ? null : new XElement("Auftrag", new XAttribute("Status", auftragsstatus)));

        [Fact]
        public unsafe void EinspruchAnlegenKlonenUndWiederfinden()
        {
            // The seeded record is Nr 5 at Standort 2, so the new objection is expected to get Nr
            // 6.
            using (var daten = new OffeneDaten(Kanzlei(), Einspruch(5, 2, 0, null)))
            using (var einspruch = new eEinspruch())
            {
                einspruch.KanzleiNr = 1;
                einspruch.MandantNr = 10;
                einspruch.Veranlagungsjahr = 2023;
                einspruch.AussetzungVollziehung = eEinspruchAussetzungstyp.Zahlungsaufschub;
                einspruch.Aktenzeichentyp = eEinspruchsAktenzeichentyp.Aktenzeichen;
                einspruch.Mitarbeiter = einspruch.GetNewZustaendiger(1, 3);
                einspruch.Einspruchstatus = "1";
                // 6 is one past the seeded Nr 5; KanzleiStandortNr is expected to be 0 because it
                // is never set.
                Assert.Equal(6, einspruch.EinspruchsNr);
                Assert.Equal(0, einspruch.KanzleiStandortNr);
                Assert.Equal(2023, einspruch.Veranlagungsjahr);
                Assert.Equal(eEinspruchAussetzungstyp.Zahlungsaufschub, einspruch.AussetzungVollziehung);
                Assert.Equal(eEinspruchsAktenzeichentyp.Aktenzeichen, einspruch.Aktenzeichentyp);
                Assert.Equal("1", einspruch.Einspruchstatus);
                // Reads record 6 straight from the store, so the Mitarbeiter value 3 passed to
                // GetNewZustaendiger must actually have been written.
                Assert.Equal("3", (string)Native.Store.Find(null, "Einspruch", "Nr", 6).Attribute("Mitarbeiter"));
                Assert.Throws<ArgumentNullException>(() => einspruch.Partner = null);
                // The two Begruendung objects are expected to compare equal by value, and the
                // boolean argument takes part in that comparison.
                Assert.Equal(einspruch.GetNewBegruendung("Zinsen", "Zinslauf falsch berechnet", true), einspruch.GetNewBegruendung("Zinsen", "Zinslauf falsch berechnet", true));
                Assert.NotEqual(einspruch.GetNewBegruendung("Zinsen", "Zinslauf falsch berechnet", true), einspruch.GetNewBegruendung("Zinsen", "Zinslauf falsch berechnet", false));

                IeEinspruch kopie = einspruch.Clone();
                // The clone is expected to take the next number, 7, while keeping the year and
                // Mandant.
                Assert.Equal(7, kopie.EinspruchsNr);
                Assert.Equal(2023, kopie.Veranlagungsjahr);
                Assert.Equal(10, kopie.MandantNr);

                using (var container = new eEinspruchContainer(OffeneDaten.Zeiger<TKanzlei>("Kanzlei")))
                {
                    // Record 5 is missing here because it is at Standort 2, and this container has
                    // not been switched to that Standort yet.
                    Assert.Equal(new[] { 6, 7 }, container.GetEinsprueche(10).Select(e => e.EinspruchsNr));
                    Assert.Equal(eEinspruchAussetzungstyp.Zahlungsaufschub, container.GetEinspruch(6).AussetzungVollziehung);
                    Assert.Null(container.GetEinspruch(5));
                    // After switching to Standort 2, only the seeded record is visible, even with
                    // mandant argument 0.
                    container.StandortNr = 2;
                    IeEinspruch vorhanden = Assert.Single(container.GetEinsprueche(0));
                    Assert.Equal(2, vorhanden.KanzleiStandortNr);
                    Assert.Equal("123/456/78901", vorhanden.Steuernummer);
                    Assert.Equal("Finanzamt Musterstadt", vorhanden.Finanzamt);
                }
                ((IDisposable)kopie).Dispose();
            }
        }

        [Fact]
        public unsafe void StatusUndArtDerVersandtenEinsprueche()
        {
            // Auftrag statuses 16, 32 and 4 and one record without an Auftrag; only Nr 1 has
            // Dokumenttyp 7.
            using (var daten = new OffeneDaten(Kanzlei(), Einspruch(1, 0, 7, 16), Einspruch(2, 0, 0, 32), Einspruch(3, 0, 0, 4), Einspruch(4, 0, 0, null)))
            using (var container = new eEinspruchContainer(OffeneDaten.Zeiger<TKanzlei>("Kanzlei")))
            {
                // The expected mapping runs in record order: Auftrag status 16 gives "3", 32 gives
                // "4", 4 gives "2", and no Auftrag gives "0".
                Assert.Equal(new[] { "3", "4", "2", "0" }, container.GetEinsprueche(10).Select(e => e.Einspruchstatus));
                Assert.Equal(1, Assert.Single(container.GetEinsprueche(10, eEinspruchType.Aenderungsantrag)).EinspruchsNr);
                // Dokumenttyp 0 has no Einspruchsdokument entry, so records 2 to 4 are expected
                // under Unbekannt.
                Assert.Equal(new[] { 2, 3, 4 }, container.GetEinsprueche(10, eEinspruchType.Unbekannt).Select(e => e.EinspruchsNr));

                IeEinspruch einspruch = container.GetEinspruch(4);
                einspruch.Einspruchstatus = "7";
                // Record 4 has no Auftrag, so the status written here is expected not to stick and
                // to read back "0".
                Assert.Equal("0", einspruch.Einspruchstatus);
                einspruch.Einspruchstatusinfo = eEinspruchMerker.Gelesen;
                Assert.Equal(eEinspruchMerker.Gelesen, einspruch.Einspruchstatusinfo);
            }
        }
    }
}
