// Stand-in for weldevia's native functions on ELSTER messages, orders (Auftrag), tax notices and
// credit reports (Wirtschaftsauskunft/-auftrag); the C++ half is not in the commit. They work on
// the object store (stubs/Native); the elements are listed in stubs/Native/README.md.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using Native;

internal static unsafe partial class Module1
{
    static sbyte* S(void* p, string feld) => Store.Ansi(Store.Get(p, feld) ?? "");
    static byte B(void* p, string feld) => (byte)(Store.GetBool(p, feld) ? 1 : 0);

    /// <summary>Kind p ins Element des Containers c? dann löschen (0), sonst -1.</summary>
    static int Loesche(void* c, void* p)
    {
        XElement e = Store.Element(p);
        if (e == null || e.Parent != Store.Element(c)) return -1;
        e.Remove();
        return 0;
    }

    /// <summary>Zahlen der Größe nach vor Text, Text nach dem Text.</summary>
    static readonly IComparer<string> Feldwert = Comparer<string>.Create((a, b) =>
    {
        bool za = double.TryParse(a, NumberStyles.Float, CultureInfo.InvariantCulture, out double x), zb = double.TryParse(b, NumberStyles.Float, CultureInfo.InvariantCulture, out double y);
        return za && zb ? x.CompareTo(y) : za != zb ? (za ? -1 : 1) : string.Compare(a, b, StringComparison.CurrentCulture);
    });

    /// <summary>Sortiert die Kinder name von c nach dem Attribut attr (ein Feld ohne Namen, z. B. "7" einer unbekannten Sortierung: -1); keines geht verloren.</summary>
    static int Sortiere(void* c, string name, string attr, bool absteigend)
    {
        XElement e = Store.Element(c);
        if (e == null || !char.IsLetter(attr[0])) return -1;
        Func<XElement, string> key = x => (string)x.Attribute(attr) ?? "";
        List<XElement> liste = (absteigend ? e.Elements(name).OrderByDescending(key, Feldwert) : e.Elements(name).OrderBy(key, Feldwert)).ToList();
        liste.ForEach(x => x.Remove());
        e.Add(liste);
        return 0;
    }

    internal static double dba(double wert) => wert;

    // ---- Wirtschaftsauftrag (WA_Auftrag), Container <Wirtschaftsauftraege> ----
    internal static WA_AuftraegeContainer* WA_AuftraegeContainer_Open() => Store.New<WA_AuftraegeContainer>(null, "Wirtschaftsauftraege");
    internal static int djh(WA_Auftrag* p) => Store.GetInt(p, "Modus");
    internal static uint djg(WA_Auftrag* p) => Store.GetUInt(p, "Mandant");
    internal static int djf(WA_Auftrag* p) => Store.GetInt(p, "Projekt");
    internal static double dje(WA_Auftrag* p) => Store.GetDouble(p, "Kontonummer");
    internal static sbyte* djd(WA_Auftrag* p) => S(p, "Referencenumber");
    internal static byte djc(WA_Auftrag* p) => B(p, "Firma");
    internal static sbyte* djb(WA_Auftrag* p) => S(p, "Land");
    internal static sbyte* dja(WA_Auftrag* p) => S(p, "Name");
    internal static sbyte* diz(WA_Auftrag* p) => S(p, "Strasse");
    internal static sbyte* diy(WA_Auftrag* p) => S(p, "Hausnummer");
    internal static sbyte* dix(WA_Auftrag* p) => S(p, "Zusatz");
    internal static sbyte* diw(WA_Auftrag* p) => S(p, "PLZ");
    internal static sbyte* div(WA_Auftrag* p) => S(p, "Ort");
    internal static sbyte* diu(WA_Auftrag* p) => S(p, "Rechtsform");
    internal static sbyte* dit(WA_Auftrag* p) => S(p, "BerechtigtesInteresse");
    internal static sbyte* dis(WA_Auftrag* p) => S(p, "Auskunftssprache");
    internal static sbyte* dir(WA_Auftrag* p) => S(p, "Geschaeftszeichen");
    internal static sbyte* diq(WA_Auftrag* p) => S(p, "Produkttyp");
    internal static sbyte* dip(WA_Auftrag* p) => S(p, "Waehrung");
    internal static sbyte* dio(WA_Auftrag* p) => S(p, "Kreditabfrage");
    internal static sbyte* din(WA_Auftrag* p) => S(p, "Erledigung");
    internal static sbyte* dim(WA_Auftrag* p) => S(p, "Sonstiges");
    internal static byte dil(WA_Auftrag* p) => B(p, "MonitoringAuftrag");
    internal static byte dik(WA_Auftrag* p) => B(p, "MonitoringZeitraum");
    internal static byte dii(WA_Auftrag* p) => B(p, "MonitoringPlus");
    internal static int dif(WA_AuftraegeContainer* c, WA_Auftrag* p, int art) => Loesche(c, p);
    internal static int dic(WA_AuftraegeContainer* c) => Store.Children(c, "Auftrag").Count();
    internal static int dia(WA_AuftraegeContainer* c, WeldeVia.Definitions.WA_AuftragSortBy sortBy, byte absteigend) => Sortiere(c, "Auftrag", sortBy.ToString(), absteigend == 1);

