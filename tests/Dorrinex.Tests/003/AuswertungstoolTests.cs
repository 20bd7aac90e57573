/*
 * Drives the evaluation tool through the main frame the way a user reaches it. Each test hands
 * Dialoge.Beantworte a callback that fills in the Vorlauf dialog and clicks one of its buttons. It
 * then follows the frame's "Fibu Datencenter" link, which opens that dialog, and inspects the
 * MainUserControl left in the selected tab. Small helpers find controls by name, set the account
 * ranges of a tab, answer the search dialogs, flatten grid rows to strings and click tool strip
 * items or grid cells. The constructor redirects DataPath to a fresh folder and installs the
 * frame, and Dispose undoes these steps in reverse.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraTab;
using Dorrinex.App.ReWe.Auswertungstool;
using Dorrinex.Configuration;
using Dorrinex.Framework.Base;
using Xunit;

namespace Dorrinex.Tests
{
    /// <summary>Das Auswertungstool (003), wie das Hauptfenster es über seinen Link öffnet, auf einer eigenen Datendatei.</summary>
    public class AuswertungstoolTests : IDisposable
    {
        /// <summary>
        /// Link of the tool itself. Dispose closes its tab through it, and the last test appends a
        /// dialog call with a client that is not a number.
        /// </summary>
        const string Root = "dorrinex-net://Dorrinex/App/ReWe/Auswertungstool";
        /// <summary>
        /// Expression-bodied, so the path is worked out again on each access and follows the
        /// DataPath set by the constructor. After an OK in the dialog this file must exist, as the
        /// first test checks.
        /// </summary>
        static string VorlaufDaten => Path.Combine(ProfileHelper.GetProfileLocation(new ProfileContext(ProfileType.Application, ModuleNumber.ReWe, "Auswertungstool")), "VorlaufDaten.xml");
        /// <summary>
        /// User profile folder of MainUserControl, where a saved grid view lands as
        /// "&lt;name&gt;.grid.xml". The layout test looks for Monat.grid.xml here.
        /// </summary>
        static string Ansichten => Path.Combine(ProfileHelper.GetProfileLocation(new ProfileContext(ProfileType.User, ModuleNumber.None, 0, typeof(MainUserControl))), "gridControl_gridView1");

        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own GUID-named profile
        /// folder, which Dispose deletes again.
        /// </summary>
        readonly string _profile = Path.Combine(Path.GetTempPath(), "auswertung-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Field initializers run before the constructor body, so this data is opened before
        /// DataPath is redirected. It is disposed after the frame.
        /// </summary>
        readonly OffeneDaten _daten = new OffeneDaten(AuswertungsDaten.Inhalt());
        readonly MainFrame _frame = new MainFrame();

        public AuswertungstoolTests()
        {
            // eigene Profilordner (unter DataPath), damit kein anderer Lauf die Vorlaufdaten teilt
            ImportTests.Einstellung("DataPath", _profile);
            ApplicationFactory.Application = _frame;
            _frame.Show();
        }

        public void Dispose()
        {
            // Teardown order: the tool's tab is closed while the frame still exists, then the
            // frame and the data are disposed and DataPath is cleared.
            _frame.CloseLink(Root);
            _frame.Dispose();
            _daten.Dispose();
            ImportTests.Einstellung("DataPath", null);
            // The folder exists only if a test wrote into it, and Directory.Delete throws on a
            // missing directory.
            if (Directory.Exists(_profile))
                Directory.Delete(_profile, true);
        }

        /// <summary>
        /// Searches all nested controls by name. Single throws when no control or more than one
        /// control carries the name, so a renamed or duplicated control fails the test right here.
        /// </summary>
        static T Feld<T>(Control c, string name) where T : Control => (T)c.Controls.Find(name, true).Single();

        /// <summary>Öffnet den Vorlauf über den Link des Hauptfensters, stellt ihn ein und klickt knopf.</summary>
        MainUserControl Vorlauf(string mandant, Action<Form> einstellen, string knopf = "btnOK")
        {
            // The answer must be registered before HandleLink, because following the link opens
            // the modal dialog. DoEvents lets the dialog process the changes made by einstellen
            // before knopf is clicked.
            Dialoge.Beantworte<VorlaufDialog>(f => { einstellen(f); Application.DoEvents(); Feld<Button>(f, knopf).PerformClick(); });
            // The "Fibu Datencenter" entry is a format string whose {0} receives the client
            // number, e.g. "10001".
            _frame.HandleLink(string.Format(MainFrame.Entries.Single(e => e.Key == "Fibu Datencenter").Value, mandant));
            // Whether OK or Cancel was clicked, the first control of the selected tab is returned
            // as the tool's control. After a rejected or cancelled dialog its grid has no data
            // source.
            return (MainUserControl)_frame.Tabs.SelectedTab.Controls[0];
        }

        static void Bereich(Form f, string tab, int bereich, string von = null, string bis = null)
        {
            // Sets the range mode of a tab through its radio group. From and To are only written
            // when von is given. The tests use index 0 without bounds, 1 with From/To such as
            // "1000" to "1999", and 2 with the KZ selection memo.
            Feld<RadioGroup>(f, "radio" + tab + "_KB").SelectedIndex = bereich;
            if (von != null)
            {
                Feld<TextEdit>(f, "edit" + tab + "_KB_Von").Text = von;
                Feld<TextEdit>(f, "edit" + tab + "_KB_Bis").Text = bis;
            }
        }

        /// <summary>
        /// The tests pair index 0 with the KZ fields, 1 with OP, 2 with SK, 3 with PK and 4 with
        /// KS.
        /// </summary>
        static void Tab(Form f, int index) => Feld<XtraTabControl>(f, "tabControl").SelectedTabPageIndex = index;

        /// <summary>Klickt den Suchknopf, merkt sich Titel und Zeilen der Auswahl und wählt die Zeile wahl.</summary>
        static void Suche(Form f, string knopf, string wahl, List<string> listen)
        {
            // Registered before the click that opens the search dialog. It records the title plus
            // all item texts (e.g. "Sortierschlüssel 3 7"), selects only the item whose text
            // equals wahl and accepts. The chosen value then shows up in the tab's From field, as
            // the first test expects.
            Dialoge.Beantworte<Form>(d =>
            {
                var liste = d.Controls.OfType<ListView>().Single();
                listen.Add(d.Text + " " + string.Join(" ", liste.Items.Cast<ListViewItem>().Select(i => i.Text)));
                foreach (ListViewItem i in liste.Items)
                    i.Selected = i.Text == wahl;
                ((Button)d.AcceptButton).PerformClick();
            });
            Feld<Button>(f, knopf).PerformClick();
            // der Fokus kehrt nachgereicht auf den Knopf zurück
            Application.DoEvents();
        }

        static GridControl Grid(MainUserControl m) => Feld<GridControl>(m, "gridControl");

        static string[] Zeilen(MainUserControl m, params string[] spalten)
        {
            // Turns every data row into one string of the requested cells joined by spaces,
            // formatted with the invariant culture, e.g. "03.2025 KB-2 1000 1010 -50".
            var v = (GridView)Grid(m).MainView;
            return Enumerable.Range(0, v.DataRowCount).Select(r => string.Join(" ", spalten.Select(s => Convert.ToString(v.GetRowCellValue(r, s), CultureInfo.InvariantCulture)))).ToArray();
        }

        static void Knopf(MainUserControl m, string text)
        {
            // Walks every nested control depth-first with an explicit stack and collects each
            // ToolStrip. Only the strips' top-level items are searched, and First throws when no
            // item has the given text.
            var alle = new List<ToolStrip>();
            var offen = new Stack<Control>(new[] { (Control)m });
            while (offen.Count > 0)
                foreach (Control c in offen.Pop().Controls)
                {
                    if (c is ToolStrip t)
                        alle.Add(t);
                    offen.Push(c);
                }
            alle.SelectMany(t => t.Items.Cast<ToolStripItem>()).First(i => i.Text == text).PerformClick();
        }

        static void Doppelklick(GridControl grid, string spalte, int zeile)
        {
            // DoEvents comes first so the grid has laid out its rows before the cell rectangle is
            // asked for.
            Application.DoEvents();
            // Zeile 0 des Grids ist die Filterzeile
            Rectangle zelle = grid.GetCellDisplayRectangle(grid.Columns[spalte].Index, zeile + 1, false);
            // OnMouseDoubleClick is not public, so it is invoked through reflection with a
            // left-button double click placed three pixels inside the cell.
            typeof(GridControl).GetMethod("OnMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 2, zelle.X + 3, zelle.Y + 3, 0) });
        }

        [Fact]
        public void VorlaufDialogTabsAndOptionsComeBack()
        {
            // First pass: sets options on several tabs and confirms with OK, which stores them.
            // The second pass reopens the dialog, reads everything back and cancels.
            Vorlauf("10001", f =>
            {
                // For client 10001 consolidation is enabled. For 10002, which has no current
                // fiscal year, the last test expects it disabled.
                Assert.True(Feld<CheckEdit>(f, "cbKonsolidierung").Enabled);
                Feld<CheckEdit>(f, "cbKonsolidierung").Checked = true;
                Feld<CheckEdit>(f, "cbVerdichtungenNichtExpandieren").Checked = true;
                Bereich(f, "KZ", 2);
                Feld<MemoEdit>(f, "memoEditKZ_KB_Auswahl").Text = "1000;1800-1999";
                Feld<RadioGroup>(f, "radioOP_Auswahl").SelectedIndex = 1;
                Bereich(f, "OP", 1, "10000", "69999");
                Bereich(f, "SK", 1, "0", "1999");
                // die Suchdialoge listen die Konten und die Sortierschlüssel des Jahres
                var listen = new List<string>();
                Tab(f, 2);
                Suche(f, "btnSK_KB_Von", "1800", listen);
                Tab(f, 1);
                Suche(f, "btnOP_KB_Von", "7", listen);
                // Each search dialog reports its title followed by its entries: the accounts in
                // the account search, the sort keys in the OP search.
                Assert.Equal(new[] { "Kontensuche 1000 1010 1800 8400 10000 70000", "Sortierschlüssel 3 7" }, listen);
                Bereich(f, "PK", 1, "70000", "70000");
                Bereich(f, "KS", 1, "1000", "1010");
                Tab(f, 3);
            });
            Assert.True(File.Exists(VorlaufDaten));

            var werte = new List<object>();
            Vorlauf("10001", f =>
            {
                werte.Add(Feld<XtraTabControl>(f, "tabControl").SelectedTabPageIndex);
                werte.Add(Feld<CheckEdit>(f, "cbKonsolidierung").Checked);
                werte.Add(Feld<CheckEdit>(f, "cbVerdichtungenNichtExpandieren").Checked);
                werte.Add(Feld<MemoEdit>(f, "memoEditKZ_KB_Auswahl").Text);
                werte.Add(Feld<RadioGroup>(f, "radioOP_Auswahl").SelectedIndex);
                foreach (string tab in new[] { "KZ", "OP", "SK", "PK", "KS" })
                    werte.Add(tab + " " + Feld<RadioGroup>(f, "radio" + tab + "_KB").SelectedIndex + " " + Feld<TextEdit>(f, "edit" + tab + "_KB_Von").Text + "-" + Feld<TextEdit>(f, "edit" + tab + "_KB_Bis").Text);
                // die Perioden kommen als ganzes Jahr wieder
                werte.Add(Feld<ComboBoxEdit>(f, "comboKZ_Von").SelectedItem + "-" + Feld<ComboBoxEdit>(f, "comboKZ_Bis").SelectedItem);
            }, "btnCancel");
            // Worked values: tab 3 was the last one selected. KZ in mode 2 keeps From/To at 0-0
            // plus its selection memo. OP From is "7" because the sort key search replaced the
            // typed "10000". SK From is "1800" from the account search instead of "0". PK and KS
            // keep their typed bounds. The periods cover the whole year.
            Assert.Equal(new object[] { 3, true, true, "1000;1800-1999", 1, "KZ 2 0-0", "OP 1 7-69999", "SK 1 1800-1999", "PK 1 70000-70000", "KS 1 1000-1010", "01.2025-12.2025" }, werte);
        }

        [Fact]
        public void VorlaufOffersThePeriodsOfTheMainWindowsYear()
        {
            // Adds a 2024 fiscal year ahead of the existing one. Switching the frame to 2024 and
            // back to 2025 makes the value really change, and the dialog must still offer the 2025
            // periods.
            Native.Store.Root.Descendants("FibuWJ").Single().AddBeforeSelf(XElement.Parse("<FibuWJ Beginn='2024-01-01' Ende='2024-12-31' Periode='12' KRNummer='4' />"));
            _frame.Wirtschaftsjahr.Value = 2024;
            _frame.Wirtschaftsjahr.Value = 2025;
            var perioden = new List<object>();
            Vorlauf("10001", f => perioden.AddRange(Feld<ComboBoxEdit>(f, "comboKZ_Von").Properties.Items.Cast<object>()), "btnCancel");
            Assert.Equal(new object[] { "01.2025", "12.2025" }, new[] { perioden.First(), perioden.Last() });
        }

        [Fact]
        public void EvaluationShowsTheBookingsOfTheRangeAndPeriodsInGridAndPivot()
        {
            // Range 1000 to 1999 with Bis set to index 2, the third period in the list. The
            // expected rows hold bookings from 02.2025 and 03.2025.
            MainUserControl m = Vorlauf("10001", f => { Tab(f, 0); Bereich(f, "KZ", 1, "1000", "1999"); Feld<ComboBoxEdit>(f, "comboKZ_Bis").SelectedIndex = 2; });
            Assert.Equal("Fibu Datencenter", _frame.Tabs.SelectedTab.Text);
            Assert.Equal(new[] { "03.2025 KB-1 1000 8400 238", "03.2025 KB-2 1000 1010 -50", "03.2025 KB-2 1010 1000 50", "02.2025 KA-1 1800 10000 1190" },
                Zeilen(m, "Buchungsdatum", "Belegnummer 1", "Konto", "Gegenkonto", "Betrag"));
            var pivot = Feld<PivotGridControl>(m, "pivotGridControl");
            // The pivot works on the very same table as the grid and offers one field per table
            // column.
            Assert.Same(Grid(m).DataSource, pivot.DataSource);
            Assert.Equal(((DataTable)Grid(m).DataSource).Columns.Count, pivot.Fields.Count);

            // die in 1000 verdichtete Nebenkasse nur, solange Verdichtungen expandiert werden
            m = Vorlauf("10001", f => { Bereich(f, "KZ", 1, "1000", "1000"); Feld<CheckEdit>(f, "cbVerdichtungenNichtExpandieren").Checked = true; });
            // With condensations not expanded, only bookings on account 1000 itself appear.
            Assert.Equal(new[] { "KB-1 1000", "KB-2 1000", "KB-3 1000" }, Zeilen(m, "Belegnummer 1", "Konto"));
            // This call only clears the checkbox, and the range 1000 to 1000 comes back from the
            // stored Vorlauf. Account 1010, whose condensation account is 1000, now adds its KB-2
            // booking.
            m = Vorlauf("10001", f => Feld<CheckEdit>(f, "cbVerdichtungenNichtExpandieren").Checked = false);
            Assert.Equal(new[] { "KB-1 1000", "KB-2 1000", "KB-3 1000", "KB-2 1010" }, Zeilen(m, "Belegnummer 1", "Konto"));
        }

        [Fact]
        public void PivotSumsTheAmountPerAccountAndPeriod()
        {
            MainUserControl m = Vorlauf("10001", f => { Tab(f, 0); Bereich(f, "KZ", 1, "1000", "1999"); Feld<ComboBoxEdit>(f, "comboKZ_Bis").SelectedIndex = 2; });
            var pivot = Feld<PivotGridControl>(m, "pivotGridControl");
            // die Felder über das Kontextmenü in die Bereiche legen
            foreach (var feld in new[] { "Konto Zeilenbereich", "Buchungsdatum Spaltenbereich", "Betrag Datenbereich" })
            {
                // Each field is placed through the context menu. The first word picks the field's
                // item and the second picks the target area in its submenu.
                pivot.ContextMenuStrip.Show(pivot, Point.Empty);
                var menue = (ToolStripMenuItem)pivot.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == feld.Split(' ')[0]);
                menue.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == feld.Split(' ')[1]).PerformClick();
                pivot.ContextMenuStrip.Close();
            }
            // Buchungsdatum supplies one column per period, followed by a grand-total column.
            Assert.Equal(new[] { "Konto", "02.2025", "03.2025", "Gesamtergebnis" }, pivot.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            // Worked sums: 1000 has 238 and -50 in 03.2025, giving 188. 1010 has 50, and 1800 has
            // 1190 in 02.2025. Column totals are 1190 and 238 - 50 + 50 = 238, overall 1428.
            // Convert.ToString gives "" for an empty cell, hence the double spaces.
            Assert.Equal(new[] { "1000  188 188", "1010  50 50", "1800 1190  1190", "Gesamtergebnis 1190 238 1428" },
                pivot.Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value, CultureInfo.InvariantCulture)))));
        }

        [Fact]
        public void FooterCountsAndSumsTheFilteredRows()
        {
            MainUserControl m = Vorlauf("10001", f => { Tab(f, 0); Bereich(f, "KZ", 1, "1000", "1999"); Feld<ComboBoxEdit>(f, "comboKZ_Bis").SelectedIndex = 2; });
            var view = (GridView)Grid(m).MainView;
            // The first column's footer counts rows and the Betrag footer sums them, both in the
            // current culture: 4 rows and 238 - 50 + 50 + 1190 = 1428.
            Assert.Equal(new[] { string.Format("Anzahl: {0:n0}", 4), string.Format("{0:n}", 1428m) }, new[] { view.Columns[0].SummaryText, view.Columns["Betrag"].SummaryText });
            // der Benutzer filtert in der Filterzeile auf Konto 1000
            Grid(m).Rows[0].Cells[Grid(m).Columns["Konto"].Index].Value = "1000";
            // Lets the grid apply the filter row before the footers are read.
            Application.DoEvents();
            // Only account 1000 remains: 2 rows and 238 - 50 = 188.
            Assert.Equal(new[] { string.Format("Anzahl: {0:n0}", 2), string.Format("{0:n}", 188m) }, new[] { view.Columns[0].SummaryText, view.Columns["Betrag"].SummaryText });
        }

        [Fact]
        public void EachTabEvaluatesItsTable()
        {
            MainUserControl m = Vorlauf("10001", f => { Tab(f, 1); Bereich(f, "OP", 0); });
            Assert.Equal(new[] { "10000 Huber KG", "70000 Baustoff Meier" }, Zeilen(m, "Konto", "Kontolangbezeichnung"));
            // This call only switches the tab; the other settings come back from the stored
            // Vorlauf.
            m = Vorlauf("10001", f => Tab(f, 2));
            // SK rows carry the finance-account flag and the condensation account; 1010 is
            // condensed into 1000.
            Assert.Equal(new[] { "1000 True 0", "1010 False 1000", "1800 True 0", "8400 False 0" }, Zeilen(m, "Kontonummer", "Finanzkonto", "Verdichtungskonto"));
            m = Vorlauf("10001", f => { Tab(f, 3); Bereich(f, "PK", 1, "10000", "99999"); });
            Assert.Equal(new[] { "10000 Huber", "70000 Meier" }, Zeilen(m, "Kontonummer", "Kurzbezeichnung"));
            m = Vorlauf("10001", f => { Tab(f, 4); Bereich(f, "KS", 1, "1000", "1000"); });
            // Worked balances for 1000: period 3 has 238 debit and 50 credit, period 4 has 100
            // debit. Saldo 3 = 238 - 50 = 188 and Saldo 4 = 188 + 100 = 288, which is also the
            // current balance. The year's debit total is 238 + 100 = 338.
            Assert.Equal(new[] { "1000 0 0 0 238 50 100 0 188 288 288 338 50" },
                Zeilen(m, "Kontonummer", "Soll-Umsatz 1", "Haben-Umsatz 2", "Soll-Umsatz 2", "Soll-Umsatz 3", "Haben-Umsatz 3", "Soll-Umsatz 4", "Saldo 2", "Saldo 3", "Saldo 4", "Aktueller Saldo", "Aktueller Jahresumsatz Soll", "Aktueller Jahresumsatz Haben"));
        }

        [Fact]
        public void KontensaldenStartWithTheOpeningBalance()
        {
            MainUserControl m = Vorlauf("10001", f => { Tab(f, 4); Bereich(f, "KS", 1, "1800", "1800"); });
            // 1800 starts at 30000 and period 1 has no bookings. Period 2 adds 1190, giving 31190,
            // and later bookings take off 100, leaving 31090.
            Assert.Equal(new[] { "1800 30000 30000 31190 31090" }, Zeilen(m, "Kontonummer", "Anfangsbestand", "Saldo 1", "Saldo 2", "Aktueller Saldo"));
        }

        [Fact]
        public void OPsListTheOpenItemsWithTheirBookingAndBySortKey()
        {
            MainUserControl m = Vorlauf("10001", f => { Tab(f, 1); Bereich(f, "OP", 0); });
            // Each open item shows its booking together with its sort key and booking id.
            Assert.Equal(new[] { "01.2025 RE-1 10000 8400 1190 3 0b5e3c2a-7f41-4d8e-9a6b-1c2d3e4f5a01", "04.2025 GS-1 70000 8400 -119 7 0b5e3c2a-7f41-4d8e-9a6b-1c2d3e4f5a02" },
                Zeilen(m, "Buchungsdatum", "Belegnummer 1", "Konto", "Gegenkonto", "Betrag", "Sortierschlüssel 1", "Buchungs-Id"));
            // Mode 1 selects by sort key, and 7 to 7 leaves only the item with sort key 7.
            m = Vorlauf("10001", f => { Feld<RadioGroup>(f, "radioOP_Auswahl").SelectedIndex = 1; Bereich(f, "OP", 1, "7", "7"); });
            Assert.Equal(new[] { "GS-1 70000" }, Zeilen(m, "Belegnummer 1", "Konto"));
        }

        [Fact]
        public void CsvExportAndPrintPreview()
        {
            MainUserControl m = Vorlauf("10001", f => { Tab(f, 0); Bereich(f, "KZ", 1, "1800", "1800"); });
            // The file is written into the test's profile folder, so Dispose removes it.
            string datei = Path.Combine(_profile, "auswertung.csv");
            Func<string> frage = null;
            // Answers the save dialog. Its controls are searched for the editable file-name combo
            // box and the Save button (with access-key ampersands removed), and the follow-up
            // question is prepared to be answered No and recorded.
            Dialoge.Beantworte<Form>(f =>
            {
                frage = Dialoge.Meldung(DialogResult.No);
                var name = new Stack<Control>(new[] { (Control)f });
                ComboBox eingabe = null;
                Button speichern = null;
                while (name.Count > 0)
                    foreach (Control c in name.Pop().Controls)
                    {
                        if (c is ComboBox cb && cb.DropDownStyle == ComboBoxStyle.DropDown)
                            eingabe = cb;
                        if (c is Button b && b.Text.Replace("&", "") == "Save")
                            speichern = b;
                        name.Push(c);
                    }
                eingabe.Text = datei;
                speichern.PerformClick();
            });
            Knopf(m, "CSV-Export");
            Assert.Equal("Soll die erzeugte CSV-Datei geöffnet werden?", frage());
            string[] zeilen = File.ReadAllLines(datei, Encoding.Default);
            // The file holds a header plus two data rows for account 1800.
            Assert.Equal(3, zeilen.Length);
            Assert.StartsWith("Buchungsdatum;Belegnummer 1;Belegnummer 2;Konto;Gegenkonto;Betrag;Buchungstext;", zeilen[0]);
            // Fields are separated by semicolons, and the amount uses the current culture's F2
            // form. A text holding quotes and a semicolon is itself quoted, with its inner quotes
            // doubled.
            Assert.StartsWith("02.2025;KA-1;;1800;10000;" + 1190.0.ToString("F2") + ";\"Zahlung \"\"Huber\"\"; Rest\";", zeilen[1]);

            // die Vorschau (ohne Drucker meldet sie das erst)
            var gesehen = new List<string>();
            // Printing shows modal forms that block Knopf, but the timer keeps ticking in their
            // message loops. It closes the print preview and confirms any other modal form, newest
            // first. ToList takes a snapshot because closing a form changes OpenForms.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).Reverse().ToList())
                {
                    gesehen.Add(f.GetType().Name);
                    if (f is PrintPreviewDialog)
                        f.Close();
                    else
                        f.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
            Knopf(m, "Drucken");
            // Knopf returns only after every modal form is gone, so the timer can be disposed
            // here.
            timer.Dispose();
            Assert.Contains("PrintPreviewDialog", gesehen);
        }

        [Fact]
        public void SavedGridLayoutComesBackWithTheVorlauf()
        {
            MainUserControl m = Vorlauf("10001", f => { Tab(f, 0); Bereich(f, "KZ", 0); });
            GridControl grid = Grid(m);
            ((GridView)grid.MainView).Columns["Betrag"].VisibleIndex = 0;
            // Registered before the menu click: the name prompt receives "Monat" and is accepted.
            Dialoge.Beantworte<Form>(f => { f.Controls.OfType<TextBox>().Single().Text = "Monat"; ((Button)f.AcceptButton).PerformClick(); });
            grid.ContextMenuStrip.Show(grid, Point.Empty);
            grid.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "Ansicht speichern...").PerformClick();
            grid.ContextMenuStrip.Close();
            // The view is stored under its name in the user profile folder.
            Assert.True(File.Exists(Path.Combine(Ansichten, "Monat.grid.xml")));

            m = Vorlauf("10001", f =>
            {
                // The dialog lists the standard view and every saved one. Picking Monat must
                // restore its column order, with Betrag first.
                Assert.Equal(new object[] { "Standard", "Monat" }, Feld<ComboBoxEdit>(f, "comboKZ_Ansicht").Properties.Items.Cast<object>());
                Feld<ComboBoxEdit>(f, "comboKZ_Ansicht").SelectedItem = "Monat";
            });
            Assert.Equal(0, ((GridView)Grid(m).MainView).Columns["Betrag"].VisibleIndex);
        }

        [Fact]
        public void DoubleClickJumpsToAccountSheetAndMasterData()
        {
            MainUserControl m = Vorlauf("10001", f => { Tab(f, 0); Bereich(f, "KZ", 1, "1800", "1800"); });
            // The Konto cell opens the account sheet as a non-modal form, which is found through
            // OpenForms and closed by the test.
            Doppelklick(Grid(m), "Konto", 0);
            Form blatt = Application.OpenForms.Cast<Form>().Single(f => f.Text == "Kontenblatt 1800 Bank");
            Assert.Equal(new[] { " 9000", "KA-1 10000", "KB-3 1000" }, blatt.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + " " + i.SubItems[1].Text));
            blatt.Close();

            m = Vorlauf("10001", f => { Tab(f, 2); Bereich(f, "SK", 1, "1010", "1010"); });
            string[] stamm = null;
            // On the SK tab the double click shows a modal master-data form. This answer collects
            // its title and the second column of its list, then closes it.
            Dialoge.Beantworte<Form>(f => { stamm = new[] { f.Text }.Concat(f.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text)).ToArray(); f.Close(); });
            Doppelklick(Grid(m), "Kontonummer", 0);
            Assert.Equal(new[] { "Kontenstamm 1010", "1010", "Sachkonto", "Nebenkasse", "Nebenkasse Baustelle", "1000" }, stamm);
        }

        [Fact]
        public void AClientWithoutFiscalYearAndAnEmptyRange()
        {
            // ohne aktuelles Wirtschaftsjahr: keine Perioden, und nur Konto 0 liegt im Kontenbereich
            var meldungen = new List<string>();
            // Client 10002 has no current fiscal year. OK with 1000 to 1999 is rejected with a
            // message and the dialog stays open, so the outer call ends it with Cancel.
            MainUserControl m = Vorlauf("10002", f =>
            {
                Assert.Empty(Feld<ComboBoxEdit>(f, "comboKZ_Von").Properties.Items);
                Assert.False(Feld<CheckEdit>(f, "cbKonsolidierung").Enabled);
                Tab(f, 0);
                Bereich(f, "KZ", 1, "1000", "1999");
                // The message answer is prepared before each click and read after it.
                Func<string> meldung = Dialoge.Meldung();
                Feld<Button>(f, "btnOK").PerformClick();
                meldungen.Add(meldung());
            }, "btnCancel");
            Assert.Null(Grid(m).DataSource);
            // OK ohne Perioden schließt den Vorlauf; es gibt keine Daten
            Func<string> keineDaten = null;
            // OK without periods is accepted, but the data cannot be provided and the grid stays
            // without a data source.
            m = Vorlauf("10002", f => { Tab(f, 0); keineDaten = Dialoge.Meldung(); });
            Assert.Equal("Fehler bei der Bereitstellung der Daten.", keineDaten());
            Assert.Null(Grid(m).DataSource);

            // ein Bereich ohne Konten gibt eine leere Tabelle, Von nach Bis und ein leeres Von je eine Meldung
            m = Vorlauf("10001", f => { Tab(f, 0); Bereich(f, "KZ", 1, "5000", "5999"); });
            // A range without accounts gives the grid an empty table, not a null source.
            Assert.Empty(Zeilen(m, "Konto"));
            Vorlauf("10001", f =>
            {
                Tab(f, 0);
                // From above To, then an empty From, each produce their own message. The dialog
                // stays open throughout and is cancelled at the end.
                Bereich(f, "KZ", 1, "1999", "1000");
                Func<string> meldung = Dialoge.Meldung();
                Feld<Button>(f, "btnOK").PerformClick();
                meldungen.Add(meldung());
                Feld<TextEdit>(f, "editKZ_KB_Von").Text = "";
                meldung = Dialoge.Meldung();
                Feld<Button>(f, "btnOK").PerformClick();
                meldungen.Add(meldung());
            }, "btnCancel");
            Assert.Equal(new[] { "Kontonummer \"Von\" liegt außerhalb des zulässigen Kontenbereichs.", "Kontonummer \"Von\" ist größer als Kontonummer \"Bis\".",
                "Kontonummer \"Von\" und \"Bis\" müssen angegeben sein." }, meldungen);

            // ein Mandant, der keine Zahl ist
            var fehler = Assert.Throws<TargetInvocationException>(() => _frame.HandleLink(Root + "#ShowVorlaufDialog?mandant=Müller"));
            Assert.IsType<ArgumentOutOfRangeException>(fehler.InnerException);
        }
    }
}
