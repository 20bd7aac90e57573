// Stand-ins for the native asset types of weldevia.anl (021): asset accounts and their depreciation,
// special depreciation, cost splits, shifts, movements, special items and IAB (the engine is not in
// the commit). Their data lives in the store (stubs/Native/README.md lists the elements).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using Native;
using WeldeVia.Definitions.Anl;

namespace ANL
{
    /// <summary>Anlagekonto (Wirtschaftsgut): &lt;Wirtschaftsgut Id ZusatzNr Menge Einheitswert Zugangsart Gueterklasse&gt;.</summary>
    public unsafe struct TAnlKonto
    {
        public TObject Obj;
        public int fKzEWRet;

        public uint GetWGID() { fixed (TAnlKonto* p = &this) return Store.GetUInt(p, "Id"); }
        public static ulong GetZusatzNr(TAnlKonto* p) => Store.GetUInt(p, "ZusatzNr");
        public static int GetMenge(TAnlKonto* p) => Store.GetInt(p, "Menge");
        public static int SetMenge(TAnlKonto* p, int menge) { Store.Set(p, "Menge", menge); return 0; }
        public static double GetEinheitswert(TAnlKonto* p, int kz) => Store.GetDouble(p, "Einheitswert");
        public static int SetEinheitswert(TAnlKonto* p, int kz, double wert) { Store.Set(p, "Einheitswert", wert); return 0; }
        public static eZugangsArt GetZugArt(TAnlKonto* p) => (eZugangsArt)Store.GetInt(p, "Zugangsart");
        public static int SetZugArt(TAnlKonto* p, WirtschaftsgutZugangsart art) { Store.Set(p, "Zugangsart", (int)art); return 0; }
        public static eGueterKlasse GetGueterklasse(TAnlKonto* p) => (eGueterKlasse)Store.GetInt(p, "Gueterklasse");
        public static int SetGueterklasse(TAnlKonto* p, Gueterklasse klasse) { Store.Set(p, "Gueterklasse", (int)klasse); return 0; }

        /// <summary>Stammkostenstelle/-träger: ersetzt die Verteilung des Kreises durch eine zu 100 % auf nummer.</summary>
        public static void SetKSTorKTRNummer(TAnlKonto* p, eKostKreis kreis, uint nummer)
        {
            foreach (XElement v in Verteilungen(p, kreis).ToList())
                v.Remove();
            Store.Element(p)?.Add(new XElement("KostVerteilung", new XAttribute("Kreis", (int)kreis),
                new XElement("Aufteilung", new XAttribute("Nummer", nummer), new XAttribute("Prozent", 100))));
        }

        public static int TAnlKonto_DeleteKSTorKTRVerteilung(TAnlKonto* p, eKostKreis kreis, TAnlKostVerteilung* v)
        {
            XElement e = Store.Element(v);
            if (e == null || !Verteilungen(p, kreis).Contains(e))
                return AnlKern.ANL_VERTEILUNG_UNGUELTIG;
            e.Remove();
            return 0;
        }

        internal static IEnumerable<XElement> Verteilungen(TAnlKonto* p, eKostKreis kreis) => Store.Children(p, "KostVerteilung").Where(v => (int?)v.Attribute("Kreis") == (int)kreis);

        public static TAnlKostVerteilungen* GetKostVerteilungen(TAnlKonto* p, eKostKreis kreis)
        {
            TAnlKostVerteilungen* l = Store.New<TAnlKostVerteilungen>(Store.Element(p));
            l->Kreis = kreis;
            return l;
        }

        /// <summary>Die Sonder-AfA des Wirtschaftsguts; ohne &lt;SonderAfA&gt; null (lesen gibt 0, ändern ANL_OBJEKT_GELOESCHT).</summary>
        public static TAnlSonderAfA* GetSonderAfA(TAnlKonto* p) => Store.New<TAnlSonderAfA>(p, "SonderAfA");
        public static TAnlAfA* GetAfA(TAnlKonto* p) => Store.New<TAnlAfA>(Store.Element(p));