    // ---- Wirtschaftsauskunft (WA_Auskunft), Container <Wirtschaftsauskuenfte> ----
    internal static WA_AuskuenfteContainer* WA_AuskuenfteContainer_Open() => Store.New<WA_AuskuenfteContainer>(null, "Wirtschaftsauskuenfte");
    internal static WA_DbAuskunftData.WA_Modus dhz(WA_Auskunft* p) => (WA_DbAuskunftData.WA_Modus)Store.GetInt(p, "Modus");
    internal static uint dhy(WA_Auskunft* p) => Store.GetUInt(p, "Mandant");
    internal static int dhx(WA_Auskunft* p) => Store.GetInt(p, "Projekt");
    internal static double dhw(WA_Auskunft* p) => Store.GetDouble(p, "KontoNummer");
    internal static sbyte* dhv(WA_Auskunft* p) => S(p, "IdentNummer");
    internal static sbyte* dhu(WA_Auskunft* p) => S(p, "Name");
    internal static sbyte* dht(WA_Auskunft* p) => S(p, "Strasse");
    internal static sbyte* dhs(WA_Auskunft* p) => S(p, "PLZOrt");
    internal static short dhr(WA_Auskunft* p) => (short)Store.GetInt(p, "AuskunftVersion");
    internal static sbyte* dhq(WA_Auskunft* p) => S(p, "Referencenumber");
    internal static sbyte* dho(WA_Auskunft* p) => S(p, "PDFPfad");
    internal static int dhh(WA_AuskuenfteContainer* c, WA_Auskunft* p, int art) => Loesche(c, p);
    internal static int dhe(WA_AuskuenfteContainer* c) => Store.Children(c, "Auskunft").Count();
    internal static int dhc(WA_AuskuenfteContainer* c, WeldeVia.Definitions.WA_SortBy sortBy, bool absteigend) => Sortiere(c, "Auskunft", sortBy.ToString(), absteigend);

    internal static int dhb(WA_AuskuenfteContainer* c, WA_Auskunft* p, WA_DbAuskunftData.WA_Modus modus, uint mandant, double konto, int projekt)
    {
        if (Store.Element(p)?.Parent != Store.Element(c)) return -1;
        Store.Set(p, "Modus", modus);
        Store.Set(p, "Mandant", mandant);
        Store.Set(p, "KontoNummer", konto);
        Store.Set(p, "Projekt", projekt);
        return 0;
    }

    // ---- Auftrag (TAuftrag), Container <Auftraege>, Bescheide als Kinder <Bescheid> ----
    internal static TAuftraege* TAuftraege_Open() => Store.New<TAuftraege>(null, "Auftraege");
    internal static ushort dkn(TAuftrag* p) => (ushort)Store.GetInt(p, "auftragForm");
    internal static EnumAuftStatus def(TAuftrag* p) => (EnumAuftStatus)Store.GetInt(p, "Status");
    internal static void daf(TAuftrag* p, EnumAuftStatus status) => Store.Set(p, "Status", status);
    internal static ushort ddu(TAuftrag* p) => (ushort)Store.GetInt(p, "prjid");
    internal static uint TAuftrag_GetMandantNr(TAuftrag* p) => Store.GetUInt(p, "Mandant");

    /// <summary>Das index-te Kind name (Auftrag, Bescheid) von p, dessen Attribute alle Werte des Filters haben ("0" = beliebig).</summary>
    internal static TAuftrag* TAuftrag_Get(void* p, string name, IDictionary<string, string> filter, int index)
    {
        XElement e = Store.Children(p, name).Where(x => filter == null || filter.All(f => f.Value == "0" || (string)x.Attribute(f.Key) == f.Value)).ElementAtOrDefault(index);
        return Store.New<TAuftrag>(e);
    }

    // ---- ELSTER-Nachrichten <ElsterNachricht Art="1|2|3" TopfId=".."> ----
    static T* Nachricht<T>(T* p, PtBase* pBase, int art) where T : unmanaged
    {
        Store.Attach(p, new XElement("ElsterNachricht", new XAttribute("Art", art)));
        ((TeElsterNachricht*)p)->Art = art;
        return p;
    }

    internal static TeSonstigeNachricht* ConstructTeSonstigeNachricht(TeSonstigeNachricht* p, PtBase* pBase) => Nachricht(p, pBase, 1);
    internal static TeFristverlaengerung* ConstructTeFristverlaengerung(TeFristverlaengerung* p, PtBase* pBase) => Nachricht(p, pBase, 2);
    internal static TeAnpassungVorauszahlung* ConstructTeAnpassungVorauszahlung(TeAnpassungVorauszahlung* p, PtBase* pBase) => Nachricht(p, pBase, 3);
    internal static TeSonstigeNachricht* gts(TeSonstigeNachricht* p, PtBase* pBase) => ConstructTeSonstigeNachricht(p, pBase);
    internal static TeFristverlaengerung* gtr(TeFristverlaengerung* p, PtBase* pBase) => ConstructTeFristverlaengerung(p, pBase);
    internal static TeAnpassungVorauszahlung* gtq(TeAnpassungVorauszahlung* p, PtBase* pBase) => ConstructTeAnpassungVorauszahlung(p, pBase);

