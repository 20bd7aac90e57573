/*
 * Shows accounts in a read-only grid and keeps the grid's focus in step with other controls
 * through CppEvent messages. Initialize binds a DataSet that it looks up by GUID and then adjusts
 * the column layout. When the user focuses a row, the control publishes "ChangeKonto" with that
 * row's account number. HandleCppEvent does the reverse: it moves the focus, rebinds, deletes,
 * locates or inserts rows on request. The ignoreRowChanged flag is raised around the control's own
 * data changes so that these do not publish back. BuildUp and TearDown must be called as a pair,
 * because they add and remove the client and fiscal-year handlers that close the control.
 */
using System;
using System.Diagnostics;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using Microsoft.Practices.CompositeUI.EventBroker;
using Dorrinex.Framework.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;

namespace Dorrinex.App.ReWe.KontoBrowser
{
	/// <summary>
	/// Control für die KontoBrowseransicht
	/// </summary>
	public partial class PersKontoControl : DevExpress.XtraEditors.XtraUserControl, ISupportControlNotification
	{
		/// <summary>
		/// Wurzel-URI für dieses Control.
		/// </summary>
		private const string RootUri = "dorrinex-net://Dorrinex/App/ReWe/KontoBrowser/PersKontoControl";
		/// <summary>
		/// Titeltext des Controls zur Anzeige in der Sidebar.
		/// </summary>
		private const string ViewTitle = "KontoBrowser";
		/// <summary>
		/// Set to true only around programmatic rebinding and row changes, so that the two focus
		/// handlers do not publish "ChangeKonto" for focus moves the control caused itself.
		/// </summary>
		private bool ignoreRowChanged = false;

		/// <summary>
		/// Standardkonstruktor.
		/// </summary>
		[Navigation(Uri = RootUri, PreferredView = ViewNames.ApplicationView)]
		public PersKontoControl()
		{
			// Builds the designer columns and binds them to "BrowserDataTable"; Initialize or
			// "OnRefreshDataSet" later replaces the grid's DataSource.
			InitializeComponent();
		}

		/// <summary>
		/// Control initialisieren
		/// </summary>
		/// <param name="dataSetGUID"></param>
		[Navigation(Uri = RootUri + "#Initialize", PreferredView = ViewNames.ApplicationView)]
		public void Initialize(String dataSetGUID)
		{
			// The Guid constructor throws if dataSetGUID is not a valid GUID string, so a
			// malformed argument aborts initialization before anything is bound.
			Guid id = new Guid(dataSetGUID);
			// The "as" cast yields null when the named object is missing or is not a DataSet; the
			// grid then keeps its old source, but the layout steps below still run.
			DataSet dataSet = ApplicationFactory.Application.GetNamedObject(id) as DataSet;
			if (dataSet != null)
			{
				// Rebinding can move the focused row, so the flag suppresses the focus handlers
				// during the assignment.
				ignoreRowChanged = true;
				this.gridControl1.DataSource = dataSet;
				ignoreRowChanged = false;
			}
			if (gridView1 != null)
			{
				// Best-fit runs first; if no column is visible afterwards, the profile controller
				// applies its standard view, and best-fit runs again for the newly shown columns.
				gridView1.BestFitColumns();
				if (gridView1.VisibleColumns.Count == 0 && gridProfileController1 != null)
				{
					gridProfileController1.SetzeStandardAnsicht(gridView1);
				}
				gridView1.BestFitColumns();
				if (gridView1.VisibleColumns.Count > 0)
				{
					// The last visible column is widened to a fixed 150 pixels after best-fit.
					gridView1.VisibleColumns[gridView1.VisibleColumns.Count-1].Width = 150;
				}
				foreach (GridColumn col in gridView1.Columns)
				{
					// Captions are compared rather than field names; these three date columns
					// switch to custom sorting so that gridView1_CustomColumnSort decides their
					// order.
					if (col.GetCaption() == "Letzte Rechnung" || col.GetCaption() == "Neuanlage am" || col.GetCaption() == "Letzte Änderung am")
					{
						col.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
					}
					if (col.GetCaption() == "Kontonummer")
					{
						col.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
						// The account number is stored as a double; the "0" format shows it
						// without decimals, so 10000.0 displays as "10000".
						col.DisplayFormat.FormatString = "0";
					}
					else if (col.ColumnType.Equals(typeof(double)))
					{
						col.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
						// Every other double column gets two decimals with group separators, so
						// 1234.5 displays as "1,234.50" in an English culture.
						col.DisplayFormat.FormatString = "n2";
					}
				}
			}
		}
		#region C++-Events

