// Stand-in for the native bridge classes of weldevia.controlling (VBConversions, RWrapperControling,
// RWrapperDrittertechnik, DorrinexServer; their C++ half is not in the commit): each call works on
// the object store (stubs/Native). The first argument is the native object.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Native;

internal static unsafe class VBConversions
{
    internal static void TObject_IncUsage_1(TObject* p) => Store.AddRef(p);
    internal static void TObject_DecUsage(TObject* p) => Store.Release(p);

    internal static int TKostLayoutSchemen_FirstFreeNr(TKostLayoutSchemen* p) => p->TKostLayoutSchemen_get_FirstFreeNr();

    internal static void TKostStelle_set_Bereich(TKostStelle* p, bool wert) => Store.Set(p, "Bereich", wert);
    internal static bool TKostStelle_get_Bereich(TKostStelle* p) => Store.GetBool(p, "Bereich");
    internal static int TKostStelle_get_Intervall(TKostStelle* p) => Store.GetInt(p, "Intervall");
    internal static void TKostStelle_set_Intervall(TKostStelle* p, int wert) => Store.Set(p, "Intervall", wert);
    internal static bool TKostStelle_get_Vortrag(TKostStelle* p) => Store.GetBool(p, "Vortrag");
    internal static void TKostStelle_set_Vortrag(TKostStelle* p, int wert) => Store.Set(p, "Vortrag", wert != 0);

    // Die Zeilentabellen eines Kreises: ein Block auf dem Kreis mit einer Referenz für den Aufrufer.
    internal static TKostTabelle* TKostTabelle_Create(TBasisKostKreis* pKK, int art) => Referenz<TKostTabelle>(pKK);
    internal static int TKostTabelle_ReloadScheme(TKostTabelle* p, int art, int a, int b) => 0;
    internal static TKostLiqZeilen* TKostLiqZeilen_Create(TBasisKostKreis* pKK, TKostLiqSonst.PosTyp pos)
    {
        TKostLiqZeilen* p = Referenz<TKostLiqZeilen>(pKK);
        if (p != null)
            p->Pos = pos;
        return p;
    }
    internal static int TKostLiqZeilen_ReloadScheme(TKostLiqZeilen* p) => 0;
    internal static TKostLiqStruktur* TKostLiqStruktur_Create(TBasisKostKreis* pKK) => Referenz<TKostLiqStruktur>(pKK);
    internal static int TKostLiqStruktur_ReloadScheme(TKostLiqStruktur* p) => 0;
    internal static TKostLiqBilBewCont* TKostLiqBilBewCont_Create(TBasisKostKreis* pKK, TWuerfel* pWuerfel) => Referenz<TKostLiqBilBewCont>(pKK);
    internal static int TKostLiqBilBewCont_ReloadScheme(TKostLiqBilBewCont* p) => 0;

    /// <summary>Name der Zeilen-Elemente einer Tabelle (Zeile, LiqStruktur, LiqSonstige, LiqBilanz).</summary>
    internal static string ZeilenName(TKostLiqZeilen* p) => p->Pos == TKostLiqSonst.PosTyp.posBilanz ? "LiqBilanz" : p->Pos == TKostLiqSonst.PosTyp.posStruktur ? "LiqStruktur" : "LiqSonstige";

    static T* Referenz<T>(void* p) where T : unmanaged
    {
        T* t = Store.New<T>(Store.Element(p));
        if (t != null)
            Store.AddRef(t);
        return t;
    }
}

internal static unsafe class RWrapperDrittertechnik
{
    /// <summary>Gibt die Referenz des Wrappers auf das Objekt zurück.</summary>
    internal static void DorrinexTObject(void* p) => Store.Release(p);
}

internal static unsafe class DorrinexServer
{
    internal static class dorrinex_tbx
    {
        /// <summary>Meldet das Objekt für den Wrapper an (eine Referenz).</summary>
        internal static void DorrinexTobject(void* p) => Store.AddRef(p);
    }

    internal static class rcontrolling
    {
        /// <summary>Ein neues Schema (Nummer 0) bekommt die erste freie Nummer seines Kreises.</summary>
        internal static void RCTKostLayoutSchema_CreateNextNummer(TKostSpaltenSchema* p)
        {
            XElement e = Store.Element(p);
            if (e != null && Store.GetInt(p, "Nr") == 0)
                e.SetAttributeValue("Nr", Module1.FreieNummer(Store.New(e.Parent), "SpaltenSchema"));
        }
    }
}

