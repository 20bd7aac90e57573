/*
 * Loads Fibu evaluation data for one Mandant and shows it in a read-only grid and a pivot grid,
 * with CSV export, printing, PDF help and jumps to account sheets or account master data.
 * ShowVorlaufDialog parses the Mandant, fetches the current fiscal year and the Datencenter, and
 * opens the Vorlauf dialog. On OK, the selection goes to the Datencenter, AnalyzeData runs, and
 * SetMainDataSet binds the table at index AktiveFunktion to both controls before ModifyGridLayout
 * and ModifyPivotLayout format them. StarteAktualisierung and the double-click handler read _dc,
 * which only ShowVorlaufDialog assigns, so that call must come first. BuildUp subscribes to
 * Mandant and fiscal-year changes, which close the view, and TearDown unsubscribes and disposes
 * the fiscal year.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Dorrinex.App.ReWe.Common;
using Dorrinex.Business.ReWe.Base;
using Dorrinex.Business.ReWe.Info;
using Dorrinex.Framework.Base;
using Dorrinex.InteropContainer.ReWe;
using Dorrinex.Windows.DX;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;
using static Dorrinex.Windows.DX.GridProfileController;

namespace Dorrinex.App.ReWe.Auswertungstool
{
  /// <summary>
  /// Class to represent the main user control of the application.
  /// </summary>
  public partial class MainUserControl : DevExpress.XtraEditors.XtraUserControl, ISupportControlNotification
  {
    /// <summary>
    /// Navigation URI of this view, used in the Navigation attributes, as the source of the title
    /// change in BuildUp and as the link closed when Mandant or fiscal year changes.
    /// </summary>
    private const string RootUri = "dorrinex-net://Dorrinex/App/ReWe/Auswertungstool";
    /// <summary>
    /// Caption for every message box here and the control title sent in BuildUp.
    /// </summary>
    private const string ViewTitle = "Fibu Datencenter";

    /// <summary>
    /// Current selection from the Vorlauf dialog; AktiveFunktion selects the DataSet table, the
    /// free-field captions and the stored grid view. It is replaced on each OK and reused unchanged
    /// by StarteAktualisierung.
    /// </summary>
    private AuswertungsToolDaten _vorlaufDaten = new AuswertungsToolDaten();
    /// <summary>
    /// Last DataSet passed to SetMainDataSet; both controls are bound to one of its tables.
    /// </summary>
    private DataSet _mainDataSet;
    /// <summary>
    /// Mandant number parsed in ShowVorlaufDialog, passed to AnalyzeData and cast to ulong for the
    /// account-sheet jumps.
    /// </summary>
    private int _mandant;

    /// <summary>
    /// Fibu access obtained once in the constructor; it supplies the fiscal year, the Datencenter
    /// and the master-data jump.
    /// </summary>
    private readonly IFibu _fibu;
    /// <summary>
    /// Current fiscal year of the Mandant. Code here checks it for null before use (free-field
    /// captions, AnalyzeData start date, master-data jump), and TearDown disposes it.
    /// </summary>
    private IWirtschaftsjahr _wj;
    /// <summary>
    /// Datencenter für die Auswertungen
    /// </summary>
    private IDatencenter _dc;

    /// <summary>
    /// True until the first successful SetMainDataSet. ModifyGridLayout runs before this flag is
    /// cleared, so only the first load adds the helper column.
    /// </summary>
    bool _initialLoad = true;

    /// <summary>
    /// Initializes a new instance of the <see cref="MainUserControl" /> class.
    /// </summary>
    [Navigation(Uri = RootUri, PreferredView = ViewNames.Standard)]
    public MainUserControl()
    {
      // Must run first, because barMain and resourceImageCollection1 used on the next line are
      // created here.
      InitializeComponent();
      BarHelper.SetSuperTipImages(barMain, resourceImageCollection1);

      // The only assignment of _fibu, which is readonly.
      _fibu = FibuFactory.GetFibu();

      // Statt nach Listen-Text nach numerischem Wert sortieren
      this.gridView1.CustomColumnSort += gridView1_CustomColumnSort;

      // setup export directory
      gridProfileController1.CustomExportDataLocation = Tools.GetProfilePath(Tools.ProfilePathType.Export);
    }

    /// <summary>
    /// Kann von außen aufgerufen werden und startet den Vorlaufdialog
    /// </summary>
    /// <param name="mandant"></param>
    [Navigation(Uri = RootUri + "#ShowVorlaufDialog", PreferredView = ViewNames.Standard)]
    public void ShowVorlaufDialog(string mandant)
    {
      // Entry point used through navigation; the Mandant arrives as text.
      Static.Trace.TraceInformation("ShowVorlaufDialog: Mandant={0}", mandant);
      // Any exception in this block is logged and rethrown as ArgumentOutOfRangeException with the
      // original as inner exception. This includes a non-numeric or null Mandant, and also
      // failures of the fiscal-year lookup, the Datencenter or the dialog run.
      try
      {
        // Int32.Parse throws on null, empty or non-numeric text, e.g. "12a", which lands in the
        // catch below.
        _mandant = Int32.Parse(mandant);
        _wj = _fibu.GetAktuellesWirtschaftsjahr(_mandant);
        _dc = _fibu.GetDatencenter();

        StarteVorlaufDialog();
      }
      catch (Exception ex)
      {
        Static.Trace.TraceEvent(TraceEventType.Error, 2, "Mandant not supplied.\n" + ex);
        throw new ArgumentOutOfRangeException("Mandant not supplied.", ex);
      }
    }

    /// <summary>
    /// Wiederverwendbare Methode zur Befüllung der Grid/Pivot Controls mit den Daten aus dem Datenset
    /// </summary>
    public void SetMainDataSet(DataSet dataSet)
    {
      Static.Trace.TraceInformation("SetMainDataSet");

      // A null DataSet leaves the current binding and _mainDataSet untouched and only reports an
      // error.
      if (dataSet != null)
      {
        _mainDataSet = dataSet;

        // Clearing the columns lets the grid build new columns from the new table, so columns of a
        // previous Funktion do not remain. This also removes the helper column added on the first
        // load.
        gridView1.Columns.Clear();
        // The table is picked by position, not name: AktiveFunktion 3 binds the fourth table of
        // the DataSet. The same table feeds the pivot below.
        gridControl.DataSource = _mainDataSet.Tables[_vorlaufDaten.AktiveFunktion];
        ModifyGridLayout();

        pivotGridControl.Fields.Clear();
        pivotGridControl.DataSource = _mainDataSet.Tables[_vorlaufDaten.AktiveFunktion];
        // The fields were cleared above, so RetrieveFields recreates one pivot field per column of
        // the new table before ModifyPivotLayout formats them.
        pivotGridControl.RetrieveFields();
        ModifyPivotLayout();

        // Cleared only after both layouts ran, so ModifyGridLayout still saw true on the first
        // load.
        _initialLoad = false;
      }
      else
      {
        Static.Trace.TraceEvent(TraceEventType.Error, 1, "Parameter null or empty");
        MessageBox.Show("Fehler bei der Übergabe der Daten.", ViewTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
    
    /// <summary>
    /// Anpassen der Spalten des Grids 
    /// </summary>
    private void ModifyGridLayout()
    {
      // Summensatz bilden
      DevExpress.XtraGrid.Columns.GridColumn col = this.gridView1.Columns[0];

      // The first column gets a count in the footer and in each group row, shown as e.g. "Anzahl:
      // 1,234" with group separators per culture.
      if (col != null)
      {
        col.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
        col.SummaryItem.DisplayFormat = "Anzahl: {0:n0}";

        // Group summaries are cleared before the column loop so reloads do not stack them; the
        // Betrag sum added in the loop then joins the count.
        this.gridView1.GroupSummary.Clear();
        this.gridView1.GroupSummary.Add(DevExpress.Data.SummaryItemType.Count, col.FieldName, col, "Anzahl: {0:n0}");
      }

      // Spalten per Foreach formatieren
      foreach (DevExpress.XtraGrid.Columns.GridColumn gridColumn in this.gridView1.Columns)
      {
        // Ausrichtung
        if (gridColumn.FieldName == "Belegnummer 1" || gridColumn.FieldName == "Belegnummer 2")
        {
          // Document numbers are right-aligned like numbers, even if their column holds text.
          gridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        }

        // Spaltenformat
        if (gridColumn.FieldName == "Buchungsdatum" || gridColumn.FieldName == "Auszifferungsdatum" || gridColumn.FieldName == "Versteu.zeitraum")
        {
          // These date columns are sorted by gridView1_CustomColumnSort through SortDate instead
          // of by text.
          gridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
        }
        // Amount-like columns, matched by exact name or by prefix such as "Saldo ", show two
        // decimals, e.g. 1234.5 becomes 1234.50 with the culture's decimal separator. "USt EU %"
        // gets this format only in the grid, not in the pivot.
        if (gridColumn.FieldName == "Betrag" ||
            gridColumn.FieldName == "Währungsbetrag" ||
            gridColumn.FieldName == "Menge" ||
            gridColumn.FieldName == "Skontierfähiger Betrag" ||
            gridColumn.FieldName == "Skontobetrag" ||
            gridColumn.FieldName == "Skontoprozent" ||
            gridColumn.FieldName == "Anfangsbestand" ||
            gridColumn.FieldName == "Kreditlimit" ||
            gridColumn.FieldName == "Versichert" ||
            gridColumn.FieldName.StartsWith("Planzahl ") ||
            gridColumn.FieldName.StartsWith("Soll-Umsatz ") ||
            gridColumn.FieldName.StartsWith("Haben-Umsatz ") ||
            gridColumn.FieldName.StartsWith("Saldo ") ||
            gridColumn.FieldName.StartsWith("Aktueller ") ||
            gridColumn.FieldName.StartsWith("Warenumsatz ") ||
            gridColumn.FieldName == "USt EU %")
        {
          gridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
          gridColumn.DisplayFormat.FormatString = "F2";
        }
        else if (gridColumn.FieldName == "Währungskurs")
        {
          // Exchange rates keep six decimals, e.g. 1.1 becomes 1.100000.
          gridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
          gridColumn.DisplayFormat.FormatString = "F6";
        }
        else if (gridColumn.FieldName == "Fälligkeitsstruktur")
        {
          // The maturity column is rendered through FaelligkeitFormatProvider instead of a format
          // string.
          gridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
          gridColumn.DisplayFormat.Format = new FaelligkeitFormatProvider();
        }

        // Summensatz
        if (gridColumn.FieldName == "Betrag" )
        {
          // Betrag is summed in the footer and in each group row, shown with the culture's number
          // format.
          gridColumn.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
          gridColumn.SummaryItem.DisplayFormat = "{0:n}";

          this.gridView1.GroupSummary.Add(DevExpress.Data.SummaryItemType.Sum, gridColumn.FieldName, gridColumn, "{0:n}");
        }
      }

      // Free-field captions are only renamed when a fiscal year is known; without it the columns
      // keep their "Freies Feld n" names.
      if (_wj != null)
      {
        bool bFreieFelder = false;
        IList<string> freieFelder = null;

        // Functions 0 and 1 use the booking free-field names, function 3 the debtor names;
        // functions 2 and 4 keep the default captions.
        if (_vorlaufDaten.AktiveFunktion == 0 || _vorlaufDaten.AktiveFunktion == 1) // 0 = KZ, 1 = OP
        {
          freieFelder = _wj.QueryFreieFelderBezBuchung();
          bFreieFelder = true;
        }
        else if (_vorlaufDaten.AktiveFunktion == 3) // 3 = PK
        {
          freieFelder = _wj.QueryFreieFelderBezDebitor();
          bFreieFelder = true;
        }

        if (bFreieFelder)
        {
          // An empty name list renames nothing.
          if (freieFelder.Count > 0)
          {
            // Walks the fixed range 1 to 50. Column "Freies Feld i" gets name i-1 only if it
            // exists and the list is long enough; with three names only fields 1 to 3 are renamed.
            for (int i = 1; i <= 50; i++)
            {
              string sFeldName = "Freies Feld " + i;
              DevExpress.XtraGrid.Columns.GridColumn colFrei = gridView1.Columns.ColumnByFieldName(sFeldName);
              if (colFrei != null)
              {
                if (freieFelder.Count >= i)
                  colFrei.Caption = freieFelder[i - 1];
              }
            }
          }
        }
      }

      // Widths are fitted to the current contents before the helper column is added.
      this.gridView1.BestFitColumns();

      if (_initialLoad)  // hack to avoid affecting visible columns in order to keep user's column visibility settings
      {
        // this fake column ensures that BestFitColumns is calculating the width for all columns 
        col = this.gridView1.Columns.Add();
        if (col != null)
        {
          // The helper column has no field name, is visible and only 1 pixel wide; SetMainDataSet
          // clears it on every later load and it is not added again.
          col.Name = "Last";
          col.Visible = true;
          col.Width = 1;
        }
      }
    }

    /// <summary>
    /// Anpassen der Spalten des Pivot-Controls 
    /// </summary>
    /// 
    private void ModifyPivotLayout()
    {
      // The free-field name list is fetched lazily inside the loop on the first field where _wj is
      // set, then reused for all later fields.
      bool bFreieFelder = false;
      IList<string> freieFelder = null;

      foreach (DevExpress.XtraPivotGrid.PivotGridField field in this.pivotGridControl.Fields)
      {
        // Ausrichtung
        if (field.FieldName == "Belegnummer 1" || field.FieldName == "Belegnummer 2")
        {
          // Both data cells and the field's row or column header values are right-aligned.
          field.Appearance.Cell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
          field.Appearance.Value.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        }

        // Spaltenformat
        if (field.FieldName == "Buchungsdatum" || field.FieldName == "Auszifferungsdatum" || field.FieldName == "Versteu.zeitraum")
        {
          // Pivot sorting of these date fields is done by pivotGridControl_CustomFieldSort through
          // SortDate.
          field.SortMode = PivotSortMode.Custom;
        }
        // Same amount list as the grid, without "USt EU %". CellFormat covers data cells and
        // ValueFormat covers the field values shown as row or column headers, so both show two
        // decimals.
        if (field.FieldName == "Betrag" ||
            field.FieldName == "Währungsbetrag" ||
            field.FieldName == "Menge" ||
            field.FieldName == "Skontierfähiger Betrag" ||
            field.FieldName == "Skontobetrag" ||
            field.FieldName == "Skontoprozent" ||
            field.FieldName == "Anfangsbestand" ||
            field.FieldName == "Kreditlimit" ||
            field.FieldName == "Versichert" ||
            field.FieldName.StartsWith("Planzahl ") ||
            field.FieldName.StartsWith("Soll-Umsatz ") ||
            field.FieldName.StartsWith("Haben-Umsatz ") ||
            field.FieldName.StartsWith("Saldo ") ||
            field.FieldName.StartsWith("Aktueller ") ||
            field.FieldName.StartsWith("Warenumsatz "))
        { 
          field.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
          field.CellFormat.FormatString = "F2";
          field.ValueFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
          field.ValueFormat.FormatString = "F2";
        }
        else if (field.FieldName == "Währungskurs")
        {
          // Six decimals for exchange rates, in cells and header values alike.
          field.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
          field.CellFormat.FormatString = "F6"; 
          field.ValueFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
          field.ValueFormat.FormatString = "F6";
        }
        else if (field.FieldName == "Fälligkeitsstruktur")
        {
          // The custom provider is set separately for cells and header values.
          field.CellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
          field.CellFormat.Format = new FaelligkeitFormatProvider();
          field.ValueFormat.FormatType = DevExpress.Utils.FormatType.Custom;
          field.ValueFormat.Format = new FaelligkeitFormatProvider();
        }

        if (_wj != null)
        {
          // The query runs at most once per call; for functions 2 and 4 no list is fetched and
          // bFreieFelder stays false.
          if (freieFelder == null)
          {
            if (_vorlaufDaten.AktiveFunktion == 0 || _vorlaufDaten.AktiveFunktion == 1) // 0 = KZ, 1 = OP
            {
              freieFelder = _wj.QueryFreieFelderBezBuchung();
              bFreieFelder = true;
            }
            else if (_vorlaufDaten.AktiveFunktion == 3) // 3 = PK
            {
              freieFelder = _wj.QueryFreieFelderBezDebitor();
              bFreieFelder = true;
            }
          }

          if (bFreieFelder)
          {
            if (freieFelder.Count > 0)
            {
              // Maps "Freies Feld n" to list index n-1, e.g. "Freies Feld 12" to 11; any other
              // field keeps -1 and is not renamed.
              int iFreiesFeldNummer = -1;
              switch (field.FieldName)
              {
                case "Freies Feld 1": iFreiesFeldNummer = 0; break;
                case "Freies Feld 2": iFreiesFeldNummer = 1; break;
                case "Freies Feld 3": iFreiesFeldNummer = 2; break;
                case "Freies Feld 4": iFreiesFeldNummer = 3; break;
                case "Freies Feld 5": iFreiesFeldNummer = 4; break;
                case "Freies Feld 6": iFreiesFeldNummer = 5; break;
                case "Freies Feld 7": iFreiesFeldNummer = 6; break;
                case "Freies Feld 8": iFreiesFeldNummer = 7; break;
                case "Freies Feld 9": iFreiesFeldNummer = 8; break;
                case "Freies Feld 10": iFreiesFeldNummer = 9; break;
                case "Freies Feld 11": iFreiesFeldNummer = 10; break;
                case "Freies Feld 12": iFreiesFeldNummer = 11; break;
                case "Freies Feld 13": iFreiesFeldNummer = 12; break;
                case "Freies Feld 14": iFreiesFeldNummer = 13; break;
                case "Freies Feld 15": iFreiesFeldNummer = 14; break;
                case "Freies Feld 16": iFreiesFeldNummer = 15; break;
                case "Freies Feld 17": iFreiesFeldNummer = 16; break;
                case "Freies Feld 18": iFreiesFeldNummer = 17; break;
                case "Freies Feld 19": iFreiesFeldNummer = 18; break;
                case "Freies Feld 20": iFreiesFeldNummer = 19; break;
                case "Freies Feld 21": iFreiesFeldNummer = 20; break;
                case "Freies Feld 22": iFreiesFeldNummer = 21; break;
                case "Freies Feld 23": iFreiesFeldNummer = 22; break;
                case "Freies Feld 24": iFreiesFeldNummer = 23; break;
                case "Freies Feld 25": iFreiesFeldNummer = 24; break;
                case "Freies Feld 26": iFreiesFeldNummer = 25; break;
                case "Freies Feld 27": iFreiesFeldNummer = 26; break;
                case "Freies Feld 28": iFreiesFeldNummer = 27; break;
                case "Freies Feld 29": iFreiesFeldNummer = 28; break;
                case "Freies Feld 30": iFreiesFeldNummer = 29; break;
                case "Freies Feld 31": iFreiesFeldNummer = 30; break;
                case "Freies Feld 32": iFreiesFeldNummer = 31; break;
                case "Freies Feld 33": iFreiesFeldNummer = 32; break;
                case "Freies Feld 34": iFreiesFeldNummer = 33; break;
                case "Freies Feld 35": iFreiesFeldNummer = 34; break;
                case "Freies Feld 36": iFreiesFeldNummer = 35; break;
                case "Freies Feld 37": iFreiesFeldNummer = 36; break;
                case "Freies Feld 38": iFreiesFeldNummer = 37; break;
                case "Freies Feld 39": iFreiesFeldNummer = 38; break;
                case "Freies Feld 40": iFreiesFeldNummer = 39; break;
                case "Freies Feld 41": iFreiesFeldNummer = 40; break;
                case "Freies Feld 42": iFreiesFeldNummer = 41; break;
                case "Freies Feld 43": iFreiesFeldNummer = 42; break;
                case "Freies Feld 44": iFreiesFeldNummer = 43; break;
                case "Freies Feld 45": iFreiesFeldNummer = 44; break;
                case "Freies Feld 46": iFreiesFeldNummer = 45; break;
                case "Freies Feld 47": iFreiesFeldNummer = 46; break;
                case "Freies Feld 48": iFreiesFeldNummer = 47; break;
                case "Freies Feld 49": iFreiesFeldNummer = 48; break;
                case "Freies Feld 50": iFreiesFeldNummer = 49; break;
              }
              if (iFreiesFeldNummer > -1)
              {
                // The caption is set only if the list has an entry at that index, e.g. at least 12
                // names for "Freies Feld 12".
                if (freieFelder.Count > iFreiesFeldNummer)
                  field.Caption = freieFelder[iFreiesFeldNummer];
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Datum VOR Datum in Liste einordnen, unabhängig vom Datentyp
    /// </summary>
    /// <param name="value1"></param>
    /// <param name="value2"></param>
    /// <param name="zweiteilig"></param>
    /// <returns></returns>
    private static int SortDate(string value1, string value2, bool zweiteilig)
    {
      // Compares date texts part by part, returning -1, 0 or 1. With zweiteilig the text is
      // month.year; otherwise it is day.month.year.
      int Result = 0;
      // If either text is null or empty, the culture string compare decides: an empty or null
      // value sorts before any date, and two empty values are equal.
      if (String.IsNullOrEmpty(value1) || String.IsNullOrEmpty(value2))
      {
        // Sort as per default row sorting behavior (Empty values)
        Result = String.Compare(value1, value2, StringComparison.CurrentCulture);
      }
      else
      {
        // Month.year case: "3.12" against "11.11" gives 1, since year 12 beats 11 before the
        // months are looked at. A part that is missing or not numeric throws, and the sort
        // handlers catch this.
        if (zweiteilig)
        {
          // Jahr
          int iYear1 = Int32.Parse(value1.Split('.')[1]);
          // The year is the second dot-separated part here.
          int iYear2 = Int32.Parse(value2.Split('.')[1]);
          if (iYear1 < iYear2)
            Result = -1;
          else if (iYear1 > iYear2)
            Result = 1;
          else
          {
            // Monat
            int iMonat1 = Int32.Parse(value1.Split('.')[0]);
            // Months are compared only when the years are equal.
            int iMonat2 = Int32.Parse(value2.Split('.')[0]);
            if (iMonat1 < iMonat2)
              Result = -1;
            else if (iMonat1 > iMonat2)
              Result = 1;
            else
              Result = 0;
          }
        }
        else
        {
          // Jahr
          int iYear1 = Int32.Parse(value1.Split('.')[2]);
          // Day.month.year case: the year is the third part. For "9.4.12" against "20.3.12" the
          // years match, month 4 beats 3, and the result is 1 without reaching the days.
          int iYear2 = Int32.Parse(value2.Split('.')[2]);
          if (iYear1 < iYear2)
            Result = -1;
          else if (iYear1 > iYear2)
            Result = 1;
          else
          {
            // Monat
            int iMonat1 = Int32.Parse(value1.Split('.')[1]);
            int iMonat2 = Int32.Parse(value2.Split('.')[1]);
            if (iMonat1 < iMonat2)
              Result = -1;
            else if (iMonat1 > iMonat2)
              Result = 1;
            else
            {
              // Tag
              int iTag1 = Int32.Parse(value1.Split('.')[0]);
              // Days decide only when year and month are equal; equal days give 0.
              int iTag2 = Int32.Parse(value2.Split('.')[0]);
              if (iTag1 < iTag2)
                Result = -1;
              else if (iTag1 > iTag2)
                Result = 1;
              else
                Result = 0;
            }
          }
        }
      }
      return Result;
    }

    /// <summary>
    /// Statt nach Listen-Text nach numerischem Wert sortieren
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void gridView1_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
    {
      // Any failure (a non-string cell value, a malformed date) falls back to the grid's default
      // sort for that pair.
      try
      {
        // The cast throws InvalidCastException if the column holds non-string values, e.g. a
        // DateTime; this also leads to the default sort.
        string value1 = (string)e.Value1;
        string value2 = (string)e.Value2;
        // Buchungsdatum and Versteu.zeitraum are read as month.year, Auszifferungsdatum as
        // day.month.year. Other columns leave Handled false and sort normally.
        switch (e.Column.FieldName)
        {
          case "Buchungsdatum":
          case "Versteu.zeitraum":
            e.Result = SortDate(value1, value2, true);
            e.Handled = true;
            break;
          case "Auszifferungsdatum":
            e.Result = SortDate(value1, value2, false);
            e.Handled = true;
            break;
        }
      }
      catch (Exception ex)
      { 
        // Logging here is per comparison pair, so one bad value can produce many trace entries
        // during a sort.
        Static.Trace.TraceEvent(TraceEventType.Error, 2, "Sort error: default sorting applied:\n" + ex.ToString());
        e.Handled = false;
      }
    }

    /// <summary>
    /// Statt nach Listen-Text nach numerischem Wert sortieren
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void pivotGridControl_CustomFieldSort(object sender, PivotGridCustomFieldSortEventArgs e)
    {
      // Pivot counterpart of gridView1_CustomColumnSort with the same column-to-format mapping and
      // the same fallback on errors.
      try
      {
        string value1 = (string)e.Value1;
        string value2 = (string)e.Value2;

        switch (e.Field.FieldName)
        {
          case "Buchungsdatum":
          case "Versteu.zeitraum":
            e.Result = SortDate(value1, value2, true);
            e.Handled = true;
            break;
          case "Auszifferungsdatum":
            e.Result = SortDate(value1, value2, false);
            e.Handled = true;
            break;
        }
      }
      catch (Exception ex)
      {
        Static.Trace.TraceEvent(TraceEventType.Error, 2, "Sort error: default sorting applied:\n" + ex.ToString());
        // Handled false makes the pivot use its default order for this pair.
        e.Handled = false;
      }
    }

    /// <summary>
    /// Startet den Dialog zur Bereitstellung der Vorlaufdaten
    /// </summary>
    private void StarteVorlaufDialog()
    {
      // The dialog gets the Fibu access and the current fiscal year, which may be null.
      VorlaufDialog vorlaufDialog = new VorlaufDialog(_fibu, _wj);
      // Cancel leaves the selection, the data and the controls unchanged.
      if (vorlaufDialog.ShowDialog() == DialogResult.OK)
      {
        _vorlaufDaten = vorlaufDialog.Vorlaufdaten;

        Cursor.Current = Cursors.WaitCursor;

        // The selection must be on the Datencenter before AnalyzeData, which builds _dc.Dataset
        // from it.
        _dc.Vorlaufdaten = _vorlaufDaten;                                                // Daten speichern
        // Only a return value of 0 counts as success. Without a fiscal year the start date passed
        // is DateTime.MinValue.
        if (_dc.AnalyzeData(_mandant, _wj?.Beginn ?? DateTime.MinValue) == 0)
        { 
          // Befüllen der Controls (Grid oder Pivot):
          SetMainDataSet(_dc.Dataset);
        }
        else
        {
          Static.Trace.TraceEvent(TraceEventType.Error, 3, "Error in AnalyzeData()");
          MessageBox.Show("Fehler bei der Bereitstellung der Daten.", ViewTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        // Help is enabled for this control only after a dialog run completed with OK, whether or
        // not the analysis succeeded.
        pdfHelpProvider1.SetShowHelp(this, true);

        Cursor.Current = Cursors.Default;

        // Aufgruf der zu den Vorlaufdaten passenden Standard-Ansicht
        switch (_vorlaufDaten.AktiveFunktion)
        {
          // After the data load, the stored view for the chosen Funktion is applied to the grid.
          // This runs even if AnalyzeData failed; unknown function values load no view.
          case 0: // Kontenzeitraum
            Tools.LoadAnsicht(_vorlaufDaten.KZ_Ansicht, this.gridView1);
            break;
          case 1: // OP-Liste
            Tools.LoadAnsicht(_vorlaufDaten.OP_Ansicht, this.gridView1);
            break;
          case 2: // Sachkontenliste
            Tools.LoadAnsicht(_vorlaufDaten.SK_Ansicht, this.gridView1);
            break;
          case 3: // Personenkontoliste
            Tools.LoadAnsicht(_vorlaufDaten.PK_Ansicht, this.gridView1);
            break;
          case 4: // Kostenstellenliste
            Tools.LoadAnsicht(_vorlaufDaten.KS_Ansicht, this.gridView1);
            break;
          default: // nothing
            break;
        }
      }
    }

    /// <summary>
    /// CSV-Export und Datei öffnen
    /// </summary>
    private void StarteCSVExport()
    {
      // A null or empty result means the save dialog was cancelled, and nothing is written.
      string exportResult = Tools.GetExportFileName(@"CSV-Dateien (*.csv)|*.csv", ".csv"); // FileDialog for Export CSV File
      if (!String.IsNullOrEmpty(exportResult))                                             // Selected File Exists
      {
        try
        {
          // An existing file is removed first, so the new export never mixes with old content.
          if (File.Exists(exportResult))
          {
            File.Delete(exportResult);
          }

          // The file is written in the platform's default encoding, with ';' as separator.
          using (StreamWriter writer = new StreamWriter(exportResult, false, Encoding.Default))
          {
            // Header-Spalten
            StringBuilder line = new StringBuilder();
            // Only visible columns in their shown order are written, so hidden columns are left
            // out of both header and rows.
            foreach (GridColumn col in this.gridView1.VisibleColumns)
            {
              string headerText = col.GetCaption();
              AppendCSVString(ref line, ref headerText);
            }
            writer.WriteLine(line.ToString());

            // Datenzeilen
            for (int r = 0; r < this.gridView1.DataRowCount; r++)
            {
              // One StringBuilder is reused for all rows and emptied before each one. The loop
              // index r serves as the row handle for rows 0 to DataRowCount-1.
              line.Length = 0;
              foreach (GridColumn col in this.gridView1.VisibleColumns)
              {
                string displayText = String.Empty;
                // Boolean cells are written as 1 or 0 from the raw value; all other cells use the
                // display text, so F2, F6 and custom formats appear in the file as on screen.
                if (col.ColumnType == typeof(Boolean))  // in der Displaytext-Spalte 0/1 statt False/True
                {
                  displayText = (this.gridView1.GetRowCellValue(r, col).ToString() == "True") ? "1" : "0";
                }
                else
                {
                  displayText = this.gridView1.GetRowCellDisplayText(r, col);
                }
                // Line breaks inside a cell become spaces, so each grid row stays on one line.
                string cellvalue = displayText.Replace("\n", " ").Replace("\r", " ");
                AppendCSVString(ref line, ref cellvalue);
              }
              writer.WriteLine(line.ToString());
            }
          }
          
          // Soll die erzeugte Datei jetzt geöffnet werden ?
          if (MessageBox.Show(@"Soll die erzeugte CSV-Datei geöffnet werden?", ViewTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
          {
            // Datei öffnen, falls ein Programm dafür zugeordnet ist.
            Desktop.Open(exportResult);
          }
        }
        catch (Exception ex)
        {
          // Any error from delete, write or open is shown to the user and traced; a partly written
          // file may remain.
          MessageBox.Show("Fehler beim CSV-Export:\n" + ex.Message, ViewTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
          Static.Trace.TraceEvent(TraceEventType.Error, 4, "CSV-Export error:\n"+ex.ToString());
        }
      }
    }

    /// <summary>
    /// aktuellen String für CSV formatieren
    /// </summary>
    /// <param name="line"></param>
    /// <param name="data"></param>
    private void AppendCSVString(ref StringBuilder line, ref string data)
    {
      // Both parameters are by reference, so the caller's string is changed too. Example: ' a"b;c
      // ' is trimmed, its quote doubled to a""b;c, then wrapped as "a""b;c" because of the
      // semicolon. A ';' follows every cell, so each line ends with one.
      data = data.Trim();
      // wenn Hochkommas im string, dann doppeln 
      if (data.Contains("\""))
      {
        data = data.Replace("\"", "\"\"");
      }
      // wenn Semikolon im string, dann in Hochkommas einschließen
      if (data.Contains(";"))
      {
        data = data.Insert(0, "\"");
        data = data.Insert(data.Length, "\"");
      }
      // Zelle zusammensetzen
      line.Append(data);
      line.Append(';');
    }

    /// <summary>
    /// Startet den Druck
    /// </summary>
    private void StarteDrucken()
    {
      // Prints only the control on the active tab; other tabs print nothing.
      if (xtraTabControl1.SelectedTabPage == this.xtraTabPage1)      // Gridansicht
      {
        if (this.gridControl != null)
        {
          // Report anlegen
          DevExpress.XtraPrinting.ComponentPrinter reportPrint = new DevExpress.XtraPrinting.ComponentPrinter(this.gridControl);
          // The document is built before the preview opens, and printing happens from the preview,
          // which uses the control's own look and feel.
          reportPrint.CreateDocument();
          // Vorschau aufrufen und aus dieser heraus den Report drucken
          reportPrint.ShowPreview(gridControl.LookAndFeel);
        }
      }
      else if (xtraTabControl1.SelectedTabPage == this.xtraTabPage2) // Pivotansicht
      {
        if (this.pivotGridControl != null)
        {
          // Report anlegen
          DevExpress.XtraPrinting.ComponentPrinter reportPrint = new DevExpress.XtraPrinting.ComponentPrinter(this.pivotGridControl);
          reportPrint.CreateDocument();
          // Vorschau aufrufen und aus dieser heraus den Report drucken
          reportPrint.ShowPreview(pivotGridControl.LookAndFeel);
        }
      }
    }

    /// <summary>
    /// Startet den Aufruf der Hilfe
    /// </summary>
    private void StarteHilfe()
    {
      // Opens the PDF help at the same topic that the designer sets as DefaultHelpString.
      pdfHelpProvider1.ShowHelpManually(this, "HID_FINANZBUCHHALTUNG_AUSWERT_FIBU_DATENCENTER");
    }

    /// <summary>
    /// Sprung in das Kontenblatt
    /// </summary>
    /// <param name="kontoNummer"></param>
    /// <param name="kzguid"></param>
    private void StarteKontenblatt(string kontoNummer, string kzguid)
    {
      // An empty account number or "0" is ignored, e.g. an empty cell whose DBNull value became ""
      // in the double-click handler. This overload passes -1 as view.
      if (kontoNummer.Length > 0 && !kontoNummer.Equals("0"))
      {
        Static.Trace.TraceInformation("ArbeitskontoMainUserControl: StarteKontenblatt(), kontoNummer=" + kontoNummer + ", kzguid=" + kzguid + ".");
        if (kontoNummer.Length > 0 && !kontoNummer.Equals("0"))
        {
          // The Mandant is cast to ulong for the jump call.
          Sprungfunktionen.StarteKontenblattinfo((ulong)_mandant, kontoNummer, kzguid, -1);
        }
      }
    }
    /// <summary>
    /// Same as the two-argument overload, but with an explicit view number, e.g. 3 from the OP
    /// list.
    /// </summary>
    private void StarteKontenblatt(string kontoNummer, string kzguid, int ansicht)
    {
      if (kontoNummer.Length > 0 && !kontoNummer.Equals("0"))
      {
        Static.Trace.TraceInformation($"ArbeitskontoMainUserControl: StarteKontenblatt(), kontoNummer={kontoNummer}, kzguid={kzguid}, ansicht={ansicht}.");
        if (kontoNummer.Length > 0 && !kontoNummer.Equals("0"))
        {
          Sprungfunktionen.StarteKontenblattinfo((ulong)_mandant, kontoNummer, kzguid, ansicht);
        }
      }
    }

    /// <summary>
    /// Sprung in die Kontenstammdaten
    /// </summary>
    /// <param name="kontoNummer"></param>
    private void StarteKontenStammdaten(string kontoNummer)
    {
      Static.Trace.TraceInformation("Datencenter MainUserControl: StarteKontenStammdaten(), kontoNummer=" + kontoNummer + ".");
      try
      {
        // Non-numeric text throws here and is traced as Critical without a message to the user.
        // Only numbers above 0 lead to a jump.
        double dKontoNummer = Double.Parse(kontoNummer);
        if (dKontoNummer > 0)
        {
          // Without a fiscal year the master-data jump cannot run, so only a warning is traced.
          if (_wj == null)
          {
            Static.Trace.TraceEvent(TraceEventType.Warning, 0, "Datencenter MainUserControl: StarteKontenStammdaten(). _wj is null!");
            return;
          }

          string message;
          // A return value of -700 is the only one that shows the message produced by the call;
          // all other results are silently accepted.
          if (Sprungfunktionen.StarteKontenstammConsideringBbsRights(this.Handle, _fibu, _wj, dKontoNummer, out message) == -700)
          {
            MessageBox.Show(message, ViewTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
          }
        }
      }
      catch (Exception ex)
      {
        Static.Trace.TraceEvent(TraceEventType.Critical, 0, ex.ToString());
      }
    }

    /// <summary>
    /// Aktualisieren der Grid-/Pivot Daten entsprechend der alten Vorlaufdaten; Beibehalten der gewählten Ansicht im Grid
    /// </summary>
    private void StarteAktualisierung()
    {
      // Repeats the analysis with the stored selection, without opening the dialog.
      if (_vorlaufDaten != null)
      {
        Cursor.Current = Cursors.WaitCursor;

        _dc.Vorlaufdaten = _vorlaufDaten;
        if (_dc.AnalyzeData(_mandant, _wj?.Beginn ?? DateTime.MinValue) == 0)
        {
          // Updaten der Controls (Grid oder Pivot):
          SetMainDataSet(_dc.Dataset);
        }
        else
        {
          Static.Trace.TraceEvent(TraceEventType.Error, 3, "Error in AnalyzeData()");
          MessageBox.Show("Fehler bei der Bereitstellung der Daten.", ViewTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        // SetMainDataSet rebuilds all grid columns, so the view currently selected in the profile
        // controller is applied again to keep the user's layout.
        string sProfile = gridProfileController1.GetCurrentView(this.gridView1);

        if (sProfile != null)
        {
          Tools.LoadAnsicht(sProfile, this.gridView1);
        }

        Cursor.Current = Cursors.Default;
      }
    }

    #region *** Event handling ***

    /// <summary>
    /// Toolbar buttons and menu entries share the same Starte methods, so both paths behave
    /// identically.
    /// </summary>
    private void barBtnVorlauf_ItemClick(object sender, ItemClickEventArgs e)
    {
      StarteVorlaufDialog();
    }

    private void barBtnCSVExport_ItemClick(object sender, ItemClickEventArgs e)
    {
      StarteCSVExport();
    }

    private void barBtnDrucken_ItemClick(object sender, ItemClickEventArgs e)
    {
      StarteDrucken();
    }

    private void barBtnHilfe_ItemClick(object sender, ItemClickEventArgs e)
    {
      StarteHilfe();
    }

    private void barMenuVorlauf_ItemClick(object sender, ItemClickEventArgs e)
    {
      StarteVorlaufDialog();
    }

    private void barMenuCSVExport_ItemClick(object sender, ItemClickEventArgs e)
    {
      StarteCSVExport();
    }

    private void barMenuDrucken_ItemClick(object sender, ItemClickEventArgs e)
    {
      StarteDrucken();
    }

    private void barMenuHilfe_ItemClick(object sender, ItemClickEventArgs e)
    {
      StarteHilfe();
    }

    private void barMenuAktualisieren_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      StarteAktualisierung();
    }

    private void barButtonAktualisieren_ItemClick(object sender, ItemClickEventArgs e)
    {
      StarteAktualisierung();
    }

    /// <summary>
    /// Öffnen des Kontenblatts aus dem Grid per Doppelklick
    /// </summary>
    private void gridView1_DoubleClick(object sender, EventArgs e)
    {
      // Only mouse double clicks carry DXMouseEventArgs; other double clicks are ignored.
      DevExpress.Utils.DXMouseEventArgs ea = e as DevExpress.Utils.DXMouseEventArgs;
      if (ea != null)
      {
        GridView view = sender as GridView;
        if (view != null)
        {
          // Only hits on a data row or cell go on; headers, footers and empty space do nothing.
          GridHitInfo info = view.CalcHitInfo(ea.Location);
          if (info.InRow || info.InRowCell)
          {
            // In case 0 the caption is also used as the field name when reading the cell, so this
            // only matches while the Konto and Gegenkonto captions equal their field names.
            string sColumnName = info.Column == null ? "N/A" : info.Column.GetCaption();
            string kontoNummer;
            // Function 0 opens the account sheet with the row's KzGuid, 1 opens the sheet with
            // view 3, 2 and 3 open account master data, and 4 opens the sheet without a guid.
            // Other values do nothing.
            switch (_dc.Vorlaufdaten.AktiveFunktion)
            {
              case 0: // Kontenzeitraum
                if (sColumnName.Equals("Konto") || sColumnName.Equals("Gegenkonto"))
                {
                  kontoNummer = view.GetRowCellValue(info.RowHandle, sColumnName).ToString();
                  string kzguid = view.GetRowCellValue(info.RowHandle, "KzGuid").ToString();
                  StarteKontenblatt(kontoNummer, kzguid);
                }
                break;
              case 1: // OP-Liste
                kontoNummer = view.GetRowCellValue(info.RowHandle, "Konto").ToString();
                StarteKontenblatt(kontoNummer, "", 3);
                break;
              case 2: // Sachkontenliste
                kontoNummer = view.GetRowCellValue(info.RowHandle, "Kontonummer").ToString();
                StarteKontenStammdaten(kontoNummer);
                break;
              case 3: // Personenkontoliste
                kontoNummer = view.GetRowCellValue(info.RowHandle, "Kontonummer").ToString();
                StarteKontenStammdaten(kontoNummer);
                break;
              case 4: // Kostenstellenliste
                kontoNummer = view.GetRowCellValue(info.RowHandle, "Kontonummer").ToString();
                StarteKontenblatt(kontoNummer, "");
                break;
            }
          }
        }
      }
    }

    /// <summary>
    /// workaround for bug in devexpress (T579421)
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="keyData"></param>
    /// <returns></returns>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      // WM_SYSKEYDOWN and VK_MENU identify a system key-down of the Alt key.
      const int WM_SYSKEYDOWN = 260;  // http://msdn.microsoft.com/en-us/library/windows/desktop/ms646286%28v=vs.85%29.aspx
      const int VK_MENU = 18;         // https://docs.microsoft.com/de-de/windows/win32/inputdev/virtual-key-codes

      // A lone Alt press selects the first main-menu link, which the designer sets to the barMenu
      // submenu, and consumes the key. This applies only when the bar manager uses Alt for the
      // menu; otherwise the default handling runs.
      if (msg.Msg == WM_SYSKEYDOWN
        && msg.WParam == (IntPtr)VK_MENU)
      {
        if (this.barManager1?.UseAltKeyForMenu ?? false)
        {
          if (this.barManager1.MainMenu?.ItemLinks?.Count > 0)
          {
            barManager1.SelectLink(barManager1.MainMenu.ItemLinks[0]);
            return true;
          }
        }
      }

      return base.ProcessCmdKey(ref msg, keyData);
    }

    /// <summary>
    /// A change of the client number closes this view through its navigation link, because its
    /// loaded data belongs to the old Mandant.
    /// </summary>
    private void Application_NumberChanged(object sender, ChangeEventArgs<int> e)
    {
      if (e.Topic == "name://Dorrinex.Framework.Base/client")
      {
        Static.Trace.TraceInformation("Mandant changed (Closing).");
        ApplicationFactory.Application.CloseLink(RootUri);
      }
    }

    /// <summary>
    /// A change of the fiscal year closes the view, since _wj and the loaded data refer to the old
    /// year.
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
    /// Sends the control title to the application and subscribes to the change events; TearDown
    /// removes the same handlers.
    /// </summary>
    public void BuildUp()
    {
      Static.Trace.TraceInformation("BuildUp");

      ApplicationFactory.Application.OnRaiseTextChanged(
        this, new ChangeEventArgs<string>(RootUri, "name://Dorrinex.Framework.Base/controltitle", ViewTitle));

      ApplicationFactory.Application.NumberChanged += new EventHandler<ChangeEventArgs<int>>(Application_NumberChanged);
      ApplicationFactory.Application.DateTimeChanged += new EventHandler<ChangeEventArgs<DateTime>>(Application_DateTimeChanged);
    }

    /// <summary>
    /// Closing is never blocked, because the control holds no unsaved edits.
    /// </summary>
    public bool CanClose(SaveMode parentSaveMode)
    {
      return true;
    }

    /// <summary>
    /// Disposes the fiscal year and unsubscribes. Removing newly created delegates works because
    /// delegates are equal when target and method match.
    /// </summary>
    public void TearDown()
    {
      Static.Trace.TraceInformation("TearDown");

      _wj?.Dispose();

      ApplicationFactory.Application.NumberChanged -= new EventHandler<ChangeEventArgs<int>>(Application_NumberChanged);
      ApplicationFactory.Application.DateTimeChanged -= new EventHandler<ChangeEventArgs<DateTime>>(Application_DateTimeChanged);
    }
    #endregion

    /// <summary>
    /// Selecting the "Standard" profile makes every grid column visible again, including the helper
    /// column if it exists; other profiles keep their own column visibility.
    /// </summary>
    private void gridProfileController1_GridProfileViewSelected(object sender, GridProfileViewSelectedEventArgs e)
    {
      string sProfile = gridProfileController1.GetCurrentView(this.gridView1);

      if (sProfile != null && sProfile.Equals("Standard"))     // Aufruf der Standardansicht -> alle Spalten anzeigen
      {
        foreach (DevExpress.XtraGrid.Columns.GridColumn gridColumn in this.gridView1.Columns)
        {
          gridColumn.Visible = true;
        }
      }
    }
    

  }
}
