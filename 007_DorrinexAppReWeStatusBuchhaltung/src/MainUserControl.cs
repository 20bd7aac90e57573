/*
 * Runs a configurable set of accounting check cases for one client and keeps each case's result in
 * a DataTable with the columns ID, Check, Prüffall, Reihenfolge, Zusatzdaten, Infotext and Status.
 * The table is stored as XML, either in the user's profile or under a path passed in by the
 * caller. Two navigation entries start a run: an interactive view, which builds the toolbar and
 * one dashboard tile per checked case, and a scheduled run, which shows no dialogs. Each entry
 * calls GetInfoHelper, FillMandantBuKreise and LoadStatusBuchhaltungDaten in that order, then
 * PrueffaelleAusfuehren and SetErgebnis. The context, helper and client created on the first call
 * are reused by later runs until TearDown disposes them.
 */
using Dorrinex.App.ReWe.StatusBuchhaltung.Properties;
using Dorrinex.Business.ReWe.Base;
using Dorrinex.Diagnostics;
using Dorrinex.Framework.Base;
using Dorrinex.Framework.Windows.MFCUIBase;
using Dorrinex.Windows.DX;
using DevExpress.XtraBars;
using talrolio;
using WeldeVia.Definitions;
using ResourceConnection = WeldeVia.Definitions.ResourceConnector;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Dorrinex.App.ReWe.StatusBuchhaltung
{
    public class MainUserControl : DevExpress.XtraEditors.XtraUserControl
        , ISupportControlNotification
    {
        private FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// Navigation root used by both entry attributes and by CloseLink when the client or fiscal
        /// year changes.
        /// </summary>
        private const string RootUri = "dorrinex-net://Dorrinex/App/ReWe/StatusBuchhaltung";
        /// <summary>
        /// File name of the stored check table, placed inside the directory returned by
        /// GetProfilePath.
        /// </summary>
        private const string ProfileFilename = "StatusBuchhaltungDaten.xml";
        private const string RootDir = "StatusBuchhaltung";

        private const string ViewTitle = "Fibu Verarbeitungsstatus";

        /// <summary>
        /// The check table shared by loading, evaluation, the dashboard and the settings dialog,
        /// which receives it by ref.
        /// </summary>
        public DataTable _Prueffaelle;

        private ReweAbstimmInfoHelper _infoHelper;
        /// <summary>
        /// Context taken once from the library in GetInfoHelper; every later library use passes it
        /// to ReLock, and it is nulled only in TearDown.
        /// </summary>
        private IContext _context;
        /// <summary>
        /// Result lines from the helper; SetErgebnis only checks whether a line with a row's ID
        /// exists.
        /// </summary>
        private List<ReweAbstimmInfoErgebnisZeile> _ergebnisListe;
        private IFibu _fibu;

        private int _mandantNr;
        /// <summary>
        /// Empty in view mode, which selects the user profile location and allows message boxes;
        /// the scheduled entry sets it to the target directory.
        /// </summary>
        private string _pfadFibuVerarbeitungsstatusXML;

        private IMandant _mandant;
        private IList<Auswertungskreis> _auskreisList;

        private const string _individuellerBuchungskreis = "Individueller Auswertungskreis";
        private Dorrinex.Resources.ImageCollections.ResourceImageCollection resourceImageCollection2;
        private BarManager barManager1;
        private System.ComponentModel.IContainer components;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarLargeButtonItem barLargeButtonItem1;
        private BarButtonItem barButtonEinstellungen;
        private BarSubItem barSubItem1;
        private BarButtonItem barButtonRefresh;
        private BarButtonItem barButtonHilfe;
        private BarStaticItem barStaticItem1;
        private Bar barMain;
        private PDFHelpProvider pdfHelpProviderStatusBuchhaltung;

        /// <summary>
        /// Builds no controls; the view entry creates them on its first run, while the scheduled
        /// entry never does.
        /// </summary>
        [Navigation(Uri = RootUri, PreferredView = ViewNames.View)]
        public MainUserControl()
        {
        }

        [Navigation(Uri = RootUri + "#PrueffaelleAusfuehrenView")]
        private short PrueffaelleAusfuehrenView(string mandantennr)
        {
            // Convert.ToInt32 throws FormatException for text that is not a number.
            _mandantNr = Convert.ToInt32(mandantennr);
            _pfadFibuVerarbeitungsstatusXML = String.Empty;

            // Must run before FillMandantBuKreise and LoadStatusBuchhaltungDaten, because both
            // need _context, and the default rows need _fibu and _mandant.
            GetInfoHelper();

            FillMandantBuKreise();

            // A non-null result list means a view run already happened on this instance, so the
            // controls exist and only the list is emptied.
            if (_ergebnisListe != null)
                _ergebnisListe.Clear();
            else
            {
                _ergebnisListe = new List<ReweAbstimmInfoErgebnisZeile>();

                InitializeComponent();
            }
            BarHelper.SetSuperTipImages(barMain, resourceImageCollection2);

            LoadStatusBuchhaltungDaten();

            string guid = "view";
            bool bNurStatusUndefined = true;

            // Evaluates only rows whose stored Status is 0. Rows already marked 1 or 3 keep that
            // status until the refresh button rechecks everything.
            if (PrueffaelleAusfuehren(guid, bNurStatusUndefined) == 0)
            {
                // Tiles from an earlier run are removed before SetErgebnis saves and
                // DashboardGenerieren adds one tile per checked row.
                flowLayoutPanel1.Controls.Clear();
                SetErgebnis(guid, bNurStatusUndefined);
                DashboardGenerieren();

                return 0;
            }

            // Returns -1 when the library, the context or the helper was unavailable or the run
            // threw; the dashboard is then left unchanged.
            return -1;
        }

        [Navigation(Uri = RootUri + "#PrueffaelleAusfuehrenScheduled")]
        private short PrueffaelleAusfuehrenScheduled(string mandantennr, string pfadFibuVerarbeitungsstatusXML)
        {
            // Same run as the view entry, but every checked row is evaluated, nothing is drawn,
            // and the table is saved under the given path.
            _mandantNr = Convert.ToInt32(mandantennr);
            _pfadFibuVerarbeitungsstatusXML = pfadFibuVerarbeitungsstatusXML;
            
            GetInfoHelper();

            FillMandantBuKreise();

            if (_ergebnisListe != null)
                _ergebnisListe.Clear();

            _ergebnisListe = new List<ReweAbstimmInfoErgebnisZeile>();

            LoadStatusBuchhaltungDaten();

            string guid = "scheduled";
            bool bNurStatusUndefined = false;

            if (PrueffaelleAusfuehren(guid, bNurStatusUndefined) == 0)
            {
                SetErgebnis(guid, bNurStatusUndefined);

                return 0;
            }

            return -1;
        }
        private short PrueffaelleAusfuehren(string guid, bool bNurStatusUndefined = false)
        {
            short sRet = -1;
            if (_infoHelper != null)
            {
                // The current fiscal year's booking month is passed as both the first and second
                // month. It stays an empty string when no current fiscal year exists.
                IWirtschaftsjahr aktWj = _fibu.GetAktuellesWirtschaftsjahr(_mandantNr);
                string mp = "";
                if (aktWj != null)
                    mp = aktWj.BuchungsMonatAsString;
                _infoHelper.SetRahmendaten(_mandantNr, mp, mp, "", false);
                // The fiscal year object is disposed right after its month text has been read.
                if (aktWj != null)
                    aktWj.Dispose();
            }

            try
            {
                using (IBOLibrary library = ResourceConnection.ConnectToLibrary(ResourceConnection.ConnectionType.ConnOpen))
                {
                    if (library != null)
                    {
                        // The helper runs against the context stored by GetInfoHelper, so it has
                        // to be reattached to the newly opened library before any case is added.
                        library.ReLock(_context);

                        if (_context != null)
                        {
                            if (_infoHelper != null)
                            {
                                foreach (DataRow row in _Prueffaelle.Rows)
                                {
                                    // In view mode a row whose stored Status is not 0 is not
                                    // handed to the helper. SetErgebnis applies the same filter,
                                    // so such rows keep their earlier status.
                                    if (bNurStatusUndefined && Convert.ToInt16(row["Status"]) != 0)
                                        continue;

                                    // Only checked rows are added, together with their Zusatzdaten
                                    // text as the case's extra data.
                                    if (Convert.ToBoolean(row["Check"]))
                                        _infoHelper.AddPruefFall(Convert.ToInt32(row["ID"]), Convert.ToBoolean(row["Check"]), row["Zusatzdaten"].ToString());
                                }
                                _ergebnisListe.Clear();
                                _infoHelper.AuswertungStarten();
                                // The list is replaced by the helper's own result list, which
                                // SetErgebnis then reads.
                                _ergebnisListe = _infoHelper.GetErgebnisZeilen();

                                sRet = 0;
                            }
                            else
                            {
                                // Scheduled runs fail without any dialog; the caller only sees the
                                // -1 result.
                                if (guid != "scheduled")
                                    MessageBox.Show("Auswertung konnte nicht erstellt werden(InfoHelper konnte nicht erstellt werden).", "DORRINEX", MessageBoxButtons.OK);
                            }
                            library.UnLock();
                        }
                        library.Close();
                    }
                    else
                    {
                        if (guid != "scheduled")
                            MessageBox.Show("Die Library konnte nicht geöffnet werden.", "DORRINEX", MessageBoxButtons.OK);
                    }
                }
            }
            catch (Exception ex)
            {
                if (guid != "scheduled")
                    MessageBox.Show(String.Format("Fibu Verarbeitungsstatus konnte nicht geöffnet werden: {0}", ex), "DORRINEX", MessageBoxButtons.OK);
            }

            // These handlers are removed before they are added again on every run, including the
            // refresh and settings buttons and BuildUp, so only one subscription exists for
            // TearDown to remove.
            ApplicationFactory.Application.NumberChanged -= Application_NumberChanged;
            ApplicationFactory.Application.DateTimeChanged -= Application_DateTimeChanged;
            ApplicationFactory.Application.NumberChanged += Application_NumberChanged;
            ApplicationFactory.Application.DateTimeChanged += Application_DateTimeChanged;

            return sRet;
        }
        private void SetErgebnis(string guid, bool bNurStatusUndefined = false)
        {
            string sStatusSummary = "";

            // When the helper returns no result list, nothing is updated or saved, so
            // statuses and the time stamp stay as they were in the file.
            if (_ergebnisListe != null)
            {
                // Walks every row, not only the evaluated ones, so StatusSum reflects the whole
                // table.
                foreach (DataRow row in _Prueffaelle.Rows)
                {
                    // A skipped row keeps its stored status, but a stored 1 still raises the
                    // summary. Example: a skipped row with Status 1 and no new findings still
                    // gives StatusSum "1".
                    if (bNurStatusUndefined && Convert.ToInt16(row["Status"]) != 0)
                    {
                        if (Convert.ToInt16(row["Status"]) == 1)
                            sStatusSummary = "1";
                        continue;
                    }

                    // Any result line with the row's ID counts as open work for that case. The
                    // number and content of the lines is not used here.
                    var obj = _ergebnisListe.FirstOrDefault(item => item.PrueffallID == Convert.ToInt32(row["ID"]));

                    if (Convert.ToBoolean(row["Check"]))
                    {
                        if (obj != null)
                        {
                            row["Status"] = 1;
                            // StatusSum starts empty on each run and is raised to "1" here or
                            // for a skipped row that still holds open work.
                            sStatusSummary = "1";
                        }
                        else
                        {
                            // Status 3 means the case was checked and the helper returned no line
                            // for it. Example: rows with ID a and ID b are checked, the helper
                            // returns a line for a only, so a gets 1 and b gets 3.
                            row["Status"] = 3;
                        }
                    }
                    else
                    {
                        // Unchecked rows are reset to 0, so an unchecked case never keeps an old
                        // result.
                        row["Status"] = 0;
                    }
                }

                // Empty when no row ended with Status 1, otherwise "1".
                _Prueffaelle.ExtendedProperties["StatusSum"] = sStatusSummary;

                // Records which kind of run wrote the file last.
                if (guid == "scheduled")
                    _Prueffaelle.ExtendedProperties["Scheduled"] = "1";
                else
                    _Prueffaelle.ExtendedProperties["Scheduled"] = "0";

                _Prueffaelle.AcceptChanges();
                // Saving also stamps TimeStamp with the current time, which the dashboard caption
                // shows.
                SaveStatusBuchhaltungDaten();

                if (guid == "scheduled")
                    _fibu.RefreshBars();
            }
        }
        private void DashboardGenerieren()
        {
            DataView dv = _Prueffaelle.DefaultView;
            // Tiles follow the Reihenfolge value in ascending order, not the order of rows in the
            // table.
            dv.Sort = "Reihenfolge";

            foreach (DataRowView row in dv)
            {
                if (Convert.ToBoolean(row["Check"]))
                {
                    var db = new ReWeDashBoardControl();
                    db.SetTitle(Convert.ToString(row["Prüffall"]));
                    db.SetParams(_mandantNr);

                    // The info text is shown only when there is open work (Status 1). For Status 0
                    // and 3 the third line stays empty.
                    if (Convert.ToInt16(row["Status"]) == 1)
                        db.SetTitle3(Convert.ToString(row["Infotext"]));
                    else
                        db.SetTitle3("");

                    db.SetStatus(Convert.ToInt16(row["Status"]));
                    // The stored ID is cast directly to the check-case enum, so IDs in the file
                    // must match its values.
                    db.SetPrueffallId((ePruefIDTyp)Convert.ToInt32(row["ID"]));

                    flowLayoutPanel1.Controls.Add(db);
                }
            }

            // Shows the time stamp written by the last save, as kept in the table's extended
            // properties.
            barStaticItem1.Caption = "Status vom: " + _Prueffaelle.ExtendedProperties["TimeStamp"];
        }
        /// <summary>
        /// Loads the client for _mandantNr and its evaluation circles. _mandant is needed later by
        /// DoCheckForANLProjekt when default or missing rows are created.
        /// </summary>
        private void FillMandantBuKreise()
        {
            try
            {
                using (IBOLibrary library = ResourceConnection.ConnectToLibrary(ResourceConnection.ConnectionType.ConnOpen))
                {
                    if (library != null)
                    {
                        library.ReLock(_context);

                        // Without a context the method returns early and leaves _mandant and
                        // _auskreisList unchanged.
                        if (_context != null)
                        {
                            _mandant = library.GetMandant((uint)_mandantNr, false);
                            if (_mandant != null)
                            {
                                _auskreisList = _mandant.LoadAuswertungskreise();
                            }
                            library.UnLock();
                        }
                        else
                        {
                            return;
                        }

                    }
                    else
                    {
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only shown in view mode, and only the inner exception is put into the
                // text.
                if (String.IsNullOrEmpty(_pfadFibuVerarbeitungsstatusXML))
                    MessageBox.Show(String.Format("Die Auswertungskreise konnten nicht ermittelt werden. ({0})", ex.InnerException), "DORRINEX", MessageBoxButtons.OK);
            }
        }
        private void GetInfoHelper()
        {
            try
            {
                // Runs only once per instance. Later calls keep the existing context, helper and
                // Fibu object until TearDown nulls the context.
                if (_context == null)
                {
                    using (IBOLibrary library = ResourceConnection.ConnectToLibrary(ResourceConnection.ConnectionType.ConnOpen))
                    {
                        if (library != null)
                        {
                            // The context taken here stays stored after UnLock and is reattached
                            // by ReLock in the other methods.
                            _context = library.Lock();

                            if (_context != null)
                            {
                                _infoHelper = new ReweAbstimmInfoHelper();

                                if (_infoHelper == null)
                                    MessageBox.Show("Der InfoHelper konnte nicht angelegt werden.", "DORRINEX", MessageBoxButtons.OK);
                            }
                            else
                            {
                                if (String.IsNullOrEmpty(_pfadFibuVerarbeitungsstatusXML))
                                    MessageBox.Show("Der Kontext konnte nicht angelegt werden.", "DORRINEX", MessageBoxButtons.OK);
                            }
                            
                            library.UnLock();
                            library.Close();
                        }
                        else
                        {
                            if (String.IsNullOrEmpty(_pfadFibuVerarbeitungsstatusXML))
                                MessageBox.Show("Die Library konnte nicht geöffnet werden.", "DORRINEX", MessageBoxButtons.OK);
                        }
                    }

                    // The Fibu object is fetched even when opening the library failed, as long as
                    // no exception was thrown before.
                    _fibu = FibuFactory.GetFibu();
                }
            }
            catch (Exception ex)
            {
                if (String.IsNullOrEmpty(_pfadFibuVerarbeitungsstatusXML))
                    MessageBox.Show(String.Format("Fibu Verarbeitungsstatus konnte nicht geöffnet werden: {0}", ex), "DORRINEX", MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// Picks the directory for the XML file and creates it if it is missing. Example: a given
        /// path X becomes X combined with StatusBuchhaltung; an empty path uses the Fibu user
        /// profile location for StatusBuchhaltung.
        /// </summary>
        public string GetProfilePath()
        {
            string path = String.Empty;
            if (_pfadFibuVerarbeitungsstatusXML.Length == 0)
            {
                path = ProfileHelper.GetProfileLocation(new ProfileContext(ProfileType.User, Configuration.ModuleNumber.Fibu, RootDir));
            }
            else
            {
                path = Path.Combine(_pfadFibuVerarbeitungsstatusXML, RootDir);
            }

            if (path != String.Empty && !Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            return path;
        }
        public void LoadStatusBuchhaltungDaten()
        {
            // A fresh table replaces any earlier one, so edits not yet saved are dropped on every
            // load.
            _Prueffaelle = new DataTable();
            _Prueffaelle.TableName = "PruefschritteTable ";

            Static.Trace.TraceInformation("LoadStatusBuchhaltungDaten: FileName={0}", ProfileFilename);

            string filename = Path.Combine(GetProfilePath(), ProfileFilename);

            if (File.Exists(filename))
            {
                // Load the settings.
                using (FileStream stream = File.Open(filename, FileMode.Open, FileAccess.Read))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(DataTable));
                    // The stored file supplies the columns, primary key, rows and extended
                    // properties, replacing the empty table created above.
                    _Prueffaelle = serializer.Deserialize(stream) as DataTable;
                }

                // Updates the texts first, then adds rows for newer check cases, then removes the
                // retired case. That last step also saves the file.
                UpdateBezeichnungen();
                AppendMissingRows();
                DeleteDepricatedRows();
            }
            else
            {
                Static.Trace.TraceInformation("Fibu Verarbeitungsstatus: Defaults loaded.");

                // Create the defaults.
                var statusColumn = _Prueffaelle.Columns.Add("ID", typeof(int));
                _Prueffaelle.Columns.Add("Check", typeof(bool));
                _Prueffaelle.Columns.Add("Prüffall", typeof(string));
                _Prueffaelle.Columns.Add("Reihenfolge", typeof(int));
                _Prueffaelle.Columns.Add("Zusatzdaten", typeof(string));
                _Prueffaelle.Columns.Add("Infotext", typeof(string));
                _Prueffaelle.Columns.Add("Status", typeof(short));

                // ID is the primary key, so adding a second row with the same check case throws.
                _Prueffaelle.PrimaryKey = new DataColumn[] { statusColumn };

                // Default order values are 0, 1, 2, 4, 5, 6, 7 and 8. Every row starts with Status
                // 0, so the first view run evaluates all checked cases.
                _Prueffaelle.Rows.Add(ePruefIDTyp.ptBuchungsstapelAktualisiertJournalisiert, 1, "Buchungsstapel aktualisiert/journalisiert", 0, "", "Für die akt. Buchungsperiode sind noch nicht aktualisierte/journalisierte Buchungsstapel vorhanden", 0);
                _Prueffaelle.Rows.Add(ePruefIDTyp.ptUStVASendedatumerreicht, 1, "UStVA gesendet", 1, "", "Für die akt. Buchungsperiode wurde noch keine UStVA versandt", 0);
                _Prueffaelle.Rows.Add(ePruefIDTyp.ptBankkontoauszuegeVerarbeitet, 1, "Bankkontoauszüge verarbeitet", 2, "", "Es stehen noch Bankkontoauszüge zum Import bereit", 0);
                _Prueffaelle.Rows.Add(ePruefIDTyp.ptFibuOffenePostenAlteOP, 1, "Kassen-/Rechnungsbuch Buchungen verarbeitet", 4, "", "Es stehen noch Kassen-/Rechnungsbuch Buchungen zum Import bereit", 0);
                _Prueffaelle.Rows.Add(ePruefIDTyp.ptInvDuplicatSide, 1, "DORRINEX OneClick Daten verarbeitet", 5, "", "Es stehen noch DORRINEX OneClick Daten zum Import bereit", 0);
                // These two cases start checked only if the current fiscal year has standing-entry
                // batches, or if the client has an asset project.
                _Prueffaelle.Rows.Add(ePruefIDTyp.ptDauerbuchungsstapelVerbucht, DoCheckForDauerbuchungsstapel(), "Dauerbuchungen verbucht", 6, "", "Es sind bis zur akt. Buchungsperiode noch nicht verbuchte Dauerbuchungen vorhanden", 0);
                _Prueffaelle.Rows.Add(ePruefIDTyp.ptAnlagenABSGebucht, DoCheckForANLProjekt(), "Abschreibung Buchungen erstellt", 7, "", "Es sind bis zur akt. Buchungsperiode noch Abschreibungsbuchungen zu erstellen", 0);
                // The payroll voucher case starts unchecked.
                _Prueffaelle.Rows.Add(ePruefIDTyp.ptLohnBuchungsbelegErstellt, 0, "Lohn Buchungsbeleg erstellt", 8, "", "Für die aktuelle Buchungsperiode wurde noch kein Lohn Buchungsbeleg erstellt", 0);
                
                // StatusSum and TimeStamp start empty, and Scheduled starts as "0", until the
                // first SetErgebnis and save.
                _Prueffaelle.ExtendedProperties.Add("StatusSum", "");
                _Prueffaelle.ExtendedProperties.Add("TimeStamp", "");
                _Prueffaelle.ExtendedProperties["Scheduled"] = "0";

                _Prueffaelle.AcceptChanges();
            }
        }
        /// <summary>
        /// Returns true only when a context and a client exist and the client has an Anl project
        /// for the value 0. On an exception it shows the inner exception and returns false.
        /// </summary>
        private bool DoCheckForANLProjekt()
        {
            bool ret = false;

            try
            {
                using (IBOLibrary library = ResourceConnection.ConnectToLibrary(ResourceConnection.ConnectionType.ConnOpen))
                {
                    if (library != null)
                    {
                        library.ReLock(_context);

                        if (_context != null && _mandant != null)
                            if (_mandant.GetProject(ProjektSachgebiet.Anl, 0) != null)
                                ret = true;

                        library.UnLock();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(String.Format("Die Prüfung auf ein vorhandenes ANL-Projekt konnte nicht durchgeführt werden. ({0})", ex.InnerException), "DORRINEX", MessageBoxButtons.OK);
            }

            return ret;
        }
        /// <summary>
        /// Returns false when there is no Fibu object or no current fiscal year. Otherwise it asks
        /// the fiscal year whether standing-entry batches exist.
        /// </summary>
        private bool DoCheckForDauerbuchungsstapel()
        {
            bool ret = false;

            if (_fibu != null)
            {
                IWirtschaftsjahr actWJ = _fibu.GetAktuellesWirtschaftsjahr(Convert.ToInt32(_mandantNr));

                if (actWJ != null)
                    ret = actWJ.ExistDauerbuchungsstapel();
            }

            return ret;
        }
        /// <summary>
        /// Older files lack these three cases. They are added with Status 0, so the next view run
        /// evaluates them. The first two get the order value 5 rather than their default order
        /// values.
        /// </summary>
        private void AppendMissingRows()
        {
            if (IsExistRowInPrueffaelle(ePruefIDTyp.ptDauerbuchungsstapelVerbucht) == false)
            {
                _Prueffaelle.Rows.Add(ePruefIDTyp.ptDauerbuchungsstapelVerbucht, DoCheckForDauerbuchungsstapel(), "Dauerbuchungen verbucht", 5, "", "Es sind bis zur akt. Buchungsperiode noch nicht verbuchte Dauerbuchungen vorhanden", 0);
            }
            if (IsExistRowInPrueffaelle(ePruefIDTyp.ptAnlagenABSGebucht) == false)
            {
                _Prueffaelle.Rows.Add(ePruefIDTyp.ptAnlagenABSGebucht, DoCheckForANLProjekt(), "Abschreibung Buchungen erstellt", 5, "", "Es sind bis zur akt. Buchungsperiode noch Abschreibungsbuchungen zu erstellen", 0);
            }
            if (IsExistRowInPrueffaelle(ePruefIDTyp.ptLohnBuchungsbelegErstellt) == false)
            {
                _Prueffaelle.Rows.Add(ePruefIDTyp.ptLohnBuchungsbelegErstellt, 0, "Lohn Buchungsbeleg erstellt", 8, "", "Für die aktuelle Buchungsperiode wurde noch kein Lohn Buchungsbeleg erstellt", 0);
            }
            _Prueffaelle.AcceptChanges();
        }
        private void DeleteDepricatedRows()
        {
            // The existing comment names the retired case this ID stands for.
            int iSearchTypeRow = 43; //ptInvBuchungenVerarbeitet

            // Löschen der abgeschafften Zeile
            IEnumerable<DataRow> query = from myRow in _Prueffaelle.Rows.Cast<DataRow>()
                                         where (int)myRow["ID"] == iSearchTypeRow
                                         select myRow;

            if (query.Count() != 0)
            {
                foreach (var row in query)
                {
                    _Prueffaelle.Rows.Remove(row);
                    if (query.Count() == 0)
                        break;
                }
            }

            _Prueffaelle.AcceptChanges();
            // Runs on every load of an existing file, so the file is always rewritten and its
            // TimeStamp renewed, even when no row was removed.
            SaveStatusBuchhaltungDaten();
        }
        /// <summary>
        /// True if at least one row has the given ID. The (int) cast needs the ID column to hold
        /// int values, as the default table defines.
        /// </summary>
        private bool IsExistRowInPrueffaelle(ePruefIDTyp eSearchRowPrueffall)
        {
            int iSearchTypeRow = (int)eSearchRowPrueffall; 

            // Prüfung ob Tabelle mit der Zeile existiert
            IEnumerable<DataRow> query = from myRow in _Prueffaelle.Rows.Cast<DataRow>()
                                         where (int)myRow["ID"] == iSearchTypeRow
                                         select myRow;

            if (query.Count() == 0)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Aktualisiert die Bezeichnungen im Dashboard (Caption & Infotext)
        /// </summary>
        private void UpdateBezeichnungen()
        {
            // Overwrites stored captions and info texts with the current ones on every load. IDs
            // with an empty case, and IDs not listed at all, keep their stored texts.
            foreach (DataRow row in _Prueffaelle.Rows)
            {
                switch ((ePruefIDTyp)Convert.ToInt32(row["ID"]))
                {
                    case ePruefIDTyp.ptBuchungsstapelAktualisiertJournalisiert:
                        row["Prüffall"] = "Buchungsstapel aktualisiert/journalisiert";
                        row["Infotext"] = "Für die akt. Buchungsperiode sind noch nicht aktualisierte/journalisierte Buchungsstapel vorhanden";
                        break;
                    case ePruefIDTyp.ptUStVASendedatumerreicht:
                        row["Prüffall"] = "UStVA gesendet";
                        row["Infotext"] = "Für die akt. Buchungsperiode wurde noch keine UStVA versandt";
                        break;
                    case ePruefIDTyp.ptBankkontoauszuegeVerarbeitet:
                        row["Prüffall"] = "Bankkontoauszüge verarbeitet";
                        row["Infotext"] = "Es stehen noch Bankkontoauszüge zum Import bereit";
                        break;
                    case ePruefIDTyp.ptInvBuchungenVerarbeitet:
                        row["Prüffall"] = "Angebot u. Rechnung Buchungen verarbeitet";
                        row["Infotext"] = "Es stehen noch Angebot u. Rechnung Buchungen zum Import bereit";
                        break;
                    case ePruefIDTyp.ptFibuOffenePostenAlteOP: //Handkassa/OP(Beide werden als ptFibuOffenePostenAlteOP übergeben)
                        row["Prüffall"] = "Kassen-/Rechnungsbuch Buchungen verarbeitet";
                        row["Infotext"] = "Es stehen noch Kassen-/Rechnungsbuch Buchungen zum Import bereit";
                        break;
                    case ePruefIDTyp.ptInvDuplicatSide:
                        row["Prüffall"] = "DORRINEX OneClick Daten verarbeitet";
                        row["Infotext"] = "Es stehen noch DORRINEX OneClick Daten zum Import bereit";
                        break;
                    case ePruefIDTyp.ptDauerbuchungsstapelVerbucht:
                        row["Prüffall"] = "Dauerbuchungen verbucht";
                        row["Infotext"] = "Es sind bis zur akt. Buchungsperiode noch nicht verbuchte Dauerbuchungen vorhanden";
                        break;
                    case ePruefIDTyp.ptAnlagenABSGebucht:
                        row["Prüffall"] = "Abschreibung Buchungen erstellt";
                        row["Infotext"] = "Es sind bis zur akt. Buchungsperiode noch Abschreibungsbuchungen zu erstellen";
                        break;
                    case ePruefIDTyp.ptLohnBuchungsbelegErstellt:
                        row["Prüffall"] = "Lohn Buchungsbeleg erstellt";
                        row["Infotext"] = "Für die aktuelle Buchungsperiode wurde noch kein Lohn Buchungsbeleg erstellt";
                        break;
                    case ePruefIDTyp.ptBelegnummernAusVorgaengen:
                        break;
                    case ePruefIDTyp.ptOhneBelegnummerImBelegarchiv:
                        break;
                    case ePruefIDTyp.ptDubletteBelegnummerImBelegarchiv:
                        break;
                    case ePruefIDTyp.ptInvRSPoolObjekte:
                        break;
                    case ePruefIDTyp.ptInvOlIntVwgs:
                        break;
                    case ePruefIDTyp.ptInvOlPrbuindex:
                        break;
                }
            }
        }
        public void SaveStatusBuchhaltungDaten()
        {
            Static.Trace.TraceInformation("SaveStatusBuchhaltungDaten: FileName={0}", ProfileFilename);

            if (_Prueffaelle != null)
            {
                // The time stamp is set on every save, before the table is written.
                _Prueffaelle.ExtendedProperties["TimeStamp"] = DateTime.Now;

                // FileMode.Create replaces any existing file completely rather than merging with
                // it.
                using (FileStream stream = File.Open(Path.Combine(GetProfilePath(), ProfileFilename), FileMode.Create, FileAccess.Write))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(DataTable));
                    serializer.Serialize(stream, _Prueffaelle);
                }
            }
            else
            {
                throw new ArgumentNullException("Fibu Verarbeitungsstatus Daten nicht gesetzt.");
            }
        }
        private void MainUserControl_Load(object sender, EventArgs e)
        {
        }

        #region INavigation
        /// <summary>
        /// A change of the client number closes this view, because its table and helper belong to
        /// the old client.
        /// </summary>
        void Application_NumberChanged(object sender, ChangeEventArgs<int> e)
        {
            if (e.Topic == "name://Dorrinex.Framework.Base/client")
            {
                Static.Trace.TraceInformation("Mandant changed (Closing).");
                ApplicationFactory.Application.CloseLink(RootUri);
            }
        }
        void Application_DateTimeChanged(object sender, ChangeEventArgs<DateTime> e)
        {
            // A fiscal-year change closes the view as well, since the evaluated booking month
            // comes from the current fiscal year.
            if (e.Topic == "name://Dorrinex.Framework.Base/fiscalyear")
            {
                Static.Trace.TraceInformation("WJ changed (Closing).");
                ApplicationFactory.Application.CloseLink(RootUri);
            }
        }
        #endregion

        /// <summary>
        /// Builds the toolbar with the settings, refresh and help buttons and the status caption.
        /// The flow panel fills the area below the toolbar and holds the dashboard tiles.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barMain = new DevExpress.XtraBars.Bar();
            this.barButtonEinstellungen = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonHilfe = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.resourceImageCollection2 = new Dorrinex.Resources.ImageCollections.ResourceImageCollection();
            this.barLargeButtonItem1 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.pdfHelpProviderStatusBuchhaltung = new Dorrinex.Framework.Windows.MFCUIBase.PDFHelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceImageCollection2)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 32);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(35);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(32, 32, 32, 0);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(639, 363);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // barManager1
            // 
            this.barManager1.Bars.Add(this.barMain);
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.resourceImageCollection2;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barLargeButtonItem1,
            this.barButtonEinstellungen,
            this.barSubItem1,
            this.barButtonRefresh,
            this.barStaticItem1,
            this.barButtonHilfe});
            this.barManager1.MainMenu = this.barMain;
            this.barManager1.MaxItemId = 7;
            // 
            // barMain
            // 
            this.barMain.BarItemHorzIndent = 3;
            this.barMain.BarName = "Hauptmenü";
            this.barMain.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.barMain.DockCol = 0;
            this.barMain.DockRow = 0;
            this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMain.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonEinstellungen, DevExpress.XtraBars.BarItemPaintStyle.Standard),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonRefresh),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonHilfe),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1)});
            this.barMain.OptionsBar.AllowQuickCustomization = false;
            this.barMain.OptionsBar.AutoPopupMode = DevExpress.XtraBars.BarAutoPopupMode.OnlyMenu;
            this.barMain.OptionsBar.DrawBorder = false;
            this.barMain.OptionsBar.DrawDragBorder = false;
            this.barMain.OptionsBar.UseWholeRow = true;
            this.barMain.Text = "Main menu";
            // 
            // barButtonEinstellungen
            // 
            this.barButtonEinstellungen.Caption = "Einstellungen";
            this.barButtonEinstellungen.Id = 2;
            this.barButtonEinstellungen.ImageIndex = 488;
            this.barButtonEinstellungen.Name = "barButtonEinstellungen";
            toolTipTitleItem1.Text = "Einstellungen starten";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Fibu Verarbeitungsstatus konfigurieren";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.barButtonEinstellungen.SuperTip = superToolTip1;
            this.barButtonEinstellungen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonEinstellungen_ItemClick);
            // 
            // barButtonRefresh
            // 
            this.barButtonRefresh.Caption = "Anzeige aktualisieren";
            this.barButtonRefresh.Id = 4;
            this.barButtonRefresh.ImageIndex = 37;
            this.barButtonRefresh.Name = "barButtonRefresh";
            this.barButtonRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonRefresh_ItemClick);
            // 
            // barButtonHilfe
            // 
            this.barButtonHilfe.Caption = "Hilfe starten";
            this.barButtonHilfe.Id = 6;
            this.barButtonHilfe.ImageIndex = 70;
            this.barButtonHilfe.Name = "barButtonHilfe";
            this.barButtonHilfe.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemHilfe_ItemClick);
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Caption = "Status vom: ";
            this.barStaticItem1.Id = 5;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(639, 32);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 395);
            this.barDockControlBottom.Size = new System.Drawing.Size(639, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 32);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 363);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(639, 32);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 363);
            // 
            // resourceImageCollection2
            // 
            this.resourceImageCollection2.ImageSize = new System.Drawing.Size(24, 24);
            this.resourceImageCollection2.ImageStream = null;
            this.resourceImageCollection2.ListKey = "Images24";
            // 
            // barLargeButtonItem1
            // 
            this.barLargeButtonItem1.Caption = "barLargeButtonItem1";
            this.barLargeButtonItem1.Id = 1;
            this.barLargeButtonItem1.Name = "barLargeButtonItem1";
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "barSubItem1";
            this.barSubItem1.Id = 3;
            this.barSubItem1.Name = "barSubItem1";
            // 
            // pdfHelpProviderStatusBuchhaltung
            // 
            this.pdfHelpProviderStatusBuchhaltung.DefaultHelpString = "HID_FINANZBUCHHALTUNG_AUSWERT_FIBU_VERARBEITUNGSSTATUS";
            this.pdfHelpProviderStatusBuchhaltung.HelpNamespaceXml = "Finanzbuchhaltung.xml";
            // 
            // MainUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "MainUserControl";
            this.pdfHelpProviderStatusBuchhaltung.SetShowHelp(this, true);
            this.Size = new System.Drawing.Size(639, 395);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceImageCollection2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void barButtonItemHilfe_ItemClick(object sender, ItemClickEventArgs e)
        {
            HilfeStarten();
        }

        private void HilfeStarten()
        {
            // The help button opens this topic by its own ID, separate from the provider's
            // DefaultHelpString.
            pdfHelpProviderStatusBuchhaltung.ShowHelpManually(this, "HID_FINANZBUCHHALTUNG_AUSWERT_AUTOMATISCHE_ABSTIMMUNG_INFO");
        }
        
        #region ISupportControlNotification Member

        public void BuildUp()
        {
            Static.Trace.TraceInformation("BuildUp");

            // Sets the window title to ViewTitle, then subscribes the close handlers with the same
            // remove-then-add step used in PrueffaelleAusfuehren.
            ApplicationFactory.Application.OnRaiseTextChanged(this, new ChangeEventArgs<String>(RootUri, "name://Dorrinex.Framework.Base/controltitle", ViewTitle));
            ApplicationFactory.Application.NumberChanged -= Application_NumberChanged;
            ApplicationFactory.Application.DateTimeChanged -= Application_DateTimeChanged;
            ApplicationFactory.Application.NumberChanged += Application_NumberChanged;
            ApplicationFactory.Application.DateTimeChanged += Application_DateTimeChanged;
        }

        public bool CanClose(SaveMode parentSaveMode)
        {
            // Always allows closing, because every change to the table is saved when it is made.
            return true;
        }

        public void TearDown()
        {
            Static.Trace.TraceInformation("TearDown");
            using (IBOLibrary library = ResourceConnection.ConnectToLibrary(ResourceConnection.ConnectionType.ConnOpen))
            {
                // The stored objects belong to the context, so it is reattached before they are
                // disposed.
                library.ReLock(_context);
                if (_fibu != null)
                    _fibu.Dispose();

                if (_infoHelper != null)
                    _infoHelper.Dispose();

                if (_mandant != null)
                    _mandant.Dispose();

                if (_auskreisList != null)
                    _auskreisList.Clear();

                if (_ergebnisListe != null)
                    _ergebnisListe.Clear();

                if (_context != null)
                {
                    // Nulling the context makes a later GetInfoHelper call create a new context,
                    // helper and Fibu object.
                    _context.Dispose();
                    _context = null;
                }
                library.Close();
            }

            // Unsubscribes so a closed view no longer reacts to client or fiscal-year changes.
            ApplicationFactory.Application.NumberChanged -= Application_NumberChanged;
            ApplicationFactory.Application.DateTimeChanged -= Application_DateTimeChanged;
        }

        #endregion

        private void barButtonEinstellungen_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The dialog receives the shared table by ref and edits it directly. On OK the changes
            // are accepted and saved before the run.
            Einstellungen einstellungen = new Einstellungen(ref _Prueffaelle);
            if (einstellungen.ShowDialog() == DialogResult.OK)
            {
                _Prueffaelle.AcceptChanges();
                SaveStatusBuchhaltungDaten();

                string guid = "view";
                bool bNurStatusUndefined = true;

                // Only rows with Status 0 are evaluated, for example newly checked cases, which
                // the dialog is expected to leave at 0. The dashboard is redrawn whether or not
                // the run succeeded.
                if (PrueffaelleAusfuehren(guid, bNurStatusUndefined) == 0)
                    SetErgebnis(guid, bNurStatusUndefined);

                DashboardAktualisieren();
            }
        }

        /// <summary>
        /// Removes all tiles and rebuilds them from the current table, so any status or order
        /// change shows up.
        /// </summary>
        public void DashboardAktualisieren()
        {
            flowLayoutPanel1.Controls.Clear();

            DashboardGenerieren();
        }

        private void barButtonRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            string guid = "view";
            // Unlike the view entry and the settings dialog, refresh re-evaluates every checked
            // row, including those already marked 1 or 3.
            bool bNurStatusUndefined = false;

            if (PrueffaelleAusfuehren(guid, bNurStatusUndefined) == 0)
                SetErgebnis(guid, bNurStatusUndefined);

            DashboardAktualisieren();
        }
    }
}
