using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Dorrinex.Configuration;
using Dorrinex.DorrinexIntegration;
using Dorrinex.Framework.Base;
using Microsoft.Win32;
using WeldeVia.Definitions;
using weldevia;

[assembly: InternalsVisibleTo("Dorrinex.Tests")]

/// <summary>
/// The start of Dorrinex.exe: what the native start did with this part's classes, then the main
/// window.
/// </summary>
internal static unsafe class Program
{
    [STAThread]
    private static void Main()
    {
        Application.EnableVisualStyles();
        // As WinForms does on .NET: an exception of the message loop is shown and the program goes on (Mono would end it).
        Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
        Application.ThreadException += (s, e) =>
        {
            new System.Diagnostics.TraceSource("Dorrinex.exe").TraceEvent(System.Diagnostics.TraceEventType.Error, 0, e.Exception.ToString());
            MessageBox.Show(e.Exception.GetType().Name + ": " + e.Exception.Message, "Dorrinex", MessageBoxButtons.OK, MessageBoxIcon.Error);
        };
        ThreadPool.QueueUserWorkItem(new InitializationThread().LoadAssemblies);
        ThreadPool.QueueUserWorkItem(new OfficeRegistryInitThread(ConfigValues.GetConfigValue(KnownConfigElement.LaunchPath), Ziel("MASTERCMS"), Ziel("CUSTOMCMS"),
            ConfigValues.GetConfigValue(KnownConfigElement.DataPath), Ziel("VORLAGEN"), Ziel("DBPATH"), Ziel("EXCELADDIN")).SaveTrustedLocations);
        var mainFrame = new MainFrame();
        DorrinexVersionStatusInfo.CreateInstance(mainFrame.Handle);
        ApplicationFactory.Application = mainFrame;
        using (var connector = new BOLibraryConnector())
        {
            IContext context = OeffneDaten(connector, mainFrame);
            if (context == null)
            {
                MessageBox.Show("Die Daten " + ConfigValues.GetConfigValue(KnownConfigElement.Datenbank) + " lassen sich nicht öffnen.", "Dorrinex");
                return;
            }
            StarteRahmen(mainFrame);
            StartePortalInfo((HWND__*)mainFrame.Handle);
            Application.Run(mainFrame);
            context.Dispose();
        }
        Module1.ShutDownCLRObjects();
    }