internal static unsafe class RWrapperControling
{
    // ---- Bankverbindung ----
    internal static uint CashBankverbindung_Get_ulNummer(TKostBankverbindung* p) => Store.GetUInt(p, "Nr");
    internal static uint CashBankverbindung_Get_ulPosition(TKostBankverbindung* p) => Store.GetUInt(p, "Position");
    internal static void CashBankverbindung_Set_ulPosition(TKostBankverbindung* p, uint wert) => Store.Set(p, "Position", wert);
    internal static double CashBankverbindung_Get_dKreditLimit(TKostBankverbindung* p) => Store.GetDouble(p, "KreditLimit");
    internal static void CashBankverbindung_Set_dKreditLimit(TKostBankverbindung* p, double wert) => Store.Set(p, "KreditLimit", wert);
    internal static bool CashBankverbindung_Get_bDefault(TKostBankverbindung* p) => Store.GetBool(p, "Default");
    internal static void CashBankverbindung_Set_bDefault(TKostBankverbindung* p, bool wert) => Store.Set(p, "Default", wert);

    // ---- Kostenstellen- und Zeilenschema ----
    internal static uint KostenStellenschema_Get_ulNummer(TKostLayoutSchema* p) => Store.GetUInt(p, "Nr");
    internal static void KostenStellenschema_Set_ulNummer(TKostLayoutSchema* p, uint wert) => Store.Set(p, "Nr", wert);
    internal static int KostenStellenschema_Get_KSTSelection(TKostLayoutSchema* p) => Store.GetInt(p, "Auswahl");
    internal static void KostenStellenschema_Set_KSTSelection(TKostLayoutSchema* p, int wert) => Store.Set(p, "Auswahl", wert);
    internal static TPtrList* KostenStellenschema_Get_pIncludedList(TKostLayoutSchema* p) => Einträge(p, "Eingeschlossen");
    internal static TPtrList* KostenStellenschema_Get_pExcludedList(TKostLayoutSchema* p) => Einträge(p, "Ausgeschlossen");
    internal static void KostenStellenschema_Set_pIncludedList(TKostLayoutSchema* p, TPtrList* liste) => SetEinträge(p, "Eingeschlossen", liste);
    internal static void KostenStellenschema_Set_pExcludedList(TKostLayoutSchema* p, TPtrList* liste) => SetEinträge(p, "Ausgeschlossen", liste);

    /// <summary>Merkt Datum und Benutzer der Änderung und schreibt die Daten.</summary>
    internal static int KostenStellenschema_Save(TKostLayoutSchema* p, int flags)
    {
        Store.Set(p, "Geaendert", DateTime.Now);
        Store.Set(p, "Benutzer", Store.Benutzer);
        return Module1.Speichern();
    }

