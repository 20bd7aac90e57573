// Stand-in for weldevia.anl's native functions (the C++ half of the mixed-mode assembly is not in the
// commit): each does its work on the object store (stubs/Native). Changes run in an edit bracket
// (BeginEdit/EndEdit); an object being edited, deleted or in a committed fiscal year refuses one
// with the codes of AnlKern (stubs/Native/AnlKern.cs), which also holds the rules 012 shares.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using ANL;
using Native;
using static Native.AnlKern;
using WeldeVia.Definitions.Anl;

internal static unsafe class AnlNative
{
    static readonly HashSet<XElement> s_InBearbeitung = new HashSet<XElement>();
    static TAnlContext* s_Context;

    internal static void AddRefObject(TObject* p) => Store.AddRef(p);
    internal static void ReleaseObject(TObject* p) => Store.Release(p);

    internal static DateTime? Datum(XElement e, string attr = "Datum") => DateTime.TryParse((string)e.Attribute(attr), CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime d) ? d : (DateTime?)null;

    // ---- Bearbeitung ----
    internal static TAnlContext* GetContext(TAnlObject* p)
    {
        if (s_Context == null)
            s_Context = (TAnlContext*)Store.Alloc(sizeof(TAnlContext));
        return s_Context;
    }

    internal static int BeginEdit(TAnlObject* p, TAnlContext* ctx)
    {
        XElement e = Store.Element(p);
        if (e == null || e.Document == null)
            return ANL_OBJEKT_GELOESCHT;
        if (Festgeschrieben(e))
            return ANL_WJ_FESTGESCHRIEBEN;
        lock (s_InBearbeitung)
            return s_InBearbeitung.Add(e) ? 0 : ANL_OBJEKT_IN_BEARBEITUNG;
    }

    internal static void EndEdit(TAnlObject* p)
    {
        XElement e = Store.Element(p);
        lock (s_InBearbeitung)
            if (e != null)
                s_InBearbeitung.Remove(e);
    }

    internal static bool InUpdate(TAnlObject* p)
    {
        XElement e = Store.Element(p);
        lock (s_InBearbeitung)
            return e != null && s_InBearbeitung.Contains(e);
    }

    // ---- Projekt ----
    /// <summary>Das Anl-Projekt (&lt;Anl&gt;) des Mandanten nr; null, wenn er keins hat.</summary>
    internal static TAnlProjectImp* OpenProject(uint mandantNr) => Store.New<TAnlProjectImp>(Store.Find(null, "Mandant", "Nr", mandantNr)?.Element("Anl"));

    internal static AnlInvestitionsabzugsbetragVerwaltung* GetIABVerwaltung(TAnlProjectImp* p, bool bMitPapierkorb)
    {
        AnlInvestitionsabzugsbetragVerwaltung* v = Store.New<AnlInvestitionsabzugsbetragVerwaltung>(Store.Element(p));
        v->bMitPapierkorb = bMitPapierkorb ? 1 : 0;
        return v;
    }

    internal static string GetFoerdergeberName(TAnlProjectImp* p, ulong nummer) => (string)Store.Find(p, "Foerdergeber", "Nr", nummer)?.Attribute("Name");

    internal static int GetFibuZuordnungAnzahl(TAnlWj* p) => Store.Children(p, "FibuZuordnung").Count();

    /// <summary>Übernimmt den übergeordneten Standort in die Standorte gleicher Nummer der späteren Jahre.</summary>
    internal static void StandortVortragen(TAnlStandort* p)
    {
        XElement s = Store.Element(p), wj = s?.Parent;
        if (wj == null)
            return;
        DateTime beginn = Datum(wj, "Beginn") ?? DateTime.MinValue;
        foreach (XElement spaeter in wj.Parent.Elements("Wirtschaftsjahr").Where(w => Datum(w, "Beginn") > beginn && !Festgeschrieben(w)))
            spaeter.Elements("Standort").FirstOrDefault(x => (string)x.Attribute("Nr") == (string)s.Attribute("Nr"))?.SetAttributeValue("Parent", (string)s.Attribute("Parent"));
    }

    /// <summary>Der angemeldete Benutzer der geöffneten Daten.</summary>
    internal static PtString* GetCurrentBbsUser() => Store.PtStr(weldevia.BOLibraryConnector.ReadLibrary()?.GetUser()?.Anmeldename);

