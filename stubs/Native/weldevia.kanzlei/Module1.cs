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
    internal static void bik(TObject* p) => Store.AddRef(p);

    /// <summary>Release auf TObject.</summary>
    internal static void bgn(TObject* p) => Store.Release(p);

    internal static void* @new(uint size) => Store.Alloc((int)size);

    internal static void delete(void* p, uint size)
    {
        if (!Store.Free(p) && p != null)
            Marshal.FreeHGlobal((System.IntPtr)p);
    }

    internal static BOManager* GetCurrentBOManager() => Store.Manager;

    // ---- TeEinspruch ----
    /// <summary>Legt den Einspruch in der Datenbank der PtBase an; er bekommt die nächste freie Nummer.</summary>
    internal static TeEinspruch* bmg(TeEinspruch* p, PtBase* pBase)
    {
        int nr = Store.Children(null, "Einspruch").Select(e => (int?)e.Attribute("Nr") ?? 0).DefaultIfEmpty(0).Max() + 1;
        return (TeEinspruch*)Store.Attach(p, Store.Add(null, "Einspruch", "Nr", nr));
    }

    /// <summary>Kopiert die Daten von quelle nach ziel (ohne Nummer und Aufträge).</summary>
    internal static void bjh(TeEinspruch* ziel, TeEinspruch* quelle)
    {
        XElement z = Store.Element(ziel), q = Store.Element(quelle);
        if (z == null || q == null)
            return;
        foreach (XAttribute a in q.Attributes().Where(a => a.Name != "Nr"))
            z.SetAttributeValue(a.Name, a.Value);
    }

    internal static uint bmc(TeElsterNachricht* p) => Store.GetUInt(p, "Nr");
    internal static void bmb(TeElsterNachricht* p, uint nr) => Store.Set(p, "Nr", nr);
    internal static uint blv(TeElsterNachricht* p) => Store.GetUInt(p, "Kanzlei");
    internal static void blu(TeElsterNachricht* p, uint nr) => Store.Set(p, "Kanzlei", nr);

    /// <summary>Der Standort (Attribut Standort) der Kanzlei des Einspruchs; null, wenn die Kanzlei ihn nicht hat.</summary>
    internal static KanzleiStandort* blt(TeElsterNachricht* p)
    {
        XElement e = Store.Find(null, "Kanzlei", "Nr", blv(p))?.Elements("Standort").FirstOrDefault(s => (string)s.Attribute("Nr") == (Store.Get(p, "Standort") ?? "0"));
        if (e == null)
            return null;
        KanzleiStandort* s = Store.New<KanzleiStandort>(e);
        s->A_0 = (uint?)e.Attribute("Nr") ?? 0;
        return s;
    }

    internal static uint bln(TeElsterNachricht* p) => Store.GetUInt(p, "Mandant");
    internal static void blm(TeElsterNachricht* p, uint nr) => Store.Set(p, "Mandant", nr);
    internal static void blh(TeEinspruch* p, eEinspruchsBeteiligte wert) => Store.Set(p, "Empfangsbevollmaechtigter", wert);
    internal static eEinspruchsAdressTyp blg(TeEinspruch* p) => (eEinspruchsAdressTyp)Store.GetInt(p, "EmpfangsbevollmaechtigterAdressTyp");
    internal static void blf(TeEinspruch* p, eEinspruchsAdressTyp wert) => Store.Set(p, "EmpfangsbevollmaechtigterAdressTyp", wert);
    internal static void bld(TeEinspruch* p, eEinspruchsBeteiligte wert) => Store.Set(p, "Einspruchsfuehrer", wert);
    internal static eEinspruchsAdressTyp blc(TeEinspruch* p) => (eEinspruchsAdressTyp)Store.GetInt(p, "EinspruchsfuehrerAdressTyp");
    internal static void blb(TeEinspruch* p, eEinspruchsAdressTyp wert) => Store.Set(p, "EinspruchsfuehrerAdressTyp", wert);

    /// <summary>Zuständige: Attribut rolle (Mitarbeiternummer) und rolle + "Kanzlei".</summary>
    static void Zustaendig(TeElsterNachricht* p, string rolle, int mitarbeiterNr, uint kanzleiNr)
    {
        Store.Set(p, rolle, mitarbeiterNr);
        Store.Set(p, rolle + "Kanzlei", kanzleiNr);
    }

    internal static void bkz(TeElsterNachricht* p, int mitarbeiterNr, uint kanzleiNr) => Zustaendig(p, "Mitarbeiter", mitarbeiterNr, kanzleiNr);
    internal static void bkx(TeElsterNachricht* p, int mitarbeiterNr, uint kanzleiNr) => Zustaendig(p, "Hauptansprechpartner", mitarbeiterNr, kanzleiNr);
    internal static void bkv(TeElsterNachricht* p, int mitarbeiterNr, uint kanzleiNr) => Zustaendig(p, "Partner", mitarbeiterNr, kanzleiNr);
    internal static uint bks(TeEinspruch* p) => Store.GetUInt(p, "Fristenkontrollbuch");
    internal static void bkr(TeEinspruch* p, uint nr) => Store.Set(p, "Fristenkontrollbuch", nr);
    internal static int bkl(TeEinspruch* p) => Store.GetInt(p, "Veranlagungsjahr");
    internal static void bkk(TeEinspruch* p, int jahr) => Store.Set(p, "Veranlagungsjahr", jahr);
    internal static PtString* bke(TeElsterNachricht* p) => Store.PtStr(Store.Get(p, "Steuernummer"));
    internal static PtString* bjx(TeElsterNachricht* p) => Store.PtStr(Store.Get(p, "Finanzamt"));
    internal static int bjv(TeEinspruch* p) => Store.GetInt(p, "Aktenzeichentyp");
    internal static void bju(TeEinspruch* p, int typ) => Store.Set(p, "Aktenzeichentyp", typ);
    internal static int bjt(TeEinspruch* p) => Store.GetInt(p, "AdV");
    internal static void bjs(TeEinspruch* p, int typ) => Store.Set(p, "AdV", typ);
    internal static TeElsterNachricht.NachrichtenStatus bjn(TeElsterNachricht* p) => (TeElsterNachricht.NachrichtenStatus)Store.GetInt(p, "Status");
    internal static void bjm(TeElsterNachricht* p, TeElsterNachricht.NachrichtenStatus status) => Store.Set(p, "Status", status);
    internal static TeElsterNachricht.Bearbeitungsstaende bjl(TeElsterNachricht* p) => (TeElsterNachricht.Bearbeitungsstaende)Store.GetInt(p, "Bearbeitungsstand");

    /// <summary>Gelesen setzt den Bearbeitungsstand Gesendet, Ungelesen Offen.</summary>
    internal static void bjk(TeElsterNachricht* p, eEinspruchMerker merker) =>
        Store.Set(p, "Bearbeitungsstand", merker == eEinspruchMerker.Gelesen ? TeElsterNachricht.Bearbeitungsstaende.Gesendet : TeElsterNachricht.Bearbeitungsstaende.Offen);

    internal static int bjj(TeEinspruch* p) => Store.GetInt(p, "Bescheidtyp");
    internal static void bji(TeEinspruch* p, int typ) => Store.Set(p, "Bescheidtyp", typ);
}
