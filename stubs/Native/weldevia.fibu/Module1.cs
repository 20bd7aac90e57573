// Stand-in for weldevia.fibu's native functions (the C++ half of the mixed-mode assembly is not in
// the commit): each does its work on the object store (stubs/Native). The elements it reads are
// listed in stubs/Native/README.md (weldevia.fibu).
global using static FibuNative;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using Native;

internal static unsafe partial class Module1
{
    internal static void TObject_AddRef(TObject* p) => Store.AddRef(p);
    internal static void TObject_Release(TObject* p) => Store.Release(p);
    internal static void TObject_IncRef(TObject* p) => Store.AddRef(p);
    internal static void TObject_DecRef(TObject* p) => Store.Release(p);
    internal static void cae(KredSteuFreistellungInfo* p) { }
    internal static void* @new(uint size) => Store.Alloc((int)size);

    internal static void delete(void* p, uint size)
    {
        if (!Store.Free(p) && p != null)
            Marshal.FreeHGlobal((IntPtr)p);
    }

    // ---- Kontonummern, Schlüssel, Zeichenketten ----
    internal static long KontoNummer_ToLongInt(KontoNummer* p) => (long)p->Wert;
    internal static sbyte* KontoNummer_ToString(KontoNummer* p) => p->Text != null ? p->Text : Store.Ansi(p->Wert == 0 ? "" : p->Wert.ToString(CultureInfo.InvariantCulture));
    internal static int Key_ToInt32(Key* p) => *(int*)p;
    internal static void PtString_CopyFrom(PtString* ziel, PtString* quelle) => ziel->Chars = quelle->Chars;

    internal static void SetzeKontoNummer(KontoNummer* p, string wert)
    {
        p->Wert = ulong.TryParse(wert, NumberStyles.Integer, CultureInfo.InvariantCulture, out ulong n) ? n : 0;
        p->Text = string.IsNullOrEmpty(wert) ? null : Store.Ansi(wert);
    }

    // ---- Buchungsdetails ----
    static readonly Dictionary<int, XElement> s_Details = new Dictionary<int, XElement>();

    internal static TBuchungsAccess.BuchungsInfo* TBuchungsInfo_Init(TBuchungsAccess.BuchungsInfo* p) => p;
    internal static void TBuchungsInfo_Destroy(TBuchungsAccess.BuchungsInfo* p) { }

    internal static void TBuchungsInfo_Util_CopyIntoFromNotSpecial(TBuchungsAccess.BuchungsInfo* ziel, TBuchungsAccess.BuchungsInfo* quelle) =>
        Buffer.MemoryCopy(quelle, ziel, sizeof(TBuchungsAccess.BuchungsInfo), sizeof(TBuchungsAccess.BuchungsInfo));

    /// <summary>Kostenrechnung betroffen: eine Kostenstelle oder eine Kostenverteilung ist gesetzt.</summary>
    internal static bool TBuchungsInfo_IsKostChanged(TBuchungsAccess.BuchungsInfo* p) =>
        p->Kost1_.Text != null || p->Kost2_.Text != null || (Detail(p)?.Elements("Kost").Any() ?? false);

    static XElement Detail(TBuchungsAccess.BuchungsInfo* p)
    {
        lock (s_Details)
            return s_Details.TryGetValue(p->DetailNr, out XElement e) ? e : null;
    }

    /// <summary>Das Detail an der Stelle pos der Buchung als neue BuchungsInfo (der Aufrufer gibt sie mit delete frei); null dahinter.</summary>
    internal static TBuchungsAccess.BuchungsInfo* TBuchungsAccess_GetInfo(TBuchungsAccess* p, int pos)
    {
        XElement e = pos < 0 ? null : Store.Children(p, "Detail").ElementAtOrDefault(pos);
        if (e == null)
            return null;
        var info = (TBuchungsAccess.BuchungsInfo*)Store.Alloc(sizeof(TBuchungsAccess.BuchungsInfo));
        lock (s_Details)
            s_Details[info->DetailNr = s_Details.Count + 1] = e;
        SetzeKontoNummer(&info->Konto_, (string)e.Attribute("Konto"));
        SetzeKontoNummer(&info->GKonto_, (string)e.Attribute("GKonto"));
        SetzeKontoNummer(&info->UKonto_, (string)e.Attribute("UKonto"));
        SetzeKontoNummer(&info->Kost1_, (string)e.Attribute("Kost1"));
        SetzeKontoNummer(&info->Kost2_, (string)e.Attribute("Kost2"));
        info->Betrag_ = Wert(e, "Betrag");
        info->KostMenge_ = Wert(e, "KostMenge");
        info->WaehrungsBetrag_ = Wert(e, "WBetrag");
        info->WaehrungsKurs_ = Wert(e, "WKurs");
        info->Beleg1_.Chars = Store.Ansi((string)e.Attribute("Beleg1") ?? "");
        info->Beleg2_.Chars = Store.Ansi((string)e.Attribute("Beleg2") ?? "");
        info->Buchungstext_.Chars = Store.Ansi((string)e.Attribute("Text") ?? "");
        info->UStId_.Chars = Store.Ansi((string)e.Attribute("UStId") ?? "");
        *(int*)&info->AbwSortSchl_ = (int)Wert(e, "AbwSortSchl");
        *(int*)&info->SteuerSchl_ = (int)Wert(e, "SteuerSchl");
        info->Brutto_ = (int)Wert(e, "Brutto");
        return info;
    }

