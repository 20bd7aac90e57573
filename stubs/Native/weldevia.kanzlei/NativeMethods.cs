// Stand-in for weldevia.kanzlei's native helpers (NativeMethods) over the object store (stubs/Native).
using System.Linq;
using System.Xml.Linq;
using Native;

internal static unsafe partial class NativeMethods
{
    /// <summary>Die Quelldatei, deren Zeilen DdlFaktura.SetError meldet (__FILE__).</summary>
    internal static readonly char[] SourceFileName = "weldeviakanzlei/DdlFaktura.Abrechnung.cs".ToCharArray();

    internal static void AddReference(TObject* p) => Store.AddRef(p);

    internal static void ReleaseReference(TObject* p) => Store.Release(p);

    /// <summary>Der Einspruchstyp eines Dokumenttyps nach &lt;Einspruchsdokument Dokumenttyp= Typ=/&gt; der Kanzlei; 0, wenn sie ihn nicht kennt.</summary>
    internal static int MapEinspruchDocumentType(TKanzlei* pKanzlei, int documentType) =>
        (int?)Store.Find(pKanzlei, "Einspruchsdokument", "Dokumenttyp", documentType)?.Attribute("Typ") ?? 0;

    /// <summary>
    /// Der index-te Einspruch der Kanzlei am Standort (Attribut Standort, fehlt es: 0), nur des Mandanten
    /// mandantNr und mit der Nummer einspruchsNr, wo sie nicht 0 sind; null hinter dem Ende.
    /// </summary>
    internal static TeEinspruch* GetEinspruch(TKanzlei* pKanzlei, uint standortNr, int mandantNr, int einspruchsNr, int index)
    {
        string kanzlei = Store.Get(pKanzlei, "Nr");
        XElement e = Store.Children(null, "Einspruch").Where(x =>
            (string)x.Attribute("Kanzlei") == kanzlei && ((string)x.Attribute("Standort") ?? "0") == Store.Text(standortNr) &&
            (mandantNr == 0 || (string)x.Attribute("Mandant") == Store.Text(mandantNr)) &&
            (einspruchsNr == 0 || (string)x.Attribute("Nr") == Store.Text(einspruchsNr))).ElementAtOrDefault(index);
        return Store.New<TeEinspruch>(e);
    }

    internal static int GetEinspruchDocumentType(TeEinspruch* p) => Store.GetInt(p, "Dokumenttyp");

    /// <summary>Der Übermittlungsauftrag eines versandten Einspruchs (&lt;Auftrag Status=/&gt;); null, solange keiner da ist.</summary>
    internal static TAuftrag* GetEinspruchAuftrag(TeEinspruch* p) => Store.New<TAuftrag>(p, "Auftrag");

    internal static int GetAuftragsstatus(TAuftrag* p) => Store.GetInt(p, "Status");
}
