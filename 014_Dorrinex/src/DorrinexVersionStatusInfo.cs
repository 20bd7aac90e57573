/*
 * Keeps one lazily created instance bound to a main window handle and reports whether its version
 * status data is present.
 */
using System;

class DorrinexVersionStatusInfo : IDisposable
{
    /// <summary>
    /// Returns null until CreateInstance has run at least once.
    /// </summary>
    public static DorrinexVersionStatusInfo Instance() { return DorrinexVersionStatusInfo._instance; }
    public static void CreateInstance( IntPtr hMainWnd)
    {
        // Later calls keep the first instance and ignore their handle.
        if (DorrinexVersionStatusInfo._instance == null)
            DorrinexVersionStatusInfo._instance = new DorrinexVersionStatusInfo(hMainWnd);
    }

    public bool IsVersionInfoLoaded()
    {
        if (_versionInfo == null)
            return false;
        else return true;
    }

    private DorrinexVersionStatusInfo(IntPtr hMainWnd)
    {
        // The instance starts unloaded, so IsVersionInfoLoaded returns false until this field is
        // set.
        _versionInfo = null; 
        _hMainWnd = hMainWnd;
    }

    protected virtual void Dispose(bool bDisposing)
    {
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private static DorrinexVersionStatusInfo _instance = null;
    private Dorrinex.Configuration.Installations.AdWkVersionStatus _versionInfo;
    private IntPtr _hMainWnd;
}
