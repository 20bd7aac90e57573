// Stand-in for weldevia.kanzlei's native functions (the C++ half of the mixed-mode assembly is not
// in the commit): each does its work on the object store (stubs/Native). An objection is an element
// <Einspruch> of the data.
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using Native;
using WeldeVia.Definitions.Enums;

internal static unsafe partial class Module1
{
    /// <summary>AddRef auf TObject.</summary>
    internal static void TObject_AddRef(TObject* p) => Store.AddRef(p);

    /// <summary>Release auf TObject.</summary>
    internal static void TObject_Release(TObject* p) => Store.Release(p);

    internal static void* @new(uint size) => Store.Alloc((int)size);

    internal static void delete(void* p, uint size)
    {
        if (!Store.Free(p) && p != null)
            Marshal.FreeHGlobal((System.IntPtr)p);
    }

    internal static BOManager* GetCurrentBOManager() => Store.Manager;

    // ---- TeEinspruch ----
    /// <summary>Legt den Einspruch in der Datenbank der PtBase an; er bekommt die nächste freie Nummer.</summary>
    internal static TeEinspruch* ConstructTeEinspruch(TeEinspruch* p, PtBase* pBase)
    {
        int nr = Store.Children(null, "Einspruch").Select(e => (int?)e.Attribute("Nr") ?? 0).DefaultIfEmpty(0).Max() + 1;
        return (TeEinspruch*)Store.Attach(p, Store.Add(null, "Einspruch", "Nr", nr));
    }

    /// <summary>Kopiert die Daten von quelle nach ziel (ohne Nummer und Aufträge).</summary>
    internal static void CopyEinspruch(TeEinspruch* ziel, TeEinspruch* quelle)
    {
        XElement z = Store.Element(ziel), q = Store.Element(quelle);
        if (z == null || q == null)
            return;
        foreach (XAttribute a in q.Attributes().Where(a => a.Name != "Nr"))
            z.SetAttributeValue(a.Name, a.Value);
    }

    internal static uint GetEinspruchsNr(TeElsterNachricht* p) => Store.GetUInt(p, "Nr");
    internal static void SetEinspruchsNr(TeElsterNachricht* p, uint nr) => Store.Set(p, "Nr", nr);
    internal static uint GetKanzleiNr(TeElsterNachricht* p) => Store.GetUInt(p, "Kanzlei");
    internal static void SetKanzleiNr(TeElsterNachricht* p, uint nr) => Store.Set(p, "Kanzlei", nr);

    /// <summary>Der Standort (Attribut Standort) der Kanzlei des Einspruchs; null, wenn die Kanzlei ihn nicht hat.</summary>
    internal static KanzleiStandort* GetKanzleiStandort(TeElsterNachricht* p)
    {
        XElement e = Store.Find(null, "Kanzlei", "Nr", GetKanzleiNr(p))?.Elements("Standort").FirstOrDefault(s => (string)s.Attribute("Nr") == (Store.Get(p, "Standort") ?? "0"));
        if (e == null)
            return null;
        KanzleiStandort* s = Store.New<KanzleiStandort>(e);
        s->Nr = (uint?)e.Attribute("Nr") ?? 0;
        return s;
    }

    internal static uint GetMandantNr(TeElsterNachricht* p) => Store.GetUInt(p, "Mandant");
    internal static void SetMandantNr(TeElsterNachricht* p, uint nr) => Store.Set(p, "Mandant", nr);
    internal static void SetEmpfangsbevollmaechtigter(TeEinspruch* p, eEinspruchsBeteiligte wert) => Store.Set(p, "Empfangsbevollmaechtigter", wert);
    internal static eEinspruchsAdressTyp GetEmpfangsbevollmaechtigterAdressTyp(TeEinspruch* p) => (eEinspruchsAdressTyp)Store.GetInt(p, "EmpfangsbevollmaechtigterAdressTyp");
    internal static void SetEmpfangsbevollmaechtigterAdressTyp(TeEinspruch* p, eEinspruchsAdressTyp wert) => Store.Set(p, "EmpfangsbevollmaechtigterAdressTyp", wert);
    internal static void SetEinspruchsfuehrer(TeEinspruch* p, eEinspruchsBeteiligte wert) => Store.Set(p, "Einspruchsfuehrer", wert);
    internal static eEinspruchsAdressTyp GetEinspruchsfuehrerAdressTyp(TeEinspruch* p) => (eEinspruchsAdressTyp)Store.GetInt(p, "EinspruchsfuehrerAdressTyp");
    internal static void SetEinspruchsfuehrerAdressTyp(TeEinspruch* p, eEinspruchsAdressTyp wert) => Store.Set(p, "EinspruchsfuehrerAdressTyp", wert);