    internal static double Wert(XElement e, string attr) =>
        double.TryParse((string)e?.Attribute(attr), NumberStyles.Float, CultureInfo.InvariantCulture, out double v) ? v : 0.0;

    /// <summary>Die Kostenverteilungen (Kinder Kost) eines Details für den Kreis nKreisNr als Vektor.</summary>
    static std.fb* KostVerteilungen(XElement detail, int nKreisNr)
    {
        List<XElement> kosten = detail?.Elements("Kost").Where(k => (int)Wert(k, "Kreis") == nKreisNr).ToList() ?? new List<XElement>();
        var v = (std.fb*)Store.Alloc(sizeof(std.fb));
        v->Items = (Kostverteilung**)Store.Alloc(IntPtr.Size * Math.Max(1, kosten.Count));
        for (int i = 0; i < kosten.Count; i++)
        {
            Kostverteilung* k = Store.New<Kostverteilung>(kosten[i]);
            k->Betrag = Wert(kosten[i], "Betrag");
            k->Menge = Wert(kosten[i], "Menge");
            SetzeKontoNummer(&k->Konto, (string)kosten[i].Attribute("Kostenstelle"));
            v->Items[i] = k;
        }
        v->Last = 4 * kosten.Count;
        return v;
    }

    internal static std.fb* TBuchungsInfo_GetKostVerteilungen(TBuchungsAccess.BuchungsInfo* p, int nKreisNr) => KostVerteilungen(p == null ? null : Detail(p), nKreisNr);
    internal static std.fb* TKontierung_GetKostVerteilungen(TKontierung* p, int nKreisNr) => KostVerteilungen(Store.Element(p), nKreisNr);

    internal static void KostVerteilungen_Destroy(std.fb* v)
    {
        for (int i = 0; i < (v->Last - v->First) >> 2; i++)
            Store.Free(v->Items[i]);
        Marshal.FreeHGlobal((IntPtr)v->Items);
        Marshal.FreeHGlobal((IntPtr)v);
    }

    // ---- Kontierungen (Kontenblatt eines Kontos) ----
    internal static TKontenblatt* TFibuKonto_GetKontenblatt(TFibuKonto* p, int nPeriode)
    {
        TKontenblatt* blatt = Store.New<TKontenblatt>(Store.Element(p));
        blatt->Periode = nPeriode;
        return blatt;
    }

    /// <summary>Die nächste Kontierung des Kontos (Details der Buchungen mit Konto oder Gegenkonto = Kontonummer), null am Ende.</summary>
    internal static TKontierung* TKontenblatt_GibNaechste(TKontenblatt* p)
    {
        XElement konto = Store.Element(p);
        string nr = (string)konto.Attribute("Nr");
        XElement e = konto.Parent.Elements("Stapel").Elements("Buchung")
            .Where(b => p->Periode == 0 || (int)Wert(b, "Periode") == p->Periode)
            .Elements("Detail").Where(d => (string)d.Attribute("Konto") == nr || (string)d.Attribute("GKonto") == nr)
            .ElementAtOrDefault(p->Pos++);
        return Store.New<TKontierung>(e);
    }

    internal static ulong TKontierung_GetNummer(TKontierung* p, string feld) => ulong.TryParse(Store.Get(p, feld), out ulong n) ? n : 0;
    internal static sbyte* TKontierung_GetText(TKontierung* p, string feld) => Store.Ansi(Store.Get(p, feld) ?? "");
    internal static double TKontierung_GetWert(TKontierung* p, string feld) => Store.GetDouble(p, feld);

    // ---- Kontenrahmen ----
    internal static int TKontenRahmen_GetNummer(TKontenRahmen* p) => Store.GetInt(p, "Nr");
    internal static TKRSachKonten* TKontenRahmen_GetSachKonten(TKontenRahmen* p) => (TKRSachKonten*)KRKonten(p, 0);
    internal static TKRDebitorKonten* TKontenRahmen_GetDebitorKonten(TKontenRahmen* p) => (TKRDebitorKonten*)KRKonten(p, 1);
    internal static TKRKreditorKonten* TKontenRahmen_GetKreditorKonten(TKontenRahmen* p) => (TKRKreditorKonten*)KRKonten(p, 2);

    static TKRKonten* KRKonten(TKontenRahmen* p, int art)
    {
        TKRKonten* k = Store.New<TKRKonten>(Store.Element(p));
        k->Art = art;
        return k;
    }

