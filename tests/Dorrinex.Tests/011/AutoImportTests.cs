/*
 * Drives the AutoImport plug-in end to end over a data set with one office and one client that has
 * two fiscal years. The constructor sets CommandLineArguments DataPath and Id1, so the plug-in
 * resolves the AutoImport folder under this test's temp path. A test writes booking files with
 * link files into the client's import-type folders, places release files in Steuerung and runs
 * Lauf once. Details then reads what was posted, and the test checks which link and error files
 * remain.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Common.Business.Global.QueueWatcher;
using Common.Business.ReWe.AutoImport.Plugin;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Fibu;
using Xunit;

namespace Dorrinex.Tests
{
    /// <summary>
    /// 011: der Host legt das AutoImport-Plug-in an, bietet ihm ein Ziel an und lässt seine
    /// Verzeichnisprozessoren einmal über &lt;DataPath&gt;\OfficeProfile\6\0\&lt;Id1&gt;\AutoImport laufen.
    /// </summary>
    public class AutoImportTests : IDisposable
    {
        /// <summary>
        /// A fresh data path per test instance, removed with everything under it in Dispose.
        /// </summary>
        readonly string _pfad = Path.Combine(Path.GetTempPath(), "Daten" + Guid.NewGuid().ToString("N"));
        readonly OffeneDaten _daten;
        readonly string _autoImport;
        readonly string _steuerung;

        /// <summary>Die Konten, die die Buchungsdateien der Tests ansprechen (der Import bucht nur auf Konten des Jahres).</summary>
        const string Konten = "<Konto Nr='1000' /><Konto Nr='1200' /><Konto Nr='4400' /><Konto Nr='8400' /><Konto Art='1' Nr='10000' />";

        public AutoImportTests()
        {
            _daten = new OffeneDaten(new XAttribute("DataPath", _pfad),
                XElement.Parse("<Kanzlei Nr='1' Id='4711' Name='Berger' />"),
                XElement.Parse(@"<Mandant Nr='10001' Name='Müller Bau GmbH' Kanzlei='1'><Fibu>
  <FibuWJ Beginn='2024-01-01' Ende='2024-12-31' Periode='12'>" + Konten + @"</FibuWJ>
  <FibuWJ Beginn='2025-01-01' Ende='2025-12-31' Periode='1'>" + Konten + @"</FibuWJ>
</Fibu></Mandant>"));
            // The office's Id 4711 is the folder segment the plug-in derives from Id1, set below.
            _autoImport = Path.Combine(_pfad, "OfficeProfile", "6", "0", "4711", "AutoImport");
            // Steuerung holds the release files, both per client and type (*.enabled) and global
            // (QWFreigabe.ini).
            _steuerung = Directory.CreateDirectory(Path.Combine(_autoImport, "Steuerung")).FullName;
            // Set before any Lauf, so the plug-in resolves its paths against this test's folder.
            CommandLineArguments.Instance.DataPath = _pfad;
            CommandLineArguments.Instance.Id1 = "4711";
        }

        public void Dispose()
        {
            _daten.Dispose();
            Directory.Delete(_pfad, true);
        }

        /// <summary>
        /// The folder is the client number plus the import type with ToImport appended, created if
        /// missing.
        /// </summary>
        string Ordner(string importArt) => Directory.CreateDirectory(Path.Combine(_autoImport, "10001", importArt + "ToImport")).FullName;

        /// <summary>Eine Buchungsdatei name.txt und die Link-Datei name.link, die auf sie zeigt.</summary>
        string Link(string ordner, string name, params string[] zeilen)
        {
            // The link file holds only the relative name of the booking file; after a successful
            // import the link file is gone.
            File.WriteAllLines(Path.Combine(ordner, name + ".txt"), zeilen);
            string link = Path.Combine(ordner, name + ".link");
            File.WriteAllText(link, name + ".txt");
            return link;
        }

        /// <summary>
        /// Init must come before AreYou, and only a claimed target yields processors; each
        /// processor runs once, synchronously.
        /// </summary>
        AutoImportPlugin Lauf(string system)
        {
            var plugin = new AutoImportPlugin();
            plugin.Init(true);
            Assert.True(plugin.AreYou(new Target { Plugin = "AutoImport", System = system }));
            foreach (DirectoryProcessor processor in plugin.GetProcessors())
                processor.Process();
            return plugin;
        }

        /// <summary>Die Buchungsdetails des index-ten Wirtschaftsjahres des Mandanten.</summary>
        List<IBuchungsDetail> Details(int index = 0)
        {
            // Years are taken in data order, so index 0 is 2024 and 1 is 2025; all booking details
            // are flattened into one list.
            var projekt = (IFibuProject)_daten.Library.GetMandant(10001, false).GetProject(ProjektSachgebiet.Fibu);
            return projekt.Cast<IWirtschaftsjahr>().ElementAt(index).GetBuchungen().Cast<IBuchung>().SelectMany(b => b.Cast<IBuchungsDetail>()).ToList();
        }

        [Fact]
        public void ClientEnabledPerFileImportsBothLinkFilesIntoItsCurrentYear()
        {
            string ordner = Ordner("ImportArtLDV");
            string a = Link(ordner, "a", "1200;8400;119;RE-1;Erlös", "1000;1200;50;KA-1;Einlage");
            string b = Link(ordner, "b", "4400;1200;30;ER-7;Porto");
            // This release covers only client 10001 and type LDV; both link files are imported
            // into the 2024 year, 119 + 50 + 30 = 199, and nothing into 2025.
            File.WriteAllText(Path.Combine(_steuerung, "Freigabe10001_ImportArtLDV.enabled"), "");

            Lauf("SmartConnect");

            Assert.Equal(new[] { "RE-1", "KA-1", "ER-7" }, Details().Select(d => d.BelegNr1));
            Assert.Equal(199m, Details().Sum(d => d.Betrag));
            Assert.Empty(Details(1));
            // fertig: die Link-Dateien sind weg, keine Fehlerdatei
            Assert.False(File.Exists(a) || File.Exists(b));
            Assert.Empty(Directory.GetFiles(ordner, "*.err"));
        }

        [Theory]
        [InlineData(null)]
        [InlineData("a.lock")]
        [InlineData("alt.err")]
        public void NotEnabledLockedOrErrorFileImportsNothing(string steuerDatei)
        {
            string ordner = Ordner("ImportArtLDV");
            string a = Link(ordner, "a", "1200;8400;119;RE-1;Erlös");
            // With null no release file exists; otherwise the release is present but a .lock named
            // after the link or any .err file in the folder blocks the run.
            if (steuerDatei != null)
            {
                File.WriteAllText(Path.Combine(_steuerung, "10001_ImportArtLDV.enabled"), "");
                File.WriteAllText(Path.Combine(ordner, steuerDatei), "");
            }

            Lauf("SmartConnect");

            Assert.Empty(Details());
            Assert.True(File.Exists(a));
        }

        [Fact]
        public void FailedImportLeavesItsErrorFileWhichStopsTheNext()
        {
            string ordner = Ordner("ImportArtLDV");
            // The second line is invalid, so nothing from the file is posted, not even the valid
            // first line; the link stays and a.err names the failing line.
            string a = Link(ordner, "a", "1200;8400;119;RE-1;Erlös", "kein Buchungssatz");
            File.WriteAllText(Path.Combine(_steuerung, "10001_ImportArtLDV.enabled"), "");

            Lauf("SmartConnect");
            Assert.Empty(Details());
            Assert.True(File.Exists(a));
            Assert.Equal("Zeile 2: ungültiger Buchungssatz", File.ReadAllText(Path.Combine(ordner, "a.err")).Trim());

            // The valid file b is still not imported, because a.err remains in the folder.
            Link(ordner, "b", "4400;1200;30;ER-7;Porto");
            Lauf("SmartConnect");
            Assert.Empty(Details());
        }

        [Fact]
        public void ClaimsOnlyAutoImportTargetsAndErfassBuchTakesTheHabenbuchungFolder()
        {
            var plugin = new AutoImportPlugin();
            // A target for another plug-in is refused, and without a claimed target GetProcessors
            // is empty.
            Assert.False(plugin.AreYou(new Target { Plugin = "Lohnimport", System = "ErfassBuch" }));
            Assert.Empty(plugin.GetProcessors());

            string ldv = Link(Ordner("ImportArtLDV"), "a", "1200;8400;119;RE-1;Erlös");
            string haben = Link(Ordner("ImportArtHabenbuechung"), "h", "1200;10000;80;EB-1;Erfassungsbuch");
            // global freigegeben für die Erfassungsbücher
            File.WriteAllLines(Path.Combine(_steuerung, "QWFreigabe.ini"), new[] { "[Enable]", "AutoImportAOCErfassungsbuecher=1" });

            Lauf("ErfassBuch");

            Assert.Equal("EB-1", Details().Single().BelegNr1);
            Assert.False(File.Exists(haben));
            Assert.True(File.Exists(ldv));
        }
    }
}
