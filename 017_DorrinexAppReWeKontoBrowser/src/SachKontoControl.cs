/*
 * Shows a read-only DevExpress grid of general-ledger accounts (Sachkonten) and keeps its focused
 * row in step with a host that talks to it through CompositeUI event-broker events. Initialize and
 * the "OnRefreshDataSet" and "RefreshKonto" messages look up a DataSet by GUID through
 * ApplicationFactory.Application and bind it or merge one row from it. User focus changes go out
 * as "ChangeKonto" messages carrying the account number. Incoming navigation messages move the
 * grid's focus. The shared ignoreRowChanged flag silences those outgoing messages while this code
 * changes focus or binding itself. BuildUp subscribes to client and fiscal-year changes that close
 * the view, and TearDown must undo those subscriptions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dorrinex.Framework.Base;
using Microsoft.Practices.CompositeUI.EventBroker;
using Dorrinex.Windows.DX;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace Dorrinex.App.ReWe.KontoBrowser
{
    /// <summary>
    /// Hosted control that implements the ISupportControlNotification lifecycle through BuildUp,
    /// CanClose and TearDown; its grid never edits data, only filters, sorts and reports the
    /// focused account.
    /// </summary>
    public class SachKontoControl : DevExpress.XtraEditors.XtraUserControl, ISupportControlNotification
    {
        #region Fields
        /// <summary>
        /// Same URI as the navigation attribute on the constructor; used as the sender key for the
        /// title in BuildUp and as the link that CloseLink shuts when client or fiscal year change.
        /// </summary>
        private const string RootUri = "dorrinex-net://Dorrinex/App/ReWe/KontoBrowser/SachKontoControl"; 
        /// <summary>
        /// Title text pushed to the host in BuildUp under the controltitle topic.
        /// </summary>
        private const string ViewTitle = "SachkontoBrowser";
        /// <summary>
        /// While true, both focus handlers skip raising ChangeKonto, so focus moves caused by
        /// rebinding, deleting or merging rows are not echoed to the host as a user selection; each
        /// place that sets it resets it to false right after.
        /// </summary>
        private bool ignoreRowChanged = false;

        /// <summary>
        /// Designer container; owns gridProfileController2 and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        /// <summary>
        /// Created and initialized in InitializeComponent alongside browserControlDataSet; only
        /// sachKontoDataSet1 is bound to the grid there.
        /// </summary>
        private sachKontoDataSet sachKontoDataSet;
        private BrowserControlDataSet browserControlDataSet;
        /// <summary>
        /// Designer-time DataSource of gridControl1 until Initialize or a refresh message assigns
        /// the DataSet fetched by GUID.
        /// </summary>
        private sachKontoDataSet sachKontoDataSet1;
        /// <summary>
        /// Adds profile support and extended filtering to gridControl1, and supplies the standard
        /// column layout that Initialize applies when no column is visible.
        /// </summary>
        private Dorrinex.Windows.DX.GridProfileController gridProfileController2;
        private DevExpress.XtraGrid.Columns.GridColumn colKontonummer;
        private DevExpress.XtraGrid.Columns.GridColumn colKurzbezeichnung;
        private DevExpress.XtraGrid.Columns.GridColumn colIndividuelleSteuerung;
        private DevExpress.XtraGrid.Columns.GridColumn colBebucht;
        private DevExpress.XtraGrid.Columns.GridColumn colKontenart;
        private DevExpress.XtraGrid.Columns.GridColumn colSteuerschlüssel;
        private DevExpress.XtraGrid.Columns.GridColumn colUStVAAblochKez;
        private DevExpress.XtraGrid.Columns.GridColumn colUStJEAblochKez;
        private DevExpress.XtraGrid.Columns.GridColumn colSaldovortrag;
        private DevExpress.XtraGrid.Columns.GridColumn colBezeichnung;
        private DevExpress.XtraGrid.Columns.GridColumn colFremdbezeichnung;
        private DevExpress.XtraGrid.Columns.GridColumn colSammelkonto;
        private DevExpress.XtraGrid.Columns.GridColumn colWährungskonto;
        private DevExpress.XtraGrid.Columns.GridColumn colWährungsschlüssel;
        private DevExpress.XtraGrid.Columns.GridColumn colAutomatikumbuchungen;
        private DevExpress.XtraGrid.Columns.GridColumn colAutomatikumbuchungenvonSteuerbetrag;
        private DevExpress.XtraGrid.Columns.GridColumn colSteuerkontoSteuersatz;
        /// <summary>
        /// Bound to the field "USt-ID Nr." in InitializeComponent.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn colSaliVergleich1;
        private DevExpress.XtraGrid.Columns.GridColumn colSaliVergleich2;
        private DevExpress.XtraGrid.Columns.GridColumn colBuchungstext;
        private DevExpress.XtraGrid.Columns.GridColumn colÜbergabeControlling;
        private DevExpress.XtraGrid.Columns.GridColumn colStammkostenstelleKost1;
        private DevExpress.XtraGrid.Columns.GridColumn colKost1Pflicht;
        /// <summary>
        /// Bound to the field "% SL Umb. Kost 1".
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn colStammkostenstelleKost2;
        private DevExpress.XtraGrid.Columns.GridColumn colKost2Pflicht;
        /// <summary>
        /// Bound to the field "% SL Umb. Kost 2".
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn colMengenkonto;
        private DevExpress.XtraGrid.Columns.GridColumn colMengenSL;
        private DevExpress.XtraGrid.Columns.GridColumn colBezeichnungMenge;
        /// <summary>
        /// Bound to the field "Auto Umb. %".
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        /// <summary>
        /// Bound to the field "Auto Umb. Gegenkto.".
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        /// <summary>
        /// Bound to the field "Auto Umb. Steuerkorr.", which gets a ja/nein filter dropdown in
        /// gridView1_CustomRowCellEdit.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn colMitUnterkonten;
        private DevExpress.XtraGrid.Columns.GridColumn colJahresplanzahl;
        private DevExpress.XtraGrid.Columns.GridColumn colNeuanlageam;
        private DevExpress.XtraGrid.Columns.GridColumn colZuletztbearbeitetvon;
        private DevExpress.XtraGrid.Columns.GridColumn colLetzteÄnderungam;
        private DevExpress.XtraGrid.Columns.GridColumn colVersion;
        private DevExpress.XtraGrid.Columns.GridColumn colIndividuelleBezeichnung;
        private DevExpress.XtraGrid.Columns.GridColumn colSaliEinrechneninSumme1;
        private DevExpress.XtraGrid.Columns.GridColumn colSaliEinrechneninSumme2;
        private DevExpress.XtraGrid.Columns.GridColumn colSaliEinrechneninSumme3;
        private DevExpress.XtraGrid.Columns.GridColumn colSaliEinrechneninSumme4;
        private DevExpress.XtraGrid.Columns.GridColumn colSaliEinrechneninSumme5;
        private DevExpress.XtraGrid.Columns.GridColumn colPlanzahlPeriode1;
        private DevExpress.XtraGrid.Columns.GridColumn colPlanzahlPeriode2;
        private DevExpress.XtraGrid.Columns.GridColumn colPlanzahlPeriode3;
        private DevExpress.XtraGrid.Columns.GridColumn colPlanzahlPeriode4;
        private DevExpress.XtraGrid.Columns.GridColumn colPlanzahlPeriode5;
        private DevExpress.XtraGrid.Columns.GridColumn colPlanzahlPeriode6;
        private DevExpress.XtraGrid.Columns.GridColumn colPlanzahlPeriode7;
        private DevExpress.XtraGrid.Columns.GridColumn colPlanzahlPeriode8;
        private DevExpress.XtraGrid.Columns.GridColumn colPlanzahlPeriode9;
        private DevExpress.XtraGrid.Columns.GridColumn colPlanzahlPeriode10;
        private DevExpress.XtraGrid.Columns.GridColumn colPlanzahlPeriode11;
        private DevExpress.XtraGrid.Columns.GridColumn colPlanzahlPeriode12;
        private DevExpress.XtraGrid.Columns.GridColumn colKontohinweis;
        private DevExpress.XtraGrid.Columns.GridColumn colKontohinweistext;
        private DevExpress.XtraGrid.Columns.GridColumn colBilanzierungsrichtlinie;
        private DevExpress.XtraGrid.Columns.GridColumn colBarcodeerzwingen;
        private DevExpress.XtraGrid.Columns.GridColumn colWährung;
        private DevExpress.XtraGrid.Columns.GridColumn colDispositionsrahmen;
        private DevExpress.XtraGrid.Columns.GridColumn colSteuerschlüsselBezeichnung;
        private DevExpress.XtraGrid.Columns.GridColumn colUStVAAblochKezBezeichnung;
        private DevExpress.XtraGrid.Columns.GridColumn colUStJEAblochKezBezeichnung;
        private DevExpress.XtraGrid.Columns.GridColumn colTaxonomie;
        
        #endregion
        #region Constructor

        /// <summary>
        /// Registers the parameterless constructor under RootUri with the client view as preferred
        /// view.
        /// </summary>
        [NavigationAttribute(Uri = "dorrinex-net://Dorrinex/App/ReWe/KontoBrowser/SachKontoControl", 
            PreferredView = ViewNames.ClientView)]
        
        public SachKontoControl()
        {
            // Builds the grid with an empty designer data set; real rows arrive only through
            // Initialize or the refresh messages.
            InitializeComponent();

            
        }
        /// <summary>
        /// The "#Initialize" fragment of RootUri registers this method, which takes the GUID of a
        /// shared DataSet as a string.
        /// </summary>
        [NavigationAttribute(Uri = "dorrinex-net://Dorrinex/App/ReWe/KontoBrowser/SachKontoControl#Initialize", 
            PreferredView = ViewNames.ClientView)]
        public void Initialize(string dataSetGUID)
        {
            // new Guid throws FormatException on a malformed string and ArgumentNullException on
            // null, so a bad argument stops Initialize before anything is bound.
            System.Guid gDataSetGUID = new System.Guid(dataSetGUID);

            // The as-cast yields null when the named object is missing or not a DataSet; the grid
            // then keeps its previous source, yet the layout steps below still run.
            DataSet ds = ApplicationFactory.Application.GetNamedObject(gDataSetGUID) as DataSet;
            if (ds != null)
            {
                // Rebinding moves the focused row, so the flag keeps the focus handlers from
                // sending a ChangeKonto for a row the user never picked.
                ignoreRowChanged = true;
                // DataMember stays "SachKontoDataTable" from InitializeComponent, so the grid
                // shows that table of the new DataSet.
                gridControl1.DataSource = ds;
                ignoreRowChanged = false;
            }

            if (this.gridView1 != null)
            {
                this.gridView1.BestFitColumns();

                // When fitting leaves no visible column at all, the profile controller's standard
                // layout is applied and widths are fitted again.
                if (this.gridView1.VisibleColumns.Count == 0)
                {
                    this.gridProfileController2.SetzeStandardAnsicht(this.gridView1);
                    this.gridView1.BestFitColumns();
                }

                if (this.gridView1.VisibleColumns.Count > 0)
                {
                    // Widens the last visible column to a fixed 150 pixels after best-fitting the
                    // others.
                    this.gridView1.VisibleColumns[this.gridView1.VisibleColumns.Count - 1].Width = 150;
                }

                foreach (GridColumn col in gridView1.Columns)
                {
                    // Matches by caption the two date columns whose comparison
                    // gridView1_CustomColumnSort does by field name; without Custom sort mode that
                    // handler is not used for them.
                    if ((col.GetCaption() == "Neuanlage am") || (col.GetCaption() == "Letzte Änderung am"))
                    {
                        col.SortMode = ColumnSortMode.Custom;
                    }

                    // Every Double column shows two decimals with group separators, e.g. 1234.5
                    // appears as 1,234.50 under an English culture; the separators follow the
                    // current culture.
                    if (col.ColumnType.Equals(typeof(System.Double)))
                    {
                        col.DisplayFormat.FormatType = FormatType.Custom;
                        col.DisplayFormat.FormatString = "n2";
                    }
                }
            }
        }

        #endregion


        /// <summary>
        /// Published with WorkItem scope, so only subscribers in the same WorkItem receive the
        /// ChangeKonto messages.
        /// </summary>
        [EventPublication("event://Dorrinex.Framework.Base/RaiseCppEvent",
            PublicationScope.WorkItem)]
        public event EventHandler<CppEventArgs> RaiseCppEvent;

        /// <summary>
        /// Sends the focused account to the host as event name "ChangeKonto" with the number as
        /// decimal text, e.g. 4400 becomes "4400"; with no subscriber the event is null and nothing
        /// is sent.
        /// </summary>
        private void ChangeSelectedKonto(long kontoNr)
        {
            if (this.RaiseCppEvent != null)
            {
                RaiseCppEvent(this, new CppEventArgs("ChangeKonto", kontoNr.ToString()));
            }
        }

        /// <summary>
        /// Runs on the UI thread, so the grid can be changed directly; each branch is chosen by
        /// exact, case-sensitive comparison of EventName, and unknown names only leave the trace
        /// line.
        /// </summary>
        [EventSubscription("event://Dorrinex.Framework.Base/HandleCppEvent",
            ThreadOption.UserInterface)]
        public void HandleCppEvent(object sender, CppEventArgs e)
        {
            Static.Trace.TraceInformation("HandleCppEvent: " + e.EventName);

            if (e.EventName == "OnFirst")
            {
                // The navigation branches do not set ignoreRowChanged, so the resulting focus
                // change is reported back to the host as ChangeKonto.
                this.gridView1.MoveFirst();
            }
            else if (e.EventName == "OnNext")
            {
                this.gridView1.MoveNext();
            }
            else if (e.EventName == "OnPrev")
            {
                this.gridView1.MovePrev();
            }
            else if (e.EventName == "OnLast")
            {
                this.gridView1.MoveLast();
            }
            else if (e.EventName == "OnRefreshDataSet")
            {
                // EventData carries the GUID of a replacement DataSet; a non-DataSet or missing
                // object leaves the current binding unchanged.
                System.Guid gDatasetGuid = new System.Guid(e.EventData);
                DataSet ds = ApplicationFactory.Application.GetNamedObject(gDatasetGuid) as DataSet;
                if (ds != null)
                {
                    ignoreRowChanged = true;
                    this.gridControl1.DataSource = ds;
                    ignoreRowChanged = false;
                }
            }
            else if (e.EventName == "OnDelete")
            {
                // The flag silences the focus handlers while the row is removed;
                // gridView1_RowDeleted does not check it and can still send ChangeKonto.
                ignoreRowChanged = true;
                // EventData must parse as a long, since long.Parse throws on any other text; the
                // search starts at row handle 0 in the Kontonummer column.
                int i =
                    this.gridView1.LocateByValue(
                        0, this.colKontonummer, long.Parse(e.EventData));

                this.gridView1.DeleteRow(i);
                ignoreRowChanged = false;
            }
            else if (e.EventName == "OnChangeKonto")
            {
                // Looks for the requested account among the rows left by the current filter;
                // LocateByValue returns a negative handle when none matches.
                int i =
                    this.gridView1.LocateByValue(
                        0, this.colKontonummer, long.Parse(e.EventData));
                if (i < 0)
                {
                    // A row hidden by the auto-filter row cannot be found, so every column filter
                    // is cleared and the search repeated over all rows.
                    this.gridView1.ClearColumnsFilter();
                    i =
                        this.gridView1.LocateByValue(
                            0, this.colKontonummer, long.Parse(e.EventData));
                }

                // ignoreRowChanged stays false here, so focusing the row also sends a ChangeKonto
                // back to the host.
                this.gridView1.SelectRow(i);
                this.gridView1.FocusedRowHandle = i;
            }
            else if (e.EventName == "RefreshKonto")
            {
                System.Guid gDatasetGuid = new System.Guid(e.EventData);
                DataSet ds = ApplicationFactory.Application.GetNamedObject(gDatasetGuid) as DataSet;
                // Only the first row of the first table in the delivered DataSet is merged; an
                // empty table or missing object changes nothing.
                if ((ds != null) && (ds.Tables[0].Rows.Count > 0))
                {
                    DataRow rd = ds.Tables[0].Rows[0];
                    // The unboxing cast needs the column to hold a long; any other stored type
                    // throws InvalidCastException.
                    long kontoNummer = (long)rd["Kontonummer"];

                    // Reaches from the DataView the grid is bound to back to its owning DataSet,
                    // so the change is made on the table itself rather than on the view.
                    DataSet dd = ((DataView)(this.gridView1.DataSource)).DataViewManager.DataSet;

                    DataColumn[] pk = new DataColumn[1];
                    // Column 0 of the bound table becomes the primary key so Rows.Find can look up
                    // by account number; this requires column 0 to hold the account numbers, and
                    // setting the key throws if that column has duplicates or nulls.
                    pk[0] = dd.Tables[0].Columns[0];

                    dd.Tables[0].PrimaryKey = pk;

                    DataRow di = dd.Tables[0].Rows.Find(kontoNummer);

                    if (di != null)
                    {
                        int[] iz = gridView1.GetSelectedRows();

                        // ItemArray copies values by position, so the incoming table must list its
                        // columns in the same order as the bound table.
                        di.ItemArray = rd.ItemArray;
                    }
                    else
                    {
                        // An account not yet in the grid is appended as a new row from the
                        // incoming values, then located and focused.
                        dd.Tables[0].Rows.Add(rd.ItemArray);

                        int i =
                            this.gridView1.LocateByValue(
                                0, this.colKontonummer, kontoNummer);

                        // Flag is set only around selecting and focusing the new row, so the host
                        // that sent the row gets no ChangeKonto for it.
                        ignoreRowChanged = true;
                        this.gridView1.SelectRow(i);
                        this.gridView1.FocusedRowHandle = i;
                        ignoreRowChanged = false;
                    }

                }
            }
        }

        /// <summary>
        /// Closes this view whenever the number published under the client topic changes; other
        /// number topics are ignored.
        /// </summary>
        private void Application_NumberChanged(object sender, ChangeEventArgs<Int32> e)
        {
            if (e.Topic == "name://Dorrinex.Framework.Base/client")
            {
                Static.Trace.TraceInformation("Mandant changed (Closing).");
                ApplicationFactory.Application.CloseLink(RootUri);
            }
        }

        /// <summary>
        /// Closes this view whenever the date published under the fiscal-year topic changes; other
        /// date topics are ignored.
        /// </summary>
        private void Application_DateTimeChanged(object sender, ChangeEventArgs<DateTime> e)
        {
            if (e.Topic == "name://Dorrinex.Framework.Base/fiscalyear")
            {
                Static.Trace.TraceInformation("WJ changed (Closing).");
                ApplicationFactory.Application.CloseLink(RootUri);
            }
        }

        /// <summary>
        /// Must be paired with TearDown, which removes the two handlers added here; without it the
        /// application keeps a reference to this control after it closes.
        /// </summary>
        public void BuildUp()
        {
            Static.Trace.TraceInformation("BuildUp");

            ApplicationFactory.Application.OnRaiseTextChanged(this, new ChangeEventArgs<string>(RootUri, "name://Dorrinex.Framework.Base/controltitle", ViewTitle));
            ApplicationFactory.Application.NumberChanged += new EventHandler<ChangeEventArgs<Int32>>(Application_NumberChanged);
            ApplicationFactory.Application.DateTimeChanged += new EventHandler<ChangeEventArgs<DateTime>>(Application_DateTimeChanged);
        }

        /// <summary>
        /// No pending edits can exist because the grid is not editable, so the view always agrees
        /// to close whatever the save mode.
        /// </summary>
        public bool CanClose(SaveMode parentSaveMode)
        {
            return true;
        }

        public void TearDown()
        {
            Static.Trace.TraceInformation("TearDown");

            // Removing with a new delegate works because delegates compare equal by target and
            // method.
            ApplicationFactory.Application.NumberChanged -= new EventHandler<ChangeEventArgs<Int32>>(Application_NumberChanged);
            ApplicationFactory.Application.DateTimeChanged -= new EventHandler<ChangeEventArgs<DateTime>>(Application_DateTimeChanged);
        }

        /// <summary>
        /// Reports a user-driven focus change as ChangeKonto; GetDataRow returns null for the
        /// filter row, group rows and invalid handles, which are then skipped.
        /// </summary>
        private void gridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (!ignoreRowChanged)
            {
                DataRow dr = gridView1.GetDataRow(e.FocusedRowHandle);
                if (dr != null)
                {
                    long kontoNummer = (long)dr["Kontonummer"];
                    ChangeSelectedKonto(kontoNummer);
                }
            }
        }

        /// <summary>
        /// Same reporting as gridView1_FocusedRowChanged, gated by the same flag, for the case
        /// where the focused row's object changes.
        /// </summary>
        private void gridView1_FocusedRowObjectChanged(object sender, FocusedRowObjectChangedEventArgs e)
        {
            if (!ignoreRowChanged)
            {
                DataRow dr = gridView1.GetDataRow(e.FocusedRowHandle);
                if (dr != null)
                {
                    long kontoNummer = (long)dr["Kontonummer"];
                    ChangeSelectedKonto(kontoNummer);
                }
            }
        }

        /// <summary>
        /// Reads the row behind the deleted handle and, if one is found there, reports its account
        /// as ChangeKonto; ignoreRowChanged is not consulted.
        /// </summary>
        private void gridView1_RowDeleted(object sender, DevExpress.Data.RowDeletedEventArgs e)
        {
            DataRow dr = gridView1.GetDataRow(e.RowHandle);
            if (dr != null)
            {
                long kontoNummer = (long)dr["Kontonummer"];
                ChangeSelectedKonto(kontoNummer);
            }
        }

        /// <summary>
        /// Only cells of the auto-filter row get a custom editor: a dropdown with an empty first
        /// entry followed by the fixed texts the column holds, locked so no free text can be typed.
        /// The field names here must match the FieldName values in InitializeComponent, or the
        /// column keeps its default filter editor. A new combo is built on every call.
        /// </summary>
        private void gridView1_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            if (gridView1.IsFilterRow(e.RowHandle))
            {
                if (e.Column.FieldName == "Individuelle Steuerung")
                {
                    RepositoryItemComboBox combo = new RepositoryItemComboBox();
                    combo.Items.Add("");
                    combo.Items.Add("ja");
                    combo.Items.Add("nein");
                    e.RepositoryItem = combo;
                    combo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                }
                else if (e.Column.FieldName == "Bebucht")
                {
                    RepositoryItemComboBox combo = new RepositoryItemComboBox();
                    combo.Items.Add("");
                    combo.Items.Add("ja");
                    combo.Items.Add("nein");
                    e.RepositoryItem = combo;
                    combo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                }
                else if (e.Column.FieldName == "Saldovortrag")
                {
                    RepositoryItemComboBox combo = new RepositoryItemComboBox();
                    combo.Items.Add("");
                    combo.Items.Add("ohne Saldovortrag");
                    combo.Items.Add("Bestandsvortrag");
                    combo.Items.Add("Saldovortrag bei vorl. JW");
                    combo.Items.Add("Konto löschen");
                    e.RepositoryItem = combo;
                    combo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                }
                else if (e.Column.FieldName == "Sammelkonto")
                {
                    RepositoryItemComboBox combo = new RepositoryItemComboBox();
                    combo.Items.Add("");
                    combo.Items.Add("ja");
                    combo.Items.Add("nein");
                    e.RepositoryItem = combo;
                    combo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                }
                else if (e.Column.FieldName == "Währungskonto")
                {
                    RepositoryItemComboBox combo = new RepositoryItemComboBox();
                    combo.Items.Add("");
                    combo.Items.Add("ja");
                    combo.Items.Add("nein");
                    e.RepositoryItem = combo;
                    combo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                }
                else if (e.Column.FieldName == "Automatikumbuchungen")
                {
                    RepositoryItemComboBox combo = new RepositoryItemComboBox();
                    combo.Items.Add("");
                    combo.Items.Add("ja");
                    combo.Items.Add("nein");
                    e.RepositoryItem = combo;
                    combo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                }
                else if (e.Column.FieldName == "Automatikumbuchungen von Steuerbetrag")
                {
                    RepositoryItemComboBox combo = new RepositoryItemComboBox();
                    combo.Items.Add("");
                    combo.Items.Add("ja");
                    combo.Items.Add("nein");
                    e.RepositoryItem = combo;
                    combo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                }
                else if (e.Column.FieldName == "Steuerkonto Steuersatz")
                {
                    RepositoryItemComboBox combo = new RepositoryItemComboBox();
                    combo.Items.Add("");
                    combo.Items.Add("voll");
                    combo.Items.Add("ermäßigt");
                    e.RepositoryItem = combo;
                    combo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                }
                else if (e.Column.FieldName == "Übergabe Controlling")
                {
                    RepositoryItemComboBox combo = new RepositoryItemComboBox();
                    combo.Items.Add("");
                    combo.Items.Add("ohne Kostenrechnung");
                    combo.Items.Add("Kost 1");
                    combo.Items.Add("Kost 2");
                    combo.Items.Add("Kst 1 und 2");
                    e.RepositoryItem = combo;
                    combo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                }
                else if (e.Column.FieldName == "Kost 1 Pflicht")
                {
                    RepositoryItemComboBox combo = new RepositoryItemComboBox();
                    combo.Items.Add("");
                    combo.Items.Add("ja");
                    combo.Items.Add("nein");
                    e.RepositoryItem = combo;
                    combo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                }
                else if (e.Column.FieldName == "Kost 2 Pflicht")
                {
                    RepositoryItemComboBox combo = new RepositoryItemComboBox();
                    combo.Items.Add("");
                    combo.Items.Add("ja");
                    combo.Items.Add("nein");
                    e.RepositoryItem = combo;
                    combo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                }
                else if (e.Column.FieldName == "Mengenkonto")
                {
                    RepositoryItemComboBox combo = new RepositoryItemComboBox();
                    combo.Items.Add("");
                    combo.Items.Add("ja");
                    combo.Items.Add("nein");
                    e.RepositoryItem = combo;
                    combo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                }
                else if (e.Column.FieldName == "Auto Umb. Steuerkorr.")
                {
                    RepositoryItemComboBox combo = new RepositoryItemComboBox();
                    combo.Items.Add("");
                    combo.Items.Add("ja");
                    combo.Items.Add("nein");
                    e.RepositoryItem = combo;
                    combo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                }
                else if (e.Column.FieldName == "Mit Unterkonten")
                {
                    RepositoryItemComboBox combo = new RepositoryItemComboBox();
                    combo.Items.Add("");
                    combo.Items.Add("ja");
                    combo.Items.Add("nein");
                    e.RepositoryItem = combo;
                    combo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                }
                else if (e.Column.FieldName == "Individuelle Bezeichnung")
                {
                    RepositoryItemComboBox combo = new RepositoryItemComboBox();
                    combo.Items.Add("");
                    combo.Items.Add("ja");
                    combo.Items.Add("nein");
                    e.RepositoryItem = combo;
                    combo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                }
                else if (e.Column.FieldName == "Sali Einrechnen in Summe 1")
                {
                    RepositoryItemComboBox combo = new RepositoryItemComboBox();
                    combo.Items.Add("");
                    combo.Items.Add("ja");
                    combo.Items.Add("nein");
                    e.RepositoryItem = combo;
                    combo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                }
                else if (e.Column.FieldName == "Sali Einrechnen in Summe 2")
                {
                    RepositoryItemComboBox combo = new RepositoryItemComboBox();
                    combo.Items.Add("");
                    combo.Items.Add("ja");
                    combo.Items.Add("nein");
                    e.RepositoryItem = combo;
                    combo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                }
                else if (e.Column.FieldName == "Sali Einrechnen in Summe 3")
                {
                    RepositoryItemComboBox combo = new RepositoryItemComboBox();
                    combo.Items.Add("");
                    combo.Items.Add("ja");
                    combo.Items.Add("nein");
                    e.RepositoryItem = combo;
                    combo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                }
                else if (e.Column.FieldName == "Sali Einrechnen in Summe 4")
                {
                    RepositoryItemComboBox combo = new RepositoryItemComboBox();
                    combo.Items.Add("");
                    combo.Items.Add("ja");
                    combo.Items.Add("nein");
                    e.RepositoryItem = combo;
                    combo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                }
                else if (e.Column.FieldName == "Sali Einrechnen in Summe 5")
                {
                    RepositoryItemComboBox combo = new RepositoryItemComboBox();
                    combo.Items.Add("");
                    combo.Items.Add("ja");
                    combo.Items.Add("nein");
                    e.RepositoryItem = combo;
                    combo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                }
                else if (e.Column.FieldName == "Kontohinweis")
                {
                    RepositoryItemComboBox combo = new RepositoryItemComboBox();
                    combo.Items.Add("");
                    combo.Items.Add("Standard");
                    combo.Items.Add("Hinweis");
                    combo.Items.Add("gesperrt");
                    combo.Items.Add("Buchungstexteingabe erzwingen");
                    e.RepositoryItem = combo;
                    combo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                }
                else if (e.Column.FieldName == "Barcode erzwingen")
                {
                    RepositoryItemComboBox combo = new RepositoryItemComboBox();
                    combo.Items.Add("");
                    combo.Items.Add("ja");
                    combo.Items.Add("nein");
                    e.RepositoryItem = combo;
                    combo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                }
                else if (e.Column.FieldName == "Bilanzierungsrichtlinie")
                {
                    RepositoryItemComboBox combo = new RepositoryItemComboBox();
                    combo.Items.Add("");
                    combo.Items.Add("Standard");
                    combo.Items.Add("nur HGB");
                    combo.Items.Add("nur IAS");
                    e.RepositoryItem = combo;
                    combo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                }
                else if (e.Column.FieldName == "Kontenart")
                {
                    RepositoryItemComboBox combo = new RepositoryItemComboBox();
                    combo.Items.Add("");
                    combo.Items.Add("Normalkonto");
                    combo.Items.Add("Finanzkonto");
                    combo.Items.Add("OP-Konto");
                    combo.Items.Add("Kassenkonto");
                    combo.Items.Add("Aufwandskonto");
                    combo.Items.Add("Ertragskonto");
                    combo.Items.Add("Anlagenkonto");
                    combo.Items.Add("Umsatzsteuerkonto");
                    combo.Items.Add("Vorsteuerkonto");
                    combo.Items.Add("Erwerbsteuerkonto");
                    combo.Items.Add("Kapitalkonto");
                    combo.Items.Add("Bilanzeröffnungskonto");
                    combo.Items.Add("Differenzenkonto");
                    combo.Items.Add("Forderungskonto");
                    combo.Items.Add("Verbindlichkeitskonto");
                    combo.Items.Add("Privatkonto");
                    combo.Items.Add("Statistikkonto");
                    e.RepositoryItem = combo;
                    combo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                }
            }
        }

        /// <summary>
        /// Orders the two date columns by their parsed DateTime instead of their text. Rows come
        /// from the bound DataView by list-source index. When the first date is greater than or
        /// equal to the second the result is 1, otherwise -1, so equal dates never compare as 0.
        /// DateTime.Parse uses the current culture; a null cell becomes an empty string and throws
        /// FormatException, which is swallowed with Handled left false, so the grid falls back to
        /// its own comparison for that pair.
        /// </summary>
        private void gridView1_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            try
            {
                if (e.Column.FieldName == "Neuanlage am")
                {
                    DataRowView row1 = (DataRowView)((DataView)gridView1.DataSource)[e.ListSourceRowIndex1];
                    DataRowView row2 = (DataRowView)((DataView)gridView1.DataSource)[e.ListSourceRowIndex2];
                    string StrV1 = row1.Row["Neuanlage am"].ToString();
                    string StrV2 = row2.Row["Neuanlage am"].ToString();
                    DateTime dt1 = DateTime.Parse(StrV1);
                    DateTime dt2 = DateTime.Parse(StrV2);
                    if (dt1 >= dt2)
                    {
                        e.Result = 1;
                        e.Handled = true;
                    }
                    else
                    {
                        e.Result = -1;
                        e.Handled = true;
                    }
                }
                else
                    if (e.Column.FieldName == "Letzte Änderung am")
                    {
                        DataRowView row1 = (DataRowView)((DataView)gridView1.DataSource)[e.ListSourceRowIndex1];
                        DataRowView row2 = (DataRowView)((DataView)gridView1.DataSource)[e.ListSourceRowIndex2];
                        string StrV1 = row1.Row["Letzte Änderung am"].ToString();
                        string StrV2 = row2.Row["Letzte Änderung am"].ToString();
                        DateTime dt1 = DateTime.Parse(StrV1);
                        DateTime dt2 = DateTime.Parse(StrV2);
                        if (dt1 >= dt2)
                        {
                            e.Result = 1;
                            e.Handled = true;
                        }
                        else
                        {
                            e.Result = -1;
                            e.Handled = true;
                        }
                    }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Int32 and Int64 cells whose text is exactly "0" show as blank, e.g. a key of 0 shows an
        /// empty cell; sorting and filtering still work on the stored value.
        /// </summary>
        private void gridView1_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.ColumnType.Equals(typeof(System.Int32)) || e.Column.ColumnType.Equals(typeof(System.Int64)))
            {
                if (e.DisplayText.Equals("0"))
                {
                    e.DisplayText = "";
                }
            }
        }

        /// <summary>
        /// Disposes the designer container, and with it gridProfileController2, before the base
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer-built layout: the grid fills the control, is bound to "SachKontoDataTable" of
        /// sachKontoDataSet1, shows the auto-filter row that gridView1_CustomRowCellEdit
        /// customizes, and is not editable. Each column's FieldName must equal a column name of the
        /// bound table, and the handlers look up several of them by those same strings. The six
        /// grid event handlers are wired at the end of the gridView1 section.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.sachKontoDataSet1 = new sachKontoDataSet();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colKontonummer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBebucht = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKurzbezeichnung = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBezeichnung = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIndividuelleBezeichnung = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIndividuelleSteuerung = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKontenart = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSteuerschlüssel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSteuerschlüsselBezeichnung = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUStVAAblochKez = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUStVAAblochKezBezeichnung = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUStJEAblochKez = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUStJEAblochKezBezeichnung = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSammelkonto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWährungskonto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAutomatikumbuchungen = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAutomatikumbuchungenvonSteuerbetrag = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMengenkonto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSteuerkontoSteuersatz = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSaldovortrag = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSaliEinrechneninSumme1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSaliEinrechneninSumme2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSaliEinrechneninSumme3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSaliEinrechneninSumme4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSaliEinrechneninSumme5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSaliVergleich1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSaliVergleich2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBuchungstext = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colÜbergabeControlling = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStammkostenstelleKost1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKost1Pflicht = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStammkostenstelleKost2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKost2Pflicht = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWährungsschlüssel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWährung = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMitUnterkonten = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMengenSL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBezeichnungMenge = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDispositionsrahmen = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFremdbezeichnung = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJahresplanzahl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlanzahlPeriode1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlanzahlPeriode2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlanzahlPeriode3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlanzahlPeriode4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlanzahlPeriode5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlanzahlPeriode6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlanzahlPeriode7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlanzahlPeriode8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlanzahlPeriode9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlanzahlPeriode10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlanzahlPeriode11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlanzahlPeriode12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNeuanlageam = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colZuletztbearbeitetvon = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLetzteÄnderungam = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVersion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKontohinweis = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKontohinweistext = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBilanzierungsrichtlinie = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBarcodeerzwingen = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaxonomie = new DevExpress.XtraGrid.Columns.GridColumn();
            this.sachKontoDataSet = new sachKontoDataSet();
            this.browserControlDataSet = new BrowserControlDataSet();
            this.gridProfileController2 = new Dorrinex.Windows.DX.GridProfileController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sachKontoDataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sachKontoDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.browserControlDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.AllowRestoreSelectionAndFocusedRow = DevExpress.Utils.DefaultBoolean.True;
            this.gridControl1.DataMember = "SachKontoDataTable";
            this.gridControl1.DataSource = this.sachKontoDataSet1;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridProfileController2.SetEnableProfiles(this.gridControl1, true);
            this.gridProfileController2.SetGlobaleAnsichten_Recht_Projekt(this.gridControl1, "");
            this.gridProfileController2.SetGlobaleAnsichten_Recht_Rechtname(this.gridControl1, "");
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridProfileController2.SetShowExtendedFiltering(this.gridControl1, true);
            this.gridControl1.Size = new System.Drawing.Size(4000, 526);
            this.gridControl1.TabIndex = 1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // sachKontoDataSet1
            // 
            this.sachKontoDataSet1.DataSetName = "sachKontoDataSet";
            this.sachKontoDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridView1
            // 
            this.gridView1.Appearance.HorzLine.Options.UseTextOptions = true;
            this.gridView1.Appearance.HorzLine.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.gridView1.Appearance.Row.Options.UseTextOptions = true;
            this.gridView1.Appearance.Row.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colKontonummer,
            this.colBebucht,
            this.colKurzbezeichnung,
            this.colBezeichnung,
            this.colIndividuelleBezeichnung,
            this.colIndividuelleSteuerung,
            this.colKontenart,
            this.colSteuerschlüssel,
            this.colSteuerschlüsselBezeichnung,
            this.colUStVAAblochKez,
            this.colUStVAAblochKezBezeichnung,
            this.colUStJEAblochKez,
            this.colUStJEAblochKezBezeichnung,
            this.colSammelkonto,
            this.colWährungskonto,
            this.colAutomatikumbuchungen,
            this.colAutomatikumbuchungenvonSteuerbetrag,
            this.colMengenkonto,
            this.colSteuerkontoSteuersatz,
            this.colSaldovortrag,
            this.colSaliEinrechneninSumme1,
            this.colSaliEinrechneninSumme2,
            this.colSaliEinrechneninSumme3,
            this.colSaliEinrechneninSumme4,
            this.colSaliEinrechneninSumme5,
            this.colSaliVergleich1,
            this.colSaliVergleich2,
            this.colBuchungstext,
            this.colÜbergabeControlling,
            this.colStammkostenstelleKost1,
            this.colKost1Pflicht,
            this.colStammkostenstelleKost2,
            this.colKost2Pflicht,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.colWährungsschlüssel,
            this.colWährung,
            this.colMitUnterkonten,
            this.colMengenSL,
            this.colBezeichnungMenge,
            this.colDispositionsrahmen,
            this.colFremdbezeichnung,
            this.gridColumn1,
            this.colJahresplanzahl,
            this.colPlanzahlPeriode1,
            this.colPlanzahlPeriode2,
            this.colPlanzahlPeriode3,
            this.colPlanzahlPeriode4,
            this.colPlanzahlPeriode5,
            this.colPlanzahlPeriode6,
            this.colPlanzahlPeriode7,
            this.colPlanzahlPeriode8,
            this.colPlanzahlPeriode9,
            this.colPlanzahlPeriode10,
            this.colPlanzahlPeriode11,
            this.colPlanzahlPeriode12,
            this.colNeuanlageam,
            this.colZuletztbearbeitetvon,
            this.colLetzteÄnderungam,
            this.colVersion,
            this.colKontohinweis,
            this.colKontohinweistext,
            this.colBilanzierungsrichtlinie,
            this.colBarcodeerzwingen,
            this.colTaxonomie});
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.RowAutoHeight = true;
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gridView1_CustomRowCellEdit);
            this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
            this.gridView1.FocusedRowObjectChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowObjectChangedEventHandler(this.gridView1_FocusedRowObjectChanged);
            this.gridView1.RowDeleted += new DevExpress.Data.RowDeletedEventHandler(this.gridView1_RowDeleted);
            this.gridView1.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.gridView1_CustomColumnSort);
            this.gridView1.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridView1_CustomColumnDisplayText);
            // 
            // colKontonummer
            // 
            this.colKontonummer.FieldName = "Kontonummer";
            this.colKontonummer.Name = "colKontonummer";
            this.colKontonummer.Visible = true;
            this.colKontonummer.VisibleIndex = 0;
            this.colKontonummer.Width = 73;
            // 
            // colBebucht
            // 
            this.colBebucht.FieldName = "Bebucht";
            this.colBebucht.Name = "colBebucht";
            this.colBebucht.Visible = true;
            this.colBebucht.VisibleIndex = 1;
            this.colBebucht.Width = 61;
            // 
            // colKurzbezeichnung
            // 
            this.colKurzbezeichnung.FieldName = "Kurzbezeichnung";
            this.colKurzbezeichnung.Name = "colKurzbezeichnung";
            this.colKurzbezeichnung.Visible = true;
            this.colKurzbezeichnung.VisibleIndex = 2;
            this.colKurzbezeichnung.Width = 83;
            // 
            // colBezeichnung
            // 
            this.colBezeichnung.FieldName = "Bezeichnung";
            this.colBezeichnung.Name = "colBezeichnung";
            this.colBezeichnung.Visible = true;
            this.colBezeichnung.VisibleIndex = 3;
            this.colBezeichnung.Width = 88;
            // 
            // colIndividuelleBezeichnung
            // 
            this.colIndividuelleBezeichnung.FieldName = "Individuelle Bezeichnung";
            this.colIndividuelleBezeichnung.Name = "colIndividuelleBezeichnung";
            this.colIndividuelleBezeichnung.Visible = true;
            this.colIndividuelleBezeichnung.VisibleIndex = 4;
            this.colIndividuelleBezeichnung.Width = 64;
            // 
            // colIndividuelleSteuerung
            // 
            this.colIndividuelleSteuerung.FieldName = "Individuelle Steuerung";
            this.colIndividuelleSteuerung.Name = "colIndividuelleSteuerung";
            this.colIndividuelleSteuerung.Visible = true;
            this.colIndividuelleSteuerung.VisibleIndex = 5;
            this.colIndividuelleSteuerung.Width = 60;
            // 
            // colKontenart
            // 
            this.colKontenart.FieldName = "Kontenart";
            this.colKontenart.Name = "colKontenart";
            this.colKontenart.Visible = true;
            this.colKontenart.VisibleIndex = 6;
            this.colKontenart.Width = 65;
            // 
            // colSteuerschlüssel
            // 
            this.colSteuerschlüssel.FieldName = "Steuerschlüssel";
            this.colSteuerschlüssel.Name = "colSteuerschlüssel";
            this.colSteuerschlüssel.Visible = true;
            this.colSteuerschlüssel.VisibleIndex = 7;
            this.colSteuerschlüssel.Width = 98;
            // 
            // colSteuerschlüsselBezeichnung
            // 
            this.colSteuerschlüsselBezeichnung.FieldName = "Steuerschlüssel Bezeichnung";
            this.colSteuerschlüsselBezeichnung.Name = "colSteuerschlüsselBezeichnung";
            this.colSteuerschlüsselBezeichnung.Visible = true;
            this.colSteuerschlüsselBezeichnung.VisibleIndex = 8;
            this.colSteuerschlüsselBezeichnung.Width = 155;
            // 
            // colUStVAAblochKez
            // 
            this.colUStVAAblochKez.FieldName = "UStVA Abloch Kez";
            this.colUStVAAblochKez.Name = "colUStVAAblochKez";
            this.colUStVAAblochKez.Visible = true;
            this.colUStVAAblochKez.VisibleIndex = 9;
            this.colUStVAAblochKez.Width = 90;
            // 
            // colUStVAAblochKezBezeichnung
            // 
            this.colUStVAAblochKezBezeichnung.FieldName = "UStVA Abloch Kez Bezeichnung";
            this.colUStVAAblochKezBezeichnung.Name = "colUStVAAblochKezBezeichnung";
            this.colUStVAAblochKezBezeichnung.Visible = true;
            this.colUStVAAblochKezBezeichnung.VisibleIndex = 10;
            this.colUStVAAblochKezBezeichnung.Width = 149;
            // 
            // colUStJEAblochKez
            // 
            this.colUStJEAblochKez.FieldName = "UStJE Abloch Kez";
            this.colUStJEAblochKez.Name = "colUStJEAblochKez";
            this.colUStJEAblochKez.Visible = true;
            this.colUStJEAblochKez.VisibleIndex = 11;
            this.colUStJEAblochKez.Width = 99;
            // 
            // colUStJEAblochKezBezeichnung
            // 
            this.colUStJEAblochKezBezeichnung.FieldName = "UStJE Abloch Kez Bezeichnung";
            this.colUStJEAblochKezBezeichnung.Name = "colUStJEAblochKezBezeichnung";
            this.colUStJEAblochKezBezeichnung.Visible = true;
            this.colUStJEAblochKezBezeichnung.VisibleIndex = 12;
            this.colUStJEAblochKezBezeichnung.Width = 130;
            // 
            // colSammelkonto
            // 
            this.colSammelkonto.FieldName = "Sammelkonto";
            this.colSammelkonto.Name = "colSammelkonto";
            this.colSammelkonto.Visible = true;
            this.colSammelkonto.VisibleIndex = 13;
            this.colSammelkonto.Width = 23;
            // 
            // colWährungskonto
            // 
            this.colWährungskonto.FieldName = "Währungskonto";
            this.colWährungskonto.Name = "colWährungskonto";
            this.colWährungskonto.Visible = true;
            this.colWährungskonto.VisibleIndex = 14;
            this.colWährungskonto.Width = 30;
            // 
            // colAutomatikumbuchungen
            // 
            this.colAutomatikumbuchungen.FieldName = "Automatikumbuchungen";
            this.colAutomatikumbuchungen.Name = "colAutomatikumbuchungen";
            this.colAutomatikumbuchungen.Visible = true;
            this.colAutomatikumbuchungen.VisibleIndex = 15;
            this.colAutomatikumbuchungen.Width = 47;
            // 
            // colAutomatikumbuchungenvonSteuerbetrag
            // 
            this.colAutomatikumbuchungenvonSteuerbetrag.FieldName = "Automatikumbuchungen von Steuerbetrag";
            this.colAutomatikumbuchungenvonSteuerbetrag.Name = "colAutomatikumbuchungenvonSteuerbetrag";
            this.colAutomatikumbuchungenvonSteuerbetrag.Visible = true;
            this.colAutomatikumbuchungenvonSteuerbetrag.VisibleIndex = 16;
            this.colAutomatikumbuchungenvonSteuerbetrag.Width = 88;
            // 
            // colMengenkonto
            // 
            this.colMengenkonto.FieldName = "Mengenkonto";
            this.colMengenkonto.Name = "colMengenkonto";
            this.colMengenkonto.Visible = true;
            this.colMengenkonto.VisibleIndex = 17;
            this.colMengenkonto.Width = 46;
            // 
            // colSteuerkontoSteuersatz
            // 
            this.colSteuerkontoSteuersatz.FieldName = "Steuerkonto Steuersatz";
            this.colSteuerkontoSteuersatz.Name = "colSteuerkontoSteuersatz";
            this.colSteuerkontoSteuersatz.Visible = true;
            this.colSteuerkontoSteuersatz.VisibleIndex = 18;
            this.colSteuerkontoSteuersatz.Width = 96;
            // 
            // colSaldovortrag
            // 
            this.colSaldovortrag.FieldName = "Saldovortrag";
            this.colSaldovortrag.Name = "colSaldovortrag";
            this.colSaldovortrag.Visible = true;
            this.colSaldovortrag.VisibleIndex = 19;
            this.colSaldovortrag.Width = 62;
            // 
            // colSaliEinrechneninSumme1
            // 
            this.colSaliEinrechneninSumme1.FieldName = "Sali Einrechnen in Summe 1";
            this.colSaliEinrechneninSumme1.Name = "colSaliEinrechneninSumme1";
            this.colSaliEinrechneninSumme1.Visible = true;
            this.colSaliEinrechneninSumme1.VisibleIndex = 20;
            this.colSaliEinrechneninSumme1.Width = 50;
            // 
            // colSaliEinrechneninSumme2
            // 
            this.colSaliEinrechneninSumme2.FieldName = "Sali Einrechnen in Summe 2";
            this.colSaliEinrechneninSumme2.Name = "colSaliEinrechneninSumme2";
            this.colSaliEinrechneninSumme2.Visible = true;
            this.colSaliEinrechneninSumme2.VisibleIndex = 21;
            this.colSaliEinrechneninSumme2.Width = 63;
            // 
            // colSaliEinrechneninSumme3
            // 
            this.colSaliEinrechneninSumme3.FieldName = "Sali Einrechnen in Summe 3";
            this.colSaliEinrechneninSumme3.Name = "colSaliEinrechneninSumme3";
            this.colSaliEinrechneninSumme3.Visible = true;
            this.colSaliEinrechneninSumme3.VisibleIndex = 22;
            this.colSaliEinrechneninSumme3.Width = 50;
            // 
            // colSaliEinrechneninSumme4
            // 
            this.colSaliEinrechneninSumme4.FieldName = "Sali Einrechnen in Summe 4";
            this.colSaliEinrechneninSumme4.Name = "colSaliEinrechneninSumme4";
            this.colSaliEinrechneninSumme4.Visible = true;
            this.colSaliEinrechneninSumme4.VisibleIndex = 23;
            this.colSaliEinrechneninSumme4.Width = 50;
            // 
            // colSaliEinrechneninSumme5
            // 
            this.colSaliEinrechneninSumme5.FieldName = "Sali Einrechnen in Summe 5";
            this.colSaliEinrechneninSumme5.Name = "colSaliEinrechneninSumme5";
            this.colSaliEinrechneninSumme5.Visible = true;
            this.colSaliEinrechneninSumme5.VisibleIndex = 24;
            this.colSaliEinrechneninSumme5.Width = 50;
            // 
            // colSaliVergleich1
            // 
            this.colSaliVergleich1.FieldName = "Sali Vergleich 1";
            this.colSaliVergleich1.Name = "colSaliVergleich1";
            this.colSaliVergleich1.Visible = true;
            this.colSaliVergleich1.VisibleIndex = 25;
            this.colSaliVergleich1.Width = 35;
            // 
            // colSaliVergleich2
            // 
            this.colSaliVergleich2.FieldName = "Sali Vergleich 2";
            this.colSaliVergleich2.Name = "colSaliVergleich2";
            this.colSaliVergleich2.Visible = true;
            this.colSaliVergleich2.VisibleIndex = 26;
            this.colSaliVergleich2.Width = 23;
            // 
            // colBuchungstext
            // 
            this.colBuchungstext.FieldName = "Buchungstext";
            this.colBuchungstext.Name = "colBuchungstext";
            this.colBuchungstext.Visible = true;
            this.colBuchungstext.VisibleIndex = 27;
            this.colBuchungstext.Width = 20;
            // 
            // colÜbergabeControlling
            // 
            this.colÜbergabeControlling.FieldName = "Übergabe Controlling";
            this.colÜbergabeControlling.Name = "colÜbergabeControlling";
            this.colÜbergabeControlling.Visible = true;
            this.colÜbergabeControlling.VisibleIndex = 28;
            this.colÜbergabeControlling.Width = 39;
            // 
            // colStammkostenstelleKost1
            // 
            this.colStammkostenstelleKost1.FieldName = "Stammkostenstelle Kost 1";
            this.colStammkostenstelleKost1.Name = "colStammkostenstelleKost1";
            this.colStammkostenstelleKost1.Visible = true;
            this.colStammkostenstelleKost1.VisibleIndex = 29;
            this.colStammkostenstelleKost1.Width = 46;
            // 
            // colKost1Pflicht
            // 
            this.colKost1Pflicht.FieldName = "Kost 1 Pflicht";
            this.colKost1Pflicht.Name = "colKost1Pflicht";
            this.colKost1Pflicht.Visible = true;
            this.colKost1Pflicht.VisibleIndex = 30;
            this.colKost1Pflicht.Width = 20;
            // 
            // colStammkostenstelleKost2
            // 
            this.colStammkostenstelleKost2.FieldName = "Stammkostenstelle Kost 2";
            this.colStammkostenstelleKost2.Name = "colStammkostenstelleKost2";
            this.colStammkostenstelleKost2.Visible = true;
            this.colStammkostenstelleKost2.VisibleIndex = 31;
            this.colStammkostenstelleKost2.Width = 46;
            // 
            // colKost2Pflicht
            // 
            this.colKost2Pflicht.FieldName = "Kost 2 Pflicht";
            this.colKost2Pflicht.Name = "colKost2Pflicht";
            this.colKost2Pflicht.Visible = true;
            this.colKost2Pflicht.VisibleIndex = 32;
            this.colKost2Pflicht.Width = 20;
            // 
            // gridColumn2
            // 
            this.gridColumn2.FieldName = "% SL Umb. Kost 1";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 33;
            this.gridColumn2.Width = 32;
            // 
            // gridColumn3
            // 
            this.gridColumn3.FieldName = "% SL Umb. Kost 2";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 34;
            this.gridColumn3.Width = 32;
            // 
            // gridColumn4
            // 
            this.gridColumn4.FieldName = "Auto Umb. %";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 35;
            this.gridColumn4.Width = 20;
            // 
            // gridColumn5
            // 
            this.gridColumn5.FieldName = "Auto Umb. Gegenkto.";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 36;
            this.gridColumn5.Width = 41;
            // 
            // gridColumn6
            // 
            this.gridColumn6.FieldName = "Auto Umb. Steuerkorr.";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 37;
            this.gridColumn6.Width = 42;
            // 
            // colWährungsschlüssel
            // 
            this.colWährungsschlüssel.FieldName = "Währungsschlüssel";
            this.colWährungsschlüssel.Name = "colWährungsschlüssel";
            this.colWährungsschlüssel.Visible = true;
            this.colWährungsschlüssel.VisibleIndex = 38;
            this.colWährungsschlüssel.Width = 32;
            // 
            // colWährung
            // 
            this.colWährung.FieldName = "Währung";
            this.colWährung.Name = "colWährung";
            this.colWährung.Visible = true;
            this.colWährung.VisibleIndex = 39;
            this.colWährung.Width = 20;
            // 
            // colMitUnterkonten
            // 
            this.colMitUnterkonten.FieldName = "Mit Unterkonten";
            this.colMitUnterkonten.Name = "colMitUnterkonten";
            this.colMitUnterkonten.Visible = true;
            this.colMitUnterkonten.VisibleIndex = 40;
            this.colMitUnterkonten.Width = 25;
            // 
            // colMengenSL
            // 
            this.colMengenSL.FieldName = "Mengen SL";
            this.colMengenSL.Name = "colMengenSL";
            this.colMengenSL.Visible = true;
            this.colMengenSL.VisibleIndex = 41;
            this.colMengenSL.Width = 20;
            // 
            // colBezeichnungMenge
            // 
            this.colBezeichnungMenge.FieldName = "Bezeichnung Menge";
            this.colBezeichnungMenge.Name = "colBezeichnungMenge";
            this.colBezeichnungMenge.Visible = true;
            this.colBezeichnungMenge.VisibleIndex = 42;
            this.colBezeichnungMenge.Width = 34;
            // 
            // colDispositionsrahmen
            // 
            this.colDispositionsrahmen.FieldName = "Dispositionsrahmen";
            this.colDispositionsrahmen.Name = "colDispositionsrahmen";
            this.colDispositionsrahmen.Visible = true;
            this.colDispositionsrahmen.VisibleIndex = 43;
            this.colDispositionsrahmen.Width = 32;
            // 
            // colFremdbezeichnung
            // 
            this.colFremdbezeichnung.FieldName = "Fremdbezeichnung";
            this.colFremdbezeichnung.Name = "colFremdbezeichnung";
            this.colFremdbezeichnung.Visible = true;
            this.colFremdbezeichnung.VisibleIndex = 44;
            this.colFremdbezeichnung.Width = 32;
            // 
            // gridColumn1
            // 
            this.gridColumn1.FieldName = "USt-ID Nr.";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 45;
            this.gridColumn1.Width = 20;
            // 
            // colJahresplanzahl
            // 
            this.colJahresplanzahl.FieldName = "Jahresplanzahl";
            this.colJahresplanzahl.Name = "colJahresplanzahl";
            this.colJahresplanzahl.Visible = true;
            this.colJahresplanzahl.VisibleIndex = 46;
            this.colJahresplanzahl.Width = 21;
            // 
            // colPlanzahlPeriode1
            // 
            this.colPlanzahlPeriode1.FieldName = "Planzahl Periode 1";
            this.colPlanzahlPeriode1.Name = "colPlanzahlPeriode1";
            this.colPlanzahlPeriode1.Visible = true;
            this.colPlanzahlPeriode1.VisibleIndex = 47;
            this.colPlanzahlPeriode1.Width = 30;
            // 
            // colPlanzahlPeriode2
            // 
            this.colPlanzahlPeriode2.FieldName = "Planzahl Periode 2";
            this.colPlanzahlPeriode2.Name = "colPlanzahlPeriode2";
            this.colPlanzahlPeriode2.Visible = true;
            this.colPlanzahlPeriode2.VisibleIndex = 48;
            this.colPlanzahlPeriode2.Width = 30;
            // 
            // colPlanzahlPeriode3
            // 
            this.colPlanzahlPeriode3.FieldName = "Planzahl Periode 3";
            this.colPlanzahlPeriode3.Name = "colPlanzahlPeriode3";
            this.colPlanzahlPeriode3.Visible = true;
            this.colPlanzahlPeriode3.VisibleIndex = 49;
            this.colPlanzahlPeriode3.Width = 30;
            // 
            // colPlanzahlPeriode4
            // 
            this.colPlanzahlPeriode4.FieldName = "Planzahl Periode 4";
            this.colPlanzahlPeriode4.Name = "colPlanzahlPeriode4";
            this.colPlanzahlPeriode4.Visible = true;
            this.colPlanzahlPeriode4.VisibleIndex = 50;
            this.colPlanzahlPeriode4.Width = 30;
            // 
            // colPlanzahlPeriode5
            // 
            this.colPlanzahlPeriode5.FieldName = "Planzahl Periode 5";
            this.colPlanzahlPeriode5.Name = "colPlanzahlPeriode5";
            this.colPlanzahlPeriode5.Visible = true;
            this.colPlanzahlPeriode5.VisibleIndex = 51;
            this.colPlanzahlPeriode5.Width = 30;
            // 
            // colPlanzahlPeriode6
            // 
            this.colPlanzahlPeriode6.FieldName = "Planzahl Periode 6";
            this.colPlanzahlPeriode6.Name = "colPlanzahlPeriode6";
            this.colPlanzahlPeriode6.Visible = true;
            this.colPlanzahlPeriode6.VisibleIndex = 52;
            this.colPlanzahlPeriode6.Width = 30;
            // 
            // colPlanzahlPeriode7
            // 
            this.colPlanzahlPeriode7.FieldName = "Planzahl Periode 7";
            this.colPlanzahlPeriode7.Name = "colPlanzahlPeriode7";
            this.colPlanzahlPeriode7.Visible = true;
            this.colPlanzahlPeriode7.VisibleIndex = 53;
            this.colPlanzahlPeriode7.Width = 30;
            // 
            // colPlanzahlPeriode8
            // 
            this.colPlanzahlPeriode8.FieldName = "Planzahl Periode 8";
            this.colPlanzahlPeriode8.Name = "colPlanzahlPeriode8";
            this.colPlanzahlPeriode8.Visible = true;
            this.colPlanzahlPeriode8.VisibleIndex = 54;
            this.colPlanzahlPeriode8.Width = 30;
            // 
            // colPlanzahlPeriode9
            // 
            this.colPlanzahlPeriode9.FieldName = "Planzahl Periode 9";
            this.colPlanzahlPeriode9.Name = "colPlanzahlPeriode9";
            this.colPlanzahlPeriode9.Visible = true;
            this.colPlanzahlPeriode9.VisibleIndex = 55;
            this.colPlanzahlPeriode9.Width = 30;
            // 
            // colPlanzahlPeriode10
            // 
            this.colPlanzahlPeriode10.FieldName = "Planzahl Periode 10";
            this.colPlanzahlPeriode10.Name = "colPlanzahlPeriode10";
            this.colPlanzahlPeriode10.Visible = true;
            this.colPlanzahlPeriode10.VisibleIndex = 56;
            this.colPlanzahlPeriode10.Width = 33;
            // 
            // colPlanzahlPeriode11
            // 
            this.colPlanzahlPeriode11.FieldName = "Planzahl Periode 11";
            this.colPlanzahlPeriode11.Name = "colPlanzahlPeriode11";
            this.colPlanzahlPeriode11.Visible = true;
            this.colPlanzahlPeriode11.VisibleIndex = 57;
            this.colPlanzahlPeriode11.Width = 33;
            // 
            // colPlanzahlPeriode12
            // 
            this.colPlanzahlPeriode12.FieldName = "Planzahl Periode 12";
            this.colPlanzahlPeriode12.Name = "colPlanzahlPeriode12";
            this.colPlanzahlPeriode12.Visible = true;
            this.colPlanzahlPeriode12.VisibleIndex = 58;
            this.colPlanzahlPeriode12.Width = 33;
            // 
            // colNeuanlageam
            // 
            this.colNeuanlageam.FieldName = "Neuanlage am";
            this.colNeuanlageam.Name = "colNeuanlageam";
            this.colNeuanlageam.Visible = true;
            this.colNeuanlageam.VisibleIndex = 59;
            this.colNeuanlageam.Width = 20;
            // 
            // colZuletztbearbeitetvon
            // 
            this.colZuletztbearbeitetvon.FieldName = "Zuletzt bearbeitet von";
            this.colZuletztbearbeitetvon.Name = "colZuletztbearbeitetvon";
            this.colZuletztbearbeitetvon.Visible = true;
            this.colZuletztbearbeitetvon.VisibleIndex = 60;
            this.colZuletztbearbeitetvon.Width = 41;
            // 
            // colLetzteÄnderungam
            // 
            this.colLetzteÄnderungam.FieldName = "Letzte Änderung am";
            this.colLetzteÄnderungam.Name = "colLetzteÄnderungam";
            this.colLetzteÄnderungam.Visible = true;
            this.colLetzteÄnderungam.VisibleIndex = 61;
            this.colLetzteÄnderungam.Width = 35;
            // 
            // colVersion
            // 
            this.colVersion.FieldName = "Version";
            this.colVersion.Name = "colVersion";
            this.colVersion.Visible = true;
            this.colVersion.VisibleIndex = 62;
            this.colVersion.Width = 27;
            // 
            // colKontohinweis
            // 
            this.colKontohinweis.FieldName = "Kontohinweis";
            this.colKontohinweis.Name = "colKontohinweis";
            this.colKontohinweis.Visible = true;
            this.colKontohinweis.VisibleIndex = 63;
            this.colKontohinweis.Width = 41;
            // 
            // colKontohinweistext
            // 
            this.colKontohinweistext.FieldName = "Kontohinweistext";
            this.colKontohinweistext.Name = "colKontohinweistext";
            this.colKontohinweistext.Visible = true;
            this.colKontohinweistext.VisibleIndex = 64;
            this.colKontohinweistext.Width = 68;
            // 
            // colBilanzierungsrichtlinie
            // 
            this.colBilanzierungsrichtlinie.FieldName = "Bilanzierungsrichtlinie";
            this.colBilanzierungsrichtlinie.Name = "colBilanzierungsrichtlinie";
            this.colBilanzierungsrichtlinie.Visible = true;
            this.colBilanzierungsrichtlinie.VisibleIndex = 65;
            this.colBilanzierungsrichtlinie.Width = 46;
            // 
            // colBarcodeerzwingen
            // 
            this.colBarcodeerzwingen.FieldName = "Barcode erzwingen";
            this.colBarcodeerzwingen.Name = "colBarcodeerzwingen";
            this.colBarcodeerzwingen.Visible = true;
            this.colBarcodeerzwingen.VisibleIndex = 66;
            this.colBarcodeerzwingen.Width = 364;
            // 
            // colTaxonomie
            // 
            this.colTaxonomie.FieldName = "Taxonomie";
            this.colTaxonomie.Name = "colTaxonomie";
            this.colTaxonomie.Visible = true;
            this.colTaxonomie.VisibleIndex = 67;
            this.colTaxonomie.Width = 449;
            // 
            // sachKontoDataSet
            // 
            this.sachKontoDataSet.DataSetName = "sachKontoDataSet";
            this.sachKontoDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // browserControlDataSet
            // 
            this.browserControlDataSet.DataSetName = "BrowserControlDataSet";
            this.browserControlDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridProfileController2
            // 
            this.gridProfileController2.CustomExportDataLocation = "";
            // 
            // SachKontoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl1);
            this.Name = "SachKontoControl";
            this.Size = new System.Drawing.Size(4000, 526);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sachKontoDataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sachKontoDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.browserControlDataSet)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
