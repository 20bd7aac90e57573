// Stand-in for the functions the native ANL engine exports to Dorrinex.Cli.Anl (012) (the C++ half is
// not in the commit): each does its work on the object store (stubs/Native), on the same elements
// weldevia.anl (021) reads. Setters return 0 or an engine code (stubs/Native/AnlKern.cs, with the rules 021 shares);
// changes need the object in update, which an AnlConnection's transaction takes (AnlObjektBeginUpdate)
// and ends when it is committed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using ANL;
using Native;
using static Native.AnlKern;

internal static unsafe class MyExportedFunctions
{
    /// <summary>Objekte in Bearbeitung und die Transaktion, die sie hält (IntPtr.Zero: Testtransaktion).</summary>
    static readonly Dictionary<XElement, IntPtr> s_InUpdate = new Dictionary<XElement, IntPtr>();

    // ---- Verbindung und Transaktion ----
    /// <summary>Das Wirtschaftsjahr des Mandanten, in dem datum liegt.</summary>
    internal static int AnlWjOpen(uint mandant, DateTime datum, TAnlWj** ppWj)
    {
        XElement anl = Store.Root == null ? null : Store.Find(null, "Mandant", "Nr", mandant)?.Element("Anl");
        *ppWj = Store.New<TAnlWj>(anl?.Elements("Wirtschaftsjahr").FirstOrDefault(w =>
            (DateTime?)w.Attribute("Beginn") <= datum.Date && datum.Date <= (DateTime?)w.Attribute("Ende")));
        return *ppWj == null ? ANL_NICHT_GEFUNDEN : 0;
    }

    internal static TAnlContext* AnlContextCreate() => (TAnlContext*)Store.Alloc(sizeof(TAnlContext));

    /// <summary>Beendet die Bearbeitung der Objekte der Transaktion, schreibt die Daten und gibt die Transaktion frei.</summary>
    internal static void AnlContextClose(TAnlContext* ctx)
    {
        lock (s_InUpdate)
            foreach (XElement e in s_InUpdate.Where(x => x.Value == (IntPtr)ctx).Select(x => x.Key).ToList())
                s_InUpdate.Remove(e);
        if (Store.Doc != null)
            Store.Save();
        Marshal.FreeHGlobal((IntPtr)ctx);
    }

    internal static int AnlObjektBeginUpdate(TAnlObject* p, TAnlContext* ctx)
    {
        XElement e = Store.Element(p);
        if (e?.Document == null)
            return ANL_OBJEKT_GELOESCHT;
        if (Festgeschrieben(e))
            return ANL_WJ_FESTGESCHRIEBEN;
        lock (s_InUpdate)
        {
            if (s_InUpdate.TryGetValue(e, out IntPtr halter))
                return halter == (IntPtr)ctx && ctx != null ? 0 : ANL_OBJEKT_IN_BEARBEITUNG;
            s_InUpdate[e] = (IntPtr)ctx;
            return 0;
        }
    }

    internal static bool AnlObjektInUpdate(TAnlObject* p)
    {
        XElement e = Store.Element(p);
        lock (s_InUpdate)
            return e != null && s_InUpdate.ContainsKey(e);
    }

    internal static uint AnlObjektGetObjIDListRef(TAnlObject* p) => p == null ? 0 : (uint)((TObject*)p)->Handle;
    internal static int AnlObjektSetTestTrans(TAnlObject* p, int objId) => AnlObjektBeginUpdate(p, null);

    internal static void AnlObjektSetBackTrans(TAnlObject* p)
    {
        XElement e = Store.Element(p);
        lock (s_InUpdate)
            if (e != null && s_InUpdate.TryGetValue(e, out IntPtr halter) && halter == IntPtr.Zero)
                s_InUpdate.Remove(e);
    }

