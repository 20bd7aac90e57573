// Stand-in for weldevia's native functions on the portal inbox (WFKorb); the C++ half is not in
// the commit. They work on the object store (stubs/Native): elements <PortalNachricht> (README.md).
using System;
using System.Linq;
using System.Xml.Linq;
using Native;

internal static unsafe partial class Module1
{
    internal static WFKorb* WFKorb_Open() => Store.New<WFKorb>(Store.Root);

    /// <summary>Legt eine empfangene Portalnachricht im Korb ab.</summary>
    internal static int WFKorb_Ablegen(WFKorb* p, string typ, uint mandant, bool kanzlei, string datei, string referenz)
    {
        if (Store.Element(p) == null) return -1;
        Store.Add(p, "PortalNachricht", "Id", Guid.NewGuid(), "Typ", typ, "Mandant", mandant, "Kanzlei", kanzlei, "Datei", datei, "Referenz", referenz, "Empfangen", DateTime.Now, "Verarbeitet", false);
        return 0;
    }

    /// <summary>Die index-te Nachricht des Mandanten (und des Typs, wenn einer gegeben ist) oder null.</summary>
    internal static TPortalNachricht* WFKorb_GetNachricht(WFKorb* p, uint mandant, bool kanzlei, string typ, int index) =>
        Store.New<TPortalNachricht>(Store.Children(p, "PortalNachricht").Where(e => Store.Get(e, "Mandant") == mandant.ToString() && Store.Get(e, "Kanzlei") == Store.Text(kanzlei) && (typ == null || Store.Get(e, "Typ") == typ)).ElementAtOrDefault(index));

    internal static DateTime? TPortalNachricht_GetDatum(TPortalNachricht* p, string feld) => Store.GetDate(p, feld);
    internal static bool TPortalNachricht_GetFlag(TPortalNachricht* p, string feld) => Store.GetBool(p, feld);
    internal static Guid TPortalNachricht_GetId(TPortalNachricht* p) => Store.GetGuid(p, "Id");
}

public struct TPortalNachricht { public TObject Obj; }
public struct TOfficeManagerReference { public TObject Obj; }
public struct WFDataEntry { public TObject Obj; }

/// <summary>Meldungen des Protokolls (Info, Trace) gehen an die Ablaufverfolgung.</summary>
internal static unsafe class Base
{
    internal static void MessageInfo(sbyte* text) => NativeMethods.LogMessage("Info", Store.Str(text));
    internal static void MessageTrace(sbyte* text) => NativeMethods.LogMessage("Trace", Store.Str(text));
}