    // ---- Inventur ----
    internal static ulong InventurGetID(TAnlInventur* p) => Store.GetUInt(p, "Id");
    internal static ulong InventurGetStandort(TAnlInventur* p) => Store.GetUInt(p, "Standort");
    internal static int InventurSetStandort(TAnlInventur* p, uint nr) { Store.Set(p, "Standort", nr); return 0; }
    internal static int InventurGetStatus(TAnlInventur* p) => Store.GetInt(p, "Status");
    internal static void InventurSetStatus(TAnlInventur* p, int status) => Store.Set(p, "Status", status);
    internal static int InventurDelete(TAnlInventur* p) => LoescheInventur(p);

    // ---- Inventureintrag ----
    internal static ulong InventurEintragGetEintragKey(TAnlInventurEintrag* p) => Store.GetUInt(p, "Key");
    internal static int InventurEintragSetEintragKey(TAnlInventurEintrag* p, uint key) => SetzeEintragKey(p, key);
    internal static ulong InventurEintragGetZugeordnetesWgId(TAnlInventurEintrag* p) => Store.GetUInt(p, "Wg");
    internal static bool InventurEintragIsGeprueft(TAnlInventurEintrag* p) => Store.GetBool(p, "Geprueft");
    internal static void InventurEintragSetGeprueft(TAnlInventurEintrag* p, bool geprueft) => Store.Set(p, "Geprueft", geprueft);
    internal static ulong InventurEintragGetStandortnummer(TAnlInventurEintrag* p) => Store.GetUInt(p, "Standort");
    internal static void InventurEintragSetStandortnummer(TAnlInventurEintrag* p, uint nr) => Store.Set(p, "Standort", nr);
    internal static int InventurEintragGetMenge(TAnlInventurEintrag* p) => Store.GetInt(p, "Menge");
    internal static void InventurEintragSetMenge(TAnlInventurEintrag* p, int menge) => Store.Set(p, "Menge", menge);
    internal static int InventurEintragGetStatus(TAnlInventurEintrag* p) => Store.GetInt(p, "Status");
    internal static void InventurEintragSetStatus(TAnlInventurEintrag* p, int status) => Store.Set(p, "Status", status);
    internal static ulong InventurEintragGetFibukonto(TAnlInventurEintrag* p) => Store.GetUInt(p, "Fibukonto");
    internal static void InventurEintragSetFibukonto(TAnlInventurEintrag* p, uint konto) => Store.Set(p, "Fibukonto", konto);
    internal static ulong InventurEintragGetAnlagennummer(TAnlInventurEintrag* p) => Store.GetUInt(p, "Anlagennummer");
    internal static void InventurEintragSetAnlagennummer(TAnlInventurEintrag* p, uint nr) => Store.Set(p, "Anlagennummer", nr);
    internal static ulong InventurEintragGetZusatznummer(TAnlInventurEintrag* p) => Store.GetUInt(p, "Zusatznummer");
    internal static void InventurEintragSetZusatznummer(TAnlInventurEintrag* p, uint nr) => Store.Set(p, "Zusatznummer", nr);

    // ---- Wirtschaftsgut ohne Etikett ----
    internal static ulong WgOhneEtikettGetStandort(TAnlInventurWgOhneEtikett* p) => Store.GetUInt(p, "Standort");
    internal static void WgOhneEtikettSetStandort(TAnlInventurWgOhneEtikett* p, uint nr) => Store.Set(p, "Standort", nr);
    internal static ulong WgOhneEtikettGetInventurEintragKey(TAnlInventurWgOhneEtikett* p) => Store.GetUInt(p, "Key");
    internal static int WgOhneEtikettSetInventurEintragKey(TAnlInventurWgOhneEtikett* p, uint key) => SetzeWgOhneEtikettKey(p, key);

    // ---- Auswertung ----
    /// <summary>Analysator über die &lt;Auswertung&gt; des Jahres; er liefert die &lt;Zeile&gt;n der Gliederung.</summary>
    internal static TAnlWeldeViaRepAnalyzer* ErzeugeAnalyzer(TAnlProjectImp* pProjekt, TAnlWj* pWj, AuswertungsParameter parameter)
    {
        TAnlWeldeViaRepAnalyzer* a = Store.New<TAnlWeldeViaRepAnalyzer>(Store.Child(pWj, "Auswertung", true));
        a->Gliederung = (int)(parameter?.Gliederung ?? PositionsArt.BilanzPosition);
        return a;
    }

