/*
 * Tests ERechnungHelper on answers to sent electronic invoices. Daten sets up office 1 with TopfId
 * 7 and invoices 4711 and 4712 of client 10, each with an ERechnung element carrying its document
 * id. Antwort writes an answer file, describes it in an index dictionary and processes it.
 * Rechnung then reads the invoice back from Native.Store to see what was written. Return codes: 0
 * for success, 1 for a validation error, -1 for an unmatched invoice and -2 for a missing file.
 */
extern alias kanzlei;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using kanzlei::weldeviakanzlei;
using Xunit;

namespace Dorrinex.Tests
{
    public class ERechnungTests
    {
        static object[] Daten() => new object[]
        {
            new XElement("Kanzlei", new XAttribute("Nr", 1), new XAttribute("TopfId", 7),
                new XElement("Rechnung", new XAttribute("Nr", 4711), new XAttribute("Mandant", 10), new XElement("ERechnung", new XAttribute("DocumentId", "D-1"))),
                new XElement("Rechnung", new XAttribute("Nr", 4712), new XAttribute("Mandant", 10), new XElement("ERechnung", new XAttribute("DocumentId", "D-2")))),
            new XElement("Mandant", new XAttribute("Nr", 10)),
        };

        static int Antwort(string ordner, string datei, string inhalt, string documentId, int rechnung, string validation)
        {
            // A null content writes no file, so the helper then gets a path that does not exist.
            if (inhalt != null)
                File.WriteAllText(Path.Combine(ordner, datei), inhalt);
            // The keys carry the invoice number, document id, TopfId 7 and the validation result
            // that the helper matches against the office data.
            var index = new Dictionary<string, string>
            {
                { "messageId", "M-" + rechnung }, { "documentId", documentId }, { "topfId", "7" }, { "rechnungsnummer", rechnung.ToString() },
                { "validation", validation }, { "format", "XRechnung" }, { "creatorMemberId", "U-9" },
            };
            // The helper is disposed right after the answer is processed; only the return code
            // leaves this method.
            using (var helper = new ERechnungHelper(index, ordner, datei))
                return helper.ProcessInvoiceResponse();
        }

        /// <summary>
        /// Reads the live data after processing; First throws if the office has no invoice with
        /// that number.
        /// </summary>
        static XElement Rechnung(int nr) => Native.Store.Root.Element("Kanzlei").Elements("Rechnung").First(r => (int)r.Attribute("Nr") == nr);

        [Fact]
        public void AntwortMitErfolgUndMitFehlern()
        {
            string ordner = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            using (var daten = new OffeneDaten(Daten()))
            {
                // Success marks the ERechnung as validated with the message id, stamps Empfangen
                // with today's date and files a copy of the answer under client 10 as a Dokument.
                Assert.Equal(0, Antwort(ordner, "4711.xml", "<Invoice/>", "D-1", 4711, "success"));
                XElement eRechnung = Rechnung(4711).Element("ERechnung");
                Assert.Equal("1", (string)eRechnung.Attribute("Validiert"));
                Assert.Equal("M-4711", (string)eRechnung.Attribute("MessageId"));
                Assert.Equal(DateTime.Today, (DateTime)Rechnung(4711).Attribute("Empfangen"));
                string abgelegt = (string)Native.Store.Root.Element("Mandant").Element("Dokument").Attribute("Datei");
                Assert.Equal("<Invoice/>", File.ReadAllText(abgelegt));

                // An error answer sets Validiert to 0 and stores the text of the report file as
                // Fehler.
                Assert.Equal(1, Antwort(ordner, "bericht.txt", "BR-DE-15: Leitweg-ID fehlt", "D-2", 4712, "error"));
                eRechnung = Rechnung(4712).Element("ERechnung");
                Assert.Equal("0", (string)eRechnung.Attribute("Validiert"));
                Assert.Equal("BR-DE-15: Leitweg-ID fehlt", (string)eRechnung.Attribute("Fehler"));
                Assert.Equal(DateTime.Today, (DateTime)Rechnung(4712).Attribute("Empfangen"));
                // Removes the folder the filed copy was stored in.
                Directory.Delete(Path.GetDirectoryName(abgelegt), true);
            }
            Directory.Delete(ordner, true);
        }

        [Fact]
        public void UnbekannteRechnungUndAntwortOhneDatei()
        {
            // Every answer here has null content, so nothing is written into the shared temp
            // folder and no cleanup follows.
            string ordner = Path.GetTempPath();
            using (var daten = new OffeneDaten(Daten()))
            {
                // Invoice 9999 does not exist, and D-9 does not match D-1 of invoice 4711; both
                // return -1 and leave Validiert unset.
                Assert.Equal(-1, Antwort(ordner, "9999.xml", null, "D-1", 9999, "success"));
                Assert.Equal(-1, Antwort(ordner, "4711.xml", null, "D-9", 4711, "error"));
                Assert.Null(Rechnung(4711).Element("ERechnung").Attribute("Validiert"));
                // Matching ids with no file give -2; Validiert stays unset, yet Empfangen is today
                // after these calls.
                Assert.Equal(-2, Antwort(ordner, Guid.NewGuid() + ".xml", null, "D-1", 4711, "success"));
                Assert.Null(Rechnung(4711).Element("ERechnung").Attribute("Validiert"));
                Assert.Equal(DateTime.Today, (DateTime)Rechnung(4711).Attribute("Empfangen"));
            }
        }
    }
}
