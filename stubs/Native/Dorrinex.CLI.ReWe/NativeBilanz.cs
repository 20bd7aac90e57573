// Stand-in for the balance engine Dorrinex.CLI.ReWe's BilanzInfo calls (the C++ half of the
// mixed-mode assembly is not in the commit): account balances of a fiscal year up to a period, the
// account ranges and marks of a balance position, and the consolidation data of the year, read from
// the object store (stubs/Native/README.md, Dorrinex.CLI.ReWe).
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Native;

internal static unsafe class NativeBilanz
{
    /// <summary>Saldo des Kontos aus den Buchungen bis zur Periode (FibuKern.Saldo, wie 022's Auswertungszeilen).</summary>
    internal static double TFibuWJ_GetSaldo(TFibuWJ* p, ulong konto, int periode, bool nurAnfangsbestand, int buchungskreis) =>
        FibuKern.Saldo(Store.Element(p), konto, konto, 0, periode, nurAnfangsbestand, buchungskreis);

    private static XElement Position(TFibuWJ* p, uint nr) => Store.Find(p, "Bilanzposition", "Nr", nr);

    internal static string Bilanzposition_GetText(TFibuWJ* p, uint nr, string feld) => Store.Get(Position(p, nr), feld) ?? "";

    /// <summary>Die Kontenbereiche der Position (Von, Bis).</summary>
    internal static List<double[]> Bilanzposition_GetKonten(TFibuWJ* p, uint nr) =>
        (Position(p, nr)?.Elements("Konten") ?? Enumerable.Empty<XElement>()).Select(k => new[] { (double?)k.Attribute("Von") ?? 0, (double?)k.Attribute("Bis") ?? 0 }).ToList();

    /// <summary>Der Konsolidierungsauswertungskreis des Jahres; 0, wenn er nicht definiert ist.</summary>
    internal static int TFibuWJ_GetKonsolidierungskreis(TFibuWJ* p) => (int?)Store.Child(p, "Konsolidierung")?.Attribute("Auswertungskreis") ?? 0;

    /// <summary>Der Konsolidierungsbuchungskreis; 0 ohne Konsolidierung.</summary>
    internal static int TFibuWJ_GetKonsolidierungsbuchungskreis(TFibuWJ* p) => (int?)Store.Child(p, "Konsolidierung")?.Attribute("Buchungskreis") ?? 0;

    /// <summary>Die Tochtermandanten des Jahres mit ihrem Anteil in Prozent.</summary>
    internal static List<KeyValuePair<uint, double>> TFibuWJ_GetToechter(TFibuWJ* p) =>
        (Store.Child(p, "Konsolidierung")?.Elements("Tochter") ?? Enumerable.Empty<XElement>())
            .Select(t => new KeyValuePair<uint, double>((uint?)t.Attribute("Mandant") ?? 0, (double?)t.Attribute("Anteil") ?? 100)).ToList();

    /// <summary>Die Kontenrahmen der Datenbasis (Nr, Name).</summary>
    internal static Dictionary<long, string> GetKontenrahmen() =>
        Store.Children(null, "Kontenrahmen").ToDictionary(k => (long?)k.Attribute("Nr") ?? 0, k => (string)k.Attribute("Name") ?? "");
}
