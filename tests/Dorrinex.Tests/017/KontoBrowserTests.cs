/*
 * Opens the account browsers through MainFrame links over the accounting data from FibuDaten. It
 * checks columns, cell display text, sorting, the filter row, column profiles, the navigation bar
 * and native events. Each test gets its own open data, frame and de-DE culture. Dispose closes
 * every screen, then disposes the frame and the data, and restores the culture. Helpers find a
 * screen's grid view by its root URI, read a column's display texts, set filter-row cells, click
 * bar buttons by their text and fire native events through the frame's topics.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Dorrinex.Framework.Base;
using Xunit;

namespace Dorrinex.Tests
{
    /// <summary>
    /// Die Kontenbrowser (017), wie das Hauptfenster sie öffnet: Einträge Personenkonten/Sachkonten
    /// für Mandant 10001 im Wirtschaftsjahr 2024 der Fibu-Daten von 022.
    /// </summary>
    public class KontoBrowserTests : IDisposable
    {
        /// <summary>
        /// Opened in a field initializer, so the data exist before the constructor touches the
        /// frame.
        /// </summary>
        readonly OffeneDaten _daten = new OffeneDaten(FibuDaten.Inhalt());
        readonly MainFrame _frame = new MainFrame();
        readonly KontoBrowser _leiste;
        /// <summary>
        /// Captured before the constructor switches the culture, so Dispose can restore it.
        /// </summary>
        readonly CultureInfo _kultur = CultureInfo.CurrentCulture;

        public KontoBrowserTests()
        {
            ApplicationFactory.Application = _frame;
            // de-DE makes numbers display as 1.234,50 with a comma as the decimal mark.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            _frame.Wirtschaftsjahr.Value = 2024;
            // Single requires the frame to hold exactly one KontoBrowser bar.
            _leiste = _frame.Controls.OfType<KontoBrowser>().Single();
        }

        public void Dispose()
        {
            // ToList copies the keys first, so the loop does not enumerate the dictionary that
            // CloseLink changes.
            foreach (string uri in _frame._screens.Keys.ToList())
                _frame.CloseLink(uri);
            _frame.Dispose();
            _daten.Dispose();
            CultureInfo.CurrentCulture = _kultur;
        }

        GridView Oeffnen(string root)
        {
            // The client number goes in the query, but the screen is registered under the root
            // without it.
            _frame.HandleLink(root + "?mandant=10001");
            return Ansicht(root);
        }

        GridView Ansicht(string root) => (GridView)_frame._screens[root].Controls.OfType<GridControl>().Single().MainView;

        /// <summary>
        /// Reads the shown text row by row, so formatting and blanked zero values are what gets
        /// compared.
        /// </summary>
        static string[] Spalte(GridView view, string feld) => Enumerable.Range(0, view.RowCount).Select(h => view.GetRowCellDisplayText(h, feld)).ToArray();

        static DataTable Tabelle(GridView view) => ((DataView)view.DataSource).Table;

        /// <summary>Die Auswahllisten der Filterzeile einer Spalte; wert setzt ihren Filter.</summary>
        static string[] Filter(GridView view, string feld, string wert = null)
        {
            // The filter row is row 0, and its cell for the column is found by the column's index.
            DataGridViewCell zelle = view.GridControl.Rows[0].Cells[view.GridControl.Columns[feld].Index];
            if (wert != null)
                zelle.Value = wert;
            // Only columns with a selection list have a combo box cell; a free-text filter cell
            // gives null.
            return (zelle as DataGridViewComboBoxCell)?.Items.Cast<string>().ToArray();
        }

        static void Sortieren(GridView view, string feld)
        {
            // Sort index 0 makes this the primary sort, and RefreshDataSource applies it.
            view.Columns[feld].SortOrder = ColumnSortOrder.Ascending;
            view.Columns[feld].SortIndex = 0;
            view.GridControl.RefreshDataSource();
        }

        void Klick(string knopf) => _leiste.Items.Cast<ToolStripItem>().Single(i => i.Text == knopf).PerformClick();

        /// <summary>
        /// Imitates a native event: the name picks the handler and the string carries the account
        /// number.
        /// </summary>
        void Senden(string name, string daten) => _frame.Topics.Fire("event://Dorrinex.Framework.Base/HandleCppEvent", _frame, new CppEventArgs(name, daten));

        [Fact]
        public void PersonalAccountsWithTheirColumnsFilterRowSortAndProfiles()
        {
            GridView view = Oeffnen(KontoBrowser.PersKonten);
            Assert.Equal(120, view.Columns.Count);
            Assert.Equal(new[] { "10000", "70000" }, Spalte(view, "Kontonummer"));
            Assert.Equal(new[] { "Huber KG", "Baustoff Meier" }, Spalte(view, "Bezeichnung"));
            Assert.Equal(new[] { "ja", "nein" }, Spalte(view, "Bebucht"));

            DataTable tabelle = Tabelle(view);
            tabelle.Rows[0]["Zahlungskondition SL"] = 0;
            tabelle.Rows[1]["Zahlungskondition SL"] = 14;
            // A payment term of zero shows as an empty cell.
            Assert.Equal(new[] { "", "14" }, Spalte(view, "Zahlungskondition SL"));
            tabelle.Rows[0]["Letzte Rechnung"] = "02.01.2025";
            tabelle.Rows[1]["Letzte Rechnung"] = "15.03.2024";
            Sortieren(view, "Letzte Rechnung");
            // Compared as text, the first row's value would sort first. 70000 leading shows that
            // the column sorts by date.
            Assert.Equal(new[] { "70000", "10000" }, Spalte(view, "Kontonummer"));

            Assert.Equal(new[] { "", "mit Saldovortrag", "Konto löschen" }, Filter(view, "Saldovortrag"));
            Assert.Null(Filter(view, "Kurzbezeichnung"));
            Filter(view, "Bebucht", "ja");
            Assert.Equal(new[] { "10000" }, Spalte(view, "Kontonummer"));

            // Profile: hat die Ansicht keine sichtbare Spalte, setzt Initialize die Standardansicht.
            Assert.NotNull(view.GridControl.ContextMenuStrip);
            foreach (GridColumn spalte in view.Columns)
                spalte.Visible = false;
            // Reopening the screen that is already open is what runs Initialize again here.
            Oeffnen(KontoBrowser.PersKonten);
            Assert.Equal(120, view.VisibleColumns.Count);
            Assert.Equal(150, view.VisibleColumns.Last().Width);
        }

        [Fact]
        public void GeneralLedgerAccountsWithTheirColumnsFilterRowAndSort()
        {
            GridView view = Oeffnen(KontoBrowser.SachKonten);
            Assert.Equal(68, view.Columns.Count);
            Assert.Equal(new[] { "1000", "1200", "8400" }, Spalte(view, "Kontonummer"));
            Assert.Equal(new[] { "Kassenkonto", "Finanzkonto", "Normalkonto" }, Spalte(view, "Kontenart"));

            DataTable tabelle = Tabelle(view);
            tabelle.Rows[0]["Steuerschlüssel"] = 0;
            tabelle.Rows[1]["Steuerschlüssel"] = 9;
            tabelle.Rows[0]["Jahresplanzahl"] = 0.0;
            tabelle.Rows[1]["Jahresplanzahl"] = 1234.5;
            // Steuerschlüssel 0 shows blank while Jahresplanzahl 0.0 shows 0,00; the third row,
            // never set, is blank in both.
            Assert.Equal(new[] { "", "9", "" }, Spalte(view, "Steuerschlüssel"));
            Assert.Equal(new[] { "0,00", "1.234,50", "" }, Spalte(view, "Jahresplanzahl"));
            tabelle.Rows[0]["Neuanlage am"] = "02.01.2025";
            tabelle.Rows[1]["Neuanlage am"] = "15.03.2024";
            tabelle.Rows[2]["Neuanlage am"] = "01.06.2024";
            Sortieren(view, "Neuanlage am");
            // Date order gives 1200, 8400, 1000, whereas sorting as text would give 8400, 1000,
            // 1200.
            Assert.Equal(new[] { "1200", "8400", "1000" }, Spalte(view, "Kontonummer"));

            Assert.Equal(18, Filter(view, "Kontenart").Length);
            Filter(view, "Kontenart", "Finanzkonto");
            Assert.Equal(new[] { "1200" }, Spalte(view, "Kontonummer"));
        }

        [Fact]
        public void BarMovesTheFocusRefreshReloadsDeleteAndChangeAccount()
        {
            GridView view = Oeffnen(KontoBrowser.SachKonten);
            // >| jumps to the last row (handle 2), < and > step one row, and |< goes to the first.
            Klick(">|");
            Assert.Equal(2, view.FocusedRowHandle);
            // The label reads Konto, the number, the short name, a dash and the long name.
            Assert.Equal("Konto 8400 Erlöse 19 % - Erlöse 19 % USt", _leiste.Konto.Text);
            Klick("<");
            Assert.Equal("Konto 1200 Bank - Sparkasse Giro", _leiste.Konto.Text);
            Klick("|<");
            Assert.Equal("Konto 1000 Kasse - Kasse Hauptsitz", _leiste.Konto.Text);
            Klick(">");
            Assert.Equal(1, view.FocusedRowHandle);

            // An account added straight to the store shows only after Aktualisieren reloads. It
            // appears after 8400, in store order, not by number.
            Native.Store.Root.Descendants("FibuWJ").First().Add(XElement.Parse("<Konto Art='0' Nr='4400' Kurz='Erlöse 7 %' Lang='Erlöse 7 % USt' />"));
            Klick("Aktualisieren");
            Assert.Equal(new[] { "1000", "1200", "8400", "4400" }, Spalte(view, "Kontonummer"));

            // Ein Konto, das der Filter verbirgt: der Filter geht, das Konto wird gezeigt und gemeldet.
            Filter(view, "Kontenart", "Finanzkonto");
            Senden("OnChangeKonto", "4400");
            // The hiding filter was dropped, so all four rows are back and the new account at
            // handle 3 has the focus.
            Assert.Equal(4, view.RowCount);
            Assert.Equal(3, view.FocusedRowHandle);
            Assert.Equal("Konto 4400 Erlöse 7 % - Erlöse 7 % USt", _leiste.Konto.Text);

            // Löschen meldet das Konto, das an die Stelle des gelöschten rückt.
            Senden("OnDelete", "1200");
            // After 1200 is removed, 8400 moves into its row and is the account reported.
            Assert.Equal(new[] { "1000", "8400", "4400" }, Spalte(view, "Kontonummer"));
            Assert.Equal("Konto 8400 Erlöse 19 % - Erlöse 19 % USt", _leiste.Konto.Text);
        }

        [Fact]
        public void UnknownGuidKeepsTheDesignerDataSetAndANonGuidThrows()
        {
            foreach (var browser in new[] { Tuple.Create(KontoBrowser.PersKonten, typeof(double)), Tuple.Create(KontoBrowser.SachKonten, typeof(long)) })
            {
                // An unknown Guid leaves the grid empty with the column types the designer set:
                // double for personal accounts and long for ledger accounts.
                _frame.HandleLink(browser.Item1 + "#Initialize?" + Guid.NewGuid());
                GridView view = Ansicht(browser.Item1);
                Assert.Equal(0, view.RowCount);
                Assert.Equal(browser.Item2, view.Columns["Kontonummer"].ColumnType);
                // Initialize is called by reflection, so the FormatException from a non-Guid
                // arrives wrapped in a TargetInvocationException.
                var fehler = Assert.Throws<TargetInvocationException>(() => _frame.HandleLink(browser.Item1 + "#Initialize?keine-guid"));
                Assert.IsType<FormatException>(fehler.InnerException);
            }
        }
    }
}
