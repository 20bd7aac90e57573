/*
 * Builds a consolidation view in which each balance-sheet or profit-and-loss position is one grid
 * row, with value columns for the ZwischensummeEnde, AB Konzern, Tochter and Konsolidierung slots
 * plus derived Verkehrszahlen, subtotal and Summe columns. Init gets one position list per slot
 * from the business layer and merges the lists by position number into _Konsolidierung. FillTable
 * then turns that map into two DataTables whose column order comes from ColumnHelper, and the cell
 * handlers look rows up in the same map again through their Nummer column. Focusing a row fills
 * the account grid and account tree for that position, and the grids of one tab scroll
 * horizontally together. Toolbar changes rebuild everything through RefreshGrids or rescale the
 * column widths, and the export merges both grids into one Excel workbook.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors.DXErrorProvider;
using Dorrinex.Framework.Base;
using Dorrinex.Business.Abschluss.Base;
using Dorrinex.Diagnostics;
using OleDB = System.Data.OleDb;
using DevExpress.XtraGrid;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid.Columns;
using System.Data;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Export;
using DevExpress.Export;
using System.Drawing;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using System.Data.Common;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Excel;
using System.Data.SqlClient;

namespace Dorrinex.App.Abschluss.Konsolidierung
{
    public partial class KonsolidierungControl : DevExpress.XtraEditors.XtraUserControl, IDisposable, ISupportControlNotification, ILannetraOnlineController
    {
        #region columnfields
        /// <summary>
        /// Column names shared by the DataTables, the grid columns and the caption dictionary, so
        /// one string identifies a column everywhere.
        /// </summary>
        class ColumnFields
        {
            public static string Gliederung = "Gliederung";
            public static string Nummer = "Nummer";
            public static string Bezeichnung = "Bezeichnung";
            public static string ABKonzern = "AB Konzern";
            /// <summary>
            /// Computed in FillTable and UpdateKontenView as ZwischensummeEnde minus AB Konzern
            /// minus Konsolidierung; no position slot feeds it.
            /// </summary>
            public static string VZKonzern = "Verkehrszahlen";
            public static string ZwischensummeKonsolidiert = "Zwischensumme Konsolidiert";
            public static string Konsolidierung = "Konsolidierung";
            public static string Summe = "Summe";
            /// <summary>
            /// Sentinel returned by GetColumnFieldViaMandantIndex when an index has no matching
            /// column; FillTable skips values mapped to it.
            /// </summary>
            public static string Undefined = "Undefined";
            /// <summary>
            /// Not a grid column; it is only used as a key into the company-name dictionary, for
            /// the caption of band 1 and the tree node label.
            /// </summary>
            public static string Konzern = "Konzern";
            /// <summary>
            /// First entry in Ansicht, so its DataTable column is index 0; it is the value source
            /// for slot 0 of every position array.
            /// </summary>
            public static string ZwischensummeEnde = "Zwischensumme JE";
        };
        #endregion
        #region ansichtsparams
        /// <summary>
        /// One column entry in the view layout: its field name, the band it belongs to, whether its
        /// header caption is shown, and whether it takes a value from a position slot.
        /// </summary>
        class AnsichtParams
        {
            public string Field;
            /// <summary>
            /// True when the column is filled from one of the per-company position slots; the order
            /// of these entries in Ansicht defines the slot-to-column mapping.
            /// </summary>
            public bool IsMandantField;
            public bool ShowCaption;
            public int BandIndex;
            public AnsichtParams(string Field, int BandIndex, bool ShowCaption, bool IsMandantField = true)
            {
                this.Field = Field;
                this.IsMandantField = IsMandantField;
                this.BandIndex = BandIndex;
                this.ShowCaption = ShowCaption;
            }
        }
        #endregion
        #region columnhelper
        /// <summary>
        /// Holds the column layout for one load and translates between slot indexes of the position
        /// arrays and column names; a new instance is built on every Init.
        /// </summary>
        class ColumnHelper
        {
            /// <summary>
            /// Number of position lists returned by the business layer; it also sizes the
            /// per-position arrays.
            /// </summary>
            public int MandantCount;
            /// <summary>
            /// Ordered column list; its order is also the DataTable column order, which is why row
            /// index 2 is always the Nummer column.
            /// </summary>
            public List<AnsichtParams> Ansicht;
            /// <summary>
            /// Widths captured after the first InitGridViewColumns call of this instance and used
            /// as the base for zooming; null means zooming does nothing.
            /// </summary>
            public Dictionary<string, int> InitialColumnWidth = null;
            /// <summary>
            /// Builds the list in a fixed order: band 0 holds ZwischensummeEnde, Gliederung,
            /// Nummer, Bezeichnung; band 1 AB Konzern and Verkehrszahlen; band 2 the Tochter
            /// columns; band 3 the subtotal, Konsolidierung and Summe.
            /// </summary>
            public ColumnHelper(int MandantCount)
            {
                this.MandantCount = MandantCount;
                Ansicht = new List<AnsichtParams>();
                // ZwischensummeEnde, AB Konzern, every Tochter and Konsolidierung are the
                // slot-backed columns, in that order, so they take slots 0, 1, 2 to count minus 2,
                // and the last slot.
                Ansicht.Add(new AnsichtParams(ColumnFields.ZwischensummeEnde, 0, true));//JE Konzern
                Ansicht.Add(new AnsichtParams(ColumnFields.Gliederung, 0, false, false));
                Ansicht.Add(new AnsichtParams(ColumnFields.Nummer, 0, false, false));
                Ansicht.Add(new AnsichtParams(ColumnFields.Bezeichnung, 0, false, false));

                Ansicht.Add(new AnsichtParams(ColumnFields.ABKonzern, 1, true));//AB Konzern

                Ansicht.Add(new AnsichtParams(ColumnFields.VZKonzern, 1, true, false));//Verkehrszahlen

                // Three slots are not subsidiaries, so for a count of 5 two columns "Tochter 1"
                // and "Tochter 2" are created; slot-backed entries then total 2 + 2 + 1 = 5, one
                // per list.
                Int32 mandanten = MandantCount - 3;//Konzern, Konsolidierung und Ende
                for (int i = 0; i < mandanten; i++)
                {
                    Ansicht.Add(new AnsichtParams("Tochter " + (i + 1).ToString(), 2, true));
                }

                // Band 3 comes after the Tochter band, so IsFieldAtBandIntersection draws a
                // divider after the last Tochter column.
                Ansicht.Add(new AnsichtParams(ColumnFields.ZwischensummeKonsolidiert, 3, true, false));//Zwischensumme
                Ansicht.Add(new AnsichtParams(ColumnFields.Konsolidierung, 3, true));//Konsolidierung
                Ansicht.Add(new AnsichtParams(ColumnFields.Summe, 3, true, false));//Summe
            }
            /// <summary>
            /// Filters Ansicht to slot-backed entries and returns the name at that position; with
            /// count 5, index 0 gives ZwischensummeEnde, 1 gives AB Konzern, 3 gives "Tochter 2"
            /// and 4 gives Konsolidierung.
            /// </summary>
            public string GetColumnFieldViaMandantIndex(int MandantIndex)
            {
                String Data = ColumnFields.Undefined;
                // Indexes beyond the slot-backed entries fall through to Undefined instead of
                // throwing.
                var list = Ansicht.Where(x => x.IsMandantField == true);
                if (list.Count() > MandantIndex)
                {
                    Data = list.ToList()[MandantIndex].Field;
                }
                return Data;
            }
            /// <summary>
            /// Inverse of the lookup above: returns the slot index of a column name, or -1 for
            /// derived and text columns such as Summe or Bezeichnung.
            /// </summary>
            public int GetMandantIndexViaColumnField(string field)
            {
                int MandantIndex = Ansicht.Where(x => x.IsMandantField == true).ToList().FindIndex(x => x.Field.Equals(field));
                return MandantIndex;
            }
            /// <summary>
            /// Tells the draw handler whether a column is the last one of its band, by comparing
            /// its BandIndex with that of the next entry in Ansicht.
            /// </summary>
            public Boolean IsFieldAtBandIntersection(string field)
            {
                // The last entry in the list has no following column, so it never gets a divider.
                if (Ansicht.FindIndex(x => x.Field == field) != (Ansicht.Count) - 1)
                {
                    // Example: Bezeichnung is band 0 and the next entry, AB Konzern, is band 1, so
                    // the result is true and a line is drawn to the right of Bezeichnung.
                    return !(Ansicht.Find(x => x.Field == field)?.BandIndex == Ansicht[Ansicht.FindIndex(x => x.Field == field) + 1].BandIndex);
                }
                return false;
            }

            /// <summary>
            /// Sets widths, captions and band headers on a positions view after its columns exist,
            /// then mirrors those columns into the account grid and adds fixed columns to the
            /// account tree; Init calls it once per tab after binding.
            /// </summary>
            public void InitGridViewColumns(BandedGridView view, Dictionary<string, string> mandantBezeichungen, GridView viewKonten, DevExpress.XtraTreeList.TreeList listKonten)
            {
                if (view != null)
                {
                    foreach (GridColumn column in view.Columns)
                    {
                        column.Width = 125;
                        column.OptionsColumn.FixedWidth = true;
                    }
                    // Fixed widths for the three text columns replace the 125 set above for every
                    // other column.
                    view.Columns[ColumnFields.Gliederung].Width = 25;
                    view.Columns[ColumnFields.Gliederung].OptionsColumn.FixedWidth = true;

                    view.Columns[ColumnFields.Nummer].Width = 45;
                    view.Columns[ColumnFields.Nummer].OptionsColumn.FixedWidth = true;

                    view.Columns[ColumnFields.Bezeichnung].Width = 250;
                    view.Columns[ColumnFields.Bezeichnung].OptionsColumn.FixedWidth = true;
                    for (int i = 0; i < view.Columns.Count; i++)
                    {
                        // Columns whose name is a key in the company dictionary, such as the
                        // Tochter columns, show the company name as header.
                        if (mandantBezeichungen.Any(x => x.Key == view.Columns[i].FieldName))
                        {
                            view.Columns[i].Caption = mandantBezeichungen[view.Columns[i].FieldName];

                        }
                        // First throws when the column is missing from Ansicht; the columns here
                        // come from SetGridBand, which only adds Ansicht fields.
                        if (Ansicht.First(x => x.Field == view.Columns[i].FieldName).ShowCaption == false)
                        {
                            view.Columns[i].OptionsColumn.ShowCaption = false;
                        }
                    }

                    // Bands were added in BandIndex order by InitBandedGridView, so Bands[1] is
                    // the AB Konzern/Verkehrszahlen band and Bands[2] the Tochter band.
                    if (mandantBezeichungen.Any(x => x.Key == ColumnFields.Konzern))
                    {
                        view.Bands[1].Caption = mandantBezeichungen[ColumnFields.Konzern];
                        view.Bands[1].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                    }

                    // A single blank keeps the Tochter band header present but empty.
                    view.Bands[2].Caption = " ";
                    view.Bands[2].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                    // Still part of the DataTable and of the computed values; only hidden in this
                    // grid.
                    view.Columns[ColumnFields.ZwischensummeEnde].Visible = false;//JE Konzern soll nur in die Detailansicht
                    // Only the first call captures widths, so the base for zooming comes from the
                    // Bilanz view, which Init initialises before the GuV view.
                    if (InitialColumnWidth == null)
                    {
                        InitialColumnWidth = new Dictionary<string, int>();
                        foreach (GridColumn column in view.Columns)
                        {
                            InitialColumnWidth[column.FieldName] = column.Width;
                        }
                    }

                    // Column changes on the tree are batched between BeginUpdate and EndUpdate.
                    listKonten?.BeginUpdate();
                    if (viewKonten != null)
                    {
                        foreach (GridColumn column in view.Columns)
                        {
                            // The account grid has no Gliederung column; adding its 25 pixels to
                            // Bezeichnung keeps the columns lined up with the grid above, for
                            // example 45 + 275 equals 25 + 45 + 250, which the shared horizontal
                            // scrolling relies on.
                            if (column.FieldName == ColumnFields.Gliederung)
                            {
                                continue;
                            }
                            GridColumn NewColumn = new GridColumn();
                            NewColumn.Width = column.Width;
                            if (column.FieldName == ColumnFields.Bezeichnung)
                            {
                                NewColumn.Width += 25;
                            }
                            NewColumn.FieldName = column.FieldName;
                            NewColumn.Visible = column.Visible;
                            NewColumn.OptionsColumn.FixedWidth = column.OptionsColumn.FixedWidth;
                            NewColumn.Caption = column.Caption;
                            NewColumn.OptionsColumn.ShowCaption = column.OptionsColumn.ShowCaption;
                            viewKonten.Columns.Add(NewColumn);
                        }
                    }
                    // The tree always gets the same three columns; UpdateKontenList fills them
                    // with number, name and value text.
                    if (listKonten != null)
                    {
                        listKonten.OptionsView.AutoWidth = false;
                        listKonten.OptionsBehavior.ReadOnly = true;
                        listKonten.OptionsBehavior.Editable = false;
                        TreeListColumn newColumn = new TreeListColumn() { Caption = "Nummer", FieldName = "Nummer", Width = 200, VisibleIndex = 0 };
                        listKonten.Columns.Add(newColumn);
                        newColumn = new TreeListColumn() { Caption = "Bezeichnung", FieldName = "Bezeichnung", Width = 400, VisibleIndex = 1 };
                        listKonten.Columns.Add(newColumn);
                        newColumn = new TreeListColumn() { Caption = "Wert", FieldName = "Wert", Width = 150, VisibleIndex = 2 };
                        listKonten.Columns.Add(newColumn);
                    }
                    listKonten?.EndUpdate();
                }
            }

            /// <summary>
            /// Rescales every column listed in InitialColumnWidth on one view from a zoom factor
            /// between 0.94 and 1.0.
            /// </summary>
            public void AdjustColumnWidths(double zoomFactor, GridView view)
            {
                if (InitialColumnWidth == null)
                {
                    return;
                }
                // A view without a Gliederung column is an account grid, which needs the same
                // Bezeichnung widening as when its columns were created.
                Boolean IstGliederungsAnsicht = view.Columns.All(x => x.FieldName != ColumnFields.Gliederung);

                double scalingFactor = 8;
                // The factor amplifies the zoom eightfold: 0.94 gives 1 - 0.06 × 8 = 0.52, so a
                // 250 wide Bezeichnung becomes 130, or (250 + 25) × 0.52 = 143 in an account grid;
                // 1.0 restores the original widths.
                double basisFactor = 1 - (1 - zoomFactor) * scalingFactor;
                foreach (var key in InitialColumnWidth.Keys)
                {
                    int zusatzBreite = 0;
                    if (IstGliederungsAnsicht)
                    {
                        if (key == ColumnFields.Gliederung)
                            continue;
                        if (key == ColumnFields.Bezeichnung)
                            zusatzBreite = 25;
                    }
                    // The indexer by field name needs each key to exist as a column in the view
                    // being scaled.
                    view.Columns[key].Width = (int)((InitialColumnWidth[key] + zusatzBreite) * basisFactor);
                }
            }
        }
        #endregion
        #region pkonsolidiert
        /// <summary>
        /// One merged row of the consolidation: the position number and label plus one slot per
        /// company list, where slot j holds that list's position with this number or null.
        /// </summary>
        private class PositionKonsolidiert
        {
            public String Bezeichnung;
            public long Nummer;
            public IBilanzPosition[] positionen;
            /// <summary>
            /// The first position seen for a number supplies label and number; a null position
            /// leaves an empty label and number 0.
            /// </summary>
            public PositionKonsolidiert(IBilanzPosition position, int count)
            {
                Bezeichnung = "";
                Nummer = 0;
                positionen = new IBilanzPosition[count];
                if (position != null)
                {
                    Bezeichnung = position.Bezeichnung;
                    Nummer = position.Nummer;
                }
            }
        };
        #endregion
        /// <summary>
        /// Keyed by position number; rebuilt on every Init and used by every cell and focus handler
        /// to get back from a grid row to its positions.
        /// </summary>
        private Dictionary<long, PositionKonsolidiert> _Konsolidierung;
        /// <summary>
        /// Navigation address of this control, also used to close it when the client or fiscal year
        /// changes.
        /// </summary>
        private const String _rootUri = "dorrinex-net://App/Abschluss/Konsolidierung/KonsolidierungControl";
        private ColumnHelper _columnHelper;

        /// <summary>
        /// Makes the missing-Auswertungskreis message appear only once per control instance.
        /// </summary>
        private Boolean _messageShown;
        /// <summary>
        /// While true, RefreshGrids returns at once; the constructor sets it so that assigning the
        /// toolbar values does not start a load.
        /// </summary>
        private Boolean _noRefresh;
        /// <summary>
        /// Set only while a Refresh link is handled, telling Init to reuse the stored subsidiary
        /// lists instead of the freshly returned ones.
        /// </summary>
        private Boolean _dontRefreshToechter;

        /// <summary>
        /// Subsidiary lists (slots 2 up to count minus 2) and the company-name dictionary from the
        /// first load that was not a link refresh; the name dictionary is also read by
        /// UpdateKontenList.
        /// </summary>
        List<List<IBilanzPosition>> _listsTochterBackup;
        Dictionary<string, string> _listTochterBezeichnungBackup;

        /// <summary>
        /// Group totals read from the business layer in Init; FillTable writes them into the Summe
        /// column of special rows.
        /// </summary>
        double _fehlbetragKonzern;
        double _summeEigenkapitalToechter;
        double _summeEigenkapital;
        double _summeAktiva;
        double _bilanzGewinn;
        ulong _mandantNummer;
        /// <summary>
        /// Row handle last focused in the Bilanz view; -1 means none yet.
        /// </summary>
        int _lastFocusedHandle;
        /// <summary>
        /// Positions view of the tab last selected, used to refresh the account grid after a period
        /// change.
        /// </summary>
        BandedGridView _lastActiveView;
        [Dorrinex.Framework.Base.NavigationAttribute(Uri = _rootUri, PreferredView = ViewNames.MailView)]
        public KonsolidierungControl()
        {
            // Set first so that the EditValue assignments below, which raise EditValueChanged
            // handlers, do not reach Init before a client number is known.
            _noRefresh = true;
            try
            {
                // Failures while setting the title are swallowed so the control can still be
                // built.
                Dorrinex.Framework.Base.ApplicationFactory.Application.OnRaiseTextChanged(this, new ChangeEventArgs<String>(_rootUri, "name://Dorrinex.Framework.Base/controltitle", "Konsoliderungsansicht"));
            }
            catch (Exception)
            {
            }
            _dontRefreshToechter = false;
            _columnHelper = null;
            _listsTochterBackup = null;
            _lastFocusedHandle = -1;
            InitializeComponent();
            // 100 is the top of the track bar range, giving a zoom factor of 1.0; the zoom handler
            // does nothing yet because _columnHelper is still null.
            barEditZoom.EditValue = 100;
            barEditAnsicht.EditValue = "Werteanzeige alle Unternehmen";
            barEditPeriode.EditValue = "Periode 15";
            _messageShown = false;
            // The Bilanz view gets these three handlers from the designer; the GuV view is wired
            // here to the same ones.
            bandedGridViewGuV.RowCellStyle += new RowCellStyleEventHandler(bandedGridView1_RowCellStyle);
            bandedGridViewGuV.CustomDrawCell += new RowCellCustomDrawEventHandler(bandedGridView1_CustomDrawCell);
            bandedGridViewGuV.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(bandedGridView1_CustomColumnDisplayText);
            _noRefresh = false;

            _fehlbetragKonzern = 0.0;
            _summeEigenkapitalToechter = 0.0;
            _summeEigenkapital = 0.0;
            _summeAktiva = 0.0;
            _bilanzGewinn = 0.0;
        }
        /// <summary>
        /// Navigation entry point: stores the client number when one is given, otherwise keeps the
        /// previous value, then loads the data.
        /// </summary>
        [Navigation(Uri = _rootUri + "#StartView")]
        public String StartView(String mandantNr)
        {
            if (!String.IsNullOrEmpty(mandantNr))
            {
                _mandantNummer = ulong.Parse(mandantNr);
            }
            Init();
            this.Show();
            return "";
        }
        /// <summary>
        /// Adds one DataTable column per Ansicht entry and one row per merged position of the given
        /// area, then fills slot values and the derived columns.
        /// </summary>
        private void FillTable(ref System.Data.DataTable table, Bereich bereich)
        {
            for (int i = 0; i < _columnHelper.Ansicht.Count(); i++)
            {
                DataColumn column = table.Columns.Add(_columnHelper.Ansicht[i].Field);
                // Value columns become non-null doubles defaulting to 0, so unset slots add as
                // zero in the sums below; Bezeichnung and Gliederung stay strings.
                if (column.ColumnName != ColumnFields.Bezeichnung && column.ColumnName != ColumnFields.Gliederung)
                {
                    column.AllowDBNull = false;
                    column.DataType = typeof(double);
                    column.DefaultValue = 0.0;
                }
                // Nummer is overridden to long because the handlers cast row[2] to Int64.
                if (column.ColumnName == ColumnFields.Nummer)
                {
                    column.AllowDBNull = false;
                    column.DataType = typeof(long);
                    column.DefaultValue = 0;
                }
            }

            // A position belongs to an area by the Gliederungsbereich of its first non-null slot;
            // ordering by key keeps rows in position-number order.
            foreach (KeyValuePair<Int64, PositionKonsolidiert> entry in _Konsolidierung.OrderBy(x => x.Key).Where(x => x.Value.positionen?.FirstOrDefault(y => y != null)?.Gliederungsbereich == bereich))
            {
                PositionKonsolidiert pKonsolidiert = entry.Value;
                // A Fehlbetrag row is left out unless at least one slot has a non-zero first
                // value.
                Boolean isFehlbetrag = pKonsolidiert.positionen.Any(x => x != null && x.IsFehlbetrag);
                if (isFehlbetrag)
                {
                    if (!pKonsolidiert.positionen.Any(x => x?.GetWerte(1) != null && x.GetWerte(1)[0] != 0.00))
                    {
                        continue;
                    }
                }
                DataRow row = table.NewRow();
                row[ColumnFields.Nummer] = pKonsolidiert.Nummer;
                row[ColumnFields.Bezeichnung] = pKonsolidiert.Bezeichnung;

                // Walks every slot; slot i goes to the column GetColumnFieldViaMandantIndex names,
                // and only the first value of GetWerte(1) is used.
                for (int i = 0; i < _columnHelper.MandantCount; i++)
                {
                    if (i == 0)
                    {
                        // The Gliederung text is read from slot 1, the AB Konzern slot.
                        row[ColumnFields.Gliederung] = pKonsolidiert.positionen[1]?.Gliederung;
                    }
                    if (pKonsolidiert.positionen[i] != null)
                    {
                        double[] werte = pKonsolidiert.positionen[i].GetWerte(1);
                        if (werte != null)
                        {
                            string Field = _columnHelper.GetColumnFieldViaMandantIndex(i);
                            if (Field != ColumnFields.Undefined)
                            {
                                row[Field] = werte[0];
                            }
                        }
                    }
                }
                // Example: ZwischensummeEnde 1000, AB Konzern 800, Konsolidierung -100 gives
                // Verkehrszahlen 1000 - 800 + 100 = 300.
                row[ColumnFields.VZKonzern] = (Double)row[ColumnFields.ZwischensummeEnde] - (double)row[ColumnFields.ABKonzern] - (double)row[ColumnFields.Konsolidierung];
                // The subtotal starts as ZwischensummeEnde minus Konsolidierung and then gets each
                // Tochter value added; with Tochter values 200 and 50 the example above gives 1000
                // + 100 + 250 = 1350.
                row[ColumnFields.ZwischensummeKonsolidiert] = (Double)row[ColumnFields.ZwischensummeEnde] - (double)row[ColumnFields.Konsolidierung];
                // Tochter columns are found by the substring in their name, which matches every
                // column built by ColumnHelper.
                var ContentTochter = _columnHelper.Ansicht.Where(x => x.Field.Contains("Tochter"));
                IList<AnsichtParams> list = ContentTochter as IList<AnsichtParams> ?? ContentTochter.ToList();
                if (list.Any())
                {
                    foreach (AnsichtParams tochter in list)
                    {
                        row[ColumnFields.ZwischensummeKonsolidiert] = (Double)row[ColumnFields.ZwischensummeKonsolidiert] + (double)row[tochter.Field];
                    }
                }
                // Ordinary rows get subtotal plus Konsolidierung, 1350 - 100 = 1250 in the
                // example; the checks below overwrite that for special rows, and a later match
                // wins.
                if (isFehlbetrag)
                {
                    row[ColumnFields.Summe] = Math.Abs(_fehlbetragKonzern);
                }
                else
                {
                    row[ColumnFields.Summe] = (Double)row[ColumnFields.ZwischensummeKonsolidiert] + (double)row[ColumnFields.Konsolidierung];
                }
                // Equity, area total and Bilanzgewinn rows take the group totals fetched in Init
                // instead of the column sum.
                if (isSummeEigenkapital(pKonsolidiert))
                {
                    row[ColumnFields.Summe] = Math.Abs(_summeEigenkapital);
                }
                if (isBereichsSumme(pKonsolidiert))
                {
                    row[ColumnFields.Summe] = _summeAktiva;
                }
                if (isBilanzGewinn(pKonsolidiert))
                {
                    row[ColumnFields.Summe] = _bilanzGewinn;
                }
                table.Rows.Add(row);
            }
        }
        /// <summary>
        /// Builds the query for one year and the chosen period; the period is the combo index plus
        /// one, so "Periode 15" gives 15.
        /// </summary>
        protected void GetBilanzInfo(out IBilanzInfo bilInfo)
        {
            var config = new BilanzConfiguration();
            config.Mandantennummer = (long)_mandantNummer;
            config.AnzahlJahre = 1;
            config.WJBeginn = getWirtschaftsjahrBeginnDate();
            config.Periode = repositoryItemComboPeriode.Items.IndexOf(barEditPeriode.EditValue) + 1;
            // Any view other than "Werteanzeige Konzern" asks for positions with zero values as
            // well.
            if ((string)barEditAnsicht.EditValue != "Werteanzeige Konzern")
            {
                config.MitNullWerten = true;
            }
            BilanzFactory.CreateBilanzInfo(config, out bilInfo);
        }
        /// <summary>
        /// Loads the data, builds the layout and binds both grids and the chart; RefreshGrids
        /// clears the views first because SetGridBand and InitGridViewColumns only add columns.
        /// </summary>
        protected void Init()
        {

            IBilanzInfo bilInfo;
            GetBilanzInfo(out bilInfo);
            if (bilInfo != null)
            {
                // The warning lists the companies returned by IsKonsolidierungsAWKUndefined and is
                // shown at most once per control instance.
                if (!_messageShown)
                {
                    List<String> undefinedAuswertungsKreis = new List<string>();
                    if (bilInfo.IsKonsolidierungsAWKUndefined(ref undefinedAuswertungsKreis))
                    {
                        String message = "Bei folgenden Mandanten ist der Konsolidierungsauswertungskreis nicht definiert:\n";
                        foreach (string undefined in undefinedAuswertungsKreis)
                        {
                            message = message + undefined + "\n";
                        }
                        System.Windows.Forms.MessageBox.Show(message);
                    }
                    _messageShown = true;
                }

                List<List<IBilanzPosition>> listsMandanten = new List<List<IBilanzPosition>>();
                Dictionary<String, String> listMandantBezeichnung = new Dictionary<string, string>();
                // When the business layer reports failure the grids stay as they are; the info
                // object is disposed before returning.
                if (!bilInfo.GetKonsolidierung(_dontRefreshToechter, ref listsMandanten, ref listMandantBezeichnung))
                {
                    bilInfo.Dispose();
                    return;
                }

                // Totals read here are used by FillTable for the Summe overrides.
                bilInfo.GetFehlbetrag(out _fehlbetragKonzern);
                bilInfo.GetSummeEigenkapitalFromToechter(out _summeEigenkapitalToechter);
                bilInfo.GetSummeEigenkapital(out _summeEigenkapital);
                bilInfo.GetSummeAktiva(out _summeAktiva);
                bilInfo.GetBilanzGewinn(out _bilanzGewinn);
                // The first normal load stores the subsidiary lists and names; a later load
                // started by a Refresh link puts the stored lists back into slots 2 to count minus
                // 2.
                if (!_dontRefreshToechter && _listsTochterBackup == null)
                {
                    _listsTochterBackup = new List<List<IBilanzPosition>>();
                    for (int i = 2; i < listsMandanten.Count - 1; ++i)
                    {
                        _listsTochterBackup.Add(listsMandanten[i]);
                    }
                    _listTochterBezeichnungBackup = listMandantBezeichnung;
                }
                else if (_listsTochterBackup != null && _dontRefreshToechter)
                {
                    // The restore assumes the new result has the same number of subsidiary slots
                    // as the stored one.
                    var listcount2 = 0;
                    for (int i = 2; i < listsMandanten.Count - 1; ++i)
                    {
                        listsMandanten[i] = _listsTochterBackup[listcount2];
                        listcount2++;
                    }
                    listMandantBezeichnung = _listTochterBezeichnungBackup;
                }
                // The layout depends on the number of lists, so ColumnHelper is rebuilt on every
                // load.
                int mandanten = listsMandanten.Count();
                _columnHelper = new ColumnHelper(mandanten);
                if (mandanten > 0)
                {
                    _Konsolidierung = new Dictionary<Int64, PositionKonsolidiert>();
                    // Merges all lists by position number: a number seen first in list j creates
                    // the entry, and each list then fills its own slot j.
                    for (int j = 0; j < mandanten; j++)
                    {
                        foreach (IBilanzPosition position in listsMandanten[j])
                        {
                            if (!_Konsolidierung.ContainsKey(position.Nummer))
                            {
                                _Konsolidierung.Add(position.Nummer, new PositionKonsolidiert(position, mandanten));
                            }
                            _Konsolidierung[position.Nummer].positionen[j] = position;
                        }
                    }
                    // Each layout control gets its own binding context, so the two grids do not
                    // share currency through the form's context.
                    layoutControlBilanz.UseLocalBindingContext = true;
                    layoutControlGuV.UseLocalBindingContext = true;

                    // Both tables are filled before the views are touched, since
                    // InitBandedGridView and InitGridViewColumns read the same ColumnHelper.
                    System.Data.DataTable tableBilanz = new System.Data.DataTable();
                    FillTable(ref tableBilanz, Bereich.AktivaPassiva);
                    System.Data.DataTable tableGuV = new System.Data.DataTable();
                    FillTable(ref tableGuV, Bereich.GuV);
                    // Band and column creation and binding happen between BeginInit and EndInit of
                    // both views.
                    bandedGridViewBilanz.BeginInit();
                    bandedGridViewGuV.BeginInit();
                    InitBandedGridView();
                    this.gridControlBilanz.MainView = this.bandedGridViewBilanz;
                    this.gridControlGuV.MainView = this.bandedGridViewGuV;
                    this.gridControlBilanz.DataSource = tableBilanz;
                    this.gridControlGuV.DataSource = tableGuV;
                    bandedGridViewBilanz.EndInit();
                    bandedGridViewGuV.EndInit();
                    // Forcing initialisation makes the columns exist before InitGridViewColumns
                    // sets their widths and captions.
                    this.gridControlBilanz.RefreshDataSource();
                    this.gridControlBilanz.ForceInitialize();
                    this.gridControlGuV.ForceInitialize();
                    this.gridControlGuV.RefreshDataSource();
                    // The Bilanz view is set up first, so its widths become the zoom base.
                    _columnHelper.InitGridViewColumns(bandedGridViewBilanz, listMandantBezeichnung, gridViewBilanzKonten, treeBilanzkonten);
                    _columnHelper.InitGridViewColumns(bandedGridViewGuV, listMandantBezeichnung, gridViewGuVKonten, treeGuVKonten);
                }
                // The chart is rebuilt from the same info object before it is disposed.
                this.InitChart(bilInfo);
                bilInfo.Dispose();
            }
        }

        /// <summary>
        /// Handles application links that contain this control's path and "Refresh": reloads with
        /// the stored subsidiary data and marks the link as handled.
        /// </summary>
        private void Application_HandleLinkCalled(object sender, UriEventArgs e)
        {
            if (e.Uri.Contains("App/Abschluss/Konsolidierung/KonsolidierungControl") && e.Uri.Contains("Refresh"))
            {
                // The flag is set only around RefreshGrids so that Init reuses the stored
                // subsidiary lists for this one reload.
                _dontRefreshToechter = true;
                RefreshGrids();
                _dontRefreshToechter = false;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Binds the company chart to a view model built from the info object, then sizes and locks
        /// each shape and lays the chart out as a tree.
        /// </summary>
        private void InitChart(IBilanzInfo info)
        {
            if (info != null)
            {
                MandantChart.MandantViewModel viewModel = new MandantChart.MandantViewModel();
                viewModel.Init(info);
                // Each shape is created by the handler below while the controller generates items
                // for the data source.
                diagramDataBindingController1.GenerateItem += DiagramDataBindingController1_GenerateItem;
                diagramDataBindingController1.DataSource = viewModel.Items;
                diagramDataBindingController1.KeyMember = nameof(MandantChart.MandantItem.MandantNummer);
                diagramDataBindingController1.ConnectorsSource = viewModel.Connections;
                diagramDataBindingController1.ConnectorFromMember = nameof(MandantChart.Link.From);
                diagramDataBindingController1.ConnectorToMember = nameof(MandantChart.Link.To);
                diagramDataBindingController1.LayoutKind = DevExpress.Diagram.Core.DiagramLayoutKind.None;
            }
            // Each shape is widened to the measured width of its text and locked against resizing,
            // rotating, editing and moving.
            foreach (var item in diagramControl1.Items)
            {
                var diagramShape = item as DevExpress.Diagram.Core.IDiagramShape;
                if (diagramShape != null)
                {
                    System.Drawing.Font font = new System.Drawing.Font(diagramShape.FontFamily.Name, (float)diagramShape.FontSize, FontStyle.Regular);
                    ((DevExpress.XtraDiagram.DiagramItem)(DevExpress.XtraDiagram.DiagramShape)diagramShape).Width = (float)System.Windows.Forms.TextRenderer.MeasureText(diagramShape.Content, font).Width;
                    diagramShape.CanResize = false;
                    diagramShape.CanRotate = false;
                    diagramShape.CanEdit = false;
                    diagramShape.CanMove = false;
                }
            }
            // Tree layout runs after the widths are set, so spacing follows the measured widths.
            diagramControl1.ApplyTreeLayout(DevExpress.Diagram.Core.Direction.Left);
        }

        /// <summary>
        /// Creates a rectangle shape for each company item and binds its text to the item's Name.
        /// </summary>
        private void DiagramDataBindingController1_GenerateItem(object sender, DevExpress.XtraDiagram.DiagramGenerateItemEventArgs e)
        {

            DevExpress.XtraDiagram.DiagramShape diagramShape = new DevExpress.XtraDiagram.DiagramShape()
            {
                X = 27,
                Width = 75,
                Height = 50,
                Shape = DevExpress.Diagram.Core.BasicShapes.Rectangle
            };
            diagramShape.Bindings.Add(new DevExpress.Diagram.Core.DiagramBinding("Content", nameof(MandantChart.MandantItem.Name)));
            e.Item = diagramShape;
        }

        /// <summary>
        /// Adds one band per BandIndex from 0 to the highest, each with the fields of that index in
        /// Ansicht order, to both positions views.
        /// </summary>
        private void InitBandedGridView()
        {
            for (int index = 0; index <= _columnHelper.Ansicht.Max(x => x.BandIndex); index++)
            {
                int anzahl = _columnHelper.Ansicht.Where(x => x.BandIndex == index).Count();
                int counter = 0;
                String[] Ansicht = new String[anzahl];

                foreach (AnsichtParams ansicht in _columnHelper.Ansicht.Where(x => x.BandIndex == index))
                {
                    Ansicht[counter] = ansicht.Field;
                    counter++;
                }

                // Bands are added in index order, which lets InitGridViewColumns address them as
                // Bands[1] and Bands[2].
                SetGridBand("", Ansicht);
            }
        }
        /// <summary>
        /// Creates a band for each of the two positions views and adds any listed field not yet
        /// present there as a visible column of that band.
        /// </summary>
        void SetGridBand(string gridBandCaption, string[] columnNames)
        {
            DevExpress.XtraGrid.Views.BandedGrid.GridBand newBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            newBand.Caption = gridBandCaption;
            BandedGridColumn[] newColumn = new BandedGridColumn[columnNames.Length];

            DevExpress.XtraGrid.Views.BandedGrid.GridBand newBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            newBand2.Caption = gridBandCaption;
            BandedGridColumn[] newColumn2 = new BandedGridColumn[columnNames.Length];
            for (int i = 0; i < columnNames.Length; i++)
            {
                // Existing columns are skipped, so a reload only shows a new layout after
                // RefreshGrids has cleared the columns.
                if (!bandedGridViewBilanz.Columns.Any(x => x.FieldName == columnNames[i]))
                {
                    newColumn[i] = bandedGridViewBilanz.Columns.AddField(columnNames[i]);
                    newColumn[i].OwnerBand = newBand;
                    newColumn[i].Visible = true;
                }
                if (!bandedGridViewGuV.Columns.Any(x => x.FieldName == columnNames[i]))
                {
                    newColumn2[i] = bandedGridViewGuV.Columns.AddField(columnNames[i]);
                    newColumn2[i].OwnerBand = newBand2;
                    newColumn2[i].Visible = true;
                }
            }
            bandedGridViewBilanz.Bands.Add(newBand);
            bandedGridViewGuV.Bands.Add(newBand2);
        }
        #region IDisposable Members
        /// <summary>
        /// Explicit interface implementation that passes straight to the base control's Dispose.
        /// </summary>
        void IDisposable.Dispose()
        {
            base.Dispose();
        }
        #endregion

        #region ILannetraOnlineController Members
        /// <summary>
        /// Hands the bar manager of this control to the host.
        /// </summary>
        public object BarManager
        {
            get { return barManager1; }
        }

        public bool EnableLannetraOnlineControl
        {
            get { return true; }
        }
        #endregion

        /// <summary>
        /// Closes this control when the application reports a change of the client number.
        /// </summary>
        void Application_NumberChanged(object sender, ChangeEventArgs<int> e)
        {
            if (e.Topic == "name://Dorrinex.Framework.Base/client")
            {
                Static.Trace.TraceInformation("Mandant changed (Closing).");
                ApplicationFactory.Application.CloseLink(_rootUri);
            }
        }

        /// <summary>
        /// Closes this control when the fiscal year changes.
        /// </summary>
        void Application_DateTimeChanged(object sender, ChangeEventArgs<System.DateTime> e)
        {
            if (e.Topic == "name://Dorrinex.Framework.Base/fiscalyear")
            {
                Static.Trace.TraceInformation("WJ changed (Closing).");
                ApplicationFactory.Application.CloseLink(_rootUri);
            }
        }
        #region ILannetraOnlineController Members

        /// <summary>
        /// Subscribes to the application events; TearDown removes the same three handlers.
        /// </summary>
        public void BuildUp()
        {
            ApplicationFactory.Application.NumberChanged += new EventHandler<ChangeEventArgs<int>>(Application_NumberChanged);
            ApplicationFactory.Application.DateTimeChanged += new EventHandler<ChangeEventArgs<System.DateTime>>(Application_DateTimeChanged);
            ApplicationFactory.Application.HandleLinkCalled += Application_HandleLinkCalled;
        }

        public void TearDown()
        {
            ApplicationFactory.Application.NumberChanged -= new EventHandler<ChangeEventArgs<int>>(Application_NumberChanged);
            ApplicationFactory.Application.DateTimeChanged -= new EventHandler<ChangeEventArgs<System.DateTime>>(Application_DateTimeChanged);
            ApplicationFactory.Application.HandleLinkCalled -= Application_HandleLinkCalled;
        }

        #endregion

        #region ISupportControlNotification Members

        /// <summary>
        /// The view holds no edits, so closing is always allowed.
        /// </summary>
        public bool CanClose(SaveMode saveMode)
        {
            return true;
        }

        #endregion

        /// <summary>
        /// True when any filled slot of the merged position has PrintWert set; such rows show zero
        /// values instead of blanks.
        /// </summary>
        private bool MustRowPrintWert(PositionKonsolidiert position)
        {
            if (position != null)
            {
                return position.positionen.Any(x => x != null ? x.PrintWert : false);
            }
            return false;
        }

        /// <summary>
        /// Toolbar "Aktualisieren" button: reloads all data.
        /// </summary>
        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            RefreshGrids();
        }

        /// <summary>
        /// Clears both positions views, both account grids and both trees, then runs Init to
        /// rebuild them from scratch.
        /// </summary>
        private void RefreshGrids()
        {
            if (_noRefresh)
            {
                return;
            }
            // The data source is removed before bands and columns are cleared.
            gridControlBilanz.DataSource = null;
            this.bandedGridViewBilanz.Bands.Clear();
            this.bandedGridViewBilanz.Columns.Clear();

            gridControlGuV.DataSource = null;
            this.bandedGridViewGuV.Bands.Clear();
            this.bandedGridViewGuV.Columns.Clear();
            // Account grid and tree columns are cleared too, because InitGridViewColumns appends
            // them on every load.
            this.gridViewBilanzKonten.Columns.Clear();
            this.gridViewGuVKonten.Columns.Clear();
            this.treeBilanzkonten.Columns.Clear();
            this.treeGuVKonten.Columns.Clear();

            Init();
        }

        /// <summary>
        /// Display text for value cells of both positions views: hides zeros unless the row must
        /// print them, formats numbers with "n", and blanks or dashes certain columns of special
        /// rows.
        /// </summary>
        private void bandedGridView1_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            BandedGridView view = sender as BandedGridView;
            if (view == null)
            {
                return;
            }
            // Text columns are shown as stored.
            if (e.Column.FieldName == ColumnFields.Gliederung || e.Column.FieldName == ColumnFields.Nummer || e.Column.FieldName == ColumnFields.Bezeichnung)
            {
                return;
            }
            // Row index 2 is the Nummer column because the DataTable columns follow Ansicht order.
            DataRowView convertedRow = view.GetRow(e.ListSourceRowIndex) as DataRowView;
            // Rows without a positive number are left unformatted.
            if (convertedRow?[2] == null || convertedRow[2].GetType() == typeof(DBNull) || (Int64)convertedRow[2] <= 0)
            {
                //case für total row
                return;
            }
            PositionKonsolidiert position = _Konsolidierung[(Int64)convertedRow[2]];
            double decimalValueDouble = 0.0;
            if (position != null && double.TryParse(e.DisplayText, out decimalValueDouble))
            {
                // A zero value becomes an empty cell unless a slot requires printing it.
                if (decimalValueDouble == 0.0 && !MustRowPrintWert(position))
                {
                    e.DisplayText = "";
                }
                else
                {
                    e.DisplayText = String.Format("{0:n}", decimalValueDouble);
                }
            }
            else if (MustRowPrintWert(position))
            {
                // When the text does not parse, a row that must print still shows the parsed
                // value, which is then 0.
                e.DisplayText = String.Format("{0:n}", decimalValueDouble);
            }
            // The Konsolidierung column is blank for rows whose first filled slot is a Summe
            // position.
            if (e.Column.FieldName == ColumnFields.Konsolidierung)
            {
                if (position != null)
                {
                    var firstposition = position.positionen.FirstOrDefault(x => x != null);
                    if (firstposition != null)
                    {
                        if (firstposition.Summe)
                        {
                            e.DisplayText = "";
                            return;
                        }
                    }
                }
            }
            else if (e.Column.FieldName == ColumnFields.ZwischensummeKonsolidiert)
            {
                // Rows whose Summe is overwritten with a group total show " - " in the subtotal
                // column.
                if (isFehlbetrag(position) || isSummeEigenkapital(position) || isBereichsSumme(position) || isBilanzGewinn(position))
                {
                    e.DisplayText = " - ";
                    return;
                }
            }
            else if (e.Column.FieldName.Contains("Tochter"))
            {
                // Tochter cells of a Fehlbetrag row stay blank when their value is zero.
                if (isFehlbetrag(position) && decimalValueDouble == 0.0)
                {
                    e.DisplayText = "";
                }
            }
        }

        /// <summary>
        /// True when the first filled slot carries the XBRL code "bs.ass" or "bs.eqLiab"; FillTable
        /// then writes _summeAktiva into Summe.
        /// </summary>
        private bool isBereichsSumme(PositionKonsolidiert positionKonsolidiert)
        {
            bool bereichsSumme = false;
            String xbrl = positionKonsolidiert.positionen.First(x => x != null)?.XBRL;

            if (!String.IsNullOrEmpty(xbrl))
            {
                if (xbrl.Equals("bs.ass") || xbrl.Equals("bs.eqLiab"))
                {
                    bereichsSumme = true;
                }
            }

            return bereichsSumme;
        }

        /// <summary>
        /// True for the XBRL codes "incomeUse.gainLoss" and "bs.eqLiab.equity.profitLoss"; such
        /// rows get _bilanzGewinn as Summe.
        /// </summary>
        private bool isBilanzGewinn(PositionKonsolidiert positionKonsolidiert)
        {
            bool bilanzGewinn = false;
            String xbrl = positionKonsolidiert.positionen.First(x => x != null)?.XBRL;

            if (!String.IsNullOrEmpty(xbrl))
            {
                if (xbrl.Equals("incomeUse.gainLoss") || xbrl.Equals("bs.eqLiab.equity.profitLoss"))
                {
                    bilanzGewinn = true;
                }
            }

            return bilanzGewinn;
        }

        /// <summary>
        /// Reads IsFehlbetrag from the first filled slot; null input or an entry without slots
        /// returns false.
        /// </summary>
        private bool isFehlbetrag(PositionKonsolidiert positionKonsolidiert)
        {

            if (positionKonsolidiert != null)
            {
                IBilanzPosition position = positionKonsolidiert.positionen.FirstOrDefault(x => x != null);
                if (position != null && position.IsFehlbetrag)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True when the first filled slot has the XBRL code "bs.eqLiab.equity"; FillTable then
        /// writes the absolute _summeEigenkapital into Summe.
        /// </summary>
        private bool isSummeEigenkapital(PositionKonsolidiert positionKonsolidiert)
        {
            if (positionKonsolidiert != null)
            {
                IBilanzPosition position = positionKonsolidiert.positionen.FirstOrDefault(x => x != null);
                if (position != null)
                {
                    String xbrl = position.XBRL;
                    if (!String.IsNullOrEmpty(xbrl))
                    {
                        if (xbrl.Equals("bs.eqLiab.equity"))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Makes the whole row bold when the first filled slot of its position is a Summe or has
        /// GliederungsArt 0.
        /// </summary>
        private void bandedGridView1_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            BandedGridView view = sender as BandedGridView;
            if (view == null)
            {
                return;
            }
            DataRowView convertedRow = view.GetRow(e.RowHandle) as DataRowView;
            // Rows without a positive number keep the default font.
            if (convertedRow?[2] != null && convertedRow[2].GetType() != typeof(DBNull) && (Int64)convertedRow[2] > 0)
            {
                IBilanzPosition position = _Konsolidierung[(Int64)convertedRow[2]].positionen.FirstOrDefault(x => x != null);
                if (position != null)
                {
                    // The same rule is used by options_CustomizeCell for the Excel export.
                    if (position.Summe || position.GliederungsArt == 0)
                    {
                        e.Appearance.Font = new System.Drawing.Font(e.Appearance.GetFont().Name, e.Appearance.GetFont().Size, System.Drawing.FontStyle.Bold);
                    }
                }
            }
        }

        /// <summary>
        /// Draws a vertical line at the right edge of each cell whose column ends a band; the
        /// default drawing of the cell is not replaced.
        /// </summary>
        private void bandedGridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            BandedGridColumn column = e.Column as BandedGridColumn;
            if (column != null)
            {
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridCellInfo cellInfo = e.Cell as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridCellInfo;
                if (cellInfo != null)
                {

                    // Horizontal extent comes from the event bounds and vertical extent from the
                    // cell info.
                    System.Drawing.Rectangle newRect = new System.Drawing.Rectangle(e.Bounds.X, cellInfo.Bounds.Y, e.Bounds.Width, cellInfo.Bounds.Height);
                    if (_columnHelper.IsFieldAtBandIntersection(column.FieldName))
                        DrawVerticalDividedLine(e.Graphics, newRect, 1);
                }
            }
        }

        /// <summary>
        /// Draws a black line at the rectangle's right edge, from one pixel above its top to five
        /// pixels below its bottom.
        /// </summary>
        private void DrawVerticalDividedLine(Graphics graphics, System.Drawing.Rectangle r, int penWidth)
        {
            graphics.DrawLine(new Pen(Color.Black, penWidth), new System.Drawing.Point(r.X + r.Width, r.Y - 1), new System.Drawing.Point(r.X + r.Width, r.Y + r.Height + 5));
        }

        /// <summary>
        /// Double-clicking a shape of another company switches the application to that company
        /// through a link.
        /// </summary>
        private void diagramControl1_DoubleClick(object sender, EventArgs e)
        {
            // The event arguments are cast to mouse arguments to get the click position.
            var diagramShape = diagramControl1.CalcHitItem(((System.Windows.Forms.MouseEventArgs)e).Location) as DevExpress.XtraDiagram.DiagramShape;
            if (diagramShape != null)
            {
                if (diagramShape.DataContext is MandantChart.MandantItem mandantItem)
                {
                    // The current company is ignored, so double-clicking it does nothing.
                    if (!mandantItem.IsCurrentMandant)
                    {
                        String link = "dorrinex://current?mandant=" + mandantItem.MandantNummer.ToString();
                        // The chart is emptied before the link is handed on.
                        diagramControl1.Items.Clear();
                        ApplicationFactory.Application.HandleLink(link);
                    }
                }
            }
        }

        /// <summary>
        /// Attached to the track bar editor but has no body; zooming is handled by the bar item
        /// handler below.
        /// </summary>
        private void repositoryItemZoomTrackBar1_EditValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Applies the zoom value (94 to 100) as a factor to all four grids once a layout exists.
        /// </summary>
        private void barEditItem1_EditValueChanged(object sender, EventArgs e)
        {
            if (_columnHelper != null)
            {
                // The edit value is cast to int, so it has to be an integer; the widths always
                // start from the stored base, so repeated changes do not compound.
                _columnHelper.AdjustColumnWidths(((int)barEditZoom.EditValue) / 100.0, bandedGridViewBilanz);
                _columnHelper.AdjustColumnWidths(((int)barEditZoom.EditValue) / 100.0, bandedGridViewGuV);
                _columnHelper.AdjustColumnWidths(((int)barEditZoom.EditValue) / 100.0, gridViewBilanzKonten);
                _columnHelper.AdjustColumnWidths(((int)barEditZoom.EditValue) / 100.0, gridViewGuVKonten);
            }
        }

        /// <summary>
        /// Changing the view option reloads the data, since GetBilanzInfo reads it for the
        /// zero-value setting.
        /// </summary>
        private void barEditAnsicht_EditValueChanged(object sender, EventArgs e)
        {
            RefreshGrids();
        }

        /// <summary>
        /// Fills an account tree for the focused row: one parent node per filled slot that has
        /// accounts, named after its company, with a child for each non-zero account.
        /// </summary>
        private void UpdateKontenList(BandedGridView positionsView, DevExpress.XtraTreeList.TreeList kontenTreeListCtrl, int rowHandle)
        {
            // Before the first load has added tree columns there is nothing to fill.
            if (!kontenTreeListCtrl.Columns.Any())
            {
                return;
            }
            // Nodes are cleared before the row check, so a total row leaves the tree empty.
            kontenTreeListCtrl.Nodes.Clear();
            DataRowView convertedRow = positionsView.GetRow(rowHandle) as DataRowView;
            if (convertedRow?[2] == null || convertedRow[2].GetType() == typeof(DBNull) || (Int64)convertedRow[2] <= 0)
            {
                //case for total row
                return;
            }

            PositionKonsolidiert postionKonsolidiert = _Konsolidierung[(Int64)convertedRow[2]];
            var firstposition = postionKonsolidiert.positionen.FirstOrDefault(x => x != null);
            if (firstposition == null)
            {
                return;
            }
            // The slot index of each position is found with Array.IndexOf and mapped to its column
            // name.
            foreach (IBilanzPosition position in postionKonsolidiert.positionen)
            {
                if (position != null && position.Konten.Any())
                {
                    String Field = _columnHelper.GetColumnFieldViaMandantIndex(Array.IndexOf(postionKonsolidiert.positionen, position));
                    String BezeichnungTochter = "";
                    if (!String.IsNullOrEmpty(Field))
                    {
                        // Slots that map to AB Konzern get no node.
                        if (Field.Equals(ColumnFields.ZwischensummeKonsolidiert) || Field.Equals(ColumnFields.ABKonzern))
                        {
                            continue;
                        }
                        else
                        if (Field.Equals(ColumnFields.ZwischensummeEnde))
                        {
                            // Parent-node labels come from the stored name dictionary, so a stored
                            // dictionary has to exist; ZwischensummeEnde uses the Konzern entry
                            // and Konsolidierung uses its own column name.
                            BezeichnungTochter = _listTochterBezeichnungBackup[ColumnFields.Konzern];
                        }
                        else
                        if (Field.Equals(ColumnFields.Konsolidierung))
                        {
                            BezeichnungTochter = ColumnFields.Konsolidierung;
                        }
                        else
                            BezeichnungTochter = _listTochterBezeichnungBackup[Field];
                    }
                    // The parent node fills only the first tree column.
                    TreeListNode parentNode = kontenTreeListCtrl.AppendNode(new object[] { BezeichnungTochter }, null);
                    foreach (Konto item in position.Konten)
                    {
                        // Zero-value accounts are left out; the value goes in as text and
                        // treeKonten_formatText parses it back for formatting.
                        if (item.Wert != 0.0)
                        {
                            kontenTreeListCtrl.AppendNode(new object[] { item.KontoNummer.ToString(), item.Bezeichnung, item.Wert.ToString() }, parentNode);
                        }
                    }
                }
            }
            // All nodes are expanded after filling.
            kontenTreeListCtrl.ExpandAll();
        }

        /// <summary>
        /// Builds the account grid for the focused row: one row per account number that has a
        /// non-zero value in any slot, with each slot's value in its column and the derived columns
        /// computed as in FillTable.
        /// </summary>
        private void UpdateKontenView(BandedGridView positionsView, GridView kontenView, GridControl kontenGrid, int rowHandle)
        {
            // The account grid gets its columns in InitGridViewColumns; before that there is
            // nothing to fill.
            if (!kontenView.Columns.Any())
            {
                return;
            }
            DataRowView convertedRow = positionsView.GetRow(rowHandle) as DataRowView;
            if (convertedRow?[2] == null || convertedRow[2].GetType() == typeof(DBNull) || (Int64)convertedRow[2] <= 0)
            {
                //case for total row
                return;
            }

            PositionKonsolidiert postionKonsolidiert = _Konsolidierung[(Int64)convertedRow[2]];
            if (postionKonsolidiert.positionen.FirstOrDefault(x => x != null) == null)
            {
                return;
            }
            // Column types follow the account grid's columns: Bezeichnung text, Nummer Int32 (the
            // tooltip handler casts it to int), everything else double without defaults, so unset
            // cells stay DBNull.
            System.Data.DataTable tableKonten = new System.Data.DataTable();
            foreach (DevExpress.XtraGrid.Columns.GridColumn column in kontenView.Columns)
            {
                Type ctype = typeof(Double);
                if (column.FieldName == ColumnFields.Bezeichnung)
                {
                    ctype = typeof(String);
                }
                else if (column.FieldName == ColumnFields.Nummer)
                {
                    ctype = typeof(Int32);
                }
                tableKonten.Columns.Add(column.FieldName, ctype);
            }
            // Accounts of all slots are pooled; the distinct sorted numbers decide the row order.
            var konten = postionKonsolidiert.positionen.Where(x => x != null).SelectMany(p => p.Konten).ToList();
            List<int> konkontenList = konten.Select(k => k.KontoNummer).Distinct().ToList();
            konkontenList.Sort();
            foreach (var kontoNummer in konkontenList)
            {
                // An account appears only when at least one slot has a non-zero value for it.
                if (konten.Any(x => x.KontoNummer == kontoNummer && x.Wert != 0.0))
                {
                    DataRow row = tableKonten.Rows.Add();
                    row[ColumnFields.Nummer] = kontoNummer;
                    string Bezeichnung = konten.FirstOrDefault(y => y.KontoNummer == kontoNummer)?.Bezeichnung;

                    //Hier wird die Bezeichnung aus dem KRrahmen gezogen.
                    if (postionKonsolidiert.positionen[0] == null || postionKonsolidiert.positionen[0].Konten == null || !postionKonsolidiert.positionen[0].Konten.Any(x => x.KontoNummer.Equals(kontoNummer)))
                    {
                        // When slot 0 does not contain the account, the name comes from the chart
                        // of accounts of the current client; otherwise the first name found in the
                        // pooled list is kept.
                        Bezeichnung = getKontenrahmenKontoBezeichnung(kontoNummer);
                    }
                    row[ColumnFields.Bezeichnung] = Bezeichnung;
                    double tochterSum = 0.0;
                    // Each slot writes its account value into the column its index maps to; values
                    // in Tochter columns are summed separately for the subtotal.
                    for (int j = 0; j < postionKonsolidiert.positionen.Length; ++j)
                    {
                        IBilanzPosition position = postionKonsolidiert.positionen[j];
                        Konto kontoTochter = position?.Konten.FirstOrDefault(x => x.KontoNummer == kontoNummer);
                        if (kontoTochter != null)
                        {
                            String columField = _columnHelper.GetColumnFieldViaMandantIndex(j);
                            row[columField] = kontoTochter.Wert;
                            if (columField.Contains("Tochter"))
                            {
                                tochterSum = tochterSum + kontoTochter.Wert;
                            }
                        }
                    }
                    // DBNull cells count as 0, since this table has no column defaults.
                    double scalingFactor = 0.0;
                    double correctionFactor = 0.0;
                    double tochterSumZ = 0.0;
                    if (row[ColumnFields.ZwischensummeEnde] != DBNull.Value)
                    {
                        scalingFactor = (double)row[ColumnFields.ZwischensummeEnde];
                    }
                    if (row[ColumnFields.ABKonzern] != DBNull.Value)
                    {
                        correctionFactor = (double)row[ColumnFields.ABKonzern];
                    }
                    if (row[ColumnFields.Konsolidierung] != DBNull.Value)
                    {
                        tochterSumZ = (double)row[ColumnFields.Konsolidierung];
                    }
                    // Same rules as the positions grid: for ZwischensummeEnde 500, AB Konzern 300,
                    // Konsolidierung 50 and Tochter sum 120, Verkehrszahlen is 500 - 300 - 50 =
                    // 150 and the subtotal 500 - 50 + 120 = 570.
                    row[ColumnFields.VZKonzern] = scalingFactor - correctionFactor - tochterSumZ;
                    row[ColumnFields.ZwischensummeKonsolidiert] = scalingFactor - tochterSumZ + tochterSum;
                }
            }
            // The new table replaces the grid's data source on every focus change.
            kontenGrid.DataSource = tableKonten;
            kontenGrid.RefreshDataSource();
        }

        /// <summary>
        /// Looks up an account's short name in the chart of accounts of the current fiscal year for
        /// the stored client, returning an empty string when any step of the chain yields null.
        /// </summary>
        private String getKontenrahmenKontoBezeichnung(int kontoNummer)
        {
            using (var connHelper = new WeldeVia.Definitions.BoLibraryConnectionHelper())
            {
                var library = connHelper.BoLibrary;
                if (library != null)
                {
                    var mandant = library.GetMandant((uint)_mandantNummer);
                    if (mandant != null)
                    {
                        var project = mandant.GetProject(WeldeVia.Definitions.ProjektSachgebiet.Fibu) as WeldeVia.Definitions.Fibu.IFibuProject;
                        if (project != null)
                        {
                            var wj = project.AktuellesWJ;
                            if (wj != null)
                            {
                                var kr = wj.GetKontenrahmen();
                                if (kr != null)
                                {
                                    var gl = kr.GetSachKonten(wj.Ende);
                                    if (gl != null)
                                    {
                                        var konto = gl.GetKonto((ulong)kontoNummer);
                                        if (konto != null)
                                        {
                                            return konto.Kurzbezeichnung;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Focus changes in the Bilanz view refresh both account panes and remember the handle for
        /// period changes.
        /// </summary>
        private void bandedGridViewBilanz_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            BandedGridView convertedView = sender as BandedGridView;
            if (convertedView == null)
            {
                return;
            }
            UpdateKontenView(convertedView, gridViewBilanzKonten, gridBilanzKonten, e.FocusedRowHandle);
            UpdateKontenList(convertedView, treeBilanzkonten, e.FocusedRowHandle);
            // Only this Bilanz handler records the handle; the GuV handler below does not.
            _lastFocusedHandle = e.FocusedRowHandle;
        }

        /// <summary>
        /// Focus changes in the GuV view refresh the GuV account grid and tree.
        /// </summary>
        private void bandedGridViewGuV_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            BandedGridView convertedView = sender as BandedGridView;
            if (convertedView == null)
            {
                return;
            }
            UpdateKontenView(convertedView, gridViewGuVKonten, gridGuVKonten, e.FocusedRowHandle);
            UpdateKontenList(convertedView, treeGuVKonten, e.FocusedRowHandle);
        }

        /// <summary>
        /// Blanks the subtotal and Summe columns of the account grids and formats every double
        /// column with "n"; text that does not parse shows as 0.
        /// </summary>
        private void FormatKontenText(CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName == ColumnFields.ZwischensummeKonsolidiert || e.Column.FieldName == ColumnFields.Summe)
            {
                e.DisplayText = "";
                return;
            }
            if (e.Column.ColumnType == typeof(Double))
            {
                Double dWert = 0;
                Double.TryParse(e.DisplayText, out dWert);
                e.DisplayText = String.Format("{0:n}", dWert);
            }
        }

        private void gridViewBilanzKonten_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            FormatKontenText(e);
        }

        /// <summary>
        /// Horizontal scrolling in either Bilanz grid moves the other to the same offset, which
        /// lines up because the account grid columns mirror the positions columns.
        /// </summary>
        private void bandedGridViewBilanz_LeftCoordChanged(object sender, EventArgs e)
        {
            SynchronizeLeftCoord(((GridView)sender).LeftCoord);
        }

        private void gridViewBilanzKonten_LeftCoordChanged(object sender, EventArgs e)
        {
            SynchronizeLeftCoord(((GridView)sender).LeftCoord);
        }

        /// <summary>
        /// Sets the same left offset on the Bilanz positions view and the Bilanz account grid.
        /// </summary>
        private void SynchronizeLeftCoord(int leftCoord)
        {
            this.bandedGridViewBilanz.LeftCoord = leftCoord;
            this.gridViewBilanzKonten.LeftCoord = leftCoord;
        }

        /// <summary>
        /// GuV counterpart of SynchronizeLeftCoord, used by both GuV scroll handlers.
        /// </summary>
        private void SynchronizeLeftCoord2(int leftCoord)
        {
            this.bandedGridViewGuV.LeftCoord = leftCoord;
            this.gridViewGuVKonten.LeftCoord = leftCoord;
        }

        private void bandedGridViewGuV_LeftCoordChanged(object sender, EventArgs e)
        {
            SynchronizeLeftCoord2(((GridView)sender).LeftCoord);
        }

        private void gridViewGuVKonten_LeftCoordChanged(object sender, EventArgs e)
        {
            SynchronizeLeftCoord2(((GridView)sender).LeftCoord);
        }

        /// <summary>
        /// Export cell hook: makes data cells bold under the same rule as
        /// bandedGridView1_RowCellStyle, reading the row through the Bilanz view with the data
        /// source row index.
        /// </summary>
        private void options_CustomizeCell(CustomizeCellEventArgs e)
        {
            if (e.AreaType == SheetAreaType.DataArea)
            {
                // Rows without a positive number are left unformatted.
                DataRowView convertedRow = bandedGridViewBilanz.GetRow(e.DataSourceRowIndex) as DataRowView;
                if (convertedRow?[2] != null && convertedRow[2].GetType() != typeof(DBNull) && (Int64)convertedRow[2] > 0)
                {
                    IBilanzPosition position = _Konsolidierung[(Int64)convertedRow[2]].positionen.FirstOrDefault(x => x != null);
                    if (position != null)
                    {
                        if (position.Summe || position.GliederungsArt == 0)
                        {
                            e.Formatting.Font.Bold = true;
                            e.Handled = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the same year and month with the day set to that month's length, for example day
        /// 30 for a 30-day month.
        /// </summary>
        private static DateTime GetLastDayOfMonth(DateTime dateTime)
        {
            return new DateTime(dateTime.Year, dateTime.Month, DateTime.DaysInMonth(dateTime.Year, dateTime.Month));
        }

        /// <summary>
        /// Builds the end date for the export title: periods 12 and above use the fiscal-year end,
        /// earlier periods the last day of the period's month counted from the fiscal-year start; a
        /// missing date gives an empty string.
        /// </summary>
        private String getAuswertungsEnde()
        {
            int index = repositoryItemComboPeriode.Items.IndexOf(barEditPeriode.EditValue) + 1;
            // Periods 12 to 15 all map to the fiscal-year end date.
            if (index >= 12)
            {
                DateTime dEnde = this.getWirtschaftsjahrEndeDate();
                if (dEnde != DateTime.MinValue)
                {
                    return dEnde.ToShortDateString();
                }

            }
            else
            {
                DateTime dBeginn = this.getWirtschaftsjahrBeginnDate();
                if (dBeginn != DateTime.MinValue)
                {
                    // Period 3 adds two months to the start date and takes that month's last day.
                    dBeginn = GetLastDayOfMonth(dBeginn.AddMonths(index - 1));
                    return dBeginn.ToShortDateString();
                }
            }
            return "";
        }

        /// <summary>
        /// Returns the end of the current fiscal year of the stored client, or DateTime.MinValue
        /// when any step of the lookup yields null.
        /// </summary>
        private DateTime getWirtschaftsjahrEndeDate()
        {
            using (var connHelper = new WeldeVia.Definitions.BoLibraryConnectionHelper())
            {
                var library = connHelper.BoLibrary;
                if (library != null)
                {
                    var mandant = library.GetMandant((uint)_mandantNummer);
                    if (mandant != null)
                    {
                        var project = mandant.GetProject(WeldeVia.Definitions.ProjektSachgebiet.Fibu) as WeldeVia.Definitions.Fibu.IFibuProject;
                        if (project != null)
                        {
                            var wj = project.AktuellesWJ;
                            if (wj != null)
                            {
                                return wj.Ende;
                            }
                        }
                    }
                }
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// Same lookup chain as getWirtschaftsjahrEndeDate but returns the start date;
        /// GetBilanzInfo and getAuswertungsEnde use it.
        /// </summary>
        private DateTime getWirtschaftsjahrBeginnDate()
        {
            using (var connHelper = new WeldeVia.Definitions.BoLibraryConnectionHelper())
            {
                var library = connHelper.BoLibrary;
                if (library != null)
                {
                    var mandant = library.GetMandant((uint)_mandantNummer);
                    if (mandant != null)
                    {
                        var project = mandant.GetProject(WeldeVia.Definitions.ProjektSachgebiet.Fibu) as WeldeVia.Definitions.Fibu.IFibuProject;
                        if (project != null)
                        {
                            var wj = project.AktuellesWJ;
                            if (wj != null)
                            {
                                return wj.Beginn;
                            }
                        }
                    }
                }
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// Returns the fiscal-year start as month without leading zero, a hyphen and the four-digit
        /// year, used as the export folder name; empty when the lookup fails.
        /// </summary>
        private String getWirtschaftsjahrPath()
        {
            using (var connHelper = new WeldeVia.Definitions.BoLibraryConnectionHelper())
            {
                var library = connHelper.BoLibrary;
                if (library != null)
                {
                    var mandant = library.GetMandant((uint)_mandantNummer);
                    if (mandant != null)
                    {
                        var project = mandant.GetProject(WeldeVia.Definitions.ProjektSachgebiet.Fibu) as WeldeVia.Definitions.Fibu.IFibuProject;
                        if (project != null)
                        {
                            var wj = project.AktuellesWJ;
                            if (wj != null)
                            {
                                DateTime dBeginn = wj.Beginn;
                                return dBeginn.ToString("M-yyyy");
                            }
                        }
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Builds a centred cell format with the given bold flag and font size, used for the export
        /// title.
        /// </summary>
        private static XlFormattingObject CreateXlFormattingObject(bool bold, double size)
        {
            return new XlFormattingObject()
            {
                Font = new XlCellFont() { Bold = bold, Size = size },
                Alignment = new DevExpress.Export.Xl.XlCellAlignment() { RelativeIndent = 10, HorizontalAlignment = DevExpress.Export.Xl.XlHorizontalAlignment.Center, VerticalAlignment = DevExpress.Export.Xl.XlVerticalAlignment.Center }
            };
        }

        /// <summary>
        /// Adds a bold 15-point title row with the end date to the top of each exported sheet.
        /// </summary>
        private void options_CustomizeSheetHeader(ContextEventArgs e)
        {
            DevExpress.Printing.ExportHelpers.CellObject header = new DevExpress.Printing.ExportHelpers.CellObject()
            {
                Value = "Konsolidierung zum " + getAuswertungsEnde(),
                Formatting = CreateXlFormattingObject(true, 15)
            };
            e.ExportContext.AddRow(header, null, null);
            // The title is merged from column 0 across as many columns as the Bilanz view has
            // visible columns.
            e.ExportContext.MergeCells(new DevExpress.Export.Xl.XlCellRange(new DevExpress.Export.Xl.XlCellPosition(0, 0), new DevExpress.Export.Xl.XlCellPosition(bandedGridViewBilanz.VisibleColumns.Count, 0)));
        }

        /// <summary>
        /// Gives the process id that owns a window handle; the export uses it to end the Excel
        /// process it started.
        /// </summary>
        [DllImport("user32.dll")]
        static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);

        /// <summary>
        /// Exports both grids into one workbook: writes each grid to its own temporary file, copies
        /// both sheets into a new Excel workbook through COM, saves it, ends Excel, deletes the
        /// temporary files and opens the result.
        /// </summary>
        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            String path = "";
            path = Dorrinex.Configuration.ConfigValues.GetConfigValue(Dorrinex.Configuration.KnownConfigElement.DocumentFolder);
            // The target folder is the document folder plus "bilanz", the client number and the
            // fiscal-year folder name; it is created when missing.
            path = System.IO.Path.Combine(path, "bilanz", _mandantNummer.ToString(), this.getWirtschaftsjahrPath());
            if (!System.IO.Directory.Exists(path))
            {
                System.IO.Directory.CreateDirectory(path);
            }
            String PathExcel = System.IO.Path.Combine(path, "Konsolidierung.xlsx");
            // A previous export is deleted first; when deletion fails a message is shown and the
            // export still goes on.
            if (System.IO.File.Exists(PathExcel))
            {
                try
                {
                    System.IO.File.Delete(PathExcel);
                }
                catch (Exception)
                {
                    System.Windows.Forms.MessageBox.Show("Die bisherige " + PathExcel + " konnte nicht gelöscht werden");
                }
            }
            if (PathExcel.Any())
            {
                try
                {
                    // The temporary files share the target name with "Bilanz" or "GuV" inserted
                    // before the extension.
                    var PathExcelBilanz = PathExcel;
                    PathExcelBilanz = PathExcelBilanz.Replace(".xlsx", "Bilanz.xlsx");
                    var PathExcelGuV = PathExcel;
                    PathExcelGuV = PathExcelGuV.Replace(".xlsx", "GuV.xlsx");
                    // Data-aware export keeps cell values, and the two hooks add the title row and
                    // bold rows.
                    DevExpress.Export.ExportSettings.DefaultExportType = DevExpress.Export.ExportType.DataAware;
                    XlsxExportOptionsEx options = new XlsxExportOptionsEx();
                    options.SheetName = "Bilanz";
                    options.AllowSortingAndFiltering = DevExpress.Utils.DefaultBoolean.False;
                    options.CustomizeSheetHeader += new DevExpress.Export.CustomizeSheetHeaderEventHandler(options_CustomizeSheetHeader);
                    options.CustomizeCell += new DevExpress.Export.CustomizeCellEventHandler(options_CustomizeCell);
                    options.ApplyFormattingToEntireColumn = DevExpress.Utils.DefaultBoolean.False;

                    XlsxExportOptionsEx options2 = new XlsxExportOptionsEx();
                    options2.SheetName = "GuV";
                    options2.AllowSortingAndFiltering = DevExpress.Utils.DefaultBoolean.False;
                    options2.CustomizeSheetHeader += new DevExpress.Export.CustomizeSheetHeaderEventHandler(options_CustomizeSheetHeader);
                    options2.CustomizeCell += new DevExpress.Export.CustomizeCellEventHandler(options_CustomizeCell);
                    options2.ApplyFormattingToEntireColumn = DevExpress.Utils.DefaultBoolean.False;
                    // Both grids are written before Excel is started, since the interop step opens
                    // these files.
                    gridControlBilanz.ExportToXlsx(PathExcelBilanz, options);
                    gridControlGuV.ExportToXlsx(PathExcelGuV, options2);

                    // References are declared outside the try so the finally block can release
                    // whatever was created.
                    Microsoft.Office.Interop.Excel.ApplicationClass app = null;
                    Workbooks workbooks = null;
                    Workbook wb1 = null;
                    Workbook wb2 = null;
                    Workbook wb3 = null;
                    Worksheet ws1 = null;
                    Worksheet ws2 = null;
                    try
                    {
                        app = new Microsoft.Office.Interop.Excel.ApplicationClass();
                        workbooks = app.Workbooks;

                        wb1 = workbooks.Open(PathExcelBilanz, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                            Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                        wb2 = workbooks.Open(PathExcelGuV, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                            Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                        // The sheets are found by the names set in the export options.
                        ws1 = (Microsoft.Office.Interop.Excel.Worksheet)wb1.Sheets["Bilanz"];
                        ws2 = (Microsoft.Office.Interop.Excel.Worksheet)wb2.Sheets["GuV"];
                        // The copies are placed after the last sheet of the new workbook, so its
                        // first sheet is the original blank one, which is then deleted.
                        wb3 = workbooks.Add(Type.Missing);
                        ws1.Copy(Type.Missing, wb3.Sheets[wb3.Sheets.Count]);
                        ws2.Copy(Type.Missing, wb3.Sheets[wb3.Sheets.Count]);
                        ((Microsoft.Office.Interop.Excel.Worksheet)wb3.Sheets[1]).Delete();
                        ((Microsoft.Office.Interop.Excel.Worksheet)wb3.Sheets[1]).Activate();
                        if (wb1 != null)
                        {
                            wb1.Close(Type.Missing, Type.Missing, Type.Missing);
                        }
                        if (wb2 != null)
                        {
                            wb2.Close(Type.Missing, Type.Missing, Type.Missing);
                        }
                        // The merged workbook is saved under the final name; the source workbooks
                        // were closed before.
                        wb3.SaveAs(PathExcel, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                        if (wb3 != null)
                        {
                            wb3.Close(Type.Missing, Type.Missing, Type.Missing);
                        }
                        if (workbooks != null)
                        {
                            workbooks.Close();
                        }
                        if (app != null)
                        {
                            app.Quit();
                        }

                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message, "Beim Excelexport ist ein Fehler aufgetreten");
                    }
                    finally
                    {
                        // The Excel process is found from its main window handle and ended, both
                        // after success and after an error.
                        if (app?.Application != null)
                        {
                            int hwnd = app.Application.Hwnd;
                            if (hwnd != 0)
                            {
                                uint processid = 0;
                                GetWindowThreadProcessId((IntPtr)hwnd, out processid);
                                if (processid != 0)
                                {
                                    System.Diagnostics.Process.GetProcessById((int)processid).Kill(); // closes Excel process by id
                                }
                            }
                        }
                        // Each COM reference is released and cleared.
                        if (wb1 != null && Marshal.IsComObject(wb1))
                        {
                            Marshal.ReleaseComObject(wb1);
                        }
                        if (wb2 != null && Marshal.IsComObject(wb2))
                        {
                            Marshal.ReleaseComObject(wb2);
                        }
                        if (wb3 != null && Marshal.IsComObject(wb3))
                        {
                            Marshal.ReleaseComObject(wb3);
                        }
                        if (workbooks != null && Marshal.IsComObject(workbooks))
                        {
                            Marshal.ReleaseComObject(workbooks);
                        }
                        if (app != null && Marshal.IsComObject(app))
                        {
                            Marshal.ReleaseComObject(app);
                        }
                        wb1 = null;
                        wb2 = null;
                        wb3 = null;
                        workbooks = null;
                        app = null;
                        // The temporary per-grid files are always removed, leaving only the merged
                        // workbook.
                        if (System.IO.File.Exists(PathExcelBilanz))
                        {
                            System.IO.File.Delete(PathExcelBilanz);
                        }
                        if (System.IO.File.Exists(PathExcelGuV))
                        {
                            System.IO.File.Delete(PathExcelGuV);
                        }
                    }
                    // Opens the saved workbook with the desktop's default program.
                    Desktop.Open(PathExcel);
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Beim Excelexport ist ein Fehler aufgetreten");
                }
            }
        }

        /// <summary>
        /// Supplies tooltips for the account grids: over a slot-backed column, the tooltip shows
        /// the name of the account with that row's number, taken from that slot.
        /// </summary>
        private void toolTipController1_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            GridView view = null;
            if (e.SelectedControl == this.gridBilanzKonten)
            {
                view = this.gridBilanzKonten.GetViewAt(e.ControlMousePosition) as GridView;
            }
            else if (e.SelectedControl == this.gridGuVKonten)
            {
                view = this.gridGuVKonten.GetViewAt(e.ControlMousePosition) as GridView;
            }
            DevExpress.Utils.ToolTipControlInfo info = null;
            if (view == null)
            {
                return;
            }
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = view.CalcHitInfo(e.ControlMousePosition);
            // Hits outside a column give no tooltip.
            if (hitInfo.Column?.FieldName == null)
            {
                return;
            }
            DataRow dataRow = view.GetDataRow(hitInfo.RowHandle);
            if (dataRow != null)
            {
                // The account grid's Nummer column is typed Int32 in UpdateKontenView, so the
                // unboxing cast to int matches.
                int nummer = (int)dataRow[ColumnFields.Nummer];
                // Derived and text columns return -1 and get no tooltip.
                int mandantIndex = _columnHelper.GetMandantIndexViaColumnField(hitInfo.Column.FieldName);
                if (mandantIndex != -1)
                {
                    // Searches slot mandantIndex of every merged position for the first account
                    // with this number, so the name comes from that company's data.
                    Konto konto = _Konsolidierung.Values.Where(postionKonsolidiert => postionKonsolidiert?.positionen.ElementAt(mandantIndex) != null).Select(postionKonsolidiert => postionKonsolidiert.positionen[mandantIndex]).Where(position => position != null && position.Konten.Any()).SelectMany(position => position.Konten).FirstOrDefault(k => k.KontoNummer == nummer);
                    if (konto != null)
                    {
                        // The id combines hit type and row handle, so the tooltip changes when the
                        // pointer moves to another row.
                        string id = hitInfo.HitTest.ToString() + hitInfo.RowHandle.ToString();
                        string text = konto.Bezeichnung;
                        info = new DevExpress.Utils.ToolTipControlInfo(id, text);
                    }
                }
            }
            if (info != null)
            {
                e.Info = info;
            }
        }

        /// <summary>
        /// Both trees share one formatting routine.
        /// </summary>
        private void treeBilanzkonten_CustomColumnDisplayText(object sender, DevExpress.XtraTreeList.CustomColumnDisplayTextEventArgs e)
        {
            treeKonten_formatText(e);
        }

        private void treeBilanzkonten_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
        {
            treeKonten_formatCellSytle(e);
        }

        /// <summary>
        /// Right-aligns the Wert column of the account trees.
        /// </summary>
        private void treeKonten_formatCellSytle(DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
        {
            if (e.Column.FieldName.Equals("Wert"))
            {
                e.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            }
        }

        /// <summary>
        /// Wert cells hold the value as text, so it is parsed back and shown in "n" format; text
        /// that does not parse, such as an empty cell of a parent node, stays unchanged.
        /// </summary>
        private void treeKonten_formatText(DevExpress.XtraTreeList.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName.Equals("Wert"))
            {
                double dWert = 0;
                if (Double.TryParse(e.DisplayText, out dWert))
                {
                    e.DisplayText = String.Format("{0:n}", dWert);
                };
            }
        }

        /// <summary>
        /// Uses the same formatting as the Bilanz account grid.
        /// </summary>
        private void gridViewGuVKonten_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            FormatKontenText(e);
        }

        private void treeGuVKonten_CustomColumnDisplayText(object sender, DevExpress.XtraTreeList.CustomColumnDisplayTextEventArgs e)
        {
            treeKonten_formatText(e);
        }

        private void treeGuVKonten_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
        {
            treeKonten_formatCellSytle(e);
        }

        /// <summary>
        /// Reloads for the new period, then rebuilds the account grid of the last active tab for
        /// the handle last focused in the Bilanz view.
        /// </summary>
        private void barEditPeriode_EditValueChanged(object sender, EventArgs e)
        {
            RefreshGrids();
            // Nothing is restored until a tab change has set the active view and a Bilanz row has
            // been focused.
            if (_lastActiveView != null && _lastFocusedHandle != -1)
            {
                GridView viewKonten = this.gridViewBilanzKonten;
                GridControl gridKonten = this.gridBilanzKonten;
                if (_lastActiveView == bandedGridViewGuV)
                {
                    viewKonten = this.gridViewGuVKonten;
                    gridKonten = this.gridGuVKonten;
                }
                UpdateKontenView(_lastActiveView, viewKonten, gridKonten, _lastFocusedHandle);
            }
        }

        /// <summary>
        /// Records which positions view belongs to the selected tab; selecting the GuV tab also
        /// moves focus to its first row.
        /// </summary>
        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            _lastActiveView = bandedGridViewBilanz;
            if (e.Page == this.xtraTabPageGuV)
            {
                _lastActiveView = bandedGridViewGuV;
                // Setting handle 1 before 0 makes the second assignment a change when row 0 was
                // already focused, so FocusedRowChanged fills the GuV account panes.
                if (bandedGridViewGuV.RowCount > 0)
                    bandedGridViewGuV.FocusedRowHandle = 1;
                bandedGridViewGuV.FocusedRowHandle = 0;

            }
        }
    }
}