    /// <summary>
    /// Die Einträge einer Liste des Schemas. Ein Kostenstellenschema nimmt Bezeichnung, Typ und
    /// Stand aus der Kostenstelle des Kreises, ein Zeilenschema Typ und Bezeichnung aus der Zeile.
    /// </summary>
    static TPtrList* Einträge(TKostLayoutSchema* p, string liste)
    {
        XElement schema = Store.Element(p);
        XElement kreis = schema?.Parent;
        bool kst = schema?.Name == "KostenstellenSchema";
        IEnumerable<XElement> eintraege = Store.Children(Store.New(schema?.Element(liste)), "Eintrag");
        // Nicht zugeordnet sind in einem Kostenstellenschema alle Kostenstellen des Kreises, die es nicht einschließt.
        if (kst && liste == "Ausgeschlossen")
            eintraege = kreis.Elements("Kostenstelle").Where(k => schema.Element("Eingeschlossen")?.Elements("Eintrag").Any(e => (string)e.Attribute("Nr") == (string)k.Attribute("Nr")) != true)
                .Select(k => new XElement("Eintrag", k.Attribute("Nr")));
        return Module1.Liste(eintraege.Select(e =>
        {
            TKostLayoutSchema.sListInfo* info = (TKostLayoutSchema.sListInfo*)Store.Alloc(sizeof(TKostLayoutSchema.sListInfo));
            info->uiNummer = (uint)(int)e.Attribute("Nr");
            XElement z = kreis?.Elements(kst ? "Kostenstelle" : "Zeile").FirstOrDefault(k => (string)k.Attribute("Nr") == (string)e.Attribute("Nr"));
            info->uiTyp = (uint)((int?)z?.Attribute("Typ") ?? 0);
            info->ulFlag1 = (uint?)e.Attribute("Flags") ?? 0;
            info->bFlag10 = Bit(e, "Flag10");
            info->bDetailed = Bit(e, "Detailliert");
            info->bExpanded = Bit(e, "Aufgeklappt");
            info->bWithoutRange = Bit(e, "OhneBereich");
            info->bAddParentBefore = Bit(e, "ElternDavor");
            info->iSchemaTraegerFunktion = (int?)e.Attribute("TraegerFunktion") ?? 0;
            Module1.Set(&info->sArt, (string)z?.Attribute("Name") ?? (string)e.Attribute("Name"));
            if (kst && z != null)
            {
                info->bAbgerechnet = (byte)(z.Attribute("Abgerechnet") != null ? 1 : 0);
                info->bVortrag = Bit(z, "Vortrag");
                info->bHasChildren = (byte)(z.Element("Umfang") != null ? 1 : 0);
                info->uLeitKst_NrOut = (uint?)z.Attribute("LeitKostenstelle") ?? 0;
                Module1.Set(&info->sTitel, (string)z.Attribute("Name"));
                Module1.Set(&info->sName, (string)z.Attribute("Kurzname"));
                Module1.Set(&info->sSBetr, (string)z.Attribute("Verantwortlicher"));
                Module1.Set(&info->sAbrDat, (string)z.Attribute("Abgerechnet"));
            }
            return (IntPtr)info;
        }).ToList());
    }

    static byte Bit(XElement e, string attr) => (byte)((string)e.Attribute(attr) == "1" ? 1 : 0);

    /// <summary>Ersetzt die Einträge einer Liste des Schemas durch die der nativen Liste.</summary>
    static void SetEinträge(TKostLayoutSchema* p, string liste, TPtrList* eintraege)
    {
        XElement schema = Store.Element(p);
        if (schema == null)
            return;
        schema.Element(liste)?.Remove();
        schema.Add(new XElement(liste, Module1.Daten(eintraege).Select(d =>
        {
            TKostLayoutSchema.sListInfo* info = (TKostLayoutSchema.sListInfo*)d;
            XElement e = new XElement("Eintrag", new XAttribute("Nr", info->uiNummer));
            e.SetAttributeValue("Flags", info->ulFlag1 == 0 ? null : (object)info->ulFlag1);
            e.SetAttributeValue("Flag10", info->bFlag10 == 0 ? null : "1");
            e.SetAttributeValue("Detailliert", info->bDetailed == 0 ? null : "1");
            e.SetAttributeValue("Aufgeklappt", info->bExpanded == 0 ? null : "1");
            e.SetAttributeValue("OhneBereich", info->bWithoutRange == 0 ? null : "1");
            e.SetAttributeValue("ElternDavor", info->bAddParentBefore == 0 ? null : "1");
            e.SetAttributeValue("TraegerFunktion", info->iSchemaTraegerFunktion == 0 ? null : (object)info->iSchemaTraegerFunktion);
            e.SetAttributeValue("Name", info->uiNummer == 0 ? Store.Str(Module1.PtString_GetChars(&info->sArt)) : null);
            return e;
        })));
    }