		/// <summary>
		/// Sendet eine Message an alle Controls, die das ICppSupport Interface implementiert haben.
		/// </summary>
		[EventPublication("event://Dorrinex.Framework.Base/RaiseCppEvent", PublicationScope.WorkItem)]
		public event EventHandler<CppEventArgs> RaiseCppEvent;
		/// <summary>
		/// Neues Banken und Adressenkonto auswählen.
		/// </summary>
		/// <param name="kontoNr"></param>
		private void ChangeSelectedKonto(double kontoNr)
		{
			// With no subscriber the event is null and nothing is sent. The payload is the
			// double's ToString(), so account 10000 goes out as "10000".
			if (RaiseCppEvent != null)
			{
				RaiseCppEvent(this, new CppEventArgs("ChangeKonto", kontoNr.ToString()));
			}
		}
		/// <summary>
		/// Diese Routine nimmt die Synchronisation mit den anderen DX-Rework-Controls vor.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		[EventSubscription("event://Dorrinex.Framework.Base/HandleCppEvent", ThreadOption.UserInterface)]
		public void HandleCppEvent(object sender, CppEventArgs e)
		{
			// Runs on the UI thread because of ThreadOption.UserInterface; event names not listed
			// below are ignored.
			Static.Trace.TraceInformation("HandleCppEvent: " + e.EventName);
			if (gridView1 != null)
			{
				if (e.EventName == "OnFirst")
				{
					// The Move calls change the focused row with ignoreRowChanged false, so each
					// navigation is published back as "ChangeKonto".
					gridView1.MoveFirst();
				}
				else if (e.EventName == "OnNext")
				{
					gridView1.MoveNext();
				}
				else if (e.EventName == "OnPrev")
				{
					gridView1.MovePrev();
				}
				else if (e.EventName == "OnLast")
				{
					gridView1.MoveLast();
				}
				else if (e.EventName == "OnRefreshDataSet")
				{
					// Same lookup as Initialize, but the column layout is left as it is.
					Guid id = new Guid(e.EventData);
					DataSet dataSet = ApplicationFactory.Application.GetNamedObject(id) as DataSet;
					if (dataSet != null)
					{
						ignoreRowChanged = true;
						this.gridControl1.DataSource = dataSet;
						ignoreRowChanged = false;
					}
				}
				else if (e.EventName == "OnDelete")
				{
					ignoreRowChanged = true;
					// LocateByValue searches from row 0 for the account number parsed from
					// EventData; double.Parse uses the current culture.
					int rowHandle = gridView1.LocateByValue(0, colKontonummer, double.Parse(e.EventData));
					gridView1.DeleteRow(rowHandle);
					ignoreRowChanged = false;
				}
				else if (e.EventName == "OnChangeKonto")
				{
					// If the account is not found, it may be hidden by a column filter; the
					// filters are then cleared and the search is repeated once.
					int rowHandle = gridView1.LocateByValue(0, colKontonummer, double.Parse(e.EventData));
					if (rowHandle < 0)
					{
						gridView1.ClearColumnsFilter();
						rowHandle = gridView1.LocateByValue(0, colKontonummer, double.Parse(e.EventData));
					}
					gridView1.SelectRow(rowHandle);
					// Setting the focus here is not wrapped by the flag, so the focus handler
					// publishes "ChangeKonto" for the located row.
					gridView1.FocusedRowHandle = rowHandle;
				}
				else if (e.EventName == "RefreshKonto")
				{
					Guid id = new Guid(e.EventData);
					DataSet dataSet = ApplicationFactory.Application.GetNamedObject(id) as DataSet;
					// Only the first row of the named DataSet is used, as the updated record of
					// one account; an empty table changes nothing.
					if (dataSet != null && dataSet.Tables[0].Rows.Count > 0)
					{
						DataRow row = dataSet.Tables[0].Rows[0];
						// The direct cast requires "Kontonummer" to hold a boxed double; DBNull or
						// another type throws InvalidCastException.
						Double kontonummer = (Double) row["Kontonummer"];
						// Reaches the grid's own DataSet through its DataView's DataViewManager,
						// so the grid must be bound through a DataView for this step.
						DataSet dataSet2 = (gridView1.DataSource as System.Data.DataView).DataViewManager.DataSet;
						DataColumn[] primaryKey = new DataColumn[1];
						primaryKey[0] = dataSet2.Tables[0].Columns[0];
						// The first column is made the primary key so that Rows.Find can search by
						// account number. This requires that column to be the account number and
						// its values to be unique, otherwise setting the key throws.
						dataSet2.Tables[0].PrimaryKey = primaryKey;
						DataRow foundRow = dataSet2.Tables[0].Rows.Find(kontonummer);
						if (foundRow != null)
						{
							this.gridView1.GetSelectedRows();
							// Assigning ItemArray overwrites every value in the existing row, so
							// both tables need the same column order.
							foundRow.ItemArray = row.ItemArray;
						}
						else
						{
							ignoreRowChanged = true;
							// The record is added as a new row and then located and focused under
							// the flag, so no "ChangeKonto" is published for it.
							dataSet2.Tables[0].Rows.Add(row.ItemArray);
							int rowHandle = gridView1.LocateByValue(0, colKontonummer, kontonummer);
							gridView1.SelectRow(rowHandle);
							gridView1.FocusedRowHandle = rowHandle;
							ignoreRowChanged = false;
						}
					}
				}



			}
		}
		/// <summary>
		/// Eventhandler für die Änderung der Mandantennummer
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Application_NumberChanged(object sender, ChangeEventArgs<int> e)
		{
			// Only the client-number topic closes the control; other number changes pass through
			// unhandled.
			if (e.Topic == "name://Dorrinex.Framework.Base/client")
			{
				Static.Trace.TraceInformation("Mandant changed (Closing).");
				ApplicationFactory.Application.CloseLink(PersKontoControl.RootUri);
			}
		}
		/// <summary>
		/// Eventhandler für die Änderung des Wirtschaftsjahres
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Application_DateTimeChanged(object sender, ChangeEventArgs<DateTime> e)
		{
			// A fiscal-year change closes the control through the same CloseLink call on RootUri.
			if (e.Topic == "name://Dorrinex.Framework.Base/fiscalyear")
			{
				Static.Trace.TraceInformation("WJ changed (Closing).");
				ApplicationFactory.Application.CloseLink(PersKontoControl.RootUri);
			}
		}
		#endregion
		#region ISupportControlNotification-Members
		/// <summary>
		/// Diese Routine nimmt die Initialisierung des Controls vor.
		/// </summary>
		public void BuildUp()
		{
			Static.Trace.TraceInformation("BuildUp");
			// Publishes ViewTitle as the control title, keyed by RootUri.
			ApplicationFactory.Application.OnRaiseTextChanged(this, new ChangeEventArgs<string>(PersKontoControl.RootUri, "name://Dorrinex.Framework.Base/controltitle", PersKontoControl.ViewTitle));
			// These subscriptions hold the control through the application's events until TearDown
			// removes them.
			ApplicationFactory.Application.NumberChanged += Application_NumberChanged;
			ApplicationFactory.Application.DateTimeChanged += Application_DateTimeChanged;
		}