    /// <summary>Zuständige: Attribut rolle (Mitarbeiternummer) und rolle + "Kanzlei".</summary>
    static void Zustaendig(TeElsterNachricht* p, string rolle, int mitarbeiterNr, uint kanzleiNr)
    {
        Store.Set(p, rolle, mitarbeiterNr);
        Store.Set(p, rolle + "Kanzlei", kanzleiNr);
    }

    internal static void SetMitarbeiter(TeElsterNachricht* p, int mitarbeiterNr, uint kanzleiNr) => Zustaendig(p, "Mitarbeiter", mitarbeiterNr, kanzleiNr);
    internal static void SetHauptansprechpartner(TeElsterNachricht* p, int mitarbeiterNr, uint kanzleiNr) => Zustaendig(p, "Hauptansprechpartner", mitarbeiterNr, kanzleiNr);
    internal static void SetPartner(TeElsterNachricht* p, int mitarbeiterNr, uint kanzleiNr) => Zustaendig(p, "Partner", mitarbeiterNr, kanzleiNr);
    internal static uint GetFristenkontrollbuchNr(TeEinspruch* p) => Store.GetUInt(p, "Fristenkontrollbuch");
    internal static void SetFristenkontrollbuchNr(TeEinspruch* p, uint nr) => Store.Set(p, "Fristenkontrollbuch", nr);
    internal static int GetVeranlagungsjahr(TeEinspruch* p) => Store.GetInt(p, "Veranlagungsjahr");
    internal static void SetVeranlagungsjahr(TeEinspruch* p, int jahr) => Store.Set(p, "Veranlagungsjahr", jahr);
    internal static PtString* GetSteuernummer(TeElsterNachricht* p) => Store.PtStr(Store.Get(p, "Steuernummer"));
    internal static PtString* GetFinanzamt(TeElsterNachricht* p) => Store.PtStr(Store.Get(p, "Finanzamt"));
    internal static int GetAktenzeichentyp(TeEinspruch* p) => Store.GetInt(p, "Aktenzeichentyp");
    internal static void SetAktenzeichentyp(TeEinspruch* p, int typ) => Store.Set(p, "Aktenzeichentyp", typ);
    internal static int GetAussetzungVollziehung(TeEinspruch* p) => Store.GetInt(p, "AdV");
    internal static void SetAussetzungVollziehung(TeEinspruch* p, int typ) => Store.Set(p, "AdV", typ);
    internal static TeElsterNachricht.NachrichtenStatus GetNachrichtenStatus(TeElsterNachricht* p) => (TeElsterNachricht.NachrichtenStatus)Store.GetInt(p, "Status");
    internal static void SetNachrichtenStatus(TeElsterNachricht* p, TeElsterNachricht.NachrichtenStatus status) => Store.Set(p, "Status", status);
    internal static TeElsterNachricht.Bearbeitungsstaende GetBearbeitungsstand(TeElsterNachricht* p) => (TeElsterNachricht.Bearbeitungsstaende)Store.GetInt(p, "Bearbeitungsstand");

    /// <summary>Gelesen setzt den Bearbeitungsstand Gesendet, Ungelesen Offen.</summary>
    internal static void SetEinspruchMerker(TeElsterNachricht* p, eEinspruchMerker merker) =>
        Store.Set(p, "Bearbeitungsstand", merker == eEinspruchMerker.Gelesen ? TeElsterNachricht.Bearbeitungsstaende.Gesendet : TeElsterNachricht.Bearbeitungsstaende.Offen);

    internal static int GetBescheidtyp(TeEinspruch* p) => Store.GetInt(p, "Bescheidtyp");
    internal static void SetBescheidtyp(TeEinspruch* p, int typ) => Store.Set(p, "Bescheidtyp", typ);
}