    internal static int TKRKonto_IstSachKonto(TKRKonto* p) => Store.GetInt(p, "Art") == 0 ? 1 : 0;
    internal static int TKRKonto_IstDebitor(TKRKonto* p) => Store.GetInt(p, "Art") == 1 ? 1 : 0;
    internal static int TKRKonto_IstKreditor(TKRKonto* p) => Store.GetInt(p, "Art") == 2 ? 1 : 0;
    internal static ulong TKRKonto_GetNummer(TKRKonto* p) => (ulong)Store.GetDouble(p, "Nr");
    internal static ulong TKRKonto_GetReferenzkontoNr(TKRKonto* p) => (ulong)Store.GetDouble(p, "Referenz");
    internal static sbyte* TKRKonto_GetText(TKRKonto* p, string feld) => Store.Ansi(Store.Get(p, feld) ?? "");

    static bool Gueltig(XElement e, DateTime am) =>
        !(DateTime.TryParse((string)e.Attribute("GueltigAb"), CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime ab) && am < ab)
        && !(DateTime.TryParse((string)e.Attribute("GueltigBis"), CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime bis) && am > bis);

    /// <summary>Das pos-te Konto des Kontenrahmens der Art, gültig am Stichtag; null dahinter.</summary>
    internal static TKRKonto* TKRKonten_GetAt(TKRKonten* p, int pos, DateTime gueltigAm)
    {
        int art = p->Art;
        return Store.New<TKRKonto>(Store.Children(p, "Konto").Where(k => (int)Wert(k, "Art") == art && Gueltig(k, gueltigAm)).ElementAtOrDefault(pos));
    }

    internal static TKRKonto* TKRKonten_GetKonto(TKRKonten* p, ulong nummer, DateTime gueltigAm)
    {
        int art = p->Art;
        return Store.New<TKRKonto>(Store.Children(p, "Konto").FirstOrDefault(k => (int)Wert(k, "Art") == art && (string)k.Attribute("Nr") == Store.Text(nummer) && Gueltig(k, gueltigAm)));
    }

    // ---- Suche ----
    internal static TMultiKontoSuche* TMultiKontoSuche_Neu(void* basis, string suchbegriff)
    {
        TMultiKontoSuche* p = Store.New<TMultiKontoSuche>(Store.Element(basis));
        p->Suchbegriff = Store.Ansi(suchbegriff ?? "");
        return p;
    }

    /// <summary>Treffer: Nummer beginnt mit dem Suchbegriff oder eine Bezeichnung enthält ihn (ohne Groß/klein).</summary>
    static IEnumerable<XElement> Treffer(TMultiKontoSuche* p, DateTime? gueltigAm)
    {
        string s = Store.Str(p->Suchbegriff);
        return Store.Children(p, "Konto").Where(k => (gueltigAm == null || Gueltig(k, gueltigAm.Value))
            && (((string)k.Attribute("Nr") ?? "").StartsWith(s, StringComparison.Ordinal)
                || ((string)k.Attribute("Kurz") ?? "").IndexOf(s, StringComparison.OrdinalIgnoreCase) >= 0
                || ((string)k.Attribute("Lang") ?? "").IndexOf(s, StringComparison.OrdinalIgnoreCase) >= 0)).ToList();
    }

    internal static TFibuKonto* TMultiKontoSuche_GetAt(TMultiKontoSuche* p, int pos) => Store.New<TFibuKonto>(Treffer(p, null).ElementAtOrDefault(pos));
    internal static TKRKonto* TMultiKontoSuche_GetAtKR(TMultiKontoSuche* p, int pos, DateTime gueltigAm) => Store.New<TKRKonto>(Treffer(p, gueltigAm).ElementAtOrDefault(pos));

    /// <summary>Das Element nach aktuell in liste; ohne aktuell das erste.</summary>
    internal static XElement Naechstes(IEnumerable<XElement> liste, XElement aktuell)
    {
        bool gefunden = aktuell == null;
        foreach (XElement e in liste)
        {
            if (gefunden)
                return e;
            gefunden = e == aktuell;
        }
        return null;
    }

    // ---- Projekt und Wirtschaftsjahre ----
    /// <summary>Die Fibu des Mandanten, geöffnet für das Jahr vj (0: das Jahr, in dem das Programm arbeitet).</summary>
    internal static TFibuProjectImp* TFibuProject_Open(TMandant* pMandant, int vj)
    {
        TFibuProjectImp* p = Store.New<TFibuProjectImp>(pMandant, "Fibu");
        if (p != null)
        {
            p->m_pMandant = pMandant;
            p->m_nVj = vj;
            Store.AddRef(pMandant);
        }
        return p;
    }