    /// <summary>Ordnet die neue Nachricht dem Topf zu und legt sie in den Daten ab.</summary>
    internal static void gtp(TeElsterNachricht* p, uint topfId)
    {
        XElement e = Store.Element(p);
        e.SetAttributeValue("TopfId", topfId);
        if (e.Parent == null) Store.Root.Add(e);
    }

    static TeElsterNachrichtenSuche* Suche(TeElsterNachrichtenSuche* p, int art)
    {
        Store.Attach(p, Store.Root);
        p->Art = art;
        return p;
    }

    internal static TeElsterNachrichtenSuche* ConstructTeElsterNachrichtenSuche(TeElsterNachrichtenSuche* p, PtBase* pBase) => Suche(p, 0);
    internal static TeFristverlaengerungSuche* ConstructTeFristverlaengerungSuche(TeFristverlaengerungSuche* p, PtBase* pBase) => (TeFristverlaengerungSuche*)Suche((TeElsterNachrichtenSuche*)p, 2);
    internal static TeAnpassungVorauszahlungSuche* ConstructTeAnpassungVorauszahlungSuche(TeAnpassungVorauszahlungSuche* p, PtBase* pBase) => (TeAnpassungVorauszahlungSuche*)Suche((TeElsterNachrichtenSuche*)p, 3);
    internal static void TeElsterNachrichtenSuche_SetTopf(TeElsterNachrichtenSuche* p, uint topfId) => p->TopfId = topfId;

    /// <summary>Die index-te Nachricht des Topfes und der Art der Suche (neuer Block, Art im Kopf) oder null.</summary>
    internal static TeElsterNachricht* TeElsterNachrichtenSuche_Get(TeElsterNachrichtenSuche* p, int index)
    {
        XElement e = Store.Children(null, "ElsterNachricht").Where(x => (string)x.Attribute("TopfId") == p->TopfId.ToString() && (p->Art == 0 || (int)x.Attribute("Art") == p->Art)).ElementAtOrDefault(index);
        if (e == null) return null;
        TeElsterNachricht* n = (TeElsterNachricht*)Store.New(e, 52);
        n->Art = (int)e.Attribute("Art");
        return n;
    }

    internal static void FreeTObject(TObject* p) => Store.Free(p);
}

public struct WA_Auftrag { public TObject Obj; }
public struct WA_Auskunft { public TObject Obj; }
public struct WA_AuftraegeContainer { public TObject Obj; }
public struct WA_AuskuenfteContainer { public TObject Obj; }
public struct WA_DbZugangsdaten { public TObject Obj; }
public struct WA_DbAuskunftData
{
    public enum WA_Modus { Unset, Einzelabfrage, Massenabfrage, Ueberwachung, Browser }
}

public struct TAuftrag { public TObject Obj; }
public struct TAuftraege { public TObject Obj; }
public enum EnumAuftStatus { Created, Initial, FilesInTransfer, Processing, ProcessingSuccessful, ProcessingError, Uebernommen }

/// <summary>ELSTER-Nachricht: Kopf, dann die Art (1 sonstige, 2 Fristverlängerung, 3 Anpassung Vorauszahlung).</summary>
public struct TeElsterNachricht
{
    public TObject Obj;
    public int Art;

    public enum NachrichtenStatus { Erfasst, InBearbeitung, Versendet, Uebermittelt, Fehlerhaft }

    public enum Bearbeitungsstaende { Offen, Gesendet }
}
public struct TeSonstigeNachricht { public TeElsterNachricht Basis; }
public struct TeFristverlaengerung { public TeElsterNachricht Basis; }
public struct TeAnpassungVorauszahlung { public TeElsterNachricht Basis; }
public struct TeElsterNachrichtenSuche { public TObject Obj; public int Art; public uint TopfId; }
public struct TeFristverlaengerungSuche { public TeElsterNachrichtenSuche Basis; }
public struct TeAnpassungVorauszahlungSuche { public TeElsterNachrichtenSuche Basis; }

public struct CertInfo { public TObject Obj; }
public struct BOElster { public TObject Obj; }
public struct BODatego { public TObject Obj; }

internal static unsafe partial class Module1
{
    internal static void gze(BOString* ziel, BOString* quelle) => *ziel = *quelle;
    internal static void gzf(BOString* ziel) => *ziel = default;
    internal static void __ExceptionPtrCopy(void* ziel, void* quelle) => *(System.IntPtr*)ziel = *(System.IntPtr*)quelle;
    internal static void __ExceptionPtrDestroy(void* ziel) => *(System.IntPtr*)ziel = System.IntPtr.Zero;
}