        // native Nummer der AfA-Art -> AfAArt (wie AuswPositionWirtschaftsgut.AbschreibungsArt)
        static readonly int[,] s_AfAArten = { { 0, 0 }, { 1, 1 }, { 2, 3 }, { 3, 4 }, { 4, 5 }, { 5, 6 }, { 8, 2 }, { 9, 16 }, { 10, 17 }, { 11, 18 }, { 12, 19 }, { 13, 21 }, { 14, 22 }, { 15, 27 }, { 16, 25 }, { 17, 28 }, { 18, 29 }, { 19, 30 }, { 262, 7 }, { 263, 11 }, { 268, 20 }, { 270, 23 }, { 272, 26 }, { 518, 8 }, { 519, 12 }, { 526, 24 }, { 774, 9 }, { 775, 13 }, { 1030, 10 }, { 1031, 14 }, { 1287, 15 } };

        public static int ConvertAfAArtFromNetToCpp(AfAArt art, eAfAArt* nArt)
        {
            for (int i = 0; i < s_AfAArten.GetLength(0); i++)
                if (s_AfAArten[i, 1] == (int)art) { *nArt = (eAfAArt)s_AfAArten[i, 0]; return 0; }
            return AnlKern.ANL_AFAART_UNBEKANNT;
        }

        public static int ConvertAfAArtFromCppToNet(eAfAArt nArt, ref AfAArt art)
        {
            for (int i = 0; i < s_AfAArten.GetLength(0); i++)
                if (s_AfAArten[i, 0] == (int)nArt) { art = (AfAArt)s_AfAArten[i, 1]; return 0; }
            return AnlKern.ANL_AFAART_UNBEKANNT;
        }

        public static int ConvertSonderAfAArtFromCppToNet(int id, ref SonderAfAArt art)
        {
            art = (SonderAfAArt)id;
            return 0;
        }
    }

    /// <summary>Sonder-AfA eines Wirtschaftsguts: &lt;SonderAfA Art BGZ Satz&gt; mit &lt;Termin Nr Vol Manuell&gt; je Begünstigungszeitraum.</summary>
    public unsafe struct TAnlSonderAfA
    {
        public TObject Obj;
        public static int GetIDSonAfAAnlage(TAnlSonderAfA* p) => Store.GetInt(p, "Art");
        public static int GetBGZ(TAnlSonderAfA* p) => Store.GetInt(p, "BGZ");
        public static double GetSatz(TAnlSonderAfA* p) => Store.GetDouble(p, "Satz");
        public static int SetSatz(TAnlSonderAfA* p, double satz) { Store.Set(p, "Satz", satz); return 0; }

        /// <summary>Setzt die Zahl der Begünstigungsjahre (0 bis 5); Termine darüber fallen weg.</summary>
        public static int SetBGZ(TAnlSonderAfA* p, int n)
        {
            if (n < 0 || n > 5)
                return AnlKern.ANL_WERT_UNGUELTIG;
            Store.Set(p, "BGZ", n);
            foreach (XElement t in Store.Children(p, "Termin").Where(t => (int?)t.Attribute("Nr") > n).ToList())
                t.Remove();
            return 0;
        }

        static XElement Termin(TAnlSonderAfA* p, int i) => Store.Find(p, "Termin", "Nr", i) ?? Store.Add(p, "Termin", "Nr", i);
        public static double GetVol(TAnlSonderAfA* p, int i, bool refresh) => (double?)Store.Find(p, "Termin", "Nr", i)?.Attribute("Vol") ?? 0.0;
        public static void SetVol(TAnlSonderAfA* p, int i, double vol, bool refresh) => Termin(p, i).SetAttributeValue("Vol", Store.Text(vol));
        public static bool GetManuellFlag(TAnlSonderAfA* p, int i) => Store.Text(true) == (string)Store.Find(p, "Termin", "Nr", i)?.Attribute("Manuell");
        public static void SetManuellFlag(TAnlSonderAfA* p, int i, bool manuell) => Termin(p, i).SetAttributeValue("Manuell", Store.Text(manuell));
    }