    // ---- Spaltenschema ----
    internal static uint SpaltenSchema_Get_ulNummer(TKostSpaltenSchema* p) => Store.GetUInt(p, "Nr");
    internal static void SpaltenSchema_Set_ulNummer(TKostSpaltenSchema* p, uint wert) => Store.Set(p, "Nr", wert);
    internal static uint SpaltenSchema_Get_ulFormat(TKostSpaltenSchema* p) => Store.GetUInt(p, "Format");
    internal static void SpaltenSchema_Set_ulFormat(TKostSpaltenSchema* p, int wert) => Store.Set(p, "Format", wert);
    internal static int SpaltenSchema_Get_iBasisBereichZeile(TKostSpaltenSchema* p) => Store.GetInt(p, "BasisBereich");
    internal static void SpaltenSchema_Set_iBasisBereichZeile(TKostSpaltenSchema* p, uint wert) => Store.Set(p, "BasisBereich", wert);
    internal static int SpaltenSchema_Get_iVergleichsZeile(TKostSpaltenSchema* p) => Store.GetInt(p, "VergleichsZeile");
    internal static void SpaltenSchema_Set_iVergleichsZeile(TKostSpaltenSchema* p, uint wert) => Store.Set(p, "VergleichsZeile", wert);
    internal static int SpaltenSchema_Get_iDurchschnitsZeile(TKostSpaltenSchema* p) => Store.GetInt(p, "DurchschnittZeile");
    internal static void SpaltenSchema_Set_iDurchschnitsZeile(TKostSpaltenSchema* p, uint wert) => Store.Set(p, "DurchschnittZeile", wert);
    internal static bool SpaltenSchema_Get_bWaechter(TKostSpaltenSchema* p) => Store.GetBool(p, "Waechter");
    internal static void SpaltenSchema_Set_bWaechter(TKostSpaltenSchema* p, bool wert) => Store.Set(p, "Waechter", wert);
    internal static bool SpaltenSchema_Get_bNrSpalte(TKostSpaltenSchema* p) => Store.GetBool(p, "NrSpalte");
    internal static void SpaltenSchema_Set_bNrSpalte(TKostSpaltenSchema* p, bool wert) => Store.Set(p, "NrSpalte", wert);
    internal static bool SpaltenSchema_Get_bKstGrppg(TKostSpaltenSchema* p) => Store.GetBool(p, "KstGruppierung");
    internal static void SpaltenSchema_Set_bKstGrppg(TKostSpaltenSchema* p, bool wert) => Store.Set(p, "KstGruppierung", wert);
    internal static int SpaltenSchema_Save(TKostSpaltenSchema* p, int flags) => KostenStellenschema_Save((TKostLayoutSchema*)p, flags);

    /// <summary>Das index-te Spaltenschema; die Spalten (Kinder Spalte) liegen als Liste bei +72.</summary>
    internal static TKostSpaltenSchema* TKostSpaltenSchemen_GetAt(TKostSpaltenSchemen* p, int index) => Spalten(Module1.Kind<TKostSpaltenSchema>(p, "SpaltenSchema", index));
    internal static TKostSpaltenSchema* TKostSpaltenSchemen_Get(TKostSpaltenSchemen* p, int nr) => Spalten(Module1.Suche<TKostSpaltenSchema>(p, "SpaltenSchema", nr));

    static TKostSpaltenSchema* Spalten(TKostSpaltenSchema* p)
    {
        if (p == null)
            return null;
        Module1.Liste(Store.Children(p, "Spalte").Select(s =>
        {
            TKostSpaltenSchema.sSpalte* sp = (TKostSpaltenSchema.sSpalte*)Store.Alloc(sizeof(TKostSpaltenSchema.sSpalte));
            sp->uiWertart = (ushort?)(int?)s.Attribute("Wertart") ?? 0;
            sp->uiIstPlan = (ushort?)(int?)s.Attribute("IstPlan") ?? 0;
            sp->uiIstPlanOp = (ushort?)(int?)s.Attribute("IstPlanOp") ?? 0;
            sp->iPlanIdx = (short?)(int?)s.Attribute("PlanIdx") ?? -1;
            sp->iPlanIdxOp = (short?)(int?)s.Attribute("PlanIdxOp") ?? -1;
            sp->uiBetragMenge = (ushort?)(int?)s.Attribute("BetragMenge") ?? 0;
            sp->uiBetragMengeOp = (ushort?)(int?)s.Attribute("BetragMengeOp") ?? 0;
            sp->uiPeriode = (ushort?)(int?)s.Attribute("Periode") ?? 0;
            sp->uiPeriodeOp = (ushort?)(int?)s.Attribute("PeriodeOp") ?? 0;
            sp->uiMonat = (ushort?)(int?)s.Attribute("Monat") ?? 0;
            sp->uiMonatOp = (ushort?)(int?)s.Attribute("MonatOp") ?? 0;
            sp->iMonatOffset = (short?)(int?)s.Attribute("MonatOffset") ?? 0;
            sp->iMonatOffsetOp = (short?)(int?)s.Attribute("MonatOffsetOp") ?? 0;
            sp->dKonstante = (double?)s.Attribute("Konstante") ?? 0;
            sp->dKonstanteOp = (double?)s.Attribute("KonstanteOp") ?? 0;
            sp->uiVorKomma = (ushort?)(int?)s.Attribute("Vorkomma") ?? 8;
            sp->uiNachKomma = (ushort?)(int?)s.Attribute("Nachkomma") ?? 0;
            sp->uiPotenz = (ushort?)(int?)s.Attribute("Potenz") ?? 0;
            sp->uiGrafik = (ushort?)(int?)s.Attribute("Grafik") ?? 0;
            sp->bHide = Bit(s, "Hide");
            Module1.Set(&sp->str_Formula, (string)s.Attribute("Formel"));
            Module1.Set(&sp->str_FormulaOp, (string)s.Attribute("FormelOp"));
            Module1.Set(&sp->sTitel1, (string)s.Attribute("Titel1"));
            Module1.Set(&sp->sTitel2, (string)s.Attribute("Titel2"));
            Module1.Set(&sp->sTitel3, (string)s.Attribute("Titel3"));
            Module1.Set(&sp->sTitel4, (string)s.Attribute("Titel4"));
            return (IntPtr)sp;
        }).ToList(), &p->Spalten);
        return p;
    }

