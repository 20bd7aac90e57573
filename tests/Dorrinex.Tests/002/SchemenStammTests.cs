/*
 * Runs the scheme editors of the row and cost-centre schemas the way the program opens them,
 * against an XML data file built in the constructor, and checks both what the dialogs show and
 * what they write back. Each modal editor is driven by a callback that is registered with
 * Dialoge.Beantworte before the editor opens, because ShowDialog blocks until that callback closes
 * it. Private controls are reached by reflection through their field names, and protected input
 * handlers (key, click, double-click) are invoked directly, so no real mouse or keyboard is
 * needed. After a dialog returns, the results are read back from the data file, or from the
 * settings file for layout widths.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Dorrinex.App.Controlling.SchemenStamm;
using Dorrinex.App.Controlling.SchemenStamm.Classes;
using Dorrinex.App.Controlling.SchemenStamm.Dialogs;
using Dorrinex.App.Controlling.SchemenStamm.UserControls;
using Dorrinex.Framework.Base;
using WeldeVia.Definitions.Controlling.DataContainer;
using Xunit;

namespace Dorrinex.Tests
{
    /// <summary>Die Schemen-Editoren von 002, geöffnet über ExternalCall wie das Programm, auf einer eigenen Datendatei.</summary>
    public class SchemenStammTests : IDisposable
    {
        /// <summary>
        /// GetTempFileName creates an empty file, so the constructor deletes it at once; the editor
        /// then writes the settings file itself, which lets the first test check that it did.
        /// </summary>
        readonly string _settings = Path.GetTempFileName();
        /// <summary>
        /// Owns the test data file for this instance; Dispose releases it, and Gespeichert reloads
        /// _daten.Datei from disk so it sees only what the editor actually saved.
        /// </summary>
        readonly OffeneDaten _daten;

        static XElement E(string name, params object[] inhalt) => new XElement(name, inhalt);
        static XAttribute A(string name, object wert) => new XAttribute(name, wert);
        /// <summary>
        /// Short builders for the XML tree: Eintrag(4100) gives &lt;Eintrag Nr="4100"/&gt;, and any
        /// further content, such as a Flags attribute, is added after Nr.
        /// </summary>
        static XElement Eintrag(int nr, params object[] inhalt) => E("Eintrag", A("Nr", nr), inhalt);

        public SchemenStammTests()
        {
            // Removes the empty file GetTempFileName left behind, so the path names a file that
            // does not exist yet.
            File.Delete(_settings);
            // The tree gives every test the same starting point: cost centres 100, 200, 210 and
            // 900, where 900 (Typ 1, Bereich) spans 200 to 299 and 210 alone carries an
            // Abgerechnet date. There are rows 4000 to 6000, where 5000 is Typ 1, the row schema 1
            // includes 4000, 4100 and 4200 and excludes 5000 and 6000, schema 2 is empty, and
            // cost-centre schema 1 includes only 100.
            _daten = new OffeneDaten(E("Mandant", A("Nr", 1), A("Name", "Müller Bau GmbH"),
                E("Controlling", E("Kostkreis", A("Nr", 1), A("Name", "Betrieb"),
                    E("Kostenstelle", A("Nr", 100), A("Name", "Verwaltung"), A("Typ", 0)),
                    E("Kostenstelle", A("Nr", 200), A("Name", "Bauhof"), A("Typ", 0)),
                    E("Kostenstelle", A("Nr", 210), A("Name", "Fuhrpark"), A("Typ", 0), A("Abgerechnet", "2024-12-31")),
                    E("Kostenstelle", A("Nr", 900), A("Name", "Betrieb gesamt"), A("Typ", 1), A("Bereich", 1), E("Umfang", A("Von", 200), A("Bis", 299))),
                    E("Zeile", A("Nr", 4000), A("Typ", 0), A("Name", "Umsatzerlöse")),
                    E("Zeile", A("Nr", 4100), A("Typ", 0), A("Name", "Material")),
                    E("Zeile", A("Nr", 4200), A("Typ", 0), A("Name", "Personal")),
                    E("Zeile", A("Nr", 5000), A("Typ", 1), A("Name", "Rohertrag")),
                    E("Zeile", A("Nr", 6000), A("Typ", 3), A("Name", "Mitarbeiter")),
                    E("ZeilenSchema", A("Nr", 1), A("Name", "Ergebnis"),
                        E("Eingeschlossen", Eintrag(4000, A("Flags", 1u << 31)), Eintrag(4100), Eintrag(4200)),
                        E("Ausgeschlossen", Eintrag(5000), Eintrag(6000))),
                    E("ZeilenSchema", A("Nr", 2), A("Name", "Kurz")),
                    E("KostenstellenSchema", A("Nr", 1), A("Name", "Übersicht"), A("Auswahl", 0),
                        E("Eingeschlossen", Eintrag(100)))))));
        }

        public void Dispose()
        {
            // The data is released before the settings file is deleted; both steps run even if the
            // test failed inside a dialog, because Zeige rethrows only after the editor has
            // closed.
            _daten.Dispose();
            File.Delete(_settings);
        }

        /// <summary>
        /// Reads a private instance field by name; a renamed field makes GetField return null, and
        /// the test then fails with a NullReferenceException.
        /// </summary>
        static T Feld<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);

        /// <summary>
        /// Calls the protected OnKeyDown of Control on the form, so shortcuts such as Alt+Left
        /// reach the form's key handler without a focused window or a real keyboard.
        /// </summary>
        static void Taste(Form form, Keys taste) => typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { new KeyEventArgs(taste) });

        /// <summary>Ein Klick auf einen Knopf, der den Fokus nicht nimmt (AllowFocus = false).</summary>
        static void Klick(Control knopf) { typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(knopf, new object[] { EventArgs.Empty }); Application.DoEvents(); }

        /// <summary>Öffnet den Editor wie das Programm (oder wie oeffne) und lässt tun ihn bedienen (tun schließt ihn).</summary>
        int Zeige(string typ, int nr, Action<Form> tun, Func<int> oeffne = null)
        {
            // Holds an exception thrown inside the dialog callback; it cannot escape there,
            // because the callback runs while ShowDialog is still blocking.
            Exception fehler = null;
            Action<Form> antworte = f =>
            {
                try { tun(f); }
                catch (Exception e) { fehler = e; f.Close(); }
            };
            // Type "0" opens the row-schema editor and every other type the cost-centre editor, so
            // the callback must be registered for the matching form class before the editor opens.
            if (typ == "0")
                Dialoge.Beantworte<ZeilenSchema>(antworte);
            else
                Dialoge.Beantworte<KostenStellenSchema>(antworte);
            // Without oeffne, the editor opens through ExternalCall with the type, the number and
            // this test's settings file. It returns 1 after OK and 2 after cancel or on failure,
            // as the tests below check.
            int antwort = oeffne != null ? oeffne() : new ExternalCall().ShowDialog("1", "0", typ, nr.ToString(), "-1", "0", "", _settings);
            // Rethrows the captured failure with its original stack trace once the modal loop has
            // ended, so an assertion that failed inside the dialog is reported as the test's own
            // failure.
            if (fehler != null)
                ExceptionDispatchInfo.Capture(fehler).Throw();
            return antwort;
        }

        /// <summary>Ein Doppelklick in die Spalte der Zeile (hinter der Filterzeile).</summary>
        static void Doppelklick(DataGridView grid, int spalte, int zeile)
        {
            // The row index is shifted by one because the first displayed row is the filter row;
            // the click then lands in the middle of that cell.
            var zelle = grid.GetCellDisplayRectangle(spalte, zeile + 1, false);
            typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 2, zelle.X + zelle.Width / 2, zelle.Y + zelle.Height / 2, 0) });
        }

        static List<ZeilenItem> Zeilen(Form f, string liste)
        {
            // The grid view field is chosen by suffix: "Included" or "Excluded" selects
            // _gridViewIncluded or _gridViewExcluded.
            GridView view = Feld<GridView>(f, "_gridView" + liste);
            // Rows are read in their displayed order by row handle, so the list reflects sorting,
            // moves and inserted empty rows exactly as the user sees them.
            return Enumerable.Range(0, view.RowCount).Select(h => (ZeilenItem)view.GetRow(h)).ToList();
        }

        static string Nummern(IEnumerable<ZeilenItem> zeilen) => string.Join(" ", zeilen.Select(z => z.Nummer));

        static void Markiere(Form f, string liste, params int[] zeilen)
        {
            GridView view = Feld<GridView>(f, "_gridView" + liste);
            // The grid gets focus first so that the editor treats this list as the active one for
            // the buttons and keys that follow.
            view.GridControl.Focus();
            view.ClearSelection();
            // The last listed row becomes the focused row, which is where inserts land and what
            // the format buttons apply to; the selection is then cleared again so that only the
            // listed rows end up selected.
            view.FocusedRowHandle = zeilen.Last();
            view.ClearSelection();
            foreach (int h in zeilen)
                view.SelectRow(h);
        }

        /// <summary>Die gespeicherten Listen eines Zeilenschemas, wie sie in der Datei stehen.</summary>
        string Gespeichert(int nr, string liste) =>
            string.Join(" ", XDocument.Load(_daten.Datei).Descendants("ZeilenSchema").Single(s => (int)s.Attribute("Nr") == nr).Element(liste).Elements("Eintrag").Select(e => (string)e.Attribute("Nr")));

        /// <summary>
        /// Worked case: 5000 goes in behind the marked 4000, giving 4000 5000 4100 4200. The
        /// double-click then puts 6000 behind 5000, Alt+Left moves 4000 back, and Ctrl+Shift+Right
        /// puts all remaining excluded rows (only 4000) behind row 3 (4200), so OK saves 5000 6000
        /// 4100 4200 4000.
        /// </summary>
        [Fact]
        public void ZeilenWechselnDieListeUndOkSpeichertDieReihenfolge()
        {
            string eingeschlossen = null;
            int antwort = Zeige("0", 1, f =>
            {
                Assert.Equal("5000 6000", Nummern(Zeilen(f, "Excluded")));
                Assert.Equal("4000 4100 4200", Nummern(Zeilen(f, "Included")));
                // Row 4000 is the one stored with a Flags attribute, and it is expected to come up
                // bold.
                Assert.True(Zeilen(f, "Included")[0].IsBold);
                // Knopf: 5000 (Erg) hinter die markierte 4000, fett und höher.
                Markiere(f, "Excluded", 0);
                Markiere(f, "Included", 0);
                Klick(Feld<UserControl>(f, "_command").Controls.Find("_simpleButtonLeftToRight", true)[0]);
                Assert.Equal("4000 5000 4100 4200", Nummern(Zeilen(f, "Included")));
                // 5000 is a Typ 1 row, and it is moved with bold and "higher" set, while 4000
                // loses its formatting on the way back at Alt+Left.
                Assert.True(Zeilen(f, "Included")[1].IsBold && Zeilen(f, "Included")[1].IsHigher);
                // Doppelklick: 6000 hinter die (nun markierte) 5000.
                Doppelklick(Feld<GridControl>(f, "_gridControlExcluded"), 1, 0);
                Assert.Equal("", Nummern(Zeilen(f, "Excluded")));
                Assert.Equal("4000 5000 6000 4100 4200", Nummern(Zeilen(f, "Included")));
                // Alt+Links: die markierte 4000 zurück, ohne ihr Format.
                Markiere(f, "Included", 0);
                Taste(f, Keys.Alt | Keys.Left);
                Assert.Equal("4000", Nummern(Zeilen(f, "Excluded")));
                Assert.False(Zeilen(f, "Excluded")[0].IsBold);
                // Strg+Umschalt+Rechts: alle übrigen hinter die markierte Zeile.
                Markiere(f, "Excluded", 0);
                // After Alt+Left the included list is 5000 6000 4100 4200, so handle 3 is 4200,
                // which is why the moved 4000 ends up last.
                Markiere(f, "Included", 3);
                Taste(f, Keys.Control | Keys.Shift | Keys.Right);
                eingeschlossen = Nummern(Zeilen(f, "Included"));
                Klick(f.Controls.Find("_simpleButtonOK", true)[0]);
            });
            Assert.Equal(1, antwort);
            Assert.Equal("5000 6000 4100 4200 4000", eingeschlossen);
            Assert.Equal(eingeschlossen, Gespeichert(1, "Eingeschlossen"));
            Assert.Equal("", Gespeichert(1, "Ausgeschlossen"));
            // The settings file must now contain the editor's column width, which shows that
            // closing with OK also stored the layout there.
            Assert.Contains("<ZeilenSchemaWidth>", File.ReadAllText(_settings));
        }

        /// <summary>
        /// Traces the order buttons: Up on handle 2 gives 4000 4200 4100, and TenUp on 4100 at
        /// handle 2 stops at the top, giving 4100 4000 4200. Sort, after a confirmed question,
        /// restores 4000 4100 4200, Down on 4000 gives 4100 4000 4200, and EmptyRow inserts 0
        /// behind the focused 4100.
        /// </summary>
        [Fact]
        public void ZeilenWerdenUmgestelltSortiertUndFormatiert()
        {
            Format format = null;
            int antwort = Zeige("0", 1, f =>
            {
                var command = Feld<UserControl>(f, "_command");
                format = Feld<Format>(f, "_format");
                Markiere(f, "Included", 2);
                Klick(command.Controls.Find("_simpleButtonUp", true)[0]);
                Assert.Equal("4000 4200 4100", Nummern(Zeilen(f, "Included")));
                Markiere(f, "Included", 2);
                Klick(command.Controls.Find("_simpleButtonTenUp", true)[0]);
                Assert.Equal("4100 4000 4200", Nummern(Zeilen(f, "Included")));
                // Sort asks first; the Yes answer is registered before the click, since the
                // question is modal and would otherwise block the test.
                Dialoge.Meldung(DialogResult.Yes);
                Klick(command.Controls.Find("_simpleButtonSort", true)[0]);
                Assert.Equal("4000 4100 4200", Nummern(Zeilen(f, "Included")));
                Markiere(f, "Included", 0);
                Klick(command.Controls.Find("_simpleButtonDown", true)[0]);
                Assert.Equal("4100 4000 4200", Nummern(Zeilen(f, "Included")));
                Markiere(f, "Included", 0);
                Klick(command.Controls.Find("_simpleButtonEmptyRow", true)[0]);
                Assert.Equal("4100 0 4000 4200", Nummern(Zeilen(f, "Included")));
                // Die Formatknöpfe gelten der fokussierten Zeile (4000: fett aus, kursiv, grau, Seitenwechsel; zuklappen nur bei Erg-Zeilen).
                Markiere(f, "Included", 2);
                Assert.True(format.CheckButtonBold.Checked);
                format.CheckButtonBold.Checked = false;
                format.CheckButtonItalic.Checked = true;
                format.CheckButtonBackColor.Checked = true;
                format.CheckButtonPageBreak.Checked = true;
                format.CheckButtonCollapsed.Checked = true;
                Klick(f.Controls.Find("_simpleButtonOK", true)[0]);
            });
            Assert.Equal(1, antwort);
            Assert.Equal("4100 0 4000 4200", Gespeichert(1, "Eingeschlossen"));

            // Wieder geöffnet: dieselbe Reihenfolge, das Format an 4000.
            List<ZeilenItem> gelesen = null;
            // A second opening of the same schema reads the saved state back; cancel keeps the
            // file unchanged for the assertions below.
            Zeige("0", 1, f => { gelesen = Zeilen(f, "Included"); Klick(f.Controls.Find("_simpleButtonCancel", true)[0]); });
            Assert.Equal("4100 0 4000 4200", Nummern(gelesen));
            ZeilenItem z = gelesen[2];
            // Collapsed was checked but reads back false, because 4000 is a Typ 0 row; bold was
            // unchecked and the grey, italic and page-break settings were kept.
            Assert.Equal(new[] { false, true, true, true, false, false }, new[] { z.IsBold, z.IsItalic, z.IsGrey, z.IsChangePage, z.IsCollapsed, z.IsGraphic });
        }

        /// <summary>
        /// Opening with number 0 while "Neu" is checked creates a new schema. The number field is
        /// enabled and proposes 3, the next number after the existing 1 and 2, and every row starts
        /// out excluded.
        /// </summary>
        [Fact]
        public void NeuesSchemaAusDemHauptfensterMitFreierNummer()
        {
            string meldung = null;
            int antwort;
            using (var frame = new MainFrame())
            {
                // The scheme window and the editor find the main window through
                // ApplicationFactory, so it must be set before any link is handled.
                ApplicationFactory.Application = frame;
                frame.HandleLink(ControllingSchemen.Root);
                var fenster = (ControllingSchemen)frame._screens[ControllingSchemen.Root];
                fenster.Neu.Checked = true;
                antwort = Zeige("0", 0, f =>
                {
                    var nummer = Feld<TextEdit>(f, "_textEditNummer");
                    Assert.True(nummer.Enabled);
                    Assert.Equal("3", nummer.Text);
                    Assert.Equal("4000 4100 4200 5000 6000", Nummern(Zeilen(f, "Excluded")));
                    nummer.Text = "1";
                    // Dialoge.Meldung returns a function that yields the text of the next message
                    // box; it is taken before DoValidate so that the duplicate-number message is
                    // caught.
                    Func<string> text = Dialoge.Meldung();
                    nummer.DoValidate();
                    meldung = text();
                    // A rejected duplicate number is replaced by the proposal again, not left as
                    // 1.
                    Assert.Equal("3", nummer.Text);
                    nummer.Text = "7";
                    Feld<TextEdit>(f, "_textEditBezeichnung").Text = "Kurzfassung";
                    Klick(f.Controls.Find("_simpleButtonOK", true)[0]);
                }, () => { frame.HandleLink(ControllingSchemen.Root + "#Oeffne?mandant=1&typ=0"); return fenster.Antwort.Text == "Antwort: 1" ? 1 : 2; });
                frame.CloseLink(ControllingSchemen.Root);
            }
            Assert.Equal(1, antwort);
            Assert.Equal("Die eingegebene Nummer ist bereits vergeben.", meldung);
            // The new schema is appended after the existing ones with the number and name entered,
            // and schema 1 keeps its name.
            Assert.Equal(new[] { "1 Ergebnis", "2 Kurz", "7 Kurzfassung" }, XDocument.Load(_daten.Datei).Descendants("ZeilenSchema").Select(s => s.Attribute("Nr").Value + " " + s.Attribute("Name").Value));
        }

        /// <summary>
        /// Moves every row to the included side and then cancels through the main window's link.
        /// The window reports answer 2, a fresh opening still shows 5000 6000 as excluded, and a
        /// later Save leaves the file byte for byte as before, so cancel left no pending changes in
        /// the store.
        /// </summary>
        [Fact]
        public void AbbrechenImHauptfensterGibtZweiUndSpeichertNichts()
        {
            string vorher = File.ReadAllText(_daten.Datei);
            using (var frame = new MainFrame())
            {
                ApplicationFactory.Application = frame;
                Dialoge.Beantworte<ZeilenSchema>(f =>
                {
                    Markiere(f, "Excluded", 0);
                    Klick(Feld<UserControl>(f, "_command").Controls.Find("_simpleButtonAllLeftToRight", true)[0]);
                    Klick(f.Controls.Find("_simpleButtonCancel", true)[0]);
                });
                frame.HandleLink(ControllingSchemen.Root + "#Oeffne?mandant=1&typ=0");
                Assert.Equal("Antwort: 2", ((ControllingSchemen)frame._screens[ControllingSchemen.Root]).Antwort.Text);
                frame.CloseLink(ControllingSchemen.Root);
            }
            List<ZeilenItem> ausgeschlossen = null;
            Zeige("0", 1, f => { ausgeschlossen = Zeilen(f, "Excluded"); f.Close(); });
            Assert.Equal("5000 6000", Nummern(ausgeschlossen));
            // Was sich geändert hätte, schriebe Save; die Datei bleibt, wie sie war.
            Native.Store.Save();
            Assert.Equal(vorher, File.ReadAllText(_daten.Datei));
        }

        [Fact]
        public void SchemenfensterSchliesstBeimMandantenwechsel()
        {
            using (var frame = new MainFrame())
            {
                ApplicationFactory.Application = frame;
                // The main window starts on client 1 before the scheme window opens, so the switch
                // to client 2 is a real change of client.
                frame.HandleLink("dorrinex://current?mandant=1");
                frame.HandleLink(ControllingSchemen.Root);
                Control fenster = frame._screens[ControllingSchemen.Root];
                frame.HandleLink("dorrinex://current?mandant=2");
                // The scheme window must be disposed and removed from _screens, not merely hidden.
                Assert.True(fenster.IsDisposed);
                Assert.False(frame._screens.ContainsKey(ControllingSchemen.Root));
            }
        }

        /// <summary>
        /// Tree nodes are mapped back to their KStNode records to read the number that identifies
        /// each cost centre.
        /// </summary>
        static long Nr(TreeList t, TreeListNode n) => ((KStNode)t.GetDataRecordByNode(n)).Nummer;
        static string Knoten(TreeList t) => string.Join(" ", t.Nodes.Select(n => Nr(t, n)));
        /// <summary>
        /// Walks the visible indexes until GetNodeByVisibleIndex returns null, so it lists only
        /// expanded and unfiltered nodes, children included, in display order; it stops after 100
        /// at most.
        /// </summary>
        static string Sichtbar(TreeList t) => string.Join(" ", Enumerable.Range(0, 100).Select(t.GetNodeByVisibleIndex).TakeWhile(n => n != null).Select(n => Nr(t, n)));

        static void Waehle(TreeList t, long nr)
        {
            TreeListNode knoten = t.Nodes.First(n => Nr(t, n) == nr);
            // The tree is focused first so that the editor treats it as the active side, and the
            // selection is rebuilt so that it holds exactly the chosen top-level node.
            t.Focus();
            t.SetFocusedNode(knoten);
            t.Selection.Clear();
            t.Selection.Add(knoten);
        }

        /// <summary>
        /// Cost centre 100 is already included, so the excluded tree shows 200, 210 and 900. The
        /// area 900, which spans 200 to 299, loads its children 200 and 210 only when it is
        /// expanded. The filter "Abgerechnete Kostenstellen" keeps 210, which is the only one with
        /// an Abgerechnet date, together with the area that contains it.
        /// </summary>
        [Fact]
        public void KostenstellenbaumLaedtNachFiltertUndOkSpeichert()
        {
            string excluded = null;
            int antwort = Zeige("1", 1, f =>
            {
                var aus = Feld<TreeList>(f, "_treeListExcluded");
                var ein = Feld<TreeList>(f, "_treeListIncluded");
                var view = Feld<Dorrinex.App.Controlling.SchemenStamm.UserControls.View>(f, "_view");
                var function = Feld<Function>(f, "_function");
                Assert.Equal("200 210 900", Knoten(aus));
                Assert.Equal("100", Knoten(ein));
                // Der Bereich 900 hat bis zum Aufklappen nur einen Platzhalter.
                KStNode bereich = ((KStNodes)aus.DataSource).Single(k => k.Nummer == 900);
                Assert.Equal((int)KStNode.KStTypeEnum.Dummy, bereich.Children.Single().KStType);
                aus.Nodes[2].Expanded = true;
                Assert.Equal("200 210", string.Join(" ", bereich.Children.Select(k => k.Nummer)));
                Assert.Equal("200 210 900 200 210", Sichtbar(aus));

                // Filterzeile "Abgerechnete Kostenstellen" (Maske 4): 210 und der Bereich, der sie enthält.
                aus.Rows[0].Cells[0].Value = "Abgerechnete Kostenstellen";
                Application.DoEvents();
                Assert.Equal("210 900 210", Sichtbar(aus));
                // Clearing the filter criteria restores the full tree for the view checks that
                // follow.
                aus.ActiveFilterCriteria = null;

                // Listenansicht: zugeklappt, nichts klappt auf; Baumansicht: alles aufklappen.
                view.CheckButtonListView.Checked = true;
                aus.Nodes[2].Expanded = true;
                Assert.Equal("200 210 900", Sichtbar(aus));
                view.CheckButtonTreeView.Checked = true;
                Klick(view.SimpleButtonExpandCollapse);
                Assert.Equal("200 210 900 200 210", Sichtbar(aus));

                // Knopf, Doppelklick, nach oben, sortieren.
                Waehle(aus, 900);
                Waehle(ein, 100);
                // 900 is inserted behind the focused 100 in the included tree.
                Klick(Feld<UserControl>(f, "_command").Controls.Find("_simpleButtonLeftToRight", true)[0]);
                Assert.Equal("100 900", Knoten(ein));
                Waehle(aus, 200);
                // Column 2 of row 0, the row under the filter row, is 200; the double-click moves
                // it behind 900.
                Doppelklick(aus, 2, 0);
                Assert.Equal("100 900 200", Knoten(ein));
                Waehle(ein, 200);
                // TenUp moves 200 up by up to ten places, stopping at the top: 200 100 900.
                Klick(Feld<UserControl>(f, "_command").Controls.Find("_simpleButtonTenUp", true)[0]);
                Assert.Equal("200 100 900", Knoten(ein));
                Dialoge.Meldung(DialogResult.Yes);
                Klick(Feld<UserControl>(f, "_command").Controls.Find("_simpleButtonSort", true)[0]);
                Assert.Equal("100 200 900", Knoten(ein));

                // Die Optionen gelten nur Bereichen.
                Waehle(ein, 200);
                // 200 is a plain cost centre, so the area options are disabled for it; they become
                // usable once 900 is focused.
                Assert.False(function.CheckButtonDetailed.Enabled);
                Waehle(ein, 900);
                function.CheckButtonDetailed.Checked = true;
                function.CheckButtonExpanded.Checked = true;
                function.CheckButtonAddParentBefore.Checked = true;
                Feld<ComboBoxEdit>(f, "_comboBoxEditIncludeFilter").SelectedIndex = 2;
                excluded = Knoten(aus);
                Klick(f.Controls.Find("_simpleButtonOK", true)[0]);
            });
            Assert.Equal(1, antwort);
            // Of the excluded cost centres only 210 remains, because 900 and 200 have been
            // included.
            Assert.Equal("210", excluded);
            XElement schema = XDocument.Load(_daten.Datei).Descendants("KostenstellenSchema").Single();
            Assert.Equal("2", (string)schema.Attribute("Auswahl"));
            // Each saved entry is listed with the names of its attributes whose value is "1", so
            // only 900 carries the three area options that were checked.
            Assert.Equal(new[] { "100 ", "200 ", "900 Detailliert Aufgeklappt ElternDavor" },
                schema.Element("Eingeschlossen").Elements("Eintrag").Select(e => (string)e.Attribute("Nr") + " " + string.Join(" ", e.Attributes().Where(a => (string)a == "1").Select(a => a.Name))));
        }

        [Fact]
        public void BasislizenzBlendetDieGrafikspalteAus()
        {
            var grafik = new bool[2];
            using (var frame = new MainFrame())
            {
                ApplicationFactory.Application = frame;
                // Der Lizenz-Stand-in lehnt ab (keine Basislizenz); KOST true0 ist die Basislizenz.
                for (int i = 0; i < 2; i++)
                {
                    // LicenseMode.false0 is expected to leave the IsGraphic column visible, and
                    // LicenseMode.true0 to hide it.
                    frame.License = i == 0 ? LicenseMode.false0 : LicenseMode.true0;
                    Dialoge.Beantworte<ZeilenSchema>(f => { grafik[i] = Feld<GridView>(f, "_gridViewIncluded").Columns["IsGraphic"].Visible; f.Close(); });
                    // This overload of ShowDialog also takes a connection type; the arguments open
                    // row schema 1.
                    new ExternalCall().ShowDialog(WeldeVia.Definitions.ResourceConnection.ConnectionType.BO, "", "", "1", "0", "0", "1", "-1", "0", "", _settings);
                }
            }
            Assert.Equal(new[] { true, false }, grafik);
        }

        [Fact]
        public void UnbekannterTypOderFehlendesSchemaGibtZwei()
        {
            // Type "2" is neither a row nor a cost-centre schema, so ExternalCall returns 2
            // without showing an editor; no callback is registered here.
            Assert.Equal(2, new ExternalCall().ShowDialog("1", "0", "2", "1", "-1", "0", "", _settings));
            // Ohne Schema bleibt der Editor leer.
            int zeilen = -1;
            // Schema 99 does not exist, so the editor opens with both lists empty, and cancel
            // returns 2.
            Assert.Equal(2, Zeige("0", 99, f => { zeilen = Zeilen(f, "Excluded").Count + Zeilen(f, "Included").Count; Klick(f.Controls.Find("_simpleButtonCancel", true)[0]); }));
            Assert.Equal(0, zeilen);
            Assert.Equal(2, Zeige("1", 99, f => { zeilen = Feld<TreeList>(f, "_treeListExcluded").Nodes.Count; Klick(f.Controls.Find("_simpleButtonCancel", true)[0]); }));
            Assert.Equal(0, zeilen);
        }
    }
}