    /// <summary>AfA-Daten eines Wirtschaftsguts (das &lt;Wirtschaftsgut&gt;) oder ein Sonderposten (&lt;Sonderposten Id Art&gt;).</summary>
    public unsafe struct TAnlAfA
    {
        public TObject Obj;
        public void IncRefcount() => Obj.AddRef();
        public void ReleaseRef() => Obj.Release();
        public ulong GetID() { fixed (TAnlAfA* p = &this) return Store.GetUInt(p, "Id"); }
        public int GetArt() { fixed (TAnlAfA* p = &this) return Store.GetInt(p, "Art"); }
        public int GetSopoCount() { fixed (TAnlAfA* p = &this) return Store.Children(p, "Sonderposten").Count(); }
        public TAnlAfA* GetSopoItem(int i) { fixed (TAnlAfA* p = &this) return Store.Kind<TAnlAfA>(p, "Sonderposten", i); }

        /// <summary>Schichtzugänge &lt;Schicht Von Bis Art Satz&gt;, gezählt ab 1.</summary>
        public static int GetSchichtZugangCount(TAnlAfA* p) => Store.Children(p, "Schicht").Count();

        public static void GetSchichtZugang(TAnlAfA* p, int i, out DateTime von, out DateTime? bis, out int art, out double satz)
        {
            TObject* z = (TObject*)Store.Kind<TAnlAfA>(p, "Schicht", i - 1);
            von = Store.GetDate(z, "Von") ?? DateTime.MinValue;
            bis = Store.GetDate(z, "Bis");
            art = Store.GetInt(z, "Art");
            satz = Store.GetDouble(z, "Satz");
            Store.Free(z);
        }

        /// <summary>Die Bewegungen des Wirtschaftsguts, die zum Filter passen (ohne Filter alle).</summary>
        public static TAnlBewegungen* GetBewegungen(TAnlAfA* p, BewegungenFilter? filter)
        {
            BewegungenFilter f = filter ?? default(BewegungenFilter);
            List<XElement> liste = Store.Children(p, "Bewegung").Where(b =>
                (f.Typ == BuchungTyp.btNone || (int?)b.Attribute("Typ") == (int)f.Typ)
                && (f.Von == null || AnlNative.Datum(b) >= f.Von) && (f.Bis == null || AnlNative.Datum(b) <= f.Bis)).ToList();
            TAnlBewegungen* l = Store.New<TAnlBewegungen>(Store.Element(p));
            l->Liste = GCHandle.ToIntPtr(GCHandle.Alloc(liste));
            return l;
        }

        /// <summary>Legt eine Bewegung an; nicht im festgeschriebenen Jahr und nicht ohne Buchungsart.</summary>
        public static int NeueBewegung(TAnlAfA* p, int typ, DateTime datum, double ersatzAw1, double ersatzAw2, double ersatzAw3, TAnlBewegung** ppBewegung)
        {
            *ppBewegung = null;
            if (typ == (int)BuchungTyp.btNone)
                return AnlKern.ANL_WERT_UNGUELTIG;
            if (AnlKern.Festgeschrieben(Store.Element(p)))
                return AnlKern.ANL_WJ_FESTGESCHRIEBEN;
            XElement b = Store.Add(p, "Bewegung", "Typ", typ, "Datum", datum.Date, "Status", (int)BewegungStatus.bsErfasst,
                "ErsatzAw1", ersatzAw1 == 0 ? null : (object)ersatzAw1, "ErsatzAw2", ersatzAw2 == 0 ? null : (object)ersatzAw2, "ErsatzAw3", ersatzAw3 == 0 ? null : (object)ersatzAw3);
            *ppBewegung = TAnlBewegung.Neu(b);
            return 0;
        }
    }

    /// <summary>Kostenverteilungen eines Kreises eines Wirtschaftsguts (&lt;KostVerteilung Kreis&gt;).</summary>
    public unsafe struct TAnlKostVerteilungen
    {
        public TObject Obj;
        public eKostKreis Kreis;

        public int Count { get { fixed (TAnlKostVerteilungen* p = &this) return TAnlKonto.Verteilungen((TAnlKonto*)p, Kreis).Count(); } }

        public TAnlKostVerteilung* GetAt(int i)
        {
            fixed (TAnlKostVerteilungen* p = &this)
            {
                TAnlKostVerteilung* v = Store.New<TAnlKostVerteilung>(TAnlKonto.Verteilungen((TAnlKonto*)p, Kreis).ElementAtOrDefault(i));
                if (v != null)
                    v->fKostKreis = Kreis;
                return v;
            }
        }

        public static void ReleaseInternalData(TAnlKostVerteilungen* p) { }
    }