		/// <summary>
		/// Prüft vor dem Schließen des Controls, ob Änderungen vorhanden sind. 
		/// </summary>
		/// <param name="parentSaveMode">Save-Option, wenn ein Parentcontrol aktiv wird.</param>
		/// <returns>true, wenn das Control geschlossen werden kann, false sonst.</returns>
		public bool CanClose(SaveMode parentSaveMode)
		{
			// Always allows closing, since the grid is set to non-editable.
			return true;
		}

		/// <summary>
		/// Diese Routine nimmt das Aufräumen des Controls vor .
		/// </summary>
		public void TearDown()
		{
			Static.Trace.TraceInformation("TearDown");
			ApplicationFactory.Application.NumberChanged -= Application_NumberChanged;
			ApplicationFactory.Application.DateTimeChanged -= Application_DateTimeChanged;
		}
		#endregion

		/// <summary>
		/// Publishes the newly focused account. When the handle has no DataRow, nothing is sent.
		/// </summary>
		private void gridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			if (!ignoreRowChanged)
			{
				DataRow dataRow = gridView1.GetDataRow(e.FocusedRowHandle);
				if (dataRow != null)
				{
					Double kontoNummer = (Double)dataRow["Kontonummer"];
					this.ChangeSelectedKonto(kontoNummer);
				}
			}
		}

