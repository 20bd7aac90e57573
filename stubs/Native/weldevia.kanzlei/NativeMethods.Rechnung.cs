// Stand-in for weldevia.kanzlei's native helpers of the firm administration (invoices, e-invoice
// records, the client's documents) over the object store (stubs/Native): <Rechnung> of the firm
// with its e-invoice records <ERechnung>, documents <Dokument> of the client.
using System;
using System.IO;
using System.Xml.Linq;
using Native;

internal static unsafe partial class NativeMethods
{
    internal static TKanzlei* GetKanzleiByTopfId(int topfId) => Store.New<TKanzlei>(Store.Find(null, "Kanzlei", "TopfId", topfId));

    internal static TKanzleiVerwaltung* GetKanzleiVerwaltung(TKanzlei* p) => Store.New<TKanzleiVerwaltung>(Store.Element(p));

    internal static Rechnung* GetRechnung(TKanzleiVerwaltung* p, uint nr) => p == null ? null : Store.New<Rechnung>(Store.Find(p, "Rechnung", "Nr", nr));

    internal static RechnungUnique* GetRechnungUnique(Rechnung* p, string documentId) => p == null ? null : Store.New<RechnungUnique>(Store.Find(p, "ERechnung", "DocumentId", documentId));

    internal static TMandant* GetRechnungMandant(Rechnung* p) => p == null ? null : Store.New<TMandant>(Store.Find(null, "Mandant", "Nr", Store.Get(p, "Mandant")));

    internal static TOfficeManagerReference* GetOfficeManagerReference(TMandant* p) => Store.New<TOfficeManagerReference>(Store.Element(p));

    /// <summary>Kopiert die Datei nach Dokumente/&lt;Mandant&gt;/ neben der Datendatei und trägt sie als &lt;Dokument&gt; beim Mandanten ein.</summary>
    internal static bool OfficeManager_Ablegen(TOfficeManagerReference* p, string datei, string dokumentId, string format)
    {
        string mandant = Store.Get(p, "Nr");
        string ordner = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(Store.Datei)), "Dokumente", mandant);
        Directory.CreateDirectory(ordner);
        string ziel = Path.Combine(ordner, Path.GetFileName(datei));
        File.Copy(datei, ziel, true);
        Store.Add(p, "Dokument", "DokumentId", dokumentId, "Format", format, "Datei", ziel);
        return true;
    }

    internal static void RechnungUnique_SetValidierung(RechnungUnique* p, bool validiert, string messageId, string format, string creatorMemberId, string fehler)
    {
        Store.Set(p, "Validiert", validiert);
        Store.Set(p, "MessageId", messageId);
        Store.Set(p, "Format", format);
        Store.Set(p, "CreatorMemberId", creatorMemberId);
        Store.Set(p, "Fehler", fehler == "" ? null : fehler);
    }

    internal static void Rechnung_SetEmpfangen(Rechnung* p, DateTime datum) => Store.Set(p, "Empfangen", datum.Date);
}