    /// <summary>Eine Kostenverteilung: &lt;KostVerteilung Kreis&gt; mit &lt;Aufteilung Nummer Prozent&gt;.</summary>
    public unsafe struct TAnlKostVerteilung
    {
        public TObject Obj;
        public eKostKreis fKostKreis;

        public static int TAnlKostVerteilung_GetCount(TAnlKostVerteilung* p) => Store.Children(p, "Aufteilung").Count();

        /// <summary>Fügt eine Aufteilung an (index -1: am Ende); die Anteile dürfen zusammen 100 % nicht übersteigen.</summary>
        public static int TAnlKostVerteilung_CreateVerteilung(TAnlKostVerteilung* p, int index, uint nummer, double prozent)
        {
            double summe = Store.Children(p, "Aufteilung").Sum(a => (double?)a.Attribute("Prozent") ?? 0.0);
            if (prozent <= 0 || summe + prozent > 100.0 + 1e-9)
                return AnlKern.ANL_VERTEILUNG_UNGUELTIG;
            XElement neu = new XElement("Aufteilung", new XAttribute("Nummer", nummer), new XAttribute("Prozent", Store.Text(prozent)));
            XElement vor = index < 0 ? null : Store.Children(p, "Aufteilung").ElementAtOrDefault(index);
            if (vor != null) vor.AddBeforeSelf(neu); else Store.Element(p).Add(neu);
            return 0;
        }

        public static void GetAufteilung(TAnlKostVerteilung* p, int i, out uint nummer, out double prozent)
        {
            XElement a = Store.Children(p, "Aufteilung").ElementAt(i);
            nummer = (uint?)a.Attribute("Nummer") ?? 0;
            prozent = (double?)a.Attribute("Prozent") ?? 0.0;
        }
    }

    /// <summary>Bewegung eines Wirtschaftsguts: &lt;Bewegung Typ Datum Status Text AKHK AfA SAfA Erloes ExAfA Individuell AfATw AkhkAbzug Foerdergeber&gt;.</summary>
    public unsafe struct TAnlBewegung
    {
        public TObject Obj;
        /// <summary>Nummer des Fördergebers (Förderung).</summary>
        public int ns;

        internal static TAnlBewegung* Neu(XElement e)
        {
            TAnlBewegung* p = Store.New<TAnlBewegung>(e);
            if (p != null)
                p->ns = Store.GetInt(p, "Foerdergeber");
            return p;
        }

        public void IncRefcount() => Obj.AddRef();
        public void ReleaseRef() => Obj.Release();
        public int GibTyp() { fixed (TAnlBewegung* p = &this) return Store.GetInt(p, "Typ"); }

        public BelegDaten* MakeBelegDaten(sbyte* sBenutzer) { fixed (TAnlBewegung* p = &this) return (BelegDaten*)Store.New<TempBelegDaten>(Store.Element(p)); }

        public void HoleBelegDaten(BelegDaten* pBeleg)
        {
            TempBelegDaten* d = (TempBelegDaten*)pBeleg;
            fixed (TAnlBewegung* p = &this)
            {
                DateTime datum = Store.GetDate(p, "Datum") ?? DateTime.MinValue;
                d->bDate = (uint)(datum.Year * 10000 + datum.Month * 100 + datum.Day);
                d->eStatus = Store.GetInt(p, "Status");
                d->sz = *Store.PtStr(Store.Get(p, "Text"));
                d->nExAfA = Store.Get(p, "ExAfA") == null ? 1 : Store.GetInt(p, "ExAfA");
            }
        }

        public double GetAfATw() { fixed (TAnlBewegung* p = &this) return Store.GetDouble(p, "AfATw"); }
        public void SetAfATw(double wert) { fixed (TAnlBewegung* p = &this) Store.Set(p, "AfATw", wert); }
        public double GetAkhkAbzug() { fixed (TAnlBewegung* p = &this) return Store.GetDouble(p, "AkhkAbzug"); }
        public void SetAkhkAbzug(double wert) { fixed (TAnlBewegung* p = &this) Store.Set(p, "AkhkAbzug", wert); }
    }

    /// <summary>Ausgewählte Bewegungen eines Wirtschaftsguts; Liste ist ein GCHandle auf die Elemente.</summary>
    public unsafe struct TAnlBewegungen
    {
        public TObject Obj;
        public IntPtr Liste;