    /// <summary>Die Zeilen unter einer Zeile (unter dem Analysator die der Gliederung); jede ein neuer Block, den der Aufrufer frei gibt.</summary>
    internal static List<IntPtr> GibZeilen(TAnlWeldeViaRepAnalyzer* a, TAnlWeldeViaReportLine* pZeile)
    {
        IEnumerable<XElement> zeilen = pZeile == null
            ? Store.Children(a, "Zeile").Where(z => (int?)z.Attribute("Art") == a->Gliederung)
            : Store.Children(pZeile, "Zeile");
        return zeilen.Select(z => (IntPtr)NeueZeile(z)).ToList();
    }

    static TAnlWeldeViaReportLine* NeueZeile(XElement e)
    {
        TAnlWeldeViaReportLine* z = Store.New<TAnlWeldeViaReportLine>(e);
        z->lArt = (int?)e.Attribute("Art") ?? 0;
        z->iKontoNummerAbschreibung.Nummer = (int?)e.Attribute("KontoAbschreibung") ?? 0;
        z->iKontoNummerAnlage.Nummer = (int?)e.Attribute("KontoAnlage") ?? 0;
        z->iKontoNummerBilanz.Nummer = (int?)e.Attribute("KontoBilanz") ?? 0;
        z->iLoesungslistennummer = (int?)e.Attribute("Loesungsliste") ?? 0;
        z->cInterneBeschreibung = *Store.PtStr((string)e.Attribute("Beschreibung"));
        z->cXBRLTaxonomie = *Store.PtStr((string)e.Attribute("XBRL"));
        z->lZNummer = (int?)e.Attribute("ZNummer") ?? 0;
        z->lAfAArt = (int?)e.Attribute("AfAArt") ?? 0;
        DateTime anschaffung = Datum(e, "Anschaffung") ?? default(DateTime);
        z->iAnschJahr = (short)(anschaffung == default(DateTime) ? 0 : anschaffung.Year);
        z->cAnschMonat = (sbyte)(anschaffung == default(DateTime) ? 0 : anschaffung.Month);
        z->cAnschTag = (sbyte)(anschaffung == default(DateTime) ? 0 : anschaffung.Day);
        z->lNutzDau = (int?)e.Attribute("Nutzungsdauer") ?? 0;
        z->dAfASatz = (double?)e.Attribute("AfASatz") ?? (z->lNutzDau > 0 ? 100.0 / z->lNutzDau : 0.0);
        return z;
    }

    internal static double GetAfASatz(TAnlReportLine* p) => ((TAnlWeldeViaReportLine*)p)->dAfASatz;
}

/// <summary>Umwandlungen der nativen Belegwerte.</summary>
internal static class Utils
{
    /// <summary>TAnlDatum (jjjjmmtt) als DateTime; 0 ist DateTime.MinValue.</summary>
    internal static DateTime ExpandDateTime(uint datum) => datum == 0 ? DateTime.MinValue : new DateTime((int)(datum / 10000), (int)(datum / 100 % 100), (int)(datum % 100));

    internal static void ExpandBuchungTyp(int buchung, ref BuchungTyp typ)
    {
        if (Enum.IsDefined(typeof(BuchungTyp), buchung))
            typ = (BuchungTyp)buchung;
    }

    internal static BewegungStatus ExpandStatusBewegung(int status) => (BewegungStatus)status;

    internal static SonderPostenArt ExpandSonderPostenArt(int art) => (SonderPostenArt)art;
}

internal static class anlAnlapi
{
    internal static eKostKreis ConvertToTAnlKostKreis(KostKreis kreis) => kreis == KostKreis.Kostentraeger ? eKostKreis.KTR : eKostKreis.KST;
}

internal static unsafe class CppLib
{
    internal static void delete(void* p)
    {
        if (!Store.Free(p) && p != null)
            Marshal.FreeHGlobal((IntPtr)p);
    }
}

internal static unsafe class AnlNativeErweiterungen
{
    public static void InkrementiereReferenzzaehlung(this ref TObject o) => o.AddRef();
    public static void DekrementiereReferenzzaehlung(this ref TObject o) => o.Release();
    public static sbyte* c_str(this ref PtString s) => s.Chars;
    public static sbyte* GibZeichen(this ref PtString s) => s.Chars;
}