    // ---- Standorte ----
    internal static TAnlStandorte* AnlWjGetStandorte(TAnlWj* p) => Store.New<TAnlStandorte>(Store.Element(p));
    internal static int AnlStandorteGetAnzahl(TAnlStandorte* p) => Store.Children(p, "Standort").Count();
    internal static TAnlStandort* AnlStandorteGetAt(TAnlStandorte* p, int i) => Store.Kind<TAnlStandort>(p, "Standort", i);
    internal static uint AnlStandortGetNummer(TAnlStandort* p) => Store.GetUInt(p, "Nr");
    internal static uint AnlStandortGetParent(TAnlStandort* p) => Store.GetUInt(p, "Parent");
    internal static int AnlStandortSetParent(TAnlStandort* p, uint nummer) => SetzeUebergeordnetenStandort(p, nummer);

    // ---- Inventuren ----
    internal static TAnlInventurVerwaltung* AnlWjGetInventurVerwaltung(TAnlWj* p) => Store.New<TAnlInventurVerwaltung>(Store.Element(p));
    internal static int AnlInventurVerwaltungGetAnzahl(TAnlInventurVerwaltung* p) => Store.Children(p, "Inventur").Count();
    internal static TAnlInventur* AnlInventurVerwaltungGetAt(TAnlInventurVerwaltung* p, int i) => Store.Kind<TAnlInventur>(p, "Inventur", i);

    internal static uint AnlInventurHeadGetID(TAnlInventur* p) => Store.GetUInt(p, "Id");
    internal static uint AnlInventurHeadGetStandort(TAnlInventur* p) => Store.GetUInt(p, "Standort");
    internal static int AnlInventurHeadSetStandort(TAnlInventur* p, uint nr) => Setze(p, "Standort", nr);
    internal static int AnlInventurHeadGetStatus(TAnlInventur* p) => Store.GetInt(p, "Status");
    internal static int AnlInventurHeadSetStatus(TAnlInventur* p, int status) => Setze(p, "Status", status);
    internal static bool AnlInventurHeadGetKennwortGeneriert(TAnlInventur* p) => Store.GetBool(p, "KennwortGeneriert");
    internal static int AnlInventurHeadSetKennwortGeneriert(TAnlInventur* p, bool generiert) => Setze(p, "KennwortGeneriert", generiert);
    internal static int AnlInventurHeadGetEintragAnzahl(TAnlInventur* p) => Store.Children(p, "Eintrag").Count();
    internal static TAnlInventurEintrag* AnlInventurHeadGetEintrag(TAnlInventur* p, int i) => Store.Kind<TAnlInventurEintrag>(p, "Eintrag", i);
    internal static int AnlInventurHeadDelete(TAnlInventur* p) => LoescheInventur(p);

    // ---- Inventureinträge ----
    internal static uint AnlInventurEintraegeGetKey(TAnlInventurEintrag* p) => Store.GetUInt(p, "Key");
    internal static int AnlInventurEintraegeSetKey(TAnlInventurEintrag* p, uint key) => SetzeEintragKey(p, key);
    internal static uint AnlInventurEintraegeGetWgId(TAnlInventurEintrag* p) => Store.GetUInt(p, "Wg");
    internal static bool AnlInventurEintraegeGetGeprueft(TAnlInventurEintrag* p) => Store.GetBool(p, "Geprueft");
    internal static int AnlInventurEintraegeSetGeprueft(TAnlInventurEintrag* p, bool geprueft) => Setze(p, "Geprueft", geprueft);
    internal static uint AnlInventurEintraegeGetStandort(TAnlInventurEintrag* p) => Store.GetUInt(p, "Standort");
    internal static int AnlInventurEintraegeSetStandort(TAnlInventurEintrag* p, uint nr) => Setze(p, "Standort", nr);
    internal static int AnlInventurEintraegeGetMenge(TAnlInventurEintrag* p) => Store.GetInt(p, "Menge");
    internal static int AnlInventurEintraegeSetMenge(TAnlInventurEintrag* p, int menge) => Setze(p, "Menge", menge);
    internal static int AnlInventurEintraegeGetStatus(TAnlInventurEintrag* p) => Store.GetInt(p, "Status");
    internal static int AnlInventurEintraegeSetStatus(TAnlInventurEintrag* p, int status) => Setze(p, "Status", status);
    internal static uint AnlInventurEintraegeGetFibukonto(TAnlInventurEintrag* p) => Store.GetUInt(p, "Fibukonto");
    internal static int AnlInventurEintraegeSetFibukonto(TAnlInventurEintrag* p, uint konto) => Setze(p, "Fibukonto", konto);
    internal static uint AnlInventurEintraegeGetAnlagennummer(TAnlInventurEintrag* p) => Store.GetUInt(p, "Anlagennummer");
    internal static int AnlInventurEintraegeSetAnlagennummer(TAnlInventurEintrag* p, uint nr) => Setze(p, "Anlagennummer", nr);
    internal static uint AnlInventurEintraegeGetZusatznummer(TAnlInventurEintrag* p) => Store.GetUInt(p, "Zusatznummer");
    internal static int AnlInventurEintraegeSetZusatznummer(TAnlInventurEintrag* p, uint nr) => Setze(p, "Zusatznummer", nr);