        List<XElement> Elemente => (List<XElement>)GCHandle.FromIntPtr(Liste).Target;
        public int GetCount() => Liste == IntPtr.Zero ? 0 : Elemente.Count;
        public TAnlBewegung* GetAt(int i) => TAnlBewegung.Neu(Elemente[i]);

        public static void ReleaseInternalData(TAnlBewegungen* p)
        {
            if (p->Liste != IntPtr.Zero)
                GCHandle.FromIntPtr(p->Liste).Free();
            p->Liste = IntPtr.Zero;
        }
    }

    /// <summary>IAB-Verwaltung eines Projekts (das &lt;Anl&gt;): &lt;IAB Id Papierkorb&gt;, die im Papierkorb nur mit bMitPapierkorb.</summary>
    public unsafe struct AnlInvestitionsabzugsbetragVerwaltung
    {
        public TObject Obj;
        public int bMitPapierkorb;

        IEnumerable<XElement> IABs() { fixed (AnlInvestitionsabzugsbetragVerwaltung* p = &this) { bool mit = bMitPapierkorb != 0; return Store.Children(p, "IAB").Where(i => mit || (string)i.Attribute("Papierkorb") != "1").ToList(); } }
        public uint GibAnzahl() => (uint)IABs().Count();
        public TAnlInvestitionsabzugsbetrag* GibIAB(uint i) => Store.New<TAnlInvestitionsabzugsbetrag>(IABs().ElementAtOrDefault((int)i));
    }

    /// <summary>IAB: &lt;IAB Id Papierkorb&gt; mit &lt;Beleg Id&gt; und &lt;Anschaffung Id&gt;.</summary>
    public unsafe struct TAnlInvestitionsabzugsbetrag
    {
        public TObject Obj;
        public void IncRefcount() => Obj.AddRef();
        public void ReleaseRef() => Obj.Release();
        public uint GibID() { fixed (TAnlInvestitionsabzugsbetrag* p = &this) return Store.GetUInt(p, "Id"); }
        public int GibBelegAnzahl() { fixed (TAnlInvestitionsabzugsbetrag* p = &this) return Store.Children(p, "Beleg").Count(); }
        public TAnlIABBeleg* GibBeleg(int i) { fixed (TAnlInvestitionsabzugsbetrag* p = &this) return Store.Kind<TAnlIABBeleg>(p, "Beleg", i); }
        public int GibAnschaffungAnzahl() { fixed (TAnlInvestitionsabzugsbetrag* p = &this) return Store.Children(p, "Anschaffung").Count(); }
        public TAnlIabAnschaffung* GibAnschaffung(int i) { fixed (TAnlInvestitionsabzugsbetrag* p = &this) return Store.Kind<TAnlIabAnschaffung>(p, "Anschaffung", i); }
    }

    /// <summary>Beleg eines IAB; Änderungen in der Klammer BeginUpdate/CommitUpdate bzw. AbortUpdate.</summary>
    public unsafe struct TAnlIABBeleg
    {
        public TObject Obj;
        public void IncRefcount() => Obj.AddRef();
        public void ReleaseRef() => Obj.Release();
        public TAnlContext* GetTransactionContext() { fixed (TAnlIABBeleg* p = &this) return AnlNative.GetContext((TAnlObject*)p); }
        public int BeginUpdate(TAnlContext* ctx) { fixed (TAnlIABBeleg* p = &this) return AnlNative.BeginEdit((TAnlObject*)p, ctx); }
        public int CommitUpdate() { fixed (TAnlIABBeleg* p = &this) return TAnlObject.TAnlBaseObject_FinalizeUpdate((TAnlObject*)p); }
        public int AbortUpdate() { fixed (TAnlIABBeleg* p = &this) return TAnlObject.TAnlBaseObject_FinalizeUpdate((TAnlObject*)p); }
    }

    /// <summary>Anschaffung zu einem IAB: &lt;Anschaffung Id&gt;.</summary>
    public unsafe struct TAnlIabAnschaffung
    {
        public TObject Obj;
        public void IncRefcount() => Obj.AddRef();
        public void ReleaseRef() => Obj.Release();
    }
}