    /// <summary>
    /// What the native main frame did: the native frame over the main window, its window messages,
    /// the placement of the last run, the keyboard hook, the frame's window menu (panes, layout
    /// lock, exit), progress text and client changes to the frame's handlers; closing saves the
    /// placement and removes the hooks.
    /// </summary>
    internal static TMainFrame* StarteRahmen(MainFrame mainFrame)
    {
        TMainFrame* frame = Module1.TMainFrame_Create(mainFrame);
        IntPtr rahmen = (IntPtr)frame;
        int hWnd = frame->Wnd.Wnd.m_hWnd;
        Module1.RegisterAppWindowMessage();
        Module1.dcj();
        byte[] platz = Registry.CurrentUser.OpenSubKey("Software\\DORRINEX\\MFCApp")?.GetValue("WindowPlacement") as byte[];
        if (platz != null && platz.Length == sizeof(tagWINDOWPLACEMENT))
            fixed (byte* p = platz)
                Module1.SetWindowPlacement(hWnd, (tagWINDOWPLACEMENT*)p);
        Module1.g_hKeyboardHook = Module1.SetWindowsHookExA(2, &Module1.KeyboardProc, null, 0);
        mainFrame.FormClosed += (s, e) =>
        {
            tagWINDOWPLACEMENT placement;
            if (Module1.GetWindowPlacement(hWnd, &placement) != 0)
                Module1.SaveWindowPlacement(&placement);
            Module1.ReleaseHook();
        };

        var fenster = new ToolStripMenuItem("Fenster");
        string[] panes = { "Links", "Oben", "Rechts", "Unten" };
        TZMISApplication.DockingPaneDirection[] seiten = { TZMISApplication.DockingPaneDirection.Left, TZMISApplication.DockingPaneDirection.Top, TZMISApplication.DockingPaneDirection.Right, TZMISApplication.DockingPaneDirection.Bottom };
        for (int i = 0; i < panes.Length; i++)
        {
            var pane = (TZMISApplication.DockingPane)i;
            var seite = seiten[i];
            fenster.DropDownItems.Add(panes[i] + " andocken", null, (s, e) => Module1.TMainFrame_DockPane((TMainFrame*)rahmen, pane, seite, (TZMISApplication.DockingPane)(-1)));
            if (i > 0)
                fenster.DropDownItems.Add(panes[i] + " an Links anhängen", null, (s, e) => Module1.TMainFrame_AttachPane((TMainFrame*)rahmen, pane, TZMISApplication.DockingPane.Left));
        }
        var sperren = new ToolStripMenuItem("Layout sperren") { CheckOnClick = true };
        sperren.CheckedChanged += (s, e) =>
        {
            if (sperren.Checked)
                Module1.TMainFrame_LockLayout((TMainFrame*)rahmen);
            else
                Module1.TMainFrame_UnlockLayout((TMainFrame*)rahmen);
        };
        fenster.DropDownItems.Add(sperren);
        fenster.DropDownItems.Add("Beenden", null, (s, e) => Module1.TMainFrame_Close((TMainFrame*)rahmen));
        var menu = new MenuStrip();
        menu.Items.Add(fenster);
        mainFrame.Controls.Add(menu);
        mainFrame.MainMenuStrip = menu;

        IntegrationEvents.Progress += (s, e) => Module1.TMainFrame_SetVorgangsStatus((TMainFrame*)rahmen, Native.Store.PtStr(e.Text));
        mainFrame.NumberChanged += (s, e) =>
        {
            TMandant* mandant = Native.Store.New<TMandant>(Native.Store.Find(null, "Mandant", "Nr", e.Value));
            Module1.TMainFrame_SetMandant((TMainFrame*)rahmen, mandant);
            Native.Store.Free(mandant);
        };

        return frame;
    }

    /// <summary>The portal status checks and the notifications of the opened data, shown in the main window.</summary>
    internal static void StartePortalInfo(HWND__* hWnd)
    {
        string datei = Native.Store.Datei ?? "";
        std.cv* id1 = Module1.NeuerString(Path.GetFileNameWithoutExtension(datei)), pfad = Module1.NeuerString(Path.GetDirectoryName(datei)), name = Module1.NeuerString(Path.GetFileName(datei));
        PortalInfoUpdate.CreateInstance(hWnd, id1, pfad, name);
        Module1.LoescheString(id1);
        Module1.LoescheString(pfad);
        Module1.LoescheString(name);
        Module1.OnStartPortalInfo();
        NotificationInfo.CreateInstance(hWnd);
        Module1.OnGetNotificationInfo();
    }

    /// <summary>
    /// Opens the data file of the settings (relative to the program) as the set user, locks the
    /// library, lists its clients in the main window and gives it the window's fiscal year; null
    /// when it does not open.
    /// </summary>
    internal static IContext OeffneDaten(BOLibraryConnector connector, MainFrame mainFrame)
    {
        string datei = System.IO.Path.Combine(ConfigValues.GetConfigValue(KnownConfigElement.LaunchPath), ConfigValues.GetConfigValue(KnownConfigElement.Datenbank));
        BOLibrary library = connector.GetLibrary(ConfigValues.GetConfigValue(KnownConfigElement.Benutzer), ConfigValues.GetConfigValue(KnownConfigElement.Passwort), new DatabaseInformation { Datenbank = datei });
        if (library == null || !library.IsOpen())
            return null;
        IContext context = library.Lock();
        foreach (IMandant mandant in library.GetMandantenListe())
            mainFrame.Mandant.Items.Add(mandant.MandantNr + " " + mandant.Name);
        Native.Store.Jahr = (int)mainFrame.Wirtschaftsjahr.Value;
        return context;
    }

    private static string Ziel(string destination)
    {
        var value = new StringBuilder(1024);
        ConfigValues.DestinationManagerGetValue(destination, value, 1024);
        return value.ToString();
    }
}
