// Stand-in for weldevia.controlling's native functions (the C++ half of the mixed-mode assembly is
// not in the commit): the Module1 functions the wrappers call, each doing its work on the object
// store (stubs/Native), and the field and child access of the controlling objects.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using Native;

internal static unsafe partial class Module1
{
    internal static void* @new(uint size) => Store.Alloc((int)size);

    internal static void delete(void* p)
    {
        if (!Store.Free(p) && p != null)
            Marshal.FreeHGlobal((IntPtr)p);
    }

    internal static ref char PtrToStringChars(string s)
    {
        fixed (char* c = s)
            return ref *c;
    }

    // ---- PtString (ein Zeiger auf den 8-Bit-Text), BOString, Key, PtDate ----
    internal static void PtString_CopyConstruct(PtString* ziel, PtString* quelle) => *(sbyte**)ziel = *(sbyte**)quelle;
    internal static void PtString_Destruct(PtString* p) { }
    internal static sbyte* PtString_GetChars(PtString* p) => p == null ? null : *(sbyte**)p;
    internal static void Set(PtString* p, string text) => *(sbyte**)p = Store.Ansi(text ?? "");
    internal static void BOString_CopyConstruct(BOString* ziel, BOString* quelle) => Buffer.MemoryCopy(quelle, ziel, 12, 12);
    internal static void BOString_Destruct(BOString* p) { }
    internal static void Key_CopyConstruct(Key* ziel, Key* quelle) => Buffer.MemoryCopy(quelle, ziel, 16, 16);
    internal static void Key_Destruct(Key* p) { }
    internal static void PtDate_CopyConstruct(PtDate* ziel, PtDate* quelle) => Buffer.MemoryCopy(quelle, ziel, 4, 4);

    // ---- TObject ----
    internal static void TObject_AddRef(TObject* p) => Store.AddRef(p);
    internal static void TObject_Release(TObject* p) => Store.Release(p);
    internal static void vfInc(this ref TObject o) { fixed (TObject* p = &o) Store.AddRef(p); }
    internal static void vfRelease(this ref TObject o) { fixed (TObject* p = &o) Store.Release(p); }

    // ---- TKostProjectImp (Element Controlling des Mandanten) ----
    /// <summary>Das Controlling des Mandanten nr; null, wenn er keins hat.</summary>
    internal static TKostProjectImp* TKostProjectImp_Load(uint nr) => Store.New<TKostProjectImp>(Store.Find(null, "Mandant", "Nr", nr)?.Element("Controlling"));
    /// <summary>AnzahlKostkreise</summary>
    internal static int TKostProjectImp_GetAnzahlKostkreise(TKostProjectImp* p) => Anzahl(p, "Kostkreis");
    /// <summary>AnzahlWJ</summary>
    internal static int TKostProjectImp_GetAnzahlWJ(TKostProjectImp* p) => Anzahl(p, "Wirtschaftsjahr");
    /// <summary>Die Kontenverwaltung des Cash-Managements (die Bankverbindungen des Projekts).</summary>
    internal static TObject* TKostProjectImp_GetKontenVerwaltung(TKostProjectImp* p, TObject* kreis) => Store.New<TObject>(Store.Element(p));

    // ---- Felder und Kinder ----
    internal static sbyte* Feld(void* p, string feld) => Store.Ansi(Store.Get(p, feld));
    internal static void SetFeld(void* p, string feld, object wert) => Store.Set(p, feld, wert);
    internal static long Zahl(void* p, string feld) => Store.GetLong(p, feld);
    internal static double Betrag(void* p, string feld) => Store.GetDouble(p, feld);
    internal static bool Schalter(void* p, string feld) => Store.GetBool(p, feld);
    internal static DateTime Datum(void* p, string feld) => Store.GetDate(p, feld) ?? DateTime.MinValue;
    internal static int Anzahl(void* p, string name) => Store.Children(p, name).Count();
    internal static T* Kind<T>(void* p, string name, int index) where T : unmanaged => Store.Kind<T>(p, name, index);
    internal static T* Suche<T>(void* p, string name, long nr) where T : unmanaged => Store.New<T>(Store.Find(p, name, "Nr", nr));

