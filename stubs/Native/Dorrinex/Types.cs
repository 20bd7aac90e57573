// Stand-ins for the native types of Dorrinex.exe (the MFC main frame, the application, the module
// DLLs, the STL containers of its native half); the C++ half is not in the commit. Most are used by
// pointer only; where the code reads a field at a fixed offset, the struct has it there.
using System.Runtime.InteropServices;

/// <summary>
/// Das Hauptfenster (CMDIFrameWnd). Wo der Code bei einem festen Versatz einen Zeiger als int
/// liest (Panes, Ansichten), hält der Stand-in die Id des WinForms-Objekts (Module1.Id).
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 1700)]
public struct TMainFrame
{
    [FieldOffset(0)] public CMDIFrameWnd Wnd;
    [FieldOffset(664)] public CXTPStatusBar m_wndStatusBar;
    [FieldOffset(952)] public CXTPDockingPaneManager m_paneManager;
    [FieldOffset(1308)] public int m_pPaneLinks;
    [FieldOffset(1312)] public int m_pPaneOben;
    [FieldOffset(1316)] public int m_pPaneRechts;
    [FieldOffset(1320)] public int m_pPaneUnten;
    [FieldOffset(1328)] public int m_pLeiste;
    [FieldOffset(1336)] public int m_pMandantenAnsicht;
    [FieldOffset(1340)] public int m_pProjektAnsicht;
    [FieldOffset(1592)] public byte m_bLayoutGesperrt;
    [FieldOffset(1684)] public int m_pSchalter;
}

/// <summary>Die Anwendung (CWinApp); pTApp.</summary>
public struct TZMISApplication
{
    public CWinApp App;

    public enum DockingPane { Left, Up, Right, Down }
    public enum DockingPaneDirection { Left, Right, Top, Bottom }

    [StructLayout(LayoutKind.Sequential, Size = 56)]
    public struct TModuleInfo { public int unused; }
}

public struct TModulDll { public int unused; }
public struct TExchangeHandler { public int unused; }
public struct TAppMessage { public int unused; }
public struct TVersionInfo { public int unused; }
public struct CNMDIFrameWnd { public int unused; }
public struct CTMDIChildWnd { public int unused; }
public struct CNOnePageInfo { public int unused; }
public struct CNDblRec { public int unused; }
public struct CAddMdiTabClientWnd { public int unused; }
public struct CAddDockingPaneManager { public int unused; }
public struct ExternalProgressNotification { public int unused; }
public struct ForgetHelper { public int unused; }
public struct ResourceHandleHelper { public int unused; }
public struct PtObject { public int unused; }
public struct PtObjectSet { public int unused; }
public struct PtBaseTime { public int unused; }
public struct PtTransactionResourceHandle { public int unused; }
/// <summary>gcroot-Platz: ein GCHandle als int.</summary>
public struct dy { public int handle; }
[StructLayout(LayoutKind.Sequential, Size = 216)] public struct PortalClientConfiguration { public int unused; }
[StructLayout(LayoutKind.Sequential, Size = 56)] public struct TsenitDocumentInfo { public int unused; }
[StructLayout(LayoutKind.Sequential, Size = 52)] public struct SQLParameter { public int unused; }
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct ProjectData { public int unused; }

namespace Dorrinex
{
    [StructLayout(LayoutKind.Sequential, Size = 256)]
    public struct NETModuleDll { public int unused; }
}

namespace Dorrinex.Service.MessageGateway.LegacyClient
{
    /// <summary>014's own copy of the 440-byte message description of 018.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 440)]
    internal struct DorrinexMessageDescription { }
}

namespace DORRINEX.BSTOOL
{
    public struct Mandant { public int unused; }
    public struct MandantenProjekt { public int unused; }
    public struct MandantenProjektVj { public int unused; }
    public struct MandantenProjektIndex { public int unused; }
    public struct GlobaleOptionenParam { public int unused; }
    public struct TMandantListEventData
    {
        public struct MandantInfo { public int unused; }
    }
}

namespace std
{
    /// <summary>std::string (24 Bytes): Zeichen bis 15 im Objekt, sonst Zeiger bei +0; Länge +16, Kapazität +20.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct cv { public int unused; }
    public struct ct { public int unused; }
    public struct cu { public int unused; }
    public struct cz { public int unused; }
    public struct dn { public int unused; }
    public struct dq { public int unused; }
    public struct dr { public int unused; }
    public struct ds { public int unused; }
    public struct du { public int unused; }
    public struct dv { public int unused; }
    public struct dw { public int unused; }
    public struct dx { public int unused; public struct _Copy_tag { } }
    public struct ee { public int unused; }
    public struct ef { public int unused; }
    public struct ei { public int unused; }
    public struct ej { public int unused; }
    public struct el { public struct _Bxty { public int unused; } }
    public struct em { public struct _Bxty { public int unused; } }
    public struct en { public int unused; }
    public struct eo { public int unused; }
    public struct ep { public int unused; }
    public struct eq { public int unused; }
    public struct er { public int unused; }
    public struct es { public int unused; }
    public struct ev { public int unused; }
    public struct ew { public int unused; }
    public struct ey { public int unused; }
    public struct ez { public int unused; }
    public struct fd { public int unused; }
    public struct fe { public int unused; }
    public struct ja { public int unused; }
    public struct jb { public int unused; }
    public struct jd { public int unused; }
    public struct je { public int unused; }
    public struct jf { public int unused; }
    public struct jg { public int unused; }
    public struct jp { public int unused; }
    public struct jr { public int unused; }
    public struct ju { public int unused; }
    public struct jv { public int unused; }
    public struct jw { public int unused; }
    public struct jz { public int unused; }
    public struct le { public int unused; }
    public struct _Container_base0 { public int unused; }
    public struct _General_ptr_iterator_tag { }
    public struct _Unused_parameter { }
}

namespace ke
{
    public struct kb { public int unused; }
    public struct kf { public int unused; }
    public struct kh { public int unused; }
    public struct kj { public int unused; }
    public struct kk { public int unused; }
    public struct kl { public int unused; }
    public struct km { public int unused; }
    public struct kn { public int unused; }
    public struct ko { public int unused; }
    public struct kq { public int unused; }
    public struct kr { public int unused; }
    public struct ks { public int unused; }
    public struct kt { public int unused; }
    public struct ku { public int unused; }
    public struct kv { public int unused; }
    public struct kw { public int unused; }
    public struct kx { public int unused; }
    public struct ky { public int unused; }
    public struct kz { public int unused; }
    public struct lj { public int unused; }
    public struct lk { public int unused; }
    public struct ll { public int unused; }
    public struct mx { public int unused; }
}
