// Stand-in for the MFC and ATL types and functions (afxwin.h, atlbase.h) that 014 uses; only what its
// code touches. A CWnd is a block whose m_hWnd (+32) is the handle of a WinForms control; other
// objects (panes, views, status bar panes) are WinForms objects behind an id (Objekt/Id).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

[StructLayout(LayoutKind.Explicit, Size = 84)]
public struct CWnd { [FieldOffset(32)] public int m_hWnd; }
public struct CObject { public int vtable; }
public struct CFrameWnd { public CWnd Wnd; }
public struct CMDIFrameWnd { public CWnd Wnd; }
public struct CMDIChildWnd { public CWnd Wnd; }
public struct CCmdUI { public int unused; }
public struct CRuntimeClass { public int unused; }
public struct AFX_MSGMAP { public int unused; }
public struct CSize { public int cx, cy; }

/// <summary>CWinApp (CWinThread): das Hauptfenster bei +28.</summary>
[StructLayout(LayoutKind.Explicit, Size = 256)]
public unsafe struct CWinApp { [FieldOffset(28)] public CWnd* m_pMainWnd; }

/// <summary>AFX_MODULE_STATE: die Anwendung bei +4, das Ressourcen-Handle bei +12.</summary>
[StructLayout(LayoutKind.Explicit, Size = 64)]
public unsafe struct AFX_MODULE_STATE
{
    [FieldOffset(4)] public CWinApp* m_pCurrentWinApp;
    [FieldOffset(12)] public int m_hCurrentResourceHandle;
}

namespace ATL
{
    public struct CComCriticalSection { public _RTL_CRITICAL_SECTION m_sec; }
    public struct dk { public int unused; }
}

internal static unsafe partial class Module1
{
    static readonly List<object> s_Objekte = new List<object> { null };
    static readonly Dictionary<int, IntPtr> s_CWnds = new Dictionary<int, IntPtr>();
    static AFX_MODULE_STATE* s_ModuleState;

    /// <summary>
    /// Id eines WinForms-Objekts, das der Code als Zeiger hält; Ids liegen 64 auseinander, so dass
    /// ein Zeiger in das Objekt hinein (z.B. die Basis eines Panes bei +32) auf dasselbe Objekt führt.
    /// </summary>
    internal static int Id(object o)
    {
        lock (s_Objekte)
        {
            int i = s_Objekte.IndexOf(o);
            if (i < 0)
            {
                i = s_Objekte.Count;
                s_Objekte.Add(o);
            }
            return i * 64;
        }
    }

    internal static object Objekt(long id)
    {
        lock (s_Objekte)
            return id <= 0 || id / 64 >= s_Objekte.Count ? null : s_Objekte[(int)(id / 64)];
    }

    internal static AFX_MODULE_STATE* AfxGetModuleState()
    {
        if (s_ModuleState == null)
            s_ModuleState = (AFX_MODULE_STATE*)Native.Store.Alloc(sizeof(AFX_MODULE_STATE));
        return s_ModuleState;
    }

    internal static CWnd* AfxGetMainWnd()
    {
        CWinApp* app = AfxGetApp();
        return app == null ? null : app->m_pMainWnd;
    }

    internal static void AfxThrowMemoryException()
    {
        throw new OutOfMemoryException();
    }

    internal static void AfxThrowOleException(int hr)
    {
        throw new COMException(null, hr);
    }

    /// <summary>CWnd::FromHandle: das Hauptfenster oder ein dauerhaftes CWnd je Handle.</summary>
    internal static CWnd* CWnd_FromHandle(HWND__* hWnd)
    {
        if (hWnd == null)
            return null;
        CWnd* main = AfxGetMainWnd();
        if (main != null && main->m_hWnd == (int)hWnd)
            return main;
        lock (s_CWnds)
        {
            IntPtr p;
            if (!s_CWnds.TryGetValue((int)hWnd, out p))
            {
                s_CWnds[(int)hWnd] = p = (IntPtr)Native.Store.Alloc(sizeof(CWnd));
                ((CWnd*)p)->m_hWnd = (int)hWnd;
            }
            return (CWnd*)p;
        }
    }

    /// <summary>CWnd::IsWindowEnabled.</summary>
    internal static int CWnd_IsWindowEnabled(CWnd* wnd)
    {
        Control c = Fenster(wnd->m_hWnd);
        return c != null && c.Enabled ? 1 : 0;
    }

    /// <summary>CMDIFrameWnd::PreCreateWindow: das Hauptfenster ist schon angelegt.</summary>
    internal static int CMDIFrameWnd_PreCreateWindow(CMDIFrameWnd* frame, tagCREATESTRUCTA* cs) => 1;

    /// <summary>CMDIFrameWnd::MDIGetActive: im Hauptfenster gibt es keine MDI-Kinder (die Ansichten sind Reiter).</summary>
    internal static CMDIChildWnd* CMDIFrameWnd_MDIGetActive(CMDIFrameWnd* frame, int maximized) => null;

    internal static int ehf(CObject* o, CRuntimeClass* klasse) => throw Nativ();
    internal static CRuntimeClass* erb() => throw Nativ();
    internal static AFX_MSGMAP* dcy() => throw Nativ();

    /// <summary>Der Teil der nativen Hälfte, den das laufende Programm nie erreicht.</summary>
    internal static NotSupportedException Nativ() => new NotSupportedException("Teil der nativen Hälfte, den das Programm nicht erreicht");
}
