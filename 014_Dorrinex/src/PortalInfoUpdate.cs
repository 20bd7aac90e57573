/*
 * Runs a staged portal status check on a BackgroundWorker held by a single shared instance. DoWork
 * asks Module1.dzg whether the portal is alive, then, each only if the previous stage passed and
 * no cancellation is pending, checks data consistency, activation and health, and finally reads
 * three message counts into a PortalInfoObject. A stage that fails sets the counts to -1 and stops
 * the chain, and a cancellation pending at the end discards the result by setting Cancel.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

internal partial class PortalInfoUpdate : System.IDisposable
{
    private BackgroundWorker _backgroundWorker;
    private unsafe HWND__* _hMainWnd;
    private unsafe std.cv* _id1;
    private unsafe std.cv* _emptyGuid;
    private unsafe std.cv* _logicalPath;
    private unsafe std.cv* _dbName;

    /// <summary>
    /// Null until CreateInstance first runs, so Instance returns null before then; later
    /// CreateInstance calls keep the first instance and ignore their arguments.
    /// </summary>
    private static PortalInfoUpdate _instance = null;

    public static PortalInfoUpdate Instance()
    {
        return _instance;
    }

    public static unsafe void CreateInstance(HWND__* hMainWnd, std.cv* id1, std.cv* logicalPath, std.cv* dbName)
    {
        if (_instance == null)
        {
            _instance = new PortalInfoUpdate(hMainWnd, id1, logicalPath, dbName);
        }
    }

    private void InitializeBackgoundWorker()
    {
        _backgroundWorker = new BackgroundWorker();
        _backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
        _backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
        // BackgroundWorker.CancelAsync throws InvalidOperationException unless cancellation is
        // enabled; DoWork then polls CancellationPending between stages.
        _backgroundWorker.WorkerSupportsCancellation = true;
    }

    /// <summary>
    /// Returns the same liveness answer that DoWork obtains by calling Module1.dzg directly.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    private bool IsLmgAlive()
    {
        return Module1.dzg();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    private bool IsSDNApplicationServerAlive()
    {
        return Module1.dzi();
    }

    private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
    {
        BackgroundWorker worker = (BackgroundWorker)sender;
        // A null sender casts to null, and the run is reported as cancelled with no result.
        if (worker == null)
        {
            e.Cancel = true;
            return;
        }

        // Fields not set below keep false or 0, so each branch writes only what its stage decided.
        PortalInfoObject info = new PortalInfoObject();
        info.IsPortaldataInconsistent = false;
        info.IsSDNApplicationServerAlive = false;

        if (!worker.CancellationPending)
        {
            info.IsPortalAlive = Module1.dzg();
            if (info.IsPortalAlive)
            {
                // The SDN application server is queried only when the portal answered as alive;
                // otherwise it stays false.
                info.IsSDNApplicationServerAlive = Module1.dzi();
            }

            if (!info.IsPortalAlive)
            {
                info.IsPortalHealthy = false;
                info.IsPortalActivated = false;
                SetCountsUnknown(info);
            }
            else if (!worker.CancellationPending)
            {
                info.IsPortaldataInconsistent = IsPortaldataInconsistent();
                if (info.IsPortaldataInconsistent)
                {
                    info.IsPortalHealthy = false;
                    info.IsPortalActivated = false;
                    SetCountsUnknown(info);
                }
                else if (!worker.CancellationPending)
                {
                    info.IsPortalActivated = IsPortalActivated();
                    if (!info.IsPortalActivated)
                    {
                        // Not activated marks IsPortalSubmitted true while IsPortalHealthy keeps
                        // its default false.
                        info.IsPortalSubmitted = true;
                        info.IsPortalActivated = false;
                        SetCountsUnknown(info);
                    }
                    else if (!worker.CancellationPending)
                    {
                        info.IsPortalHealthy = IsLmgHealthy();
                        if (!info.IsPortalHealthy)
                        {
                            SetCountsUnknown(info);
                        }
                        else
                        {
                            // Each count has its own cancellation check, so a cancel between them
                            // skips the remaining calls; the partly filled object is then dropped
                            // at the end.
                            if (!worker.CancellationPending)
                            {
                                info.AnzahlFehlerhafteVerarbeitungen = GetCountFailedMessages();
                            }
                            if (!worker.CancellationPending)
                            {
                                info.AnzahlLohnRueckmeldungen = GetCountLohnMeldungen();
                            }
                            if (!worker.CancellationPending)
                            {
                                info.AnzahlNichtGesendeteNachrichten = GetCountPendingOutMessages();
                            }
                        }
                    }
                }
            }
        }

        // Checked again after all stages so a cancel arriving during the last call still yields
        // Cancel instead of a Result; e.g. alive, consistent, activated and unhealthy with no
        // cancel gives counts of -1 and IsPortalHealthy false in Result.
        if (worker.CancellationPending)
        {
            e.Cancel = true;
        }
        else
        {
            e.Result = info;
        }
    }

    /// <summary>
    /// -1 is written on each path where a stage failed before the counts could be fetched.
    /// </summary>
    private static void SetCountsUnknown(PortalInfoObject info)
    {
        info.AnzahlFehlerhafteVerarbeitungen = -1;
        info.AnzahlLohnRueckmeldungen = -1;
        info.AnzahlNichtGesendeteNachrichten = -1;
    }

    /// <summary>
    /// fhe runs only when disposing is true; Dispose() always passes true and suppresses
    /// finalization.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            fhe();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Plain holder for one check's outcome, filled by backgroundWorker_DoWork and set as e.Result.
    /// </summary>
    private class PortalInfoObject
    {
        private bool _isPortalActivated;
        private bool _isPortalAlive;
        private bool _isPortalHealthy;
        private bool _isPortalSubmitted;
        private bool _isPortaldataInconsistent;
        private int _anzahlLohnRueckmeldungen;
        private int _anzahlFehlerhafteVerarbeitungen;
        private int _anzahlNichtGesendeteNachrichten;
        private bool _isSDNApplicationServerAlive;

        public bool IsPortalActivated
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return _isPortalActivated; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { _isPortalActivated = value; }
        }

        public bool IsPortalAlive
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return _isPortalAlive; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { _isPortalAlive = value; }
        }

        public bool IsPortalHealthy
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return _isPortalHealthy; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { _isPortalHealthy = value; }
        }

        public bool IsPortalSubmitted
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return _isPortalSubmitted; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { _isPortalSubmitted = value; }
        }

        public bool IsPortaldataInconsistent
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return _isPortaldataInconsistent; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { _isPortaldataInconsistent = value; }
        }

        public int AnzahlLohnRueckmeldungen
        {
            get { return _anzahlLohnRueckmeldungen; }
            set { _anzahlLohnRueckmeldungen = value; }
        }

        public int AnzahlFehlerhafteVerarbeitungen
        {
            get { return _anzahlFehlerhafteVerarbeitungen; }
            set { _anzahlFehlerhafteVerarbeitungen = value; }
        }

        public int AnzahlNichtGesendeteNachrichten
        {
            get { return _anzahlNichtGesendeteNachrichten; }
            set { _anzahlNichtGesendeteNachrichten = value; }
        }

        public bool IsSDNApplicationServerAlive
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return _isSDNApplicationServerAlive; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { _isSDNApplicationServerAlive = value; }
        }
    }
}
