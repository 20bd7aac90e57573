/*
 * Covers program start. It checks the bare main window, opening the data through the library
 * connector and filling the client list, and a data file that cannot be found. It also checks
 * preloading assemblies that are absent and writing trusted locations into the current user's
 * Office registry keys. The registry test deletes its keys before and after, so each run starts
 * from the same state.
 */
using System.Linq;
using Microsoft.Win32;
using Xunit;

namespace Dorrinex.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowShows()
        {
            using (var frame = new MainFrame())
            {
                frame.Show();
                Assert.True(frame.Visible);
                Assert.Equal("Dorrinex", frame.Text);
            }
        }

        [Fact]
        public void ProgramOpensItsDataAndListsTheClients()
        {
            var connector = new weldevia.BOLibraryConnector();
            using (var frame = new MainFrame())
            {
                // The handle from OeffneDaten is disposed at once. The client list filled while
                // opening stays in the combo box.
                Program.OeffneDaten(connector, frame).Dispose();
                connector.CloseLibrary();
                Assert.Equal(new object[] { "10001 Müller Bau GmbH", "10002 Schmidt, Peter", "10003 Müller Hochbau GmbH", "10004 Müller Tiefbau GmbH" }, frame.Mandant.Items.Cast<object>());
            }
        }

        [Fact]
        public void MissingDataFileGivesNoLibrary()
        {
            var connector = new weldevia.BOLibraryConnector();
            // A path to a file that doesn't exist gives null instead of throwing.
            Assert.Null(connector.GetLibrary("berger", "", new WeldeVia.Definitions.DatabaseInformation { Datenbank = "/tmp/keine-daten.xml" }));
            connector.CloseLibrary();
        }

        [Fact]
        public void PreloadTracesEachMissingAssemblyAndGoesOn()
        {
            // Aufzeichnung is static, so it is cleared before the lines are counted.
            Aufzeichnung.Zeilen.Clear();
            new InitializationThread().LoadAssemblies(null);
            // Six assemblies fail to load and each failure is logged, yet loading still reaches
            // its end line.
            Assert.Equal(6, Aufzeichnung.Zeilen.Count(z => z.Contains("FileNotFoundException")));
            Assert.Contains("Assembly loading end", Aufzeichnung.Zeilen);
        }

        [Fact]
        public void TrustedLocationsOnlyForKnownOfficeVersions()
        {
            const string office = "Software\\Microsoft\\Office";
            Registry.CurrentUser.DeleteSubKeyTree(office, false);
            // Location2 already exists with this description, so it is reused, and the new entries
            // continue from Location3 to Location7.
            Registry.CurrentUser.CreateSubKey(office + "\\12.0\\Excel\\Security\\Trusted Locations\\Location2").SetValue("Description", "DORRINEX DATEN");
            Registry.CurrentUser.CreateSubKey(office + "\\13.0\\Word\\Security\\Trusted Locations");
            new OfficeRegistryInitThread("modul", "master", "custom", "daten", "vorlagen", "db", "addin").SaveTrustedLocations(null);

            RegistryKey excel = Registry.CurrentUser.OpenSubKey(office + "\\12.0\\Excel\\Security\\Trusted Locations");
            Assert.Equal(1, excel.GetValue("AllowNetworkLocations"));
            Assert.Equal(new[] { "Location2", "Location3", "Location4", "Location5", "Location6", "Location7" }, excel.GetSubKeyNames().OrderBy(n => n), System.StringComparer.OrdinalIgnoreCase);
            Assert.Equal("DORRINEX CUSTOM CMS db", excel.OpenSubKey("Location5").GetValue("Description"));
            Assert.Equal("daten", excel.OpenSubKey("Location2").GetValue("Path"));
            Assert.Equal("addin", excel.OpenSubKey("Location7").GetValue("Path"));
            // The version 13.0 Word key is left without entries.
            Assert.Empty(Registry.CurrentUser.OpenSubKey(office + "\\13.0\\Word\\Security\\Trusted Locations").GetSubKeyNames());
            Registry.CurrentUser.DeleteSubKeyTree(office, false);
        }
    }
}