		/// <summary>
		/// Does the same as the FocusedRowChanged handler for focused-row object changes, so a
		/// single focus move may publish twice.
		/// </summary>
		private void gridView1_FocusedRowObjectChanged(object sender, FocusedRowObjectChangedEventArgs e)
		{
			if (!ignoreRowChanged)
			{
				DataRow dataRow = gridView1.GetDataRow(e.FocusedRowHandle);
				if (dataRow != null)
				{
					Double kontoNummer = (Double)dataRow["Kontonummer"];
					this.ChangeSelectedKonto(kontoNummer);
				}
			}
		}

		/// <summary>
		/// Unlike the focus handlers, this one does not check ignoreRowChanged, so it also runs for
		/// rows deleted through "OnDelete". It publishes whatever DataRow GetDataRow returns for
		/// e.RowHandle.
		/// </summary>
		private void gridView1_RowDeleted(object sender, DevExpress.Data.RowDeletedEventArgs e)
		{
			DataRow row = gridView1.GetDataRow(e.RowHandle);
			if (row != null)
			{
				Double kontoNummer = (Double)row["Kontonummer"];
				this.ChangeSelectedKonto(kontoNummer);
			}
		}

		private void gridView1_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
		{
			// Only the auto-filter row gets combo editors; each call builds a new
			// RepositoryItemComboBox. The leading empty item lets the user clear the filter.
			if (gridView1.IsFilterRow(e.RowHandle))
			{
				if (e.Column.FieldName == "Bebucht")
				{
					RepositoryItemComboBox cb = new RepositoryItemComboBox();
					cb.Items.Add(""); cb.Items.Add("ja"); cb.Items.Add("nein");
					e.RepositoryItem = cb;
					// HideTextEditor stops typing, so the filter value can only be one of the
					// listed items.
					cb.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
				}
				else if (e.Column.FieldName == "Mit Zusatzadresse")
				{
					RepositoryItemComboBox cb = new RepositoryItemComboBox();
					cb.Items.Add(""); cb.Items.Add("ja"); cb.Items.Add("nein");
					e.RepositoryItem =cb;
					cb.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
				}
				else if (e.Column.FieldName == "Saldovortrag")
				{
					RepositoryItemComboBox cb = new RepositoryItemComboBox();
					// "Saldovortrag" offers its own two texts instead of yes/no.
					cb.Items.Add(""); cb.Items.Add("mit Saldovortrag"); cb.Items.Add("Konto löschen");
					e.RepositoryItem = cb;
					cb.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
				}
				else if (e.Column.FieldName == "Zahlungsart")
				{
					RepositoryItemComboBox cb = new RepositoryItemComboBox();
					// The list of payment types the filter row offers for "Zahlungsart".
					cb.Items.Add(""); cb.Items.Add("kein Zahlungsträger"); cb.Items.Add("Scheck");
					cb.Items.Add("Überweisung"); cb.Items.Add("Auslandszahlung"); cb.Items.Add("externe Abwicklung");
					cb.Items.Add("Basis-Lastschrift"); cb.Items.Add("Firmen-Lastschrift");
					e.RepositoryItem = cb;
					cb.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
				}
				else if (e.Column.FieldName == "Mahnkennzeichen")
				{
					RepositoryItemComboBox cb = new RepositoryItemComboBox();
					cb.Items.Add(""); cb.Items.Add("ja"); cb.Items.Add("nein");
					e.RepositoryItem = cb;
					cb.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
				}
				else if (e.Column.FieldName == "Übergabe Controlling")
				{
					RepositoryItemComboBox cb = new RepositoryItemComboBox();
					// The choices offered for the "Übergabe Controlling" filter.
					cb.Items.Add(""); cb.Items.Add("ohne Kost"); cb.Items.Add("Kost 1"); cb.Items.Add("Kost 2"); cb.Items.Add("Kst 1 und Kst 2");
					e.RepositoryItem = cb;
					cb.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
				}

				else if (e.Column.FieldName == "Immer Avis")
				{
					RepositoryItemComboBox cb = new RepositoryItemComboBox();
					cb.Items.Add(""); cb.Items.Add("ja"); cb.Items.Add("nein");
					e.RepositoryItem = cb;
					cb.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
				}
				else if (e.Column.FieldName == "Einzelüberweisung je OP")
				{
					RepositoryItemComboBox cb = new RepositoryItemComboBox();
					cb.Items.Add(""); cb.Items.Add("ja"); cb.Items.Add("nein");
					e.RepositoryItem = cb;
					cb.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
				}
				else if (e.Column.FieldName == "Ausgabesteuerung")
				{
					RepositoryItemComboBox cb = new RepositoryItemComboBox();
					// The output modes offered for the "Ausgabesteuerung" filter.
					cb.Items.Add(""); cb.Items.Add("Standardausgabe"); cb.Items.Add("Ausgabe per Mail"); cb.Items.Add("Ausgabe per Fax"); cb.Items.Add("Ausgabe auf Drucker");
					e.RepositoryItem = cb;
					cb.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
				}
				else if (e.Column.FieldName == "Kst. 1 Pflicht")
				{
					RepositoryItemComboBox cb = new RepositoryItemComboBox();
					cb.Items.Add(""); cb.Items.Add("ja"); cb.Items.Add("nein");
					e.RepositoryItem = cb;
					cb.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
				}
				else if (e.Column.FieldName == "Kst. 2 Pflicht")
				{
					RepositoryItemComboBox cb = new RepositoryItemComboBox();
					cb.Items.Add(""); cb.Items.Add("ja"); cb.Items.Add("nein");
					e.RepositoryItem = cb;
					cb.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
				}
				else if (e.Column.FieldName == "Mischkonto")
				{
					RepositoryItemComboBox cb = new RepositoryItemComboBox();
					cb.Items.Add(""); cb.Items.Add("ja"); cb.Items.Add("nein");
					e.RepositoryItem = cb;
					cb.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
				}
				else if (e.Column.FieldName == "Diverses Konto")
				{
					RepositoryItemComboBox cb = new RepositoryItemComboBox();
					cb.Items.Add(""); cb.Items.Add("ja"); cb.Items.Add("nein");
					e.RepositoryItem = cb;
					cb.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
				}
				else if (e.Column.FieldName == "Kontohinweis")
				{
					RepositoryItemComboBox cb = new RepositoryItemComboBox();
					// The account-note states offered for the "Kontohinweis" filter.
					cb.Items.Add(""); cb.Items.Add("Standard"); cb.Items.Add("Hinweis"); cb.Items.Add("gesperrt");
					cb.Items.Add("Buchungstexteingabe erzwingen");
					e.RepositoryItem = cb;
					cb.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
				}																	
			}

		}

