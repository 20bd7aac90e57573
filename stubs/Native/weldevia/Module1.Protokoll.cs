// Stand-in for weldevia's native functions on the change log and the action journal (the C++ half
// is not in the commit); they work on the object store (stubs/Native): elements <ChangeLog> and
// <ActionJournal> (README.md).
using System.Linq;
using System.Xml.Linq;
using Native;

internal static unsafe partial class Module1
{
    // ---- ChangeLog ----
    internal static TChangeLogEntryManager* TChangeLogEntryManager_Open() => Store.New<TChangeLogEntryManager>(Store.Child(null, "ChangeLog", true));

    /// <summary>Verwirft die noch nicht gespeicherten Einträge des Containers.</summary>
    internal static void TChangeLogEntryContainer_CancelAction(TChangeLogEntryContainer* p) => Store.Element(p)?.RemoveNodes();

    internal static int TChangeLogEntry_GetPrjId(TChangeLogEntry* p) => Store.GetInt(p, "PrjId");

    /// <summary>Die Zusatzdaten des Eintrags als XML-Text (erstes Element unter ExtendedData).</summary>
    internal static sbyte* TChangeLogEntry_GetExtendedData(TChangeLogEntry* p) => Store.Ansi(Store.Child(p, "ExtendedData")?.Elements().FirstOrDefault()?.ToString(SaveOptions.DisableFormatting) ?? "");
}

public struct TChangeLogEntry { public TObject Obj; }
public struct TChangeLogEntryManager { public TObject Obj; }
public struct TChangeLogEntryContainer { public TObject Obj; }

/// <summary>
/// Aktionsjournal: aktiv für einen Partner und Objekttyp, wenn ein Kind
/// <c>Aktiv Partner=".." Objekttyp=".."</c> da ist; die Synchronisation steht im Attribut Synchronisation.
/// </summary>
public unsafe struct TActionJournalManager
{
    public TObject Obj;

    public enum eSynchronizationPartner { eDatev, ePortal, eGdpdu }
    public enum eActionJournalLockMode { eLockNone, eLockRead }

    public static bool IsActionJournalActive(TActionJournalManager* p, eSynchronizationPartner partner, uint objektTyp) =>
        Store.Children(p, "Aktiv").Any(e => (string)e.Attribute("Partner") == Store.Text(partner) && (string)e.Attribute("Objekttyp") == Store.Text(objektTyp));

    /// <summary>Beginnt die Synchronisation (lockMode wird gemerkt); -1, wenn schon eine läuft.</summary>
    public static int BeginFinalizeSynchronization(TActionJournalManager* p, int lockMode)
    {
        if (Store.Get(p, "Synchronisation") != null) return -1;
        Store.Set(p, "Synchronisation", lockMode);
        return 0;
    }

    public static int AbortFinalizeSynchronization(TActionJournalManager* p) => Ende(p, null);

    public static int CommitFinalizeSynchronization(TActionJournalManager* p) => Ende(p, System.DateTime.Now);

    static int Ende(TActionJournalManager* p, System.DateTime? abschluss)
    {
        if (Store.Get(p, "Synchronisation") == null) return -1;
        Store.Set(p, "Synchronisation", null);
        if (abschluss != null) Store.Set(p, "LetzteSynchronisation", abschluss);
        return 0;
    }
}

/// <summary>Eintrag des Aktionsjournals (Element Eintrag); Datenfelder als Attribute mit dem Namen des Feldtyps.</summary>
public unsafe struct TActionJournalEntry
{
    public TObject Obj;
    public static string GetDataField(TActionJournalEntry* p, WeldeVia.Definitions.ActionJournalEntryDataFieldType feld) => Store.Get(p, feld.ToString()) ?? "";
}
