/*
 * Builds the portal status message for the main window's status bar. The checks run on a
 * background worker, and the completion handler turns the returned PortalInfoObject into one
 * German message. The constructor makes native copies of its strings through Module1.NeuerString.
 * fhe cancels the worker and frees those copies with Module1.LoescheString, after which the string
 * fields are null.
 */
using System.ComponentModel;
using WeldeVia.Definitions;
using weldevia;

internal partial class PortalInfoUpdate
{
    private unsafe PortalInfoUpdate(HWND__* hMainWnd, std.cv* id1, std.cv* logicalPath, std.cv* dbName)
    {
        _hMainWnd = hMainWnd;
        _id1 = Module1.NeuerString(Module1.Text(id1));
        // The empty Guid gets its own native string, so fhe frees it together with the other
        // three.
        _emptyGuid = Module1.NeuerString(System.Guid.Empty.ToString());
        _logicalPath = Module1.NeuerString(Module1.Text(logicalPath));
        _dbName = Module1.NeuerString(Module1.Text(dbName));
        InitializeBackgoundWorker();
    }

    /// <summary>Starts the checks in the background unless a run is still going.</summary>
    public void OnUpdatePortalInfo()
    {
        // A call that arrives while a run is still going is dropped, not queued, because
        // RunWorkerAsync throws on a busy worker.
        if (!_backgroundWorker.IsBusy)
        {
            _backgroundWorker.RunWorkerAsync();
        }
    }

    /// <summary>
    /// A finished run shows its result in the portal field of the main window's status bar; a
    /// cancelled or failed run shows nothing.
    /// </summary>
    private unsafe void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        if (e.Cancelled || e.Error != null)
        {
            return;
        }
        PortalInfoObject info = (PortalInfoObject)e.Result;
        string text;
        // The checks go in priority order and the first one that fails wins. For example, an
        // alive, activated portal that belongs to another database shows "Portaldaten
        // inkonsistent" even if it is also unhealthy.
        if (!info.IsPortalAlive)
            text = "Portal nicht erreichbar";
        else if (info.IsPortaldataInconsistent)
            text = "Portaldaten inkonsistent";
        else if (!info.IsPortalActivated)
            text = "Portal beantragt";
        else if (!info.IsPortalHealthy)
            text = "Portal gestört";
        else
            text = "Portal: " + info.AnzahlFehlerhafteVerarbeitungen + " fehlerhafte Verarbeitungen, " + info.AnzahlLohnRueckmeldungen + " Lohnrückmeldungen, "
                + info.AnzahlNichtGesendeteNachrichten + " nicht gesendete Nachrichten";
        // The note is appended only when the portal answered, so "Portal nicht erreichbar" never
        // carries it.
        if (info.IsPortalAlive && !info.IsSDNApplicationServerAlive)
            text += " (SDN-Anwendungsserver nicht erreichbar)";
        Module1.TMainFrame_SetIndikator(_hMainWnd, "Portal", text);
    }

    private static IPortalInformation Portal()
    {
        // The library is read again on every call, so nothing is cached between checks.
        return BOLibraryConnector.ReadLibrary().GetPortalInformation();
    }

    /// <summary>The portal is activated, but for another database than this one.</summary>
    private bool IsPortaldataInconsistent()
    {
        IPortalInformation portal = Portal();
        return portal.IsPortalActivated() && !portal.IsCurrentDbActivated();
    }

    private bool IsPortalActivated()
    {
        return Portal().IsPortalActivated();
    }

    private bool IsLmgHealthy()
    {
        return Module1.TPortalInfo_IsLmgHealthy();
    }

    private int GetCountFailedMessages()
    {
        return Module1.TPortalInfo_GetCount("FehlerhafteVerarbeitungen");
    }

    private int GetCountLohnMeldungen()
    {
        return Module1.TPortalInfo_GetCount("LohnRueckmeldungen");
    }

    private int GetCountPendingOutMessages()
    {
        return Module1.TPortalInfo_GetCount("NichtGesendeteNachrichten");
    }

    /// <summary>Stops a running check and frees the native strings.</summary>
    private unsafe void fhe()
    {
        _backgroundWorker.CancelAsync();
        Module1.LoescheString(_id1);
        Module1.LoescheString(_emptyGuid);
        Module1.LoescheString(_logicalPath);
        Module1.LoescheString(_dbName);
        // Setting the fields to null leaves the object holding no pointer to the freed strings.
        _id1 = _emptyGuid = _logicalPath = _dbName = null;
    }
}
