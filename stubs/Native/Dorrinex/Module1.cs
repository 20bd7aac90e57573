// Stand-in for the native functions of Dorrinex.exe's own C++ half (the main frame TMainFrame, the
// application pTApp, the portal client, the .NET module host); the C++ half is not in the commit.
// TMainFrame* is the main window (MainFrame); the portal state is the data file's <Portal> element
// (stubs/Native/README.md). What the running program never reaches throws.
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DORRINEX.BSTOOL;
using Native;

internal static unsafe partial class Module1
{
    internal static TZMISApplication* pTApp;
    /// <summary>Der Tastatur-Hook ist der erste der drei Hooks, die ReleaseHook entfernt.</summary>
    internal static HHOOK__* g_hKeyboardHook, abk, acr;
    internal static bool g_handleAltGrUp;
    internal static uint AppWindowMessage, ary;
    internal static sbyte* AppWindowMessageName = Store.Ansi("Dorrinex.abr"), aqf = Store.Ansi("Dorrinex.aqf");

    /// <summary>
    /// Legt das native Hauptfenster über dem WinForms-Hauptfenster an: Handle, Statusleiste,
    /// Pane-Manager, die vier Panes (Panels, noch nicht angedockt) und die Mandantenansicht (die
    /// Mandantenauswahl); die Anwendung pTApp hat es als Hauptfenster.
    /// </summary>
    internal static TMainFrame* TMainFrame_Create(MainFrame fenster)
    {
        var frame = (TMainFrame*)Store.Alloc(sizeof(TMainFrame));
        frame->Wnd.Wnd.m_hWnd = (int)fenster.Handle;
        frame->m_wndStatusBar.m_hWnd = (int)fenster.Controls.OfType<StatusStrip>().First().Handle;
        frame->m_paneManager.m_hWnd = (int)fenster.Handle;
        string[] namen = { "Links", "Oben", "Rechts", "Unten" };
        int* panes = &frame->m_pPaneLinks;
        for (int i = 0; i < namen.Length; i++)
        {
            var pane = new Panel { Name = namen[i], Width = 200, Height = 120, BorderStyle = BorderStyle.FixedSingle, Visible = false };
            pane.Controls.Add(new Label { Text = namen[i], Dock = DockStyle.Top });
            panes[i] = Id(pane);
        }
        frame->m_pMandantenAnsicht = Id(fenster.Mandant);
        pTApp = (TZMISApplication*)Store.Alloc(sizeof(TZMISApplication));
        pTApp->App.m_pMainWnd = (CWnd*)frame;
        AfxGetModuleState()->m_pCurrentWinApp = (CWinApp*)pTApp;
        return frame;
    }

    /// <summary>Setzt den Text des Feldes name der Statusleiste (im Thread des Fensters; das Feld entsteht beim ersten Mal).</summary>
    internal static void TMainFrame_SetIndikator(HWND__* hWnd, string name, string text)
    {
        Control fenster = Fenster((int)hWnd);
        if (fenster == null)
            return;
        fenster.BeginInvoke(new Action(() =>
        {
            StatusStrip leiste = fenster.Controls.OfType<StatusStrip>().First();
            ToolStripItem feld = leiste.Items[name] ?? leiste.Items.Add("");
            feld.Name = name;
            feld.Text = text;
        }));
    }

    /// <summary>Beim Herunterfahren der Laufzeit unterbleiben Aufräumen, Kill und WM_CLOSE.</summary>
    internal static bool IsShutdownStarted() => Environment.HasShutdownStarted;

    internal static sbyte* PtString_GetChars(PtString* s) => s == null ? null : s->Chars;

    internal static int PtString_ToInt(PtString* s) => atoi(PtString_GetChars(s));

    internal static PtBase* PtTransactionResourceHandle_GetBase(PtTransactionResourceHandle* handle) => Store.Manager == null ? null : Store.Manager->FpBase;

    /// <summary>PtBaseTime::Compare über Datum und Uhrzeit.</summary>
    internal static int PtBaseTime_Compare(PtBaseTime* a, PtBaseTime* b)
    {
        PtDateTime* x = (PtDateTime*)a, y = (PtDateTime*)b;
        long k(PtDateTime* d) => ((((d->Date.Year * 13L + d->Date.Month) * 32 + d->Date.Day) * 24 + d->Time.Hour) * 60 + d->Time.Minute) * 6000 + d->Time.Second * 100 + d->Time.Hundredth;
        return k(x).CompareTo(k(y));
    }

    // ---- Portal (LMG, SDN-Anwendungsserver) über <Portal> der Daten ----
    static string PortalWert(string name) => (string)Store.Child(null, "Portal")?.Attribute(name);

    internal static bool dzg() => PortalWert("Erreichbar") == "1";
    internal static bool dzi() => PortalWert("SDNErreichbar") == "1";
    internal static bool TPortalInfo_IsLmgHealthy() => PortalWert("Gesund") == "1";
    internal static int TPortalInfo_GetCount(string art) => int.TryParse(PortalWert(art), out int n) ? n : 0;

