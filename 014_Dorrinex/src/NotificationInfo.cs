/// <summary>
/// The user's notifications: the portal messages not yet processed, shown in the main window's
/// status bar. Instance returns null until CreateInstance has run.
/// </summary>
internal class NotificationInfo
{
    private static NotificationInfo _instance = null;
    private unsafe HWND__* _hMainWnd;

    public static NotificationInfo Instance()
    {
        return _instance;
    }

    public static unsafe void CreateInstance(HWND__* hMainWnd)
    {
        if (_instance == null)
        {
            _instance = new NotificationInfo { _hMainWnd = hMainWnd };
        }
    }

    public unsafe void OnUpdateNotificationInfo()
    {
        int anzahl = Module1.TNotification_GetAnzahl();
        Module1.TMainFrame_SetIndikator(_hMainWnd, "Benachrichtigungen", anzahl == 0 ? "Keine neuen Nachrichten" : anzahl + " neue Nachrichten");
    }
}
