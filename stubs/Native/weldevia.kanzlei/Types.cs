// Stand-ins for the native engine types only weldevia.kanzlei (023) uses by pointer (the engine is
// not in the commit). Objects start with the TObject header; their data lives in the store
// (stubs/Native). TAuftrag, TOfficeManagerReference and TeElsterNachricht are weldevia's (020).
using Native;

/// <summary>Einspruch: &lt;Einspruch&gt; der Daten.</summary>
public struct TeEinspruch { public TeElsterNachricht Basis; }

/// <summary>Standort einer Kanzlei; Nr ist seine Nummer.</summary>
public struct KanzleiStandort { public TObject Obj; public uint Nr; }

/// <summary>Kanzleiverwaltung (Honorarabrechnung) einer Kanzlei.</summary>
public struct TKanzleiVerwaltung { public TObject Obj; }

/// <summary>Honorarrechnung der Kanzlei an einen Mandanten: &lt;Rechnung&gt; der Kanzlei.</summary>
public struct Rechnung { public TObject Obj; }

/// <summary>Eindeutige Kennung einer Rechnung als E-Rechnung: &lt;ERechnung&gt; der Rechnung.</summary>
public struct RechnungUnique { public TObject Obj; }

internal static unsafe class TObjectDestroy
{
    /// <summary>Zerstört das native Objekt (das Element bleibt in den Daten).</summary>
    public static void Destroy(ref this TObject obj)
    {
        fixed (TObject* p = &obj)
            Store.Free(p);
    }

    /// <summary>Gibt die Dokumentenablage (Office Manager) eines Mandanten frei.</summary>
    public static void Freigeben(ref this TOfficeManagerReference ablage) { }

    public static void Destroy(ref this TOfficeManagerReference ablage) => ablage.Obj.Destroy();
}
