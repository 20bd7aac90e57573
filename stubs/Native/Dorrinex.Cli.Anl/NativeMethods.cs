// Stand-in for the further native calls Dorrinex.Cli.Anl (012) makes
// (the C++ half is not in the commit); each works on the object store (stubs/Native) like the
// functions in MyExportedFunctions.cs.
using ANL;
using Native;

internal static unsafe class NativeMethods
{
    internal static void TObject_AddRef(TObject* p) => Store.AddRef(p);
    internal static void TObject_Release(TObject* p) => Store.Release(p);

    // AfA-Buchung (<AfABuchung Betrag Kreis>) und ihre Kostenaufteilungen
    internal static double AnlFibuBuchungGetBetrag(TAnlFibuBuchungBase* p) => Store.GetDouble(p, "Betrag");
    internal static int AnlFibuBuchungGetKreis(TAnlFibuBuchungBase* p) => Store.GetInt(p, "Kreis");
    internal static TAnlFibuKostAufteilungList* AnlFibuBuchungGetKostAufteilungList(TAnlFibuBuchungWG* p) => Store.New<TAnlFibuKostAufteilungList>(Store.Element(p));
    internal static eKostKreis AnlFibuKostAufteilungGetKostKreis(TAnlFibuKostAufteilung* p) => (eKostKreis)((int?)Store.Element(p)?.Parent?.Attribute("Kreis") ?? 0);
    internal static ulong AnlFibuKostAufteilungGetNummer(TAnlFibuKostAufteilung* p) => Store.GetUInt(p, "Nummer");

    // Kontenzuordnung (<FibuZuordnung Referenz Bewegung Konto GegenKonto Status Standard>)
    internal static uint AnlFibuKontenZuordnungGetReferenz(TAnlFibuKontenZuordnung* p) => Store.GetUInt(p, "Referenz");
    internal static int AnlFibuKontenZuordnungGetBewegung(TAnlFibuKontenZuordnung* p) => Store.GetInt(p, "Bewegung");
    internal static uint AnlFibuKontenZuordnungGetKonto(TAnlFibuKontenZuordnung* p) => Store.GetUInt(p, "Konto");
    internal static uint AnlFibuKontenZuordnungGetGegenKonto(TAnlFibuKontenZuordnung* p) => Store.GetUInt(p, "GegenKonto");
    internal static int AnlFibuKontenZuordnungGetStatus(TAnlFibuKontenZuordnung* p) => Store.GetInt(p, "Status");
    internal static bool AnlFibuKontenZuordnungGetStandard(TAnlFibuKontenZuordnung* p) => Store.GetBool(p, "Standard");
    internal static void AnlFibuKontenZuordnungSetStandard(TAnlFibuKontenZuordnung* p, bool standard) => Store.Set(p, "Standard", standard);
    internal static bool AnlObjektIsInUpdate(TAnlObject* p) => MyExportedFunctions.AnlObjektInUpdate(p);
}
