using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using weldevia;
using weldevialohn;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Lohn;
using Xunit;

namespace Dorrinex.Tests
{
    public class LohnGlobalTests
    {
        [Fact]
        public void LizenzUndVersionNurWennGesetzt()
        {
            using (LohnDaten.Oeffnen(out ILohnGlobal lohn))
            {
                Assert.IsType<LohnGlobal>(lohn);
                Assert.False(lohn.HasKanzleiLizenz());
                Assert.False(lohn.HasPortal());
                Assert.False(lohn.IsModIdValid());
                Assert.Equal("", lohn.GetLohnVersion());
                try
                {
                    LohnLizenz.Kanzlei = true;
                    LohnLizenz.Version = "24.10";
                    LohnLizenz.Merkmale.Add(LIZFEATURES.MitarbeiterPortal);
                    Assert.True(lohn.HasKanzleiLizenz());
                    Assert.True(lohn.HasPortal());
                    Assert.Equal("24.10", lohn.GetLohnVersion());
                }
                finally
                {
                    LohnLizenz.Kanzlei = false;
                    LohnLizenz.Version = "";
                    LohnLizenz.Merkmale.Clear();
                }
            }
        }

        [Fact]
        public void AllgemeineDatenZumStichtag()
        {
            using (LohnDaten.Oeffnen(out ILohnGlobal lohn))
            {
                IAllgemeineDaten daten = lohn.GetAllgemeineDaten(new DateTime(2024, 3, 1));
                Assert.Equal(5175.0, daten.GetKVMonatBBG());
                Assert.Equal(3.4, daten.GetSatzPV());
                Assert.Equal(0.6, daten.GetZuschlagKinderlos());
                Assert.Equal(1.7, daten.GetZuschlagAN());
                Assert.Equal(4987.5, lohn.GetAllgemeineDaten(new DateTime(2023, 12, 1)).GetKVMonatBBG());
                Assert.Equal(0.0, lohn.GetAllgemeineDaten(new DateTime(2022, 12, 1)).GetKVMonatBBG());
            }
        }

        [Fact]
        public void LohnartenUndTexte()
        {
            using (LohnDaten.Oeffnen(out ILohnGlobal lohn))
            using (ILohnartListe plan = lohn.GetLaPlan(1))
            {
                Assert.Equal("Basisplan", plan.GetName());
                Assert.True(plan.IsBasislohnartenplan());
                Assert.False(lohn.GetLaPlan(2).IsBasislohnartenplan());
                Assert.Null(lohn.GetLaPlan(3));
                Assert.Equal(new[] { 100, 100, 200 }, plan.Cast<ILohnart>().Select(l => l.GetNummer()));
                ILohnart gehalt = plan.GetByNummer(100, new DateTime(2024, 5, 1));
                Assert.Equal("Gehalt", gehalt.GetDaten("Bezeichnung"));
                Assert.Equal("S", gehalt.GetDaten(7));
                Assert.Equal(1, gehalt.GetPlan());
                Assert.True(gehalt.IsProgrammLA());
                Assert.False(plan.GetByNummer(200, new DateTime(2024, 5, 1)).IsProgrammLA());
                Assert.Equal("Gehalt alt", plan.GetByNummer(100, new DateTime(2023, 5, 1)).GetDaten("Bezeichnung"));
                Assert.Equal(100, plan.GetByNummer(200, new DateTime(2024, 5, 1)).GetVerknuepfteLohnart().GetNummer());
                Assert.Equal("Basisplan", lohn.GetLaPlaene()[1].Item1);

                using (ILohnFirma firma = lohn.GetLohnFirma(10001))
                using (ILohnartTexte texte = firma.GetLohnartTexte(new DateTime(2024, 6, 1), 1))
                {
                    Assert.Equal(1u, texte.LohnartenTextTyp);
                    Assert.Equal(0, texte.GetLaText(100, false, out string text));
                    Assert.Equal("Monatsgehalt", text);
                    Assert.Equal(0, texte.GetLaText(100, true, out text));
                    Assert.Equal("Gehalt", text);
                    Assert.Equal(-1, texte.GetLaText(999, false, out text));
                    Assert.Null(firma.GetLohnartTexte(new DateTime(2023, 6, 1), 1));
                }
            }
        }

        [Fact]
        public void LaenderkennzeichenAusStaatsan()
        {
            Assert.Equal("AUT", LohnGlobal.GetISO3Laenderkennzeichen("A"));
            Assert.Equal("CHE", LohnGlobal.GetISO3Laenderkennzeichen("CH"));
            Assert.Equal("DEU", LohnGlobal.GetISO3Laenderkennzeichen(" "));
            Assert.Equal("DEU", LohnGlobal.GetISO3Laenderkennzeichen("XX"));
        }

        [Fact]
        public void ADSDateiZaehlerUndEinlesen()
        {
            using (var daten = LohnDaten.Oeffnen(out ILohnGlobal lohn))
            {
                Assert.Equal(42, lohn.GetNextADSDateiNr());
                Assert.Equal("42", (string)Native.Store.Root.Element("Lohn").Attribute("ADSDateiNr"));

                // so wie der Teil 020 die Lohnnachrichten des Portals übergibt
                string nachricht = Path.GetTempFileName();
                new XDocument(new XElement("Schnittstelle", new XElement("Meldung", "DEUEV"))).Save(nachricht);
                IPortalMessageProcessing verarbeitung = daten.Library.GetPortalMessageProcessing();
                Assert.Equal(0, verarbeitung.ProcessDategoMessageLohn(new DategoMessageLohnMetadaten { MimeType = "text/xml" }, "", "4712", nachricht));
                Guid meldung = Guid.NewGuid();
                Assert.Equal(0, verarbeitung.ProcessDategoMessageLohn(new DategoMessageLohnMetadaten { MimeType = "application/pdf", Zeitstempel = "2024-05-02T10:00:00", OriginalMeldungsId = meldung }, "", "4713", "bescheid.pdf"));
                File.Delete(nachricht);

                XElement[] dateien = Native.Store.Root.Element("Lohn").Elements("ADSDatei").ToArray();
                Assert.Equal(2, dateien.Length);
                Assert.Equal("DEUEV", (string)dateien[0].Element("Schnittstelle").Element("Meldung"));
                Assert.Equal(new[] { "43", "44" }, dateien.Select(d => (string)d.Attribute("Nr")));
                Assert.Equal(meldung.ToString(), (string)dateien[1].Attribute("Meldung"));
                Assert.Equal("bescheid.pdf", (string)dateien[1].Attribute("Datei"));
                Assert.NotNull(typeof(LohnGlobal).GetMethod("ReadADSDatei", BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly));
            }
        }
    }
}