    /// <summary>
    /// Die Stelle des aktuellen Wirtschaftsjahres: des Wirtschaftsjahres, das in dem Jahr beginnt,
    /// für das das Projekt geöffnet ist (sonst in dem, in dem das Programm arbeitet: Store.Jahr);
    /// -1, wenn es keins gibt. Ist kein Jahr gegeben (ohne Hauptfenster), das erste.
    /// </summary>
    internal static int TFibuProject_GetAktuellesWJ(TFibuProjectImp* p)
    {
        int jahr = p->m_nVj != 0 ? p->m_nVj : Store.Jahr;
        return jahr == 0 ? 0 : Store.Children(p, "FibuWJ").ToList().FindIndex(wj => ((DateTime?)wj.Attribute("Beginn"))?.Year == jahr);
    }

    internal static int TFibuProject_GetAnzahlWJ(TFibuProjectImp* p) => Store.Children(p, "FibuWJ").Count();

    internal static TFibuWJ* TFibuProject_GetWJ(TFibuProjectImp* p, int pos)
    {
        TFibuWJ* wj = Store.New<TFibuWJ>(pos < 0 ? null : Store.Children(p, "FibuWJ").ElementAtOrDefault(pos));
        if (wj != null)
            wj->m_pProject = p;
        return wj;
    }

    /// <summary>Die Buchung mit der GUID in einem der Wirtschaftsjahre; null, wenn es keine gibt.</summary>
    internal static FibuBelegI* TFibuProject_GetBuchung(TFibuProjectImp* p, Guid guid) =>
        Beleg(Store.Children(p, "FibuWJ").Elements("Stapel").Elements("Buchung").FirstOrDefault(b => Guid.TryParse((string)b.Attribute("Guid"), out Guid g) && g == guid));

    static FibuBelegI* Beleg(XElement e)
    {
        FibuBelegI* p = Store.New<FibuBelegI>(e);
        if (p != null)
        {
            p->m_pBuchung = Store.New<Buchung>(e);
            p->m_pBuchung->Herkunft = (int)Wert(e, "Herkunft");
        }
        return p;
    }

    internal static DateTime TFibuWJ_GetDatum(TFibuWJ* p, string feld) => Store.GetDate(p, feld) ?? DateTime.MinValue;
    internal static int TFibuWJ_GetZahl(TFibuWJ* p, string feld) => Store.GetInt(p, feld);

    internal static TKontenRahmen* TFibuWJ_GetKontenRahmen(TFibuWJ* p) => Store.New<TKontenRahmen>(Store.Find(null, "Kontenrahmen", "Nr", Store.GetInt(p, "KRNummer")));

    internal static IEnumerable<XElement> TFibuWJ_GetBwaSchemen(TFibuWJ* p) => Store.Children(p, "BwaSchema");

    internal static TBuchungsstapelWJ* TFibuWJ_GetBuchungsstapel(TFibuWJ* p) => Store.New<TBuchungsstapelWJ>(Store.Element(p));
    internal static TBuchungen* TBuchungsstapelWJ_GetNaechsten(TBuchungsstapelWJ* p, TBuchungen* aktuell) => Store.New<TBuchungen>(Naechstes(Store.Children(p, "Stapel"), Store.Element(aktuell)));
    internal static FibuBelegI* TBuchungen_GetNaechsten(TBuchungen* p, FibuBelegI* aktuell) => Beleg(Naechstes(Store.Children(p, "Buchung"), Store.Element(aktuell)));
    internal static TBuchungsAccess* FibuBelegI_GetBuchungsAccess(FibuBelegI* p) => Store.New<TBuchungsAccess>(Store.Element(p));

    internal static TFibuKonto* TKonten_GetAt(TKonten* p, int pos)
    {
        int art = p->Art;
        return Store.New<TFibuKonto>(Store.Children(p, "Konto").Where(k => (int)Wert(k, "Art") == art).ElementAtOrDefault(pos));
    }