    /// <summary>Neues Kind name mit der Nummer nr; null, wenn die Nummer schon vergeben ist.</summary>
    internal static T* Neu<T>(void* p, string name, long nr) where T : unmanaged => Store.Find(p, name, "Nr", nr) != null ? null : Store.New<T>(Store.Add(p, name, "Nr", nr));

    internal static int Loeschen(void* p, string name, long nr)
    {
        XElement e = Store.Find(p, name, "Nr", nr);
        if (e == null)
            return -1;
        e.Remove();
        return 0;
    }

    /// <summary>Die kleinste Nummer ab 1, die kein Kind name von p trägt.</summary>
    internal static int FreieNummer(void* p, string name)
    {
        HashSet<long> belegt = new HashSet<long>(Store.Children(p, name).Select(e => (long?)e.Attribute("Nr") ?? 0));
        int nr = 1;
        while (belegt.Contains(nr))
            nr++;
        return nr;
    }

    /// <summary>Ein weiteres natives Objekt auf denselben Daten wie p (eine Sicht des Kreises oder Projekts).</summary>
    internal static T* Objekt<T>(void* p) where T : unmanaged => Store.New<T>(Store.Element(p));

    internal static string SchemaName(TKostLayoutSchemen* p) => p->Art == 0 ? "KostenstellenSchema" : "ZeilenSchema";

    /// <summary>Schreibt die Datendatei (Commit).</summary>
    internal static int Speichern()
    {
        Store.Save();
        return 0;
    }

    // ---- Listen ----
    /// <summary>Hängt die Daten als Knoten hinten an die Liste (an eine neue, wenn liste null ist).</summary>
    internal static TPtrList* Liste(IEnumerable<IntPtr> daten, TPtrList* liste = null)
    {
        if (liste == null)
            liste = (TPtrList*)Store.Alloc(sizeof(TPtrList));
        // Der Platz für den nächsten Knoten: der Kopf der Liste oder [0] des letzten Knotens.
        void** ende = (void**)&liste->m_ppArray;
        while (*ende != null)
            ende = (void**)*ende;
        foreach (IntPtr d in daten)
        {
            void** knoten = (void**)Store.Alloc(3 * sizeof(void*));
            knoten[2] = (void*)d;
            *ende = knoten;
            ende = knoten;
            liste->m_Count++;
        }
        return liste;
    }

    internal static IEnumerable<IntPtr> Daten(TPtrList* liste)
    {
        List<IntPtr> daten = new List<IntPtr>();
        for (void** k = liste == null ? null : (void**)liste->m_ppArray; k != null; k = (void**)k[0])
            daten.Add((IntPtr)k[2]);
        return daten;
    }
}

internal static unsafe partial class Module1
{
    /// <summary>Das Feld einer Sprache: Standard (-1) ist feld selbst, sonst feld und die Nummer der Sprache.</summary>
    internal static string Sprachfeld(string feld, int sprache) => sprache < 0 ? feld : feld + sprache;

    /// <summary>Die Nummern der Kostenstellen eines Kreises in den Umfängen (Von/Bis) der Kostenstelle p.</summary>
    internal static List<long> Unterkostenstellen(TKostStelle* p, TBasisKostKreis* kreis)
    {
        List<Tuple<long, long>> umfang = Store.Children(p, "Umfang").Select(u => Tuple.Create((long)u.Attribute("Von"), (long?)u.Attribute("Bis") ?? (long)u.Attribute("Von"))).ToList();
        long nr = Zahl(p, "Nr");
        return Store.Children(kreis, "Kostenstelle").Select(k => (long)k.Attribute("Nr")).Where(k => k != nr && umfang.Any(u => u.Item1 <= k && k <= u.Item2)).OrderBy(k => k).ToList();
    }

