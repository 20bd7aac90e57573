using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Enums;
using weldevia;
using Xunit;

namespace Dorrinex.Tests
{
    public class ElsterTests
    {
        static XElement Nachricht(int art, int topf) => new XElement("ElsterNachricht", new XAttribute("Art", art), new XAttribute("TopfId", topf));

        [Fact]
        public void ElsterNachrichtenDesTopfes()
        {
            using (var daten = new OffeneDaten(Nachricht(1, 7), Nachricht(2, 7), Nachricht(3, 8)))
            {
                int result = -1;
                List<eCommunicationBase> liste = new ElsterNachrichtenContainer().GetElsterNachrichten(7, "", ref result).ToList();
                Assert.Equal(0, result);
                Assert.Equal(2, liste.Count);
                Assert.IsAssignableFrom<eSonstigeNachricht>(liste[0]);
                Assert.IsAssignableFrom<eFristverlaengerung>(liste[1]);
            }
        }

        [Fact]
        public void ElsterNachrichtenAuswahlNachArt()
        {
            using (var daten = new OffeneDaten(Nachricht(1, 7), Nachricht(2, 7), Nachricht(3, 7)))
            {
                int result = -1;
                List<eCommunicationBase> liste = new ElsterNachrichtenContainer().GetElsterNachrichten(7, "3-3|", ref result).ToList();
                Assert.IsAssignableFrom<eAnpassungVorauszahlung>(Assert.Single(liste));
            }
        }

        [Fact]
        public void WirtschaftsauskuenfteSortieren()
        {
            var auskuenfte = new XElement("Wirtschaftsauskuenfte", new[] { 10400, 9100, 70000 }.Select(k => new XElement("Auskunft", new XAttribute("KontoNummer", k))));
            using (var daten = new OffeneDaten(auskuenfte))
            {
                IWirtschaftsauskunftContainer container = daten.Library.GetGlobalDataFactory().GetWirtschaftsauskunftContainer();
                foreach (bool absteigend in new[] { false, true })
                {
                    Assert.Equal(0, container.SortBy(WA_SortBy.KontoNummer, absteigend));
                    daten.Library.UnLock();
                    var konten = XDocument.Load(daten.Datei).Root.Element("Wirtschaftsauskuenfte").Elements("Auskunft").Select(a => (int)a.Attribute("KontoNummer"));
                    Assert.Equal(absteigend ? new[] { 70000, 10400, 9100 } : new[] { 9100, 10400, 70000 }, konten);
                }
                Assert.Equal(3u, container.GetCount());
            }
        }

        [Fact]
        public void WirtschaftsauftraegeZahlenVorText()
        {
            foreach (string[] anfang in new[] { new[] { "1a", "10", "", "9", "100", "2" }, new[] { "2", "100", "9", "", "10", "1a" } })
                using (var daten = new OffeneDaten(new XElement("Wirtschaftsauftraege", anfang.Select(h => new XElement("Auftrag", new XAttribute("Hausnummer", h))))))
                {
                    Assert.Equal(0, new WirtschaftsauftragContainer().SortBy(WA_AuftragSortBy.Hausnummer, false));
                    daten.Library.UnLock();
                    Assert.Equal(new[] { "2", "9", "10", "100", "", "1a" },
                        XDocument.Load(daten.Datei).Root.Element("Wirtschaftsauftraege").Elements("Auftrag").Select(a => (string)a.Attribute("Hausnummer")));
                }
        }

        [Fact]
        public void AuftraegeUndBescheide()
        {
            var auftraege = new XElement("Auftraege",
                new XElement("Auftrag", new XAttribute("auftragForm", 1101), new XAttribute("prjid", 1), new XAttribute("Status", 3),
                    new XElement("Bescheid", new XAttribute("Status", 6)), new XElement("Bescheid", new XAttribute("Status", 1))),
                new XElement("Auftrag", new XAttribute("auftragForm", 1200), new XAttribute("prjid", 1)));
            using (var daten = new OffeneDaten(auftraege))
            {
                IAuftragContainer container = daten.Library.GetGlobalDataFactory().GetAuftragContainer();
                var filter = new Dictionary<string, string> { { "auftragForm", "1101" }, { "vj", "0" }, { "prjid", "0" } };
                IAuftrag auftrag = Assert.Single(container.GetAuftraege(filter));
                Assert.Equal(1101u, auftrag.AuftragForm);
                Assert.Equal(ProjektSachgebiet.Fibu, auftrag.Projekt);
                Assert.Equal(AuftragStatus.Processing, auftrag.Status);
                Assert.Equal(new[] { "übernommen", "" }, auftrag.Bescheide.Select(b => b.Status));
                auftrag.Status = AuftragStatus.ProcessingSuccessful;
                Assert.Equal(AuftragStatus.ProcessingSuccessful, auftrag.Status);
            }
        }
    }
}