    // ---- Buchungsimport ----
    /// <summary>
    /// Liest die Importdatei (je Zeile Konto;Gegenkonto;Betrag;Beleg;Text) in einen neuen Stapel des
    /// Wirtschaftsjahres des Mandanten, in dem das Buchungsdatum liegt, mit der Periode des Datums (der
    /// Monat ab Beginn des Jahres). Fehlerhafte Zeilen und solche mit einem Konto, das das Jahr nicht
    /// führt, kommen in meldungen; bei abbrechen endet der Import an der ersten (abbruch = ihre Zeile).
    /// Ein Datum in keinem Jahr ist ein Fehler, dann wird nichts gebucht. Gibt die Zahl der Fehler
    /// zurück, -1 ohne Fibu.
    /// </summary>
    internal static int TBuchungsImport_Start(uint mandantNr, string datei, string stapelname, DateTime datum, bool abbrechen, List<string> meldungen, out int abbruch)
    {
        abbruch = 0;
        IEnumerable<XElement> jahre = Store.Find(null, "Mandant", "Nr", mandantNr)?.Element("Fibu")?.Elements("FibuWJ") ?? Enumerable.Empty<XElement>();
        XElement wj = jahre.FirstOrDefault(j => (DateTime?)j.Attribute("Beginn") <= datum && datum <= (DateTime?)j.Attribute("Ende"));
        if (!jahre.Any() || !System.IO.File.Exists(datei))
        {
            meldungen.Add(!jahre.Any() ? "Mandant " + mandantNr + " hat keine Fibu." : "Datei " + datei + " nicht gefunden.");
            return -1;
        }
        if (wj == null)
        {
            meldungen.Add("Buchungsdatum " + datum.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture) + " liegt in keinem Wirtschaftsjahr des Mandanten");
            return 1;
        }
        DateTime beginn = (DateTime)wj.Attribute("Beginn");
        int periode = (datum.Year - beginn.Year) * 12 + datum.Month - beginn.Month + 1;
        var konten = new HashSet<string>(wj.Elements("Konto").Select(k => (string)k.Attribute("Nr")));
        XElement stapel = new XElement("Stapel", new XAttribute("Name", stapelname ?? ""));
        int fehler = 0, zeile = 0;
        foreach (string text in System.IO.File.ReadAllLines(datei, System.Text.Encoding.Default))
        {
            zeile++;
            if (text.Trim().Length == 0)
                continue;
            string[] f = text.Split(';');
            string meldung = f.Length < 3 || !ulong.TryParse(f[0], out _) || !ulong.TryParse(f[1], out _) || !double.TryParse(f[2], NumberStyles.Float, CultureInfo.InvariantCulture, out _)
                ? "ungültiger Buchungssatz" : f.Take(2).Where(k => !konten.Contains(k)).Select(k => "Konto " + k + " ist im Wirtschaftsjahr nicht angelegt").FirstOrDefault();
            if (meldung != null)
            {
                meldungen.Add("Zeile " + zeile + ": " + meldung);
                fehler++;
                if (abbrechen)
                {
                    abbruch = zeile;
                    break;
                }
                continue;
            }
            stapel.Add(new XElement("Buchung", new XAttribute("Guid", Guid.NewGuid()), new XAttribute("Herkunft", (int)eBuchungsherkunft.eBH_FIBU_Neu),
                new XAttribute("Datum", Store.Text(datum)), new XAttribute("Periode", periode),
                new XElement("Detail", new XAttribute("Konto", f[0]), new XAttribute("GKonto", f[1]), new XAttribute("Betrag", f[2]),
                    new XAttribute("Beleg1", f.Length > 3 ? f[3] : ""), new XAttribute("Text", f.Length > 4 ? f[4] : ""))));
        }
        if (abbruch == 0)
            wj.Add(stapel);
        return fehler;
    }

    // ---- Abstimmung (Prüfschnittstelle und Bericht) ----
    internal static BOXML_ReweAbstimmInterface* BOXML_ReweAbstimmInterface_Neu() => (BOXML_ReweAbstimmInterface*)Store.New(new XElement("ReweAbstimmInterface"));
    internal static BOXMLItem* BOXML_ReweAbstimmInterface_GetItem(BOXML_ReweAbstimmInterface* p) => (BOXMLItem*)Store.New(Store.Element(p));

    internal static void BOXMLItem_Set(BOXMLItem* p, string name, object wert) => Store.Set(p, name, wert);

    internal static void BOXMLItem_AddPruefFall(BOXMLItem* p, int id, bool aktiv, string zusatz) =>
        Store.Element(p).Add(new XElement("Prueffall", new XAttribute("Id", id), new XAttribute("Aktiv", Store.Text(aktiv)), new XAttribute("Zusatz", zusatz ?? "")));

    /// <summary>
    /// Führt die Prüfungen der Schnittstelle aus: je aktiven Prüffall die Ergebnisse des Mandanten
    /// (Mandant/Fibu/Abstimmung/Ergebnis mit dem Prüffall) als Zeilen des Berichts.
    /// </summary>
    internal static TReweAbstimmReport* TReweAbstimmReport_Starten(BOXML_ReweAbstimmInterface* p)
    {
        XElement schnittstelle = Store.Element(p);
        var aktiv = new HashSet<string>(schnittstelle.Elements("Prueffall").Where(f => (string)f.Attribute("Aktiv") == "1").Select(f => (string)f.Attribute("Id")));
        XElement bericht = new XElement("ReweAbstimmReport");
        XElement abstimmung = Store.Find(null, "Mandant", "Nr", (string)schnittstelle.Attribute("Mandant"))?.Element("Fibu")?.Element("Abstimmung");
        if (abstimmung != null)
            bericht.Add(abstimmung.Elements("Ergebnis").Where(e => aktiv.Contains((string)e.Attribute("Prueffall"))).Select(e => new XElement(e)));
        return (TReweAbstimmReport*)Store.New(bericht);
    }

    internal static int TReweAbstimmReport_GetAnzahl(TReweAbstimmReport* p) => Store.Children(p, "Ergebnis").Count();
    internal static string TReweAbstimmReport_Feld(TReweAbstimmReport* p, int zeile, string feld) => (string)Store.Children(p, "Ergebnis").ElementAt(zeile).Attribute(feld) ?? "";
}