    internal static bool InUmfang(TKostStelle* p, long kst) => Store.Children(p, "Umfang").Any(u => (long)u.Attribute("Von") <= kst && kst <= ((long?)u.Attribute("Bis") ?? (long)u.Attribute("Von")));

    /// <summary>Nimmt kst in den Umfang auf (als eigenen Umfang), wenn er noch nicht darin ist.</summary>
    internal static int TKostStelle_ExtendBereich(TKostStelle* p, long kst)
    {
        if (p == null)
            return -1;
        if (!InUmfang(p, kst))
            Store.Add(p, "Umfang", "Von", kst, "Bis", kst);
        return 0;
    }

    /// <summary>Nimmt kst aus dem Umfang: ein Umfang nur aus kst fällt weg, einer um kst wird geteilt.</summary>
    internal static int TKostStelle_KontractBereich(TKostStelle* p, long kst)
    {
        if (p == null)
            return -1;
        foreach (XElement u in Store.Children(p, "Umfang").ToList())
        {
            long von = (long)u.Attribute("Von"), bis = (long?)u.Attribute("Bis") ?? von;
            if (kst < von || kst > bis)
                continue;
            if (von < kst)
                u.AddBeforeSelf(new XElement("Umfang", new XAttribute("Von", von), new XAttribute("Bis", kst - 1)));
            if (kst < bis)
                u.AddBeforeSelf(new XElement("Umfang", new XAttribute("Von", kst + 1), new XAttribute("Bis", bis)));
            u.Remove();
        }
        return 0;
    }

    /// <summary>Kopie der Kostenstelle quelle (mit Umfängen) unter der Nummer nr; null, wenn die Nummer vergeben ist.</summary>
    internal static TKostStelle* TKostStelle_Copy(TKostStellen* p, TKostStelle* quelle, long nr)
    {
        XElement e = Store.Element(quelle);
        if (e == null || Store.Find(p, "Kostenstelle", "Nr", nr) != null)
            return null;
        XElement kopie = new XElement(e);
        kopie.SetAttributeValue("Nr", nr);
        kopie.SetAttributeValue("Erstellt", DateTime.Today);
        Store.Element(p).Add(kopie);
        return Store.New<TKostStelle>(kopie);
    }

    /// <summary>Merkt Bearbeiter und Datum der Änderung eines Objekts.</summary>
    internal static void Bearbeitet(void* p)
    {
        Store.Set(p, "Bearbeitet", DateTime.Today);
        Store.Set(p, "BearbeitetVon", Store.Benutzer);
    }
}

internal static unsafe partial class Module1
{
    /// <summary>
    /// Neues Schema nr mit der Bezeichnung in den Schemen p (name: KostenstellenSchema,
    /// ZeilenSchema, SpaltenSchema); liste nennt die Nummern der eingeschlossenen Einträge, durch
    /// Kommas getrennt. null, wenn die Nummer vergeben ist.
    /// </summary>
    internal static T* SchemaAnlegen<T>(void* p, string name, int nr, string bezeichnung, string liste) where T : unmanaged
    {
        if (Store.Find(p, name, "Nr", nr) != null)
            return null;
        XElement e = Store.Add(p, name, "Nr", nr, "Name", bezeichnung);
        if (name != "SpaltenSchema" && !string.IsNullOrEmpty(liste))
            e.Add(new XElement("Eingeschlossen", liste.Split(',').Select(n => new XElement("Eintrag", new XAttribute("Nr", long.Parse(n.Trim(), CultureInfo.InvariantCulture))))));
        return Store.New<T>(e);
    }

    /// <summary>Die Auswahlwerte (Kinder Auswahl mit Feld, Wert, Text) eines Feldes der Spaltenschemen.</summary>
    internal static List<Tuple<int, string>> Auswahl(void* p, string feld) =>
        Store.Children(p, "Auswahl").Where(a => (string)a.Attribute("Feld") == feld).Select(a => Tuple.Create((int)a.Attribute("Wert"), (string)a.Attribute("Text"))).ToList();
}

