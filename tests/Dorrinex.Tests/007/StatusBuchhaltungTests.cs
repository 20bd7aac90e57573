/*
 * Drives the Fibu Verarbeitungsstatus view through the main window's link entries, using a fixed
 * dataset for client 10001. The tests cover the tiles each check produces, refreshing after the
 * data changes, settings that switch checks on or off, help, the scheduled run, and closing when
 * the client or fiscal year changes. Each test gets a fresh MainFrame registered as
 * ApplicationFactory.Application, a deleted user profile file and its own temporary folder, and
 * Dispose undoes all of them. The view is looked up under Root in the frame's screen table. Tiles
 * are read as check id plus status, in display order.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Serialization;
using Dorrinex.App.ReWe.StatusBuchhaltung;
using Dorrinex.Configuration;
using Dorrinex.Framework.Base;
using Dorrinex.Windows.DX;
using talrolio;
using Xunit;
using StatusAnsicht = Dorrinex.App.ReWe.StatusBuchhaltung.MainUserControl;

namespace Dorrinex.Tests
{
    /// <summary>Der Fibu Verarbeitungsstatus (007), wie das Hauptfenster ihn über seine Links öffnet, auf einer eigenen Datendatei.</summary>
    public class StatusBuchhaltungTests : IDisposable
    {
        const string Root = "dorrinex-net://Dorrinex/App/ReWe/StatusBuchhaltung";
        /// <summary>
        /// The view stores its table of checks as XML at this user-profile path. The constructor
        /// and Dispose delete it, so every test starts from the default selection of checks.
        /// </summary>
        static readonly string Profil = Path.Combine(ProfileHelper.GetProfileLocation(new ProfileContext(ProfileType.User, ModuleNumber.Fibu, "StatusBuchhaltung")), "StatusBuchhaltungDaten.xml");

        // Mandant 10001: ein nicht journalisierter Stapel, ein offener Posten, ein nicht abgestimmtes Bankkonto,
        // ein Dauerbuchungsstapel; die Abstimmung meldet die drei ersten.
        readonly OffeneDaten _daten = new OffeneDaten(XElement.Parse(@"
<Mandant Nr='10001' Name='Müller Bau GmbH'>
  <Fibu>
    <FibuWJ Beginn='2025-01-01' Ende='2025-12-31' Periode='3'>
      <Konto Art='0' Nr='1800' Kurz='Bank' Finanzkonto='1' />
      <Konto Art='1' Nr='10000' Kurz='Huber' />
      <Stapel Name='Januar' Journalisiert='0'>
        <Buchung Guid='4a6b8c0d-1e2f-4a3b-9c4d-5e6f7a8b9c01' Periode='1'><Detail Konto='10000' GKonto='8400' Betrag='1190' Beleg1='RE-1' /></Buchung>
      </Stapel>
      <OP Konto='10000' Ausgeziffert='0' />
      <Dauerstapel Name='Miete' />
    </FibuWJ>
    <Abstimmung>
      <Ergebnis Prueffall='22' BuStapelBezeichnung='Januar' />
      <Ergebnis Prueffall='39' KNr='10000' BelegNr='RE-1' Betrag='1190' />
      <Ergebnis Prueffall='40' KNr='1800' KontoKurzBezeichnung='Bank' />
    </Abstimmung>
  </Fibu>
</Mandant>"));
        /// <summary>
        /// xUnit creates a new class instance for every test, so each test has its own frame and no
        /// frame state carries over.
        /// </summary>
        readonly MainFrame _frame = new MainFrame();
        /// <summary>
        /// The folder name comes from a new Guid. The scheduled-run tests point the link's pfad
        /// parameter here, and Dispose removes the folder recursively.
        /// </summary>
        readonly string _ordner = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;

        public StatusBuchhaltungTests()
        {
            ApplicationFactory.Application = _frame;
            // The profile is removed before the frame is shown, so the view starts from its
            // default check selection.
            File.Delete(Profil);
            _frame.Show();
        }

        public void Dispose()
        {
            // Closes the status view through its Root link, then releases the frame and the
            // dataset, and finally removes the profile and the folder written during the test.
            _frame.CloseLink(Root);
            _frame.Dispose();
            _daten.Dispose();
            File.Delete(Profil);
            Directory.Delete(_ordner, true);
        }

        StatusAnsicht Oeffne(string eintrag)
        {
            // Looks up the link template by its entry title and fills in client 10001. Every entry
            // ends up in the same view, which the frame keeps under Root.
            _frame.HandleLink(string.Format(MainFrame.Entries.Single(e => e.Key == eintrag).Value, 10001));
            return (StatusAnsicht)_frame._screens[Root];
        }

        /// <summary>Prüffall und Status jeder Kachel, in der Reihenfolge der Anzeige.</summary>
        static string[] Kacheln(StatusAnsicht ansicht) =>
            ansicht.Controls.OfType<FlowLayoutPanel>().SelectMany(p => p.Controls.OfType<ReWeDashBoardControl>()).Select(k => k.PrueffallId + " " + k.Status).ToArray();

        /// <summary>
        /// Expects exactly one ToolStrip among the children of the view's direct child controls,
        /// then clicks the item with the given name.
        /// </summary>
        static void Klick(Control ansicht, string knopf) =>
            ansicht.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<ToolStrip>()).Single().Items[knopf].PerformClick();

        /// <summary>
        /// These are the tiles under the default settings. The three checks reported by the
        /// Abstimmung results have status 1, which the test treats as open, and all the others have
        /// 3. The Lohn check is off at first and has no tile.
        /// </summary>
        static readonly string[] Erwartet =
        {
            "ptBuchungsstapelAktualisiertJournalisiert 1", "ptUStVASendedatumerreicht 3", "ptBankkontoauszuegeVerarbeitet 1",
            "ptFibuOffenePostenAlteOP 1", "ptInvDuplicatSide 3", "ptDauerbuchungsstapelVerbucht 3", "ptAnlagenABSGebucht 3"
        };

        [Fact]
        public void ViewShowsEachCheckRefreshesAndSkipsWhatTheSettingsSwitchOff()
        {
            StatusAnsicht ansicht = Oeffne("Fibu Verarbeitungsstatus");
            Assert.Equal("Fibu Verarbeitungsstatus", _frame.Tabs.SelectedTab.Text);
            // Lohn ist anfangs aus; die offenen Prüffälle zeigen ihren Infotext
            Assert.Equal(Erwartet, Kacheln(ansicht));
            // The third tile is the bank check, which matches position 2 in Erwartet.
            ReWeDashBoardControl bank = ansicht.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<ReWeDashBoardControl>().ElementAt(2);
            Assert.Equal("Es stehen noch Bankkontoauszüge zum Import bereit", bank.Controls["titel3"].Text);
            // Opening the view is enough to write the profile file.
            Assert.True(File.Exists(Profil));

            // das Bankkonto ist abgestimmt: Aktualisieren prüft alles neu
            Native.Store.Root.Descendants("Ergebnis").Single(e => (string)e.Attribute("Prueffall") == "40").Remove();
            Klick(ansicht, "barButtonRefresh");
            Assert.Equal("ptBankkontoauszuegeVerarbeitet 3", Kacheln(ansicht)[2]);

            // alles abgestimmt: ohne Ergebniszeilen gilt jeder Prüffall als erledigt
            Native.Store.Root.Descendants("Ergebnis").Remove();
            Klick(ansicht, "barButtonRefresh");
            Assert.All(Kacheln(ansicht), k => Assert.EndsWith(" 3", k));

            // Bankkontoauszüge aus, Lohn an: die Bank-Kachel fällt weg, Lohn wird geprüft
            Dialoge.Beantworte<Dorrinex.App.ReWe.StatusBuchhaltung.Einstellungen>(f =>
            {
                var liste = (CheckedListBox)f.Controls["prueffaelleListe"];
                liste.SetItemChecked(liste.Items.IndexOf("Bankkontoauszüge verarbeitet"), false);
                liste.SetItemChecked(liste.Items.IndexOf("Lohn Buchungsbeleg erstellt"), true);
                Dialoge.Klick(f, "okButton");
            });
            Klick(ansicht, "barButtonEinstellungen");
            string[] kacheln = Kacheln(ansicht);
            Assert.DoesNotContain(kacheln, k => k.StartsWith("ptBankkontoauszuegeVerarbeitet"));
            Assert.Equal("ptLohnBuchungsbelegErstellt 3", kacheln.Last());
            // The saved table finds rows by check id. Row 40 is the bank check, now unchecked. Row
            // 52 is the Lohn check, now checked and stored with status 3 as a short.
            DataTable gespeichert = Lies(Profil);
            Assert.Equal(new object[] { false, true, (short)3 }, new[] { gespeichert.Rows.Find(40)["Check"], gespeichert.Rows.Find(52)["Check"], gespeichert.Rows.Find(52)["Status"] });
        }

        [Fact]
        public void HelpOpensThePdfOfTheHelpProvider()
        {
            // der Platzhalter, den der Build neben das Programm legt
            string pdf = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Hilfe", "Finanzbuchhaltung.pdf");
            string aufruf = Path.Combine(_ordner, "aufruf.txt");
            // The build places a placeholder PDF next to the program. Checking its header first
            // means a missing file fails here rather than in the viewer assertion.
            Assert.StartsWith("%PDF-", File.ReadAllText(pdf));
            // der Betrachter des Systems: ein xdg-open, das seinen Aufruf notiert
            string betrachter = Path.Combine(_ordner, "xdg-open");
            // The script writes its first argument to aufruf.txt. Putting the folder at the front
            // of PATH makes the help button's xdg-open call run this script instead of the system
            // viewer.
            File.WriteAllText(betrachter, "#!/bin/sh\necho \"$1\" > '" + aufruf + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x " + betrachter).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", _ordner + ":" + path);
            try
            {
                Klick(Oeffne("Fibu Verarbeitungsstatus"), "barButtonHilfe");
                // The viewer runs as a separate process, so the test polls up to 100 times at 50
                // ms, about five seconds, until the file appears.
                for (int i = 0; i < 100 && !File.Exists(aufruf); i++)
                    System.Threading.Thread.Sleep(50);
                Assert.Equal(pdf, File.ReadAllText(aufruf).Trim());
            }
            finally
            {
                // PATH is restored even when an assertion inside the try block throws.
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        /// <summary>
        /// Reads a DataTable written with XmlSerializer. Both the view's profile and the scheduled
        /// run's output file use this format.
        /// </summary>
        static DataTable Lies(string datei)
        {
            using (FileStream stream = File.OpenRead(datei))
                return (DataTable)new XmlSerializer(typeof(DataTable)).Deserialize(stream);
        }

        [Fact]
        public void ScheduledRunWritesTheSameResultsAndShowsNothing()
        {
            // Captures the open forms so the test can show that the scheduled run opens none.
            Form[] vorher = Application.OpenForms.Cast<Form>().ToArray();
            // The scheduled-run link carries pfad=. by default. Replacing it sends the output file
            // into the test's own folder.
            _frame.HandleLink(string.Format(MainFrame.Entries.Single(e => e.Key == "Fibu Verarbeitungsstatus (geplanter Lauf)").Value, 10001).Replace("pfad=.", "pfad=" + _ordner));
            Assert.Empty(_frame.Tabs.TabPages);
            Assert.Equal(vorher, Application.OpenForms.Cast<Form>());
            DataTable tabelle = Lies(Path.Combine(_ordner, "StatusBuchhaltung", "StatusBuchhaltungDaten.xml"));
            Assert.Equal("1", tabelle.ExtendedProperties["Scheduled"]);
            Assert.Equal("1", tabelle.ExtendedProperties["StatusSum"]);
            // The rows, ordered by Reihenfolge, carry the same statuses as the default tiles plus
            // one trailing row with status 0. The first row's ID is the journal check's enum
            // value.
            Assert.Equal(Erwartet.Select(e => e.Split(' ')[1]).Concat(new[] { "0" }),
                tabelle.Rows.Cast<DataRow>().OrderBy(r => r["Reihenfolge"]).Select(r => Convert.ToString(r["Status"])));
            Assert.Equal((int)ePruefIDTyp.ptBuchungsstapelAktualisiertJournalisiert, tabelle.Rows[0]["ID"]);
            // The scheduled run writes only under pfad and never creates the user profile.
            Assert.False(File.Exists(Profil));
            // danach zeigt die Ansicht die Kacheln
            Assert.Equal(Erwartet, Kacheln(Oeffne("Fibu Verarbeitungsstatus")));
        }

        [Fact]
        public void ScheduledRunLeavesAnOpenViewItsChecksAndProfile()
        {
            StatusAnsicht ansicht = Oeffne("Fibu Verarbeitungsstatus");
            Dialoge.Beantworte<Dorrinex.App.ReWe.StatusBuchhaltung.Einstellungen>(f =>
            {
                var liste = (CheckedListBox)f.Controls["prueffaelleListe"];
                liste.SetItemChecked(liste.Items.IndexOf("Bankkontoauszüge verarbeitet"), false);
                Dialoge.Klick(f, "okButton");
            });
            Klick(ansicht, "barButtonEinstellungen");
            _frame.HandleLink(string.Format(MainFrame.Entries.Single(e => e.Key == "Fibu Verarbeitungsstatus (geplanter Lauf)").Value, 10001).Replace("pfad=.", "pfad=" + _ordner));
            // The view that was already open must stay the registered screen and the only tab
            // after the scheduled run.
            Assert.Same(ansicht, _frame._screens[Root]);
            Assert.Same(ansicht, _frame.Tabs.TabPages.Cast<TabPage>().Single().Controls[0]);
            Assert.True(File.Exists(Path.Combine(_ordner, "StatusBuchhaltung", "StatusBuchhaltungDaten.xml")));
            // Deleting the profile before the refresh shows that the view writes it again from its
            // current selection, in which the bank check is still off.
            File.Delete(Profil);
            Klick(ansicht, "barButtonRefresh");
            Assert.Equal(Erwartet.Where(k => !k.StartsWith("ptBankkontoauszuegeVerarbeitet")), Kacheln(ansicht));
            Assert.Equal(false, Lies(Profil).Rows.Find(40)["Check"]);
        }

        [Fact]
        public void ClosesOnAClientOrFiscalYearChange()
        {
            StatusAnsicht ansicht = Oeffne("Fibu Verarbeitungsstatus");
            Assert.True(ansicht.CanClose(SaveMode.Ask));
            weldevia.BOContext programm = weldevia.BOLibrary.GetCurrentContext();
            // Switching the client through the current link closes and disposes the open view.
            _frame.HandleLink("dorrinex://current?mandant=10002");
            Assert.Empty(_frame.Tabs.TabPages);
            Assert.True(ansicht.IsDisposed);
            // TearDown gibt die Library und den Kontext des Programms zurück
            Assert.Same(_daten.Library, weldevia.BOLibraryConnector.ReadLibrary());
            Assert.Same(programm, weldevia.BOLibrary.GetCurrentContext());
            Assert.True(_daten.Library.IsOpen());

            Oeffne("Fibu Verarbeitungsstatus");
            // Changing the frame's fiscal year closes a freshly opened view the same way.
            _frame.Wirtschaftsjahr.Value = 2024;
            Assert.Empty(_frame.Tabs.TabPages);
        }
    }
}