/// <summary>Die Funktionen, die einige Wrapper ohne Klasse aufrufen.</summary>
internal static unsafe class FibuNative
{
    internal static void TObject_IncRefCount(RTwelfth.TObject* p) => Store.AddRef(p);
    internal static void TObject_Destroy(RTwelfth.TObject* p) => Store.Release(p);

    internal static TKonten* TFibuWJ_GetSachkonten(TFibuWJ* p) => Konten(p, 0);
    internal static TKonten* TFibuWJ_GetDebitoren(TFibuWJ* p) => Konten(p, 1);
    internal static TKonten* TFibuWJ_GetKreditoren(TFibuWJ* p) => Konten(p, 2);

    static TKonten* Konten(TFibuWJ* p, int art)
    {
        TKonten* k = Store.New<TKonten>(Store.Element(p));
        k->Art = art;
        return k;
    }

    internal static int TFibuWJ_GetKRNummer(TFibuWJ* p) => Store.GetInt(p, "KRNummer");
    internal static int TFibuWJ_GetEinnahmeUeberschuss(TFibuWJ* p) => Store.GetInt(p, "EUER");

    [ThreadStatic] static IntPtr s_Periode;

    /// <summary>Die letzte gebuchte Periode: ein Satz, in dem bei +8 die Periode steht.</summary>
    internal static void* TGeschj_SirLetzteperiode(TGeschj* p)
    {
        if (s_Periode == IntPtr.Zero)
            s_Periode = (IntPtr)Store.Alloc(16);
        *(int*)((byte*)s_Periode + 8) = Store.GetInt(p, "Periode");
        return (void*)s_Periode;
    }
}

internal static unsafe class NativeApi
{
    internal static void AddRef<T>(T* p) where T : unmanaged => Store.AddRef(p);
    internal static void Release<T>(T* p) where T : unmanaged => Store.Release(p);
    internal static void delete(void* p, uint size) => Module1.delete(p, size);
    /// <summary>Leert die Nummer, damit delete ihren Wert nicht als Handle eines Blocks des Speichers liest.</summary>
    internal static void DestroyKontoNummer(KontoNummer* p) { p->Wert = 0; p->Text = null; }

    internal static KontoNummer* NewKontoNummer(ulong wert)
    {
        var p = (KontoNummer*)Store.Alloc(sizeof(KontoNummer));
        p->Wert = wert;
        return p;
    }

    internal static bool IsSmartBuchen(FibuBelegI* p) => Store.GetBool(p, "SmartBuchen");

    // ---- Offene Posten ----
    internal static TOPProcessor* TFibuWJ_GetOPProcessor(TFibuWJ* p, bool ausgeziffert)
    {
        TOPProcessor* proc = Store.New<TOPProcessor>(Store.Element(p));
        proc->Ausgeziffert = ausgeziffert ? 1 : 0;
        return proc;
    }

    /// <summary>Der Posten nach aktuell, der zur Auswahl passt (ausgeziffert wie gewählt, Konto wie filter, wo gesetzt).</summary>
    internal static TOP* TOPProcessor_GetNaechsten(TOPProcessor* p, KontoNummer* filter, TOP* aktuell)
    {
        bool ausgeziffert = p->Ausgeziffert != 0;
        string konto = filter == null ? null : Store.Text(filter->Wert);
        return Store.New<TOP>(Module1.Naechstes(Store.Children(p, "OP").Where(o => (string)o.Attribute("Ausgeziffert") == "1" == ausgeziffert
            && (konto == null || (string)o.Attribute("Konto") == konto)), Store.Element(aktuell)));
    }

    internal static bool TOP_IsAusgeziffert(TOP* p) => Store.GetBool(p, "Ausgeziffert");

    /// <summary>Das Detail der Buchung des Postens (Attribut Buchung: ihre Guid) mit seinem Konto als Konto oder Gegenkonto; null ohne.</summary>
    internal static TKontierung* TOP_GetKontierung(TOP* p)
    {
        XElement op = Store.Element(p);
        string konto = (string)op?.Attribute("Konto");
        Guid buchung = Store.GetGuid(p, "Buchung");
        return Store.New<TKontierung>(buchung == Guid.Empty ? null : op.Parent.Elements("Stapel").Elements("Buchung").Where(b => Guid.TryParse((string)b.Attribute("Guid"), out Guid g) && g == buchung)
            .Elements("Detail").FirstOrDefault(d => (string)d.Attribute("Konto") == konto || (string)d.Attribute("GKonto") == konto));
    }

    static IEnumerable<XElement> Ring(XElement op) => op.Parent.Elements("OP").Where(o => (string)o.Attribute("Ring") == (string)op.Attribute("Ring"));