    /// <summary>Ersetzt die Spalten (Kinder Spalte) durch die der Liste und legt sie bei +72 neu ab.</summary>
    internal static void SpaltenSchema_Set_Spalten(TKostSpaltenSchema* p, TPtrList* liste)
    {
        XElement schema = Store.Element(p);
        if (schema == null)
            return;
        schema.Elements("Spalte").Remove();
        schema.Add(Module1.Daten(liste).Select(d =>
        {
            TKostSpaltenSchema.sSpalte* sp = (TKostSpaltenSchema.sSpalte*)d;
            return new XElement("Spalte",
                new XAttribute("Wertart", sp->uiWertart), new XAttribute("IstPlan", sp->uiIstPlan), new XAttribute("IstPlanOp", sp->uiIstPlanOp),
                new XAttribute("PlanIdx", sp->iPlanIdx), new XAttribute("PlanIdxOp", sp->iPlanIdxOp),
                new XAttribute("BetragMenge", sp->uiBetragMenge), new XAttribute("BetragMengeOp", sp->uiBetragMengeOp),
                new XAttribute("Periode", sp->uiPeriode), new XAttribute("PeriodeOp", sp->uiPeriodeOp),
                new XAttribute("Monat", sp->uiMonat), new XAttribute("MonatOp", sp->uiMonatOp),
                new XAttribute("MonatOffset", sp->iMonatOffset), new XAttribute("MonatOffsetOp", sp->iMonatOffsetOp),
                new XAttribute("Formel", Store.Str(Module1.PtString_GetChars(&sp->str_Formula)) ?? ""), new XAttribute("FormelOp", Store.Str(Module1.PtString_GetChars(&sp->str_FormulaOp)) ?? ""),
                new XAttribute("Konstante", Store.Text(sp->dKonstante)), new XAttribute("KonstanteOp", Store.Text(sp->dKonstanteOp)),
                new XAttribute("Vorkomma", sp->uiVorKomma), new XAttribute("Nachkomma", sp->uiNachKomma), new XAttribute("Potenz", sp->uiPotenz), new XAttribute("Grafik", sp->uiGrafik),
                new XAttribute("Titel1", Store.Str(Module1.PtString_GetChars(&sp->sTitel1)) ?? ""), new XAttribute("Titel2", Store.Str(Module1.PtString_GetChars(&sp->sTitel2)) ?? ""),
                new XAttribute("Titel3", Store.Str(Module1.PtString_GetChars(&sp->sTitel3)) ?? ""), new XAttribute("Titel4", Store.Str(Module1.PtString_GetChars(&sp->sTitel4)) ?? ""),
                new XAttribute("Hide", sp->bHide != 0 ? "1" : "0"));
        }).ToList());
        p->Spalten = default(TPtrList);
        Spalten(p);
    }

    internal static TPtrList* TPtrList_Create() => Module1.Liste(Enumerable.Empty<IntPtr>());
    internal static void TPtrList_Add(TPtrList* liste, void* daten) => Module1.Liste(new[] { (IntPtr)daten }, liste);
}
