// Stand-in for Dorrinex.CLI.ReWe's native calls (the C++ half of the mixed-mode assembly is not in
// the commit): what the fiscal year holds beyond 022's wrappers, read from the object store
// (stubs/Native/README.md, Dorrinex.CLI.ReWe).
using Native;

internal static unsafe class NativeMethods
{
    internal static string TFibuWJ_GetText(TFibuWJ* p, string feld) => Store.Get(p, feld) ?? "";

    internal static double TFibuWJ_GetWert(TFibuWJ* p, string feld) => Store.GetDouble(p, feld);

    /// <summary>Die Id der Kanzlei des Mandanten (ihr Büroprofil hält die Ordner des automatischen Imports); "" ohne.</summary>
    internal static string TMandant_GetKanzleiId(int mandant) =>
        Store.Get(Store.Find(null, "Kanzlei", "Nr", Store.Get(Store.Find(null, "Mandant", "Nr", mandant), "Kanzlei") ?? ""), "Id") ?? "";

    internal static int TFibuWJ_GetAnzahl(TFibuWJ* p, string name) => System.Linq.Enumerable.Count(Store.Children(p, name));

    /// <summary>Ein Feld der Buchung, zu der die Kontierung gehört (Guid, Periode); "" ohne.</summary>
    internal static string TKontierung_GetBuchungText(TKontierung* p, string feld) => Store.Get(Store.Element(p)?.Parent, feld) ?? "";
}
