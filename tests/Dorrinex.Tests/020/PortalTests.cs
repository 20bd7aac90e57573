using System.IO;
using System.Linq;
using System.Xml.Linq;
using WeldeVia.Definitions;
using weldevia;
using Xunit;

namespace Dorrinex.Tests
{
    public unsafe class PortalTests
    {
        [Fact]
        public void LoginDokumentKommtInDenKorb()
        {
            using (var daten = new OffeneDaten())
            {
                string nachricht = Path.Combine(Path.GetTempPath(), "LoginDokument.pdf");
                File.WriteAllText(nachricht, "%PDF-1.4");
                Assert.Equal(0, daten.Library.GetPortalMessageProcessing().ProcessLoginDokument(new LoginDokumentMetadaten(), "", "4711", nachricht));
                IPortalNachrichtDaten eingang = Assert.Single(daten.Library.GetPortalNachrichtenVerwaltung().GetPortalNachrichten(0, true));
                Assert.Equal("LoginDokument", eingang.Typ);
                Assert.Equal(nachricht, eingang.DateianhangFullPath);
                Assert.False(eingang.IsVerarbeitet);
                Assert.Empty(daten.Library.GetPortalNachrichtenVerwaltung().GetPortalNachrichten(10001, false));
                File.Delete(nachricht);
            }
        }

        [Fact]
        public void OneClickUndDruckserviceAusDenDaten()
        {
            foreach (int code in new[] { 0, 1 })
                using (var daten = new OffeneDaten(new XElement("Portal", new XAttribute("OneClick", code), new XAttribute("Printservice", 1 - code))))
                {
                    IPortalInformation portal = daten.Library.GetPortalInformation();
                    Assert.Equal((OneClickActivationStatus)code, portal.GetOneClickActivationStatus());
                    Assert.Equal((PortalPrintservice)(1 - code), portal.GetPrintserviceActivationStatus());
                }
        }

        [Fact]
        public void LizenzantwortWirdAbgelehnt()
        {
            using (var daten = new OffeneDaten())
            {
                IPortalMessageProcessing verarbeitung = daten.Library.GetPortalMessageProcessing();
                Assert.Equal(-1, verarbeitung.ProcessCPMSyncRequest(daten.Library, new PortalCPMSyncMetadaten { Options = 4 }, "lizenz.xml"));
                Assert.Equal(0, verarbeitung.ProcessCPMSyncRequest(daten.Library, new PortalCPMSyncMetadaten { Options = 1 }, "cpm.xml"));
                Assert.Equal("cpm.xml", Assert.Single(daten.Library.GetPortalNachrichtenVerwaltung().GetPortalNachrichten(0, true)).DateianhangFullPath);
            }
        }

        [Fact]
        public void LohnnachrichtOhneLohnteil()
        {
            using (var daten = new OffeneDaten())
            {
                string nachricht = Path.GetTempFileName();
                new XDocument(new XElement("Schnittstelle")).Save(nachricht);
                Assert.Equal(0, daten.Library.GetPortalMessageProcessing().ProcessDategoMessageLohn(new DategoMessageLohnMetadaten { MimeType = "text/xml" }, "", "4712", nachricht));
                File.Delete(nachricht);
            }
        }

        [Fact]
        public void VerarbeitungHaeltDenMandanten()
        {
            using (var daten = new OffeneDaten(new XElement("Mandant", new XAttribute("Nr", 10001))))
            using (var werkzeug = new MessageProcessingBeStInbox(new PortaldatenMetadaten(), daten.Library))
            {
                TMandant* mandant = OffeneDaten.Zeiger<TMandant>("Mandant");
                TMandant* keiner = null;
                Assert.Equal(-1, werkzeug.DoPreVerarbeitung(&keiner));
                Assert.Equal(0, werkzeug.DoPreVerarbeitung(&mandant));
                Assert.Equal(1, mandant->Obj.RefCount);
                Assert.Equal(0, werkzeug.DoPostVerarbeitung());
            }
        }
    }
}