    internal static TOPRing* TOP_GetOPRing(TOP* p)
    {
        XElement op = Store.Element(p);
        if (op == null || op.Attribute("Ring") == null)
            return null;
        TOPRing* ring = Store.New<TOPRing>(op);
        ring->lCount = Ring(op).Count();
        return ring;
    }

    internal static TOP* TOPRing_GetAt(TOPRing* p, int pos) => Store.New<TOP>(pos < 0 ? null : Ring(Store.Element(p)).ElementAtOrDefault(pos));

    internal static OPSet* NewOPSet()
    {
        var p = (OPSet*)Store.Alloc(sizeof(OPSet));
        p->Menge = GCHandle.ToIntPtr(GCHandle.Alloc(new HashSet<XElement>()));
        return p;
    }

    static HashSet<XElement> Menge(OPSet* p) => (HashSet<XElement>)GCHandle.FromIntPtr(p->Menge).Target;
    internal static bool OPSet_Insert(OPSet* p, TOP* op) => Menge(p).Add(Store.Element(op));
    internal static bool OPSet_Contains(OPSet* p, TOP* op) => Menge(p).Contains(Store.Element(op));

    internal static void DestroyOPSet(OPSet* p, OPSet* menge)
    {
        if (menge->Menge != IntPtr.Zero)
            GCHandle.FromIntPtr(menge->Menge).Free();
        menge->Menge = IntPtr.Zero;
    }
}

internal static unsafe class NativeMethods
{
    internal static void AddRef(TObject* p) => Store.AddRef(p);
    internal static void Release(TObject* p) => Store.Release(p);

    /// <summary>Modus der KKE für das Jahr jahresIndex (Kinder Jahr des Elements KKE).</summary>
    internal static int GetKKEModus(TKKE* p, int jahresIndex) => (int)Module1.Wert(Store.Children(p, "Jahr").ElementAtOrDefault(jahresIndex), "Modus");

    internal static int GetKeyNummer(Key* p) => *(int*)p;
    internal static long GetKontoNummerWert(KontoNummer* p) => (long)p->Wert;
    internal static uint GetMandantNummer(TActionJournalEntry* p) => Store.GetUInt(p, "Mandant");

    internal static TFibuActionJournalEntry* TFibuActionJournalContainer_GetAt(TFibuActionJournalContainer* p, int pos) =>
        Store.New<TFibuActionJournalEntry>(pos < 0 ? null : Store.Children(p, "Eintrag").ElementAtOrDefault(pos));

    internal static FibuDokumentenExporter* FibuDokumentenExporter_Open(TMandant* p) => Store.New<FibuDokumentenExporter>(Store.Element(p));
}

internal static unsafe class tfibu
{
    internal static void TFibuWJ_addref(TFibuWJ* p) => Store.AddRef(p);
    internal static void TFibuWJ_decref(TFibuWJ* p) => Store.Release(p);
    internal static void TFibuKonto_addref(TFibuKonto* p) => Store.AddRef(p);
    internal static void TFibuKonto_decref(TFibuKonto* p) => Store.Release(p);
    internal static void TPersonenKonto_addref(TPersonenKonto* p) => Store.AddRef(p);
    internal static void TPersonenKonto_decref(TPersonenKonto* p) => Store.Release(p);
}

internal static unsafe class dorrinex
{
    internal static bool TFibuKonto_IsFinanzkonto(TFibuKonto* p) => Store.GetBool(p, "Finanzkonto");
    internal static bool TFibuKonto_IsSteuerkonto(TFibuKonto* p) => Store.GetBool(p, "Steuerkonto");
    internal static bool TFibuKonto_IstPersonenkonto(TFibuKonto* p) => Store.GetInt(p, "Art") != 0;
    internal static TFibuKonto.KontoTyp TFibuKonto_GetKontotyp(TFibuKonto* p) => (TFibuKonto.KontoTyp)Store.GetInt(p, "Typ");
    internal static ulong TFibuKonto_GetNummer(TFibuKonto* p) => (ulong)Store.GetDouble(p, "Nr");
    internal static ulong TFibuKonto_GetReferenzkontoNr(TFibuKonto* p) => (ulong)Store.GetDouble(p, "Referenz");
    internal static sbyte* TFibuKonto_GetText(TFibuKonto* p, string feld) => Store.Ansi(Store.Get(p, feld) ?? "");
    internal static sbyte* TPersonenKonto_GetAnsprechpartner(TPersonenKonto* p) => Store.Ansi(Store.Get(p, "Ansprechpartner") ?? "");
}

/// <summary>Auswertungszeilen (Bilanz, BWA) eines Wirtschaftsjahres.</summary>
internal static unsafe class bilanz
{
    internal static void UeberleitungsHelper_decref(UeberleitungsHelper* p) => Store.Release(p);

    internal static TAuswertungsZeile* TFibuWJ_GetBilanzZeile(TFibuWJ* p, int i) => Store.New<TAuswertungsZeile>(Store.Children(p, "Bilanzposition").ElementAtOrDefault(i));

