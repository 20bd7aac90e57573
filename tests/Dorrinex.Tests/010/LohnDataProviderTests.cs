/*
 * Runs the payroll data providers from DataProviderFactory over the payroll XML data, extended by
 * Daten and opened through OffeneDaten. Field initializers run in textual order, so m_Daten is
 * open before the personnel and firm providers are built from the Personal.xsd and Lohnbase.xsd
 * schemas in the Lohn folder. Each test reads through the providers and compares against values
 * that Daten planted: versions, a network member id, cost objects, denominations and salary-model
 * keys. Dispose releases the providers before the data and clears ApplicationFactory.Application,
 * which AlleMitFortschritt points at a recording Host.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Provider.Contract;
using Common.Business.Lohn.Data.Provider.Factory;
using Dorrinex.Framework.Base;
using Xunit;

namespace Dorrinex.Tests
{
    /// <summary>Die Lohndatenprovider auf den Daten des Lohnmandanten (018) mit Stammversion, Kostenrechnung und Gehaltsmodellen.</summary>
    public class LohnDataProviderTests : IDisposable
    {
        static readonly string Xsd = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lohn");
        readonly OffeneDaten m_Daten = new OffeneDaten(Daten().Elements());
        readonly IPersonalLohnWeldeViaDataProvider m_Personal = DataProviderFactory.CreatePersonalLohnWeldeViaDataProvider(Path.Combine(Xsd, "Personal.xsd"), Path.Combine(Xsd, "Lohnbase.xsd"));
        readonly ILohnFirmaLohnWeldeViaDataProvider m_Firma = DataProviderFactory.CreateLohnFirmaLohnWeldeViaDataProvider(Path.Combine(Xsd, "Personal.xsd"), Path.Combine(Xsd, "Lohnbase.xsd"));

        /// <summary>
        /// The type the Find methods fill; its root name Personal matches the element each employee
        /// is read from.
        /// </summary>
        [XmlRoot("Personal")]
        public class Arbeitnehmer
        {
            public long Nummer;
            public string Name;
            public long MandantNr;
            public DateTime AbrechnungsMonat;
            public int Version;
            public string Nachname;
            public string Steuerklasse;
        }

        /// <summary>
        /// Daten starts from LohnDaten.Xml and adds exactly what the assertions rely on, so a
        /// change here usually needs a matching change in a test.
        /// </summary>
        static XElement Daten()
        {
            XElement daten = XElement.Parse(LohnDaten.Xml);
            // A second client with no LohnFirma, for which the tests expect Find and FindAll to
            // return null, FindFirma to return null and Import to throw.
            daten.Add(new XElement("Mandant", new XAttribute("Nr", 10002), new XAttribute("Name", "Ohne Lohn")));
            XElement firma = daten.Element("LohnFirma");
            // FindFirma is expected to report this date as Bearbeitungsmonat.
            firma.SetAttributeValue("Bearbeitungsmonat", "2024-07-01");
            // GetLohnartenText for wage type 200 then returns this text, while 100 keeps the name
            // from the plan.
            daten.Descendants("Lohnart").Single(l => (string)l.Attribute("Nr") == "200").SetAttributeValue("Text", "Urlaubsgeld");
            // A version 0 that is settled and carries surname and tax class, which the full Find
            // returns and the lazy Find leaves out.
            firma.Elements("Personal").First().Add(XElement.Parse("<Version Nr='0' Abgerechnet='1' Nachname='Berger' Steuerklasse='1' />"));
            // Only the last employee gets this id, so the Find overload that takes a network id
            // returns number 2.
            firma.Elements("Personal").Last().SetAttributeValue("NetworkmemberId", "nm-4712");
            // Employee 3 has a settled version 1 in May and employee 4 only an unsettled version
            // 0, which decides who FindAll includes for version 1.
            firma.Add(XElement.Parse("<Personal Nr='3' LfdNr='0' PId='4713' Name='Kaiser, Eva'><Version Monat='2024-05-01' Nr='1' Abgerechnet='1' Nachname='Kaiser' /></Personal>"),
                      XElement.Parse("<Personal Nr='4' LfdNr='0' PId='4714' Name='Lang, Otto'><Version Monat='2024-05-01' Nr='0' Nachname='Lang' /></Personal>"),
                      XElement.Parse("<Kostenstelle Nr='710' Name='Hochbau' />"), XElement.Parse("<Kostentraeger Nr='1' Name='Projekt Nord' />"),
                      XElement.Parse("<Konfession Wert='ev' GueltigAb='2020-01-01' />"), XElement.Parse("<Konfession Wert='rk' GueltigAb='2025-01-01' />"));
            // Each pair becomes a Daten element named TemplateGehaltsmodell plus its key, where
            // the suffix after # is an index. The test expects exactly one model, id 7, so the #0
            // entries behave as counts: models 1 and 2, rows 1 to 3. Model 2 ("x") is not a number
            // and is dropped, and row 3 points at model 9, which doesn't exist. Rows 1 and 2
            // belong to model 7, with cycles 1 and 3 shown as Monat and Quartal.
            var schluessel = new Dictionary<string, string>
            {
                ["Nr#0"] = "2", ["Nr#1"] = "7", ["Bez#1"] = "Tarif A", ["Hinweis#1"] = "ab 2024", ["Nr#2"] = "x",
                ["ZeileNr#0"] = "3",
                ["ZeileNr#1"] = "7", ["ZeileFeld#1"] = "12", ["ZeileAnzeigen#1"] = "1", ["ZeileBeschreibung#1"] = "Grundgehalt", ["ZeileStartMonat#1"] = "1", ["ZeileZyklus#1"] = "1", ["ZeileLohnart#1"] = "100",
                ["ZeileNr#2"] = "7", ["ZeileFeld#2"] = "13", ["ZeileAnzeigen#2"] = "0", ["ZeileStartMonat#2"] = "3", ["ZeileZyklus#2"] = "3", ["ZeileLohnart#2"] = "200",
                ["ZeileNr#3"] = "9", ["ZeileFeld#3"] = "14",
            };
            firma.Add(schluessel.Select(s => new XElement("Daten", new XAttribute("Feld", "TemplateGehaltsmodell" + s.Key), new XAttribute("Wert", s.Value))));
            return daten;
        }

        public void Dispose()
        {
            m_Personal.Dispose();
            m_Firma.Dispose();
            m_Daten.Dispose();
            ApplicationFactory.Application = null;
        }

        [Fact]
        public void ArbeitnehmerNachNummerUndNetzwerkId()
        {
            // Client 10001, employee 1, May 2024: the full read fills all fields, including
            // MandantNr and the version's surname.
            Arbeitnehmer berger = m_Personal.Find<Arbeitnehmer>(10001, 1, 0, 0, 5, 2024);
            Assert.Equal(new object[] { 1L, "Berger, Anna", 10001L, new DateTime(2024, 5, 1), 0, "Berger", "1" },
                         new object[] { berger.Nummer, berger.Name, berger.MandantNr, berger.AbrechnungsMonat, berger.Version, berger.Nachname, berger.Steuerklasse });

            // lazy: nur die Pflichtfelder des Schemas
            Arbeitnehmer kurz = m_Personal.Find<Arbeitnehmer>(10001, 1, 0, 0, 5, 2024, true);
            // With the extra true flag only the schema's required fields are filled, so Nachname
            // stays null and MandantNr keeps its default 0.
            Assert.Equal("Berger, Anna", kurz.Name);
            Assert.Null(kurz.Nachname);
            Assert.Equal(0L, kurz.MandantNr);

            Assert.Equal(2L, m_Personal.Find<Arbeitnehmer>(10001, "nm-4712", 0, 4, 2024).Nummer);
            // These lookups return null for an unknown number, for a month without data and for a
            // client without payroll data.
            Assert.Null(m_Personal.Find<Arbeitnehmer>(10001, 9, 0, 0, 5, 2024));
            Assert.Null(m_Personal.Find<Arbeitnehmer>(10001, 1, 0, 0, 6, 2024));
            Assert.Null(m_Personal.Find<Arbeitnehmer>(10002, 1, 0, 0, 5, 2024));
        }

        [Fact]
        public void AlleMitFortschritt()
        {
            var host = new Host();
            ApplicationFactory.Application = host;

            // Version 1 im Mai: Kaiser hat sie, Berger nur die Stammversion, Lang keine abgerechnete
            List<Arbeitnehmer> alle = m_Personal.FindAll<Arbeitnehmer>(10001, 1, 5, 2024).ToList();
            Assert.Equal(new[] { "Berger, Anna", "Kaiser, Eva" }, alle.Select(a => a.Name));
            Assert.Equal(new[] { 0, 1 }, alle.Select(a => a.Version));
            // FindAll reports progress through ApplicationFactory.Application; the Host records
            // four reports, whose maximum counts are 3, 3, 3 and 0.
            Assert.Equal(new[] { 3, 3, 3, 0 }, host.Fortschritt.Select(f => f.Item2));
            Assert.Equal("Personaldaten werden gelesen", host.Fortschritt[0].Item1);
            // For a client without payroll data, FindAll returns null rather than an empty
            // sequence.
            Assert.Null(m_Personal.FindAll<Arbeitnehmer>(10002, 0, 5, 2024));
        }

        [Fact]
        public void PersonalInfos()
        {
            Assert.Equal(new[] { "1 Berger, Anna 4711", "2 Huber, Max 4712", "3 Kaiser, Eva 4713", "4 Lang, Otto 4714" },
                         m_Personal.FindPersonalInfos(10001).Select(p => p.PersonalNr + " " + p.Name + " " + p.PID));
            var huber = m_Personal.FindPersonalInfo(10001, 2, 0);
            // MandantenNr is unsigned here, hence the 10001u in the expected values.
            Assert.Equal(new object[] { 10001u, 2, "Huber, Max" }, new object[] { huber.MandantenNr, huber.PersonalNr, huber.Name });
            Assert.Null(m_Personal.FindPersonalInfo(10001, 9, 0));
        }

        [Fact]
        public void ImportGehtInDieDaten()
        {
            var aenderung = new Import { personalNr = 2, personalLfdNr = 0, feld = "Steuerklasse", wert = "3", gueltigAb = new DateTime(2024, 6, 1) };
            // Import returns the number of changes taken, here 1.
            Assert.Equal(1, m_Personal.Import(10001, new List<Import> { aenderung }));

            // The change lands as a PersonalImport element under LohnFirma in the data file; its
            // single child deserializes as List<Import>.
            XElement import = XDocument.Load(m_Daten.Datei).Root.Element("LohnFirma").Element("PersonalImport");
            var gelesen = (List<Import>)new XmlSerializer(typeof(List<Import>)).Deserialize(import.Elements().Single().CreateReader());
            Assert.Equal(new object[] { 2, "Steuerklasse", "3", new DateTime(2024, 6, 1) }, new object[] { gelesen[0].personalNr, gelesen[0].feld, gelesen[0].wert, gelesen[0].gueltigAb });

            // An empty change list throws ArgumentException, and a client without payroll data
            // throws InvalidOperationException.
            Assert.Throws<ArgumentException>(() => m_Personal.Import(10001, new Import[0]));
            Assert.Equal("Project is abstract", Assert.Throws<InvalidOperationException>(() => m_Personal.Import(10002, new List<Import> { aenderung })).Message);
        }

        [Fact]
        public void FirmaKonfessionenLohnartenTexte()
        {
            var firma = m_Firma.FindFirma(10001, new DateTime(2024, 7, 1));
            Assert.Equal(new object[] { 10001, "Müller Bau GmbH", "Niederlassung Süd", 2, new DateTime(2024, 7, 1) },
                         new object[] { firma.FirmNr, firma.Name, firma.Name2, firma.LAPlan, firma.Bearbeitungsmonat });
            // With the lazy flag set, optional fields such as Name2 are not read.
            Assert.Null(m_Firma.FindFirma(10001, new DateTime(2024, 7, 1), true).Name2);
            Assert.Null(m_Firma.FindFirma(10002, new DateTime(2024, 7, 1)));

            // Only denominations valid by the date are returned: one applies from 2020, the other
            // only from 2025.
            Assert.Equal(new[] { "ev" }, m_Firma.GetValidKonfessionen(10001, new DateTime(2024, 5, 1)));

            // der Text des Texttyps, sonst die Bezeichnung aus dem Lohnartenplan des Monats
            Assert.Equal("Gehalt", m_Firma.GetLohnartenText(10001, new DateTime(2024, 5, 1), 100, 1));
            Assert.Equal("Urlaubsgeld", m_Firma.GetLohnartenText(10001, new DateTime(2024, 5, 1), 200, 1));
        }

        [Fact]
        public void KostenrechnungUndGehaltsmodelle()
        {
            Kostenrechnung kosten = m_Firma.GetKostenrechnung(10001, new DateTime(2024, 5, 1));
            Assert.Equal("710 Hochbau", kosten.Kostenstellen.Select(k => k.nummer + " " + k.bezeichnung).Single());
            Assert.Equal("1 Projekt Nord", kosten.Kostentraeger.Select(k => k.nummer + " " + k.bezeichnung).Single());

            // Modell 2 ist keine Zahl, Zeile 3 gehört zu keinem Modell
            GehaltsModell modell = Assert.Single(m_Firma.GetGehaltsModelle(10001).gehaltmodelle);
            Assert.Equal(new object[] { 7, "Tarif A", "ab 2024" }, new object[] { modell.id, modell.name, modell.hinweis });
            // Row 2 has no description, which leaves the double space, and its Anzeigen value 0
            // reads as False.
            Assert.Equal(new[] { "12 True Grundgehalt 1 Monat 100", "13 False  3 Quartal 200" },
                         modell.zeilen.Select(z => $"{z.feld} {z.anzeige} {z.bezeichung} {z.startmonat} {z.zyklus} {z.lohnart}"));
        }

        /// <summary>Der Host, soweit die Provider ihn rufen: er merkt sich Text und Höchstwert jeder Fortschrittsmeldung.</summary>
        class Host : IApplication
        {
            /// <summary>
            /// Only OnRaiseProgress does work; the empty event accessors drop subscriptions, and
            /// every other member throws, so any call the providers aren't expected to make fails
            /// the test.
            /// </summary>
            public readonly List<Tuple<string, int>> Fortschritt = new List<Tuple<string, int>>();
            public void OnRaiseProgress(object sender, ProgressEventArgs e) => Fortschritt.Add(Tuple.Create(e.Text, e.MaxCount));
            public event EventHandler<ChangeEventArgs<int>> NumberChanged { add { } remove { } }
            public event EventHandler<ChangeEventArgs<DateTime>> DateTimeChanged { add { } remove { } }
            public event EventHandler<UriEventArgs> HandleLinkCalled { add { } remove { } }
            public bool DebugConsoleVisible { get; set; }
            public void HandleLink(string link) => throw new NotSupportedException();
            public void CloseLink(string uri) => throw new NotSupportedException();
            public object GetNamedObject(Guid id) => throw new NotSupportedException();
            public void OnRaiseTextChanged(object sender, ChangeEventArgs<string> e) => throw new NotSupportedException();
            public LicenseMode GetLicense(LicenseFeature feature) => throw new NotSupportedException();
            public LicenseMode GetLicense(string feature) => throw new NotSupportedException();
        }
    }
}
