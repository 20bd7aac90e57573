// Stand-ins for the native engine types only weldevia (020) uses by pointer (the engine is not in
// the commit). Objects start with the TObject header; their data lives in the store (stubs/Native).
using System.Runtime.InteropServices;
using Native;

public struct TGeschaeftspartner { public TObject Obj; }
public struct TFiliale { public TObject Obj; }
public struct TKind { public TObject Obj; }
public struct TAnsprechPartner { public TObject Obj; }
public struct AdGUID { public System.Guid Wert; }

/// <summary>Mitarbeiter-Datensatz; die Felder liest der Wrapper direkt.</summary>
[StructLayout(LayoutKind.Explicit, Size = 212)]
public struct TMitarbeiter
{
    [FieldOffset(0)] public TObject Obj;
    [FieldOffset(8)] public int PmMnr;
    [FieldOffset(12)] public sbyte PmVorname;
    [FieldOffset(76)] public sbyte PmNachname;
    [FieldOffset(140)] public sbyte PmKst;
    public void AddIndirectRef() => Obj.AddRef();
}

/// <summary>Benutzer-Datensatz; die Felder liest der Wrapper direkt.</summary>
[StructLayout(LayoutKind.Explicit, Size = 344)]
internal struct BbsUser
{
    [FieldOffset(0)] public TObject Obj;
    [FieldOffset(8)] public int MD_Fired;
    [FieldOffset(12)] public uint PortalAdmin;
    [FieldOffset(16)] public sbyte MD_PcUsername;
    [FieldOffset(80)] public sbyte MD_WinUsername;
    [FieldOffset(144)] public sbyte MD_PcName;
    [FieldOffset(208)] public sbyte PcVorname;
    [FieldOffset(272)] public sbyte EmailAdresse;
}

/// <summary>Wirtschaftsjahr: 0 GUID, 16 Beginn, 20 Ende (je short Jahr, sbyte Monat, sbyte Tag), 24 Periode, 28 Abschlusstyp.</summary>
[StructLayout(LayoutKind.Sequential)]
public struct FiscalYear { public System.Guid Guid; public PtDate Beginn; public PtDate Ende; public int Periode; public int Abschluss; }

internal struct TBank { public TObject Obj; }
internal struct TKanzleiStempelKoordinator { public TObject Obj; }
public struct TProtokoll { public TObject Obj; }
internal struct WFKorb { public TObject Obj; }

/// <summary>Hilfsklasse um ein PtDate.</summary>
internal unsafe struct TPtDate
{
    private PtDate* m_p;
    public TPtDate(PtDate* p) { m_p = p; }
    public bool IsNull() => m_p == null || m_p->Year == 0;
}

namespace std
{
    internal struct NativeVector { public System.IntPtr First, Last, End; }
}

// The COM interop of the object database; nothing of it is used, only its namespace is named.
namespace Interop.dorrinexfastobjects
{
}