    /// <summary>BWA-Sicht auf das Wirtschaftsjahr für den Rahmen (hinter dem Kopf gespeichert).</summary>
    internal static TBWAView* TFibuWJ_GetBWAView(TFibuWJ* p, int rahmen)
    {
        var v = (TBWAView*)Store.New(Store.Element(p), sizeof(TBWAView) + 4);
        *(int*)(v + 1) = rahmen;
        return v;
    }

    internal static TAuswertungsZeile* TBWAView_GetZeile(TBWAView* p, int i)
    {
        int rahmen = *(int*)(p + 1);
        return Store.New<TAuswertungsZeile>(Store.Children(p, "BwaPosition").Where(b => (int)Module1.Wert(b, "Rahmen") == rahmen).ElementAtOrDefault(i));
    }

    internal static int Zeile_Zahl(TAuswertungsZeile* p, string feld) => Store.GetInt(p, feld);
    internal static bool Zeile_Bool(TAuswertungsZeile* p, string feld) => Store.GetBool(p, feld);
    internal static sbyte* Zeile_Text(TAuswertungsZeile* p, string feld) => Store.Ansi(Store.Get(p, feld) ?? "");
    internal static int Zeile_AnzahlWerte(TAuswertungsZeile* p) => Store.Children(p, "Wert").Count();
    internal static double Zeile_Wert(TAuswertungsZeile* p, int spalte) => Module1.Wert(Store.Children(p, "Wert").ElementAtOrDefault(spalte), "Betrag");

    /// <summary>
    /// Wert der Zeile aus den Buchungen der Perioden von..bis (FibuKern.Saldo): die Salden ihrer
    /// Kontenbereiche (Konten Von Bis; Bereich 0 im Soll, sonst im Haben positiv), ohne Bereiche die
    /// Summe ihrer Unterzeilen (Parent = Nr, im selben Rahmen); null ohne beides (dann gilt Wert).
    /// </summary>
    internal static double? Zeile_Saldo(TAuswertungsZeile* p, int vonPeriode, int bisPeriode) => Saldo(Store.Element(p), vonPeriode, bisPeriode);

    static double? Saldo(XElement zeile, int von, int bis)
    {
        if (zeile.Elements("Konten").Any())
            return ((string)zeile.Attribute("Bereich") == "0" ? 1 : -1) * zeile.Elements("Konten")
                .Sum(k => FibuKern.Saldo(zeile.Parent, (ulong)Module1.Wert(k, "Von"), (ulong)Module1.Wert(k, "Bis"), von, bis, false, 0));
        List<XElement> unter = zeile.Parent.Elements(zeile.Name)
            .Where(u => (string)u.Attribute("Parent") == (string)zeile.Attribute("Nr") && (string)u.Attribute("Rahmen") == (string)zeile.Attribute("Rahmen")).ToList();
        return unter.Count == 0 ? (double?)null : unter.Sum(u => Saldo(u, von, bis) ?? Module1.Wert(u.Element("Wert"), "Betrag"));
    }
}

namespace DWTSLE
{
    internal static unsafe class DWTObject
    {
        /// <summary>Text einer Kontonummer oder einer Zeichenkette.</summary>
        internal static string Clone<TConvert, T>(T* p) where T : unmanaged
        {
            if (p == null)
                return "";
            if (typeof(T) == typeof(KontoNummer))
                return Store.Str(Module1.KontoNummer_ToString((KontoNummer*)p));
            return Store.Str((PtString*)p) ?? "";
        }
    }
}

internal static unsafe partial class Module1
{
    internal static TMandant* GetMandant(uint nr) => Store.New<TMandant>(Store.Find(null, "Mandant", "Nr", nr));
}

internal static unsafe partial class Module1
{
    /// <summary>Status (AuftragStatus) des Offenlegungsauftrags (Form 1012) des Mandanten für das Jahr; -1 ohne Auftrag.</summary>
    internal static int Offenlegung_GetAuftragStatus(uint mandant, int jahr)
    {
        XElement auftrag = Store.Child(null, "Auftraege")?.Elements("Auftrag").FirstOrDefault(a => (string)a.Attribute("auftragForm") == "1012"
            && (string)a.Attribute("Mandant") == Store.Text(mandant) && (string)a.Attribute("vj") == Store.Text(jahr));
        return auftrag == null ? -1 : (int)Wert(auftrag, "Status");
    }

    /// <summary>Öffnet die Berichtsdatei (XML) als Block; Save schreibt sie in dieselbe Datei zurück.</summary>
    internal static BOXMLBerichtsFile* BOXMLBerichtsFile_Open(string datei)
    {
        XDocument doc = XDocument.Load(datei);
        var p = (BOXMLBerichtsFile*)Store.New(doc.Root, sizeof(BOXMLBerichtsFile));
        p->Auftragsname.Chars = Store.Ansi((string)doc.Root.Attribute("Auftragsname") ?? "");
        p->Datei = Store.Ansi(datei);
        return p;
    }
}