    /// <summary>Anzahl der Portalnachrichten, die noch nicht verarbeitet sind.</summary>
    internal static int TNotification_GetAnzahl() => Store.Children(null, "PortalNachricht").Count(e => (string)e.Attribute("Verarbeitet") != "1");

    // ---- Hauptfenster: Ansichten und Layout ----
    /// <summary>Die Mandantenansicht wählt den Mandanten (Nr der Daten) aus; ohne Mandanten keinen.</summary>
    internal static void MandantenAnsicht_SetMandant(int ansicht, TMandant* mandant)
    {
        var auswahl = (ComboBox)Objekt(ansicht);
        string nr = mandant == null ? null : Store.GetInt(mandant, "Nr") + " ";
        auswahl.SelectedIndex = nr == null ? -1 : auswahl.Items.Cast<object>().ToList().FindIndex(i => (i + " ").StartsWith(nr));
    }

    internal static void ProjektAnsicht_SetMandant(uint ansicht, TMandant* mandant) => MandantenAnsicht_SetMandant((int)ansicht, mandant);

    internal static void MandantenAnsicht_Refresh(int ansicht) => ((Control)Objekt(ansicht)).Refresh();

    /// <summary>Das Pane ist angedockt und sichtbar.</summary>
    internal static int DockingPane_IsVisible(uint pane)
    {
        var panel = (Control)Objekt(pane);
        return panel.Parent != null && panel.Visible ? 1 : 0;
    }

    /// <summary>RecalcLayout.</summary>
    internal static void TMainFrame_RecalcLayout(TMainFrame* frame) => Fenster(frame->Wnd.Wnd.m_hWnd).PerformLayout();

    /// <summary>Der .NET-Modul-Host: ein dorrinex-net://-Link wird im Hauptfenster zur gehosteten Ansicht.</summary>
    internal static CObject* GetApplicationGUIObjects(PtString* url, PtString* typ, CWnd* pParent)
    {
        CWnd* main = AfxGetMainWnd();
        var fenster = main == null ? null : Fenster(main->m_hWnd) as MainFrame;
        if (fenster == null)
            return null;
        string link = Store.Str(url);
        fenster.HandleLink(link);
        Control ansicht;
        return fenster._screens.TryGetValue(link.Split('#', '?')[0], out ansicht) ? (CObject*)Id(ansicht) : null;
    }

    /// <summary>Der Exit-Handler, den RegisterExitHandler einträgt: er zerstört native Globale, von denen der Stand-in keine hält.</summary>
    internal static void DestroyNativeGlobals() { }

    // ---- nicht erreicht ----
    internal static void ForgetObject(uint p) => throw Nativ();
    internal static void PtStringDestructor(PtString* s) => throw Nativ();
    internal static void ExchangeHandlerDestructor(TExchangeHandler* p) => throw Nativ();
    internal static int ModulDllHandleAppMessage(TModulDll* e, TAppMessage* message) => throw Nativ();
    internal static int NETModuleDll_GetProject(Dorrinex.NETModuleDll* e, Mandant* m, MandantenProjekt** p, MandantenProjektVj** vj) => throw Nativ();
    internal static void NETModuleDll_OpenProject(Dorrinex.NETModuleDll* e, Mandant* m, MandantenProjektIndex* index, int flag) => throw Nativ();
    internal static bool crl(Dorrinex.NETModuleDll* e, MandantenProjektVj* vj) => throw Nativ();
    internal static bool IsSteutoolHandledNewTaxMessage(TAppMessage* message) => throw Nativ();
    internal static int SteutoolHandleNewTaxMessage(TAppMessage* message, uint handle) => throw Nativ();
    internal static void StarteGroupWareAnbindung(CWnd* parent) => throw Nativ();
    internal static void StarteWebUhdDialog(int art) => throw Nativ();
    internal static void dgt(TMainFrame* frame, bool b) => throw Nativ();
    internal static void dps(TZMISApplication* app) => throw Nativ();
    internal static void dqn(TZMISApplication* app) => throw Nativ();
    internal static void dqm(TZMISApplication* app) => throw Nativ();
    internal static bool dov(TZMISApplication* app) => throw Nativ();
    internal static void dow(TZMISApplication* app) => throw Nativ();
    internal static void dou(TZMISApplication* app) => throw Nativ();
    internal static CRuntimeClass* CTMDIChildWnd_GetThisClass() => throw Nativ();
    internal static TModulDll* CTMDIChildWnd_GetModulDll(CTMDIChildWnd* child) => throw Nativ();
    internal static void TModulDll_Refresh(TModulDll* modul) => throw Nativ();
    internal static void esw(uint leiste) => throw Nativ();
    internal static void euq(int schalter, int an) => throw Nativ();
    internal static void euq(uint schalter, int an) => throw Nativ();
    internal static int eur(uint schalter) => throw Nativ();
}
