using System;
using System.Linq;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Lohn;
using Xunit;

namespace Dorrinex.Tests
{
    public class PersonalTests
    {
        [Fact]
        public void ArbeitnehmerDesLohnprojekts()
        {
            using (var daten = LohnDaten.Oeffnen(out ILohnGlobal lohn))
            using (IMandant mandant = daten.Library.GetMandant(10001, false))
            {
                var projekt = mandant.GetProject(ProjektSachgebiet.Lohn) as ILohnProjekt;
                Assert.NotNull(projekt);
                Assert.False(projekt.IsAbstract);
                using (IPersonalListe liste = projekt.GetPersonalListe())
                {
                    Assert.Equal(2, liste.GetCount());
                    Assert.Equal(new[] { "Berger, Anna", "Huber, Max" }, liste.Cast<IPersonal>().Select(p => p.Name));
                }
                using (IPersonalListe mai = projekt.GetPersonalListe(new DateTime(2024, 5, 1), true))
                    Assert.Equal(new[] { 1L }, mai.Cast<IPersonal>().Select(p => p.Nummer));

                IPersonal huber = projekt.GetPersonalByNummer(2, 0);
                Assert.Equal(4712L, huber.PID);
                Assert.True(huber.HasPrevPersonal());
                Assert.Equal("Berger, Anna", huber.GetPrevPersonal().Name);
                Assert.Null(projekt.GetPersonalByNummer(3, 0));
            }
        }

        [Fact]
        public void FelderEinerVersion()
        {
            using (LohnDaten.Oeffnen(out ILohnGlobal lohn))
            {
                IPersonal berger = lohn.GetPersonal(10001, 1, 0);
                Assert.Equal("12010180B123", berger.RvVersNr);
                IPersonalVersion version = berger.GetVersion(0, 5, 2024);
                Assert.Equal(new DateTime(2024, 5, 1), version.AbrechnungsMonat);
                Assert.True(version.Abgerechnet);
                Assert.Equal("Berger", version.GetNachname());
                Assert.Equal("W", version.GetGeschlecht());
                Assert.Equal("A", version.GetLaenderkennzeichen());
                Assert.Equal("AUT", version.GetISO3Laenderkennzeichen());
                Assert.Equal("eins", version.GetSteuerklasseMitPauschal());
                Assert.Equal(3u, version.GetAbteilung());
                Assert.Equal(27.0, version.GetResturlaub());
                Assert.Equal(710, version.GetStammKostenst());
                Assert.Equal("87654321", version.GetBetrieb().GetBetriebsNr());
                Assert.Equal(1u, version.GetPersonal().GetVersion(0, 5, 2024).GetPersNr());

                // Version 1 ist nicht abgerechnet: nur mit bNichtAbgerechnet
                Assert.Null(berger.GetVersion(1, 5, 2024));
                IPersonalVersion pauschal = berger.GetVersion(1, 5, 2024, true);
                Assert.True(pauschal.IsPauschalVersteuert());
                Assert.Equal(string.Format("pSt {0:0.00}%", 2.0), pauschal.GetSteuerklasseMitPauschal());
            }
        }

        [Fact]
        public void NeueNummerGehtInDieDaten()
        {
            using (LohnDaten.Oeffnen(out ILohnGlobal lohn))
            {
                IPersonal berger = lohn.GetPersonal(10001, 1, 0);
                berger.NummerNeu = 101;
                Assert.Equal(101L, lohn.GetPersonal(10001, 1, 0).NummerNeu);
            }
        }

        [Fact]
        public void VersionenDerFirmaImMonat()
        {
            using (LohnDaten.Oeffnen(out ILohnGlobal lohn))
            using (ILohnFirma firma = lohn.GetLohnFirma(10001))
            {
                var letzte = firma.GetLastPersonalVersionen(new DateTime(2024, 5, 1), out bool offen, out string text);
                Assert.Equal(1, Assert.Single(letzte).Version);
                Assert.True(offen);
                Assert.Equal("1", text);
                var erste = firma.GetFirstPersonalVersionen(new DateTime(2024, 5, 1), out offen, out text);
                Assert.Equal(0, Assert.Single(erste).Version);
                Assert.False(offen);
                Assert.True(firma.HasPersonalVersionen(new DateTime(2024, 4, 1)));
                Assert.False(firma.HasPersonalVersionen(new DateTime(2024, 6, 1)));
            }
        }

        [Fact]
        public void Dauerauftraege()
        {
            using (LohnDaten.Oeffnen(out ILohnGlobal lohn))
            {
                var auftraege = lohn.GetPersonal(10001, 1, 0).GetVersion(0, 5, 2024).GetPersonalDauerauftraege();
                IPersonalDauerauftrag kasse = auftraege[0], versicherung = auftraege[1];
                Assert.Equal("Pensionskasse", kasse.GetEmpfaenger());
                Assert.Equal(15.0, kasse.GetArbeitnehmerbeitrag());
                Assert.Equal(0.0, versicherung.GetArbeitnehmerbeitrag());
                Assert.Equal("590", kasse.GetArbeitgeberLohnArt());
                Assert.Equal("591", versicherung.GetArbeitgeberLohnArt());
                Assert.Equal(ZahlungsPeriode.Alle3Monate, kasse.GetZahlungsPeriode());
                // ungeprüft, mit BRSG und Vorsorge: nicht geeignet; ein geprüfter Vertrag bleibt
                Assert.Equal(enum_bAVVetragGeprueft.bAV_LAGE_NICHT_GEEIGNET, kasse.GetbAVVetragGeprueft());
                Assert.Equal(enum_bAVVetragGeprueft.AGPflichtzuschussMitSeparatemVertrag, versicherung.GetbAVVetragGeprueft());
                kasse.SetbAVVetragGeprueft(enum_bAVVetragGeprueft.FuenfzehnProzentImHundert, 592);
                Assert.Equal(enum_bAVVetragGeprueft.FuenfzehnProzentImHundert, kasse.GetbAVVetragGeprueft());
            }
        }
    }
}
