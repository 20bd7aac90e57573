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
    internal static int WA_Auftrag_GetModus(WA_Auftrag* p) => Store.GetInt(p, "Modus");
    internal static uint WA_Auftrag_GetMandant(WA_Auftrag* p) => Store.GetUInt(p, "Mandant");
    internal static int WA_Auftrag_GetProjekt(WA_Auftrag* p) => Store.GetInt(p, "Projekt");
    internal static double WA_Auftrag_GetKontonummer(WA_Auftrag* p) => Store.GetDouble(p, "Kontonummer");
    internal static sbyte* WA_Auftrag_GetReferencenumber(WA_Auftrag* p) => S(p, "Referencenumber");
    internal static byte WA_Auftrag_GetFirma(WA_Auftrag* p) => B(p, "Firma");
    internal static sbyte* WA_Auftrag_GetLand(WA_Auftrag* p) => S(p, "Land");
    internal static sbyte* WA_Auftrag_GetName(WA_Auftrag* p) => S(p, "Name");
    internal static sbyte* WA_Auftrag_GetStrasse(WA_Auftrag* p) => S(p, "Strasse");
    internal static sbyte* WA_Auftrag_GetHausnummer(WA_Auftrag* p) => S(p, "Hausnummer");
    internal static sbyte* WA_Auftrag_GetZusatz(WA_Auftrag* p) => S(p, "Zusatz");
    internal static sbyte* WA_Auftrag_GetPLZ(WA_Auftrag* p) => S(p, "PLZ");
    internal static sbyte* WA_Auftrag_GetOrt(WA_Auftrag* p) => S(p, "Ort");
    internal static sbyte* WA_Auftrag_GetRechtsform(WA_Auftrag* p) => S(p, "Rechtsform");
    internal static sbyte* WA_Auftrag_GetBerechtigtesInteresse(WA_Auftrag* p) => S(p, "BerechtigtesInteresse");
    internal static sbyte* WA_Auftrag_GetAuskunftssprache(WA_Auftrag* p) => S(p, "Auskunftssprache");
    internal static sbyte* WA_Auftrag_GetGeschaeftszeichen(WA_Auftrag* p) => S(p, "Geschaeftszeichen");
    internal static sbyte* WA_Auftrag_GetProdukttyp(WA_Auftrag* p) => S(p, "Produkttyp");
    internal static sbyte* WA_Auftrag_GetWaehrung(WA_Auftrag* p) => S(p, "Waehrung");
    internal static sbyte* WA_Auftrag_GetKreditabfrage(WA_Auftrag* p) => S(p, "Kreditabfrage");
    internal static sbyte* WA_Auftrag_GetErledigung(WA_Auftrag* p) => S(p, "Erledigung");
    internal static sbyte* WA_Auftrag_GetSonstiges(WA_Auftrag* p) => S(p, "Sonstiges");
    internal static byte WA_Auftrag_GetMonitoringAuftrag(WA_Auftrag* p) => B(p, "MonitoringAuftrag");
    internal static byte WA_Auftrag_GetMonitoringZeitraum(WA_Auftrag* p) => B(p, "MonitoringZeitraum");
    internal static byte WA_Auftrag_GetMonitoringPlus(WA_Auftrag* p) => B(p, "MonitoringPlus");
    internal static int WA_AuftraegeContainer_DeleteAuftrag(WA_AuftraegeContainer* c, WA_Auftrag* p, int art) => Loesche(c, p);
    internal static int WA_AuftraegeContainer_GetCount(WA_AuftraegeContainer* c) => Store.Children(c, "Auftrag").Count();
    internal static int WA_AuftraegeContainer_SortBy(WA_AuftraegeContainer* c, WeldeVia.Definitions.WA_AuftragSortBy sortBy, byte absteigend) => Sortiere(c, "Auftrag", sortBy.ToString(), absteigend == 1);

    // ---- Wirtschaftsauskunft (WA_Auskunft), Container <Wirtschaftsauskuenfte> ----
    internal static WA_AuskuenfteContainer* WA_AuskuenfteContainer_Open() => Store.New<WA_AuskuenfteContainer>(null, "Wirtschaftsauskuenfte");
    internal static WA_DbAuskunftData.WA_Modus WA_Auskunft_GetModus(WA_Auskunft* p) => (WA_DbAuskunftData.WA_Modus)Store.GetInt(p, "Modus");
    internal static uint WA_Auskunft_GetMandant(WA_Auskunft* p) => Store.GetUInt(p, "Mandant");
    internal static int WA_Auskunft_GetProjekt(WA_Auskunft* p) => Store.GetInt(p, "Projekt");
    internal static double WA_Auskunft_GetKontoNummer(WA_Auskunft* p) => Store.GetDouble(p, "KontoNummer");
    internal static sbyte* WA_Auskunft_GetIdentNummer(WA_Auskunft* p) => S(p, "IdentNummer");
    internal static sbyte* WA_Auskunft_GetName(WA_Auskunft* p) => S(p, "Name");
    internal static sbyte* WA_Auskunft_GetStrasse(WA_Auskunft* p) => S(p, "Strasse");
    internal static sbyte* WA_Auskunft_GetPLZOrt(WA_Auskunft* p) => S(p, "PLZOrt");
    internal static short WA_Auskunft_GetAuskunftVersion(WA_Auskunft* p) => (short)Store.GetInt(p, "AuskunftVersion");
    internal static sbyte* WA_Auskunft_GetReferencenumber(WA_Auskunft* p) => S(p, "Referencenumber");
    internal static sbyte* WA_Auskunft_GetPDFPfad(WA_Auskunft* p) => S(p, "PDFPfad");
    internal static int WA_AuskuenfteContainer_DeleteAuskunft(WA_AuskuenfteContainer* c, WA_Auskunft* p, int art) => Loesche(c, p);
    internal static int WA_AuskuenfteContainer_GetCount(WA_AuskuenfteContainer* c) => Store.Children(c, "Auskunft").Count();
    internal static int WA_AuskuenfteContainer_SortBy(WA_AuskuenfteContainer* c, WeldeVia.Definitions.WA_SortBy sortBy, bool absteigend) => Sortiere(c, "Auskunft", sortBy.ToString(), absteigend);

    internal static int WA_AuskuenfteContainer_UebertrageInteressent(WA_AuskuenfteContainer* c, WA_Auskunft* p, WA_DbAuskunftData.WA_Modus modus, uint mandant, double konto, int projekt)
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
    internal static ushort TAuftrag_GetAuftragForm(TAuftrag* p) => (ushort)Store.GetInt(p, "auftragForm");
    internal static EnumAuftStatus TAuftrag_GetStatus(TAuftrag* p) => (EnumAuftStatus)Store.GetInt(p, "Status");
    internal static void TAuftrag_SetStatus(TAuftrag* p, EnumAuftStatus status) => Store.Set(p, "Status", status);
    internal static ushort TAuftrag_GetPrjId(TAuftrag* p) => (ushort)Store.GetInt(p, "prjid");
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
    internal static void TeElsterNachricht_SetTopf(TeElsterNachricht* p, uint topfId)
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
    internal static void BOString_CopyConstruct(BOString* ziel, BOString* quelle) => *ziel = *quelle;
    internal static void BOString_Destruct(BOString* ziel) => *ziel = default;
    /// <summary>
    /// Copies one pointer-sized word and adds no reference in this stub, unlike the C++ runtime,
    /// whose copy of an exception pointer also shares ownership of the stored exception by raising
    /// its reference count.
    /// </summary>
    internal static void __ExceptionPtrCopy(void* ziel, void* quelle) => *(System.IntPtr*)ziel = *(System.IntPtr*)quelle;
    /// <summary>
    /// Only zeroes one pointer-sized word in this stub, unlike the C++ runtime, whose destruction
    /// of an exception pointer releases its reference to the stored exception and frees the
    /// exception when no reference is left.
    /// </summary>
    internal static void __ExceptionPtrDestroy(void* ziel) => *(System.IntPtr*)ziel = System.IntPtr.Zero;
}
