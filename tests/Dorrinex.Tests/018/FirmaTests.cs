/*
 * Reads and writes a payroll company through the ILohnGlobal that LohnDaten opens. It covers the
 * company's names, flags, wage-type plan by month and branches, hidden payments under the office
 * licence, the report types sent at once, and per-user block lists of personnel. Each test opens
 * the data afresh, so changes made in one test do not reach another; the company is disposed
 * before the data.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using WeldeVia.Definitions.Lohn;
using Xunit;

namespace Dorrinex.Tests
{
    public class FirmaTests
    {
        [Fact]
        public void FirmaUndBetriebe()
        {
            using (LohnDaten.Oeffnen(out ILohnGlobal lohn))
            using (ILohnFirma firma = lohn.GetLohnFirma(10001))
            {
                // Only company 10001 exists in the data.
                Assert.Null(lohn.GetLohnFirma(10002));
                Assert.Equal(10001, firma.GetFirmNr());
                // GetNamen returns Name and then Name2.
                Assert.Equal(new[] { "Müller Bau GmbH", "Niederlassung Süd" }, firma.GetNamen());
                Assert.Equal("Müller Bau GmbH", firma.GetDaten("Name"));
                Assert.True(firma.IsHybridActivated());
                Assert.True(firma.HaseAUDirekt());
                Assert.False(firma.HaseDokumente());
                Assert.Equal(1, firma.GetBaugewerbe());
                Assert.Equal(5, firma.GetTagBescheinigungLfz());
                // GetLAPlan gives the plan in effect at the date. A date after the second LAPlan
                // month gives 2, one between the two months gives 1, and one before the first
                // gives 0.
                Assert.Equal(2, firma.GetLAPlan(new DateTime(2024, 8, 1)));
                Assert.Equal(1, firma.GetLAPlan(new DateTime(2024, 6, 1)));
                Assert.Equal(0, firma.GetLAPlan(new DateTime(2023, 6, 1)));

                firma.SetTestmandant(2);
                // A freshly fetched company sees 2 instead of the 1 in the data, so the setter
                // writes through to the store.
                Assert.Equal(2, lohn.GetLohnFirma(10001).GetTestmandant());

                ILohnBetrieb[] betriebe = firma.GetFilialen().ToArray();
                Assert.Equal(new[] { "12345678", "87654321" }, betriebe.Select(b => b.GetBetriebsNr()));
                // GetStrasse(true) appends the house number to the street.
                Assert.Equal("Hauptstraße 3", betriebe[0].GetStrasse(true));
                // The country mark A reads back as the three-letter code AUT.
                Assert.Equal("AUT", betriebe[1].GetISO3Laenderkennzeichen());
                Assert.Equal("Linz", firma.GetOrt("87654321"));
                // GetFiliale looks up the branch by FilialNr, here 2, not by its position.
                Assert.Equal("Müller Bau Linz", firma.GetFiliale(2, null).GetName());
            }
        }

        [Fact]
        public void VerborgeneZahlungenOhneKanzleilizenz()
        {
            using (LohnDaten.Oeffnen(out ILohnGlobal lohn))
            using (ILohnFirma firma = lohn.GetLohnFirma(10001))
            {
                // ohne Kanzleilizenz entscheidet das Kennzeichen der Firma allein
                Assert.True(firma.HasHiddenPZ());
                try
                {
                    // This licence flag is static; the finally block resets it so later tests see
                    // the default.
                    LohnLizenz.Kanzlei = true;
                    Assert.False(firma.HasHiddenPZ());
                    // With the office licence on, setting PZStufe to 3 makes the payments hidden
                    // again.
                    firma.SetDaten("PZStufe", "3");
                    Assert.True(firma.HasHiddenPZ());
                }
                finally
                {
                    LohnLizenz.Kanzlei = false;
                }
            }
        }

        [Fact]
        public void MeldungenSofortSenden()
        {
            using (LohnDaten.Oeffnen(out ILohnGlobal lohn))
            using (ILohnFirma firma = lohn.GetLohnFirma(10001))
            {
                firma.SetMeldungenSofortSenden(HauptMeldearten.SVBEIT, true);
                firma.SetMeldungenSofortSenden(HauptMeldearten.EDLOHN, true);
                firma.SetMeldungenSofortSenden(HauptMeldearten.SVBEIT, false);
                firma.SetMeldungenSofortSenden(HauptMeldearten.DEUEV, true);
                var senden = lohn.GetLohnFirma(10001).GetMeldungenSofortSenden();
                // SVBEIT was switched off again and the DEUEV call leaves no true entry, so EDLOHN
                // is the only one left.
                Assert.Equal(new[] { HauptMeldearten.EDLOHN }, senden.Where(s => s.Value).Select(s => s.Key).ToArray());
                // The setting is stored as a string attribute on LohnFirma.
                Assert.Equal("2023", (string)Native.Store.Root.Element("LohnFirma").Attribute("SofortSenden"));
            }
        }

        [Fact]
        public void SperrlisteJeBenutzer()
        {
            using (LohnDaten.Oeffnen(out ILohnGlobal lohn))
            using (ILohnFirma firma = lohn.GetLohnFirma(10001))
            {
                using (ILohnFirmaSperrlisteManager sperrliste = firma.GetPersonalSperrlisteManager("berger"))
                {
                    Assert.True(sperrliste.ContainsPersonal(4711));
                    sperrliste.AddPersonal(4712);
                    // Store persists the added number, so a new manager for the same user reads
                    // back both numbers.
                    sperrliste.Store();
                }
                ILohnFirmaSperrlisteManager berger = firma.GetPersonalSperrlisteManager("berger");
                ILohnFirmaSperrlisteManager huber = firma.GetPersonalSperrlisteManager("huber");
                Assert.Equal("4711,4712", berger.Serialize());
                // A user without an entry serializes to an empty string.
                Assert.Equal("", huber.Serialize());
                Assert.False(berger.OverlapsWith(huber));
                // Parse accepts a space after the comma.
                huber.Parse("4712, 5000");
                Assert.True(berger.OverlapsWith(huber));
                Assert.False(huber.ValidateSperrlisteStr("4712;x"));
                // A failed parse throws and leaves the list as it was.
                Assert.Throws<FormatException>(() => huber.Parse("x"));
                Assert.Equal("4712,5000", huber.Serialize());
            }
        }
    }
}