    // ---- Wirtschaftsgüter ohne Etikett ----
    internal static uint AnlInventurWgOhneEtTxGetKey(TAnlInventurWgOhneEtikett* p) => Store.GetUInt(p, "Key");
    internal static uint AnlInventurWgOhneEtTxGetStandort(TAnlInventurWgOhneEtikett* p) => Store.GetUInt(p, "Standort");
    internal static int AnlInventurWgOhneEtTxSetStandort(TAnlInventurWgOhneEtikett* p, uint nr) => Setze(p, "Standort", nr);
    internal static int AnlInventurWgOhneEtTxSetKey(TAnlInventurWgOhneEtikett* p, uint key) => SetzeWgOhneEtikettKey(p, key);

    // ---- AfA-Buchungen ----
    /// <summary>Die i-te Herkunft (&lt;Herkunft&gt;) einer Buchung, ein TAnlFibuBuchungWG/IAB.DBBeleg.</summary>
    internal static int AnlFibuBuchungGetBelegAnzahl(TAnlFibuBuchungBase* p) => Store.Children(p, "Herkunft").Count();
    internal static void* AnlFibuBuchungGetBeleg(TAnlFibuBuchungBase* p, int i) => Store.Kind<TObject>(p, "Herkunft", i);
    internal static double AnlFibuBelegGetBetrag(void* pBeleg) => Store.GetDouble(pBeleg, "Betrag");

    /// <summary>Die Aufteilungen der Kostenverteilungen der Wirtschaftsgüter, aus denen die Buchung stammt.</summary>
    internal static IEnumerable<XElement> KostAufteilungen(XElement buchung) =>
        buchung == null ? Enumerable.Empty<XElement>() : buchung.Elements("Herkunft").Select(h => (string)h.Attribute("Wg")).Where(wg => wg != null).Distinct()
            .Select(wg => buchung.Parent?.Elements("Wirtschaftsgut").FirstOrDefault(w => (string)w.Attribute("Id") == wg)).Where(w => w != null)
            .SelectMany(w => w.Elements("KostVerteilung")).SelectMany(v => v.Elements("Aufteilung"));

    internal static int AnlFibuKostAufteilungListGetAnzahl(TAnlFibuKostAufteilungList* p) => KostAufteilungen(Store.Element(p)).Count();
    internal static TAnlFibuKostAufteilung* AnlFibuKostAufteilungListGetAt(TAnlFibuKostAufteilungList* p, int i) => Store.New<TAnlFibuKostAufteilung>(KostAufteilungen(Store.Element(p)).ElementAtOrDefault(i));

    /// <summary>Anteil der Aufteilung an der Buchung: ihr Prozentsatz an den Herkünften aus ihrem Wirtschaftsgut.</summary>
    internal static double AnlFibuKostAufteilungGetBetrag(TAnlFibuBuchungWG* pBuchung, TAnlFibuKostAufteilung* p)
    {
        XElement a = Store.Element(p), wg = a?.Parent?.Parent;
        double prozent = (double?)a?.Attribute("Prozent") ?? 0.0;
        return Store.Children(pBuchung, "Herkunft").Where(h => wg != null && (string)h.Attribute("Wg") == (string)wg.Attribute("Id"))
            .Sum(h => ((double?)h.Attribute("Betrag") ?? 0.0) * prozent / 100.0);
    }
}