		private void gridView1_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
		{
			// Applies only to int, long and double columns.
			if (e.Column.ColumnType.Equals(typeof(int)) ||
				e.Column.ColumnType.Equals(typeof(long)) ||
				e.Column.ColumnType.Equals(typeof(double)))
			{
				// Only an exact "0" is blanked. An account number of 0, formatted with "0", shows
				// empty, but a double column formatted "n2" shows "0.00" and stays visible.
				if (e.DisplayText.Equals("0"))
				{
					e.DisplayText = "";
				}
			}

		}


		private void gridView1_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
		{
			// Any exception, such as an empty date cell whose "" fails DateTime.Parse, is
			// swallowed; Handled then stays false and the grid falls back to its default
			// comparison for that pair.
			try
			{
				if (e.Column.FieldName == "Letzte Rechnung")
				{
					// The list-source indices are used to read rows straight from the bound
					// DataView, and each date is parsed from its string form.
					DataRowView Row = (gridView1.DataSource as System.Data.DataView)[e.ListSourceRowIndex1];
					DataRowView Row2 = (gridView1.DataSource as System.Data.DataView)[e.ListSourceRowIndex2];
					string strRow = Row.Row["Letzte Rechnung"].ToString();
					string strRow2 = Row2.Row["Letzte Rechnung"].ToString();
					DateTime value_A = DateTime.Parse(strRow);
					DateTime value_B = DateTime.Parse(strRow2);
					if (value_A < value_B)
					{
						// The result is never 0: equal dates return 1, just as a later first date
						// does.
						e.Result = -1;
						e.Handled = true;
					}
					else if (value_A >= value_B)
					{
						e.Result = 1;
						e.Handled = true;
					}
				}
				else if (e.Column.FieldName == "Neuanlage am")
				{
					// Same parse-and-compare logic, for "Neuanlage am".
					DataRowView Row = (gridView1.DataSource as System.Data.DataView)[e.ListSourceRowIndex1];
					DataRowView Row2 = (gridView1.DataSource as System.Data.DataView)[e.ListSourceRowIndex2];
					string strRow = Row.Row["Neuanlage am"].ToString();
					string strRow2 = Row2.Row["Neuanlage am"].ToString();
					DateTime value_A = DateTime.Parse(strRow);
					DateTime value_B = DateTime.Parse(strRow2);
					if (value_A < value_B)
					{
						e.Result = -1;
						e.Handled = true;
					}
					else if (value_A >= value_B)
					{
						e.Result = 1;
						e.Handled = true;
					}
				}
				else if (e.Column.FieldName == "Letzte Änderung am")
				{
					// Same parse-and-compare logic, for "Letzte Änderung am".
					DataRowView Row = (gridView1.DataSource as System.Data.DataView)[e.ListSourceRowIndex1];
					DataRowView Row2 = (gridView1.DataSource as System.Data.DataView)[e.ListSourceRowIndex2];
					string strRow = Row.Row["Letzte Änderung am"].ToString();
					string strRow2 = Row2.Row["Letzte Änderung am"].ToString();
					DateTime value_A = DateTime.Parse(strRow);
					DateTime value_B = DateTime.Parse(strRow2);
					if (value_A < value_B)
					{
						e.Result = -1;
						e.Handled = true;
					}
					else if (value_A >= value_B)
					{
						e.Result = 1;
						e.Handled = true;
					}
				}
			}
			catch(Exception)
			{ }
		}

	}
}
