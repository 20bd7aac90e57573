// Stand-in for the native calls Dorrinex.Cli.Anl (012) makes under the names the compiler gave them
// (the C++ half is not in the commit); each works on the object store (stubs/Native) like the
// functions in MyExportedFunctions.cs.
using ANL;
using Native;

internal static unsafe class NativeMethods
{
    internal static void akz(TObject* p) => Store.AddRef(p);
    internal static void akq(TObject* p) => Store.Release(p);

    // AfA-Buchung (<AfABuchung Betrag Kreis>) und ihre Kostenaufteilungen
    internal static double aml(TAnlFibuBuchungBase* p) => Store.GetDouble(p, "Betrag");
    internal static int amq(TAnlFibuBuchungBase* p) => Store.GetInt(p, "Kreis");
    internal static TAnlFibuKostAufteilungList* anh(TAnlFibuBuchungWG* p) => Store.New<TAnlFibuKostAufteilungList>(Store.Element(p));
    internal static eKostKreis amu(TAnlFibuKostAufteilung* p) => (eKostKreis)((int?)Store.Element(p)?.Parent?.Attribute("Kreis") ?? 0);
    internal static ulong amw(TAnlFibuKostAufteilung* p) => Store.GetUInt(p, "Nummer");

    // Kontenzuordnung (<FibuZuordnung Referenz Bewegung Konto GegenKonto Status Standard>)
    internal static uint apd(TAnlFibuKontenZuordnung* p) => Store.GetUInt(p, "Referenz");
    internal static int apb(TAnlFibuKontenZuordnung* p) => Store.GetInt(p, "Bewegung");
    internal static uint aox(TAnlFibuKontenZuordnung* p) => Store.GetUInt(p, "Konto");
    internal static uint aos(TAnlFibuKontenZuordnung* p) => Store.GetUInt(p, "GegenKonto");
    internal static int aoo(TAnlFibuKontenZuordnung* p) => Store.GetInt(p, "Status");
    internal static bool aok(TAnlFibuKontenZuordnung* p) => Store.GetBool(p, "Standard");
    internal static void aoj(TAnlFibuKontenZuordnung* p, bool standard) => Store.Set(p, "Standard", standard);
    internal static bool aom(TAnlObject* p) => MyExportedFunctions.AnlObjektInUpdate(p);
}