internal static unsafe partial class Module1
{
    /// <summary>Lizenzprüfung der Controlling-Module: ohne Lizenzserver lehnt der Stand-in immer ab.</summary>
    internal static bool Lizenz(string modul) => false;

    /// <summary>Das Controlling-Modell aller Mandanten (Element Controlling der Wurzel); null ohne Modell.</summary>
    internal static TKostProjectImp* Modell() => Store.New<TKostProjectImp>(Store.Child(null, "Controlling"));

    internal static TKostLayoutSchemen* TKostLayoutSchemen_Get(TBasisKostKreis* p, int art)
    {
        TKostLayoutSchemen* s = Objekt<TKostLayoutSchemen>(p);
        if (s != null)
            s->Art = art;
        return s;
    }

    /// <summary>Neues Kind name von p (für Listen, die ganz ersetzt werden).</summary>
    internal static TObject* Anhaengen(void* p, string name) => Store.New<TObject>(Store.Add(p, name));

    /// <summary>Entfernt die Kinder name von p, deren Attribute attr1/attr2 die Werte haben (attr null: alle).</summary>
    internal static void Entfernen(void* p, string name, string attr1 = null, object wert1 = null, string attr2 = null, object wert2 = null) =>
        Store.Children(p, name).Where(e => (attr1 == null || (string)e.Attribute(attr1) == Store.Text(wert1)) && (attr2 == null || (string)e.Attribute(attr2) == Store.Text(wert2))).ToList().ForEach(e => e.Remove());

    // ---- Werte und Berechnung (Kinder Wert des Kreises: Zeile, Kst, Ips, Art, Plan, Datum, Betrag) ----
    internal static TKostSpaltenCalc* TKostSpaltenCalc_Create(TBasisKostKreis* p)
    {
        TKostSpaltenCalc* c = Objekt<TKostSpaltenCalc>(p);
        if (c != null)
            Store.AddRef(c);
        return c;
    }

    /// <summary>
    /// Summe der Werte einer Zeile (kst 0: aller Kostenstellen) in der Wertart ips und dem Plan bis
    /// zum Monat von datum: periode 0 der Monat, 1 und 2 das Jahr bis dahin, 3 alle Jahre, 4 das
    /// Quartal bis dahin. Betrag/Menge: 0 fix und variabel, 1 fix, 2 variabel, 3 Menge. -1 für
    /// eine andere Periode.
    /// </summary>
    internal static int TKostSpaltenCalc_Calc(TKostSpaltenCalc* p, int zeile, long kst, int ips, int betragMenge, DateTime datum, int periode, int plan, double* wert)
    {
        *wert = 0;
        DateTime bis = datum.Year == 9999 && datum.Month == 12 ? DateTime.MaxValue : new DateTime(datum.Year, datum.Month, 1).AddMonths(1);
        DateTime von;
        switch (periode)
        {
            case 0: von = new DateTime(datum.Year, datum.Month, 1); break;
            case 1:
            case 2: von = new DateTime(datum.Year, 1, 1); break;
            case 3: von = DateTime.MinValue; break;
            case 4: von = new DateTime(datum.Year, (datum.Month - 1) / 3 * 3 + 1, 1); break;
            default: return -1;
        }
        foreach (XElement w in Store.Children(p, "Wert"))
        {
            DateTime d = (DateTime?)w.Attribute("Datum") ?? DateTime.MinValue;
            int art = (int?)w.Attribute("Art") ?? 1;
            if ((int?)w.Attribute("Zeile") == zeile && (kst == 0 || (long?)w.Attribute("Kst") == kst) && ((int?)w.Attribute("Ips") ?? 0) == ips
                && ((int?)w.Attribute("Plan") ?? 0) == plan && (betragMenge == 0 ? art != 3 : art == betragMenge) && von <= d && (d < bis || bis == DateTime.MaxValue))
                *wert += (double?)w.Attribute("Betrag") ?? 0;
        }
        return 0;
    }
}
