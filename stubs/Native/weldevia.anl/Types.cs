// Stand-ins for the native fixed-asset engine types (ANL::T*) weldevia.anl (021) uses by pointer (the
// engine is not in the commit). Objects start with the TObject header; their data lives in the store
// (stubs/Native), the elements are listed in stubs/Native/README.md. Fields the wrappers read
// directly are filled when the block is made.
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using Native;
using WeldeVia.Definitions.Anl;

/// <summary>Anl-Projekt eines Mandanten: &lt;Anl&gt; im &lt;Mandant&gt;.</summary>
public unsafe struct TAnlProjectImp
{
    public TObject Obj;
    public void IncRefcount() => Obj.AddRef();
    public void ReleaseRef() => Obj.Release();
    public ANL.TAnlWJahre* GibWJahre() { fixed (TAnlProjectImp* p = &this) return (ANL.TAnlWJahre*)Store.New(Store.Element(p), sizeof(ANL.TAnlWJahre)); }
}

/// <summary>Belegdaten einer Bewegung (Kopf); die Felder stehen in <see cref="TempBelegDaten"/>.</summary>
public struct BelegDaten { public TObject Obj; }

/// <summary>Belegdaten einer Bewegung (&lt;Bewegung&gt;): Datum (jjjjmmtt), Status, Buchungstext und
/// Abgangs-AfA als Felder, die Beträge über das Element.</summary>
public unsafe struct TempBelegDaten
{
    public TObject Obj;
    public uint bDate;
    public int eStatus;
    public PtString sz;
    public int nExAfA;

    public int GetBuchung() { fixed (TempBelegDaten* p = &this) return Store.GetInt(p, "Typ"); }
    public double GetAKHKValue() { fixed (TempBelegDaten* p = &this) return Store.GetDouble(p, "AKHK"); }
    public void SetAKHK(double wert) { fixed (TempBelegDaten* p = &this) Store.Set(p, "AKHK", wert); }
    public double GetAfAValue() { fixed (TempBelegDaten* p = &this) return Store.GetDouble(p, "AfA"); }
    public void SetAfA(double wert) { fixed (TempBelegDaten* p = &this) Store.Set(p, "AfA", wert); }
    public double GetSAfA() { fixed (TempBelegDaten* p = &this) return Store.GetDouble(p, "SAfA"); }
    public void SetSAfA(double wert) { fixed (TempBelegDaten* p = &this) Store.Set(p, "SAfA", wert); }
    public double GetVErloes() { fixed (TempBelegDaten* p = &this) return Store.GetDouble(p, "Erloes"); }
    public void SetVErloes(double wert) { fixed (TempBelegDaten* p = &this) Store.Set(p, "Erloes", wert); }
    public bool GetIndividuallyManaged() { fixed (TempBelegDaten* p = &this) return Store.GetBool(p, "Individuell"); }
    public void SetIndividuallyManaged(bool wert) { fixed (TempBelegDaten* p = &this) Store.Set(p, "Individuell", wert); }
}

namespace std
{
    public struct vector { public IntPtr First, Last, End; }
}

namespace ANL
{
    public enum ePerStatus { BAS_Unwichtig, BAS_Primaerverwaltung, BAS_Beschreibungsdaten_alles_unsaniert, BAS_Beschreibungsdaten_festgeschrieben }
    public enum eKostKreis { KST, KTR }
    public enum eZugangsArt { }
    public enum eGueterKlasse { }
    /// <summary>Native Abschreibungsart (Nummern wie in AuswPositionWirtschaftsgut.AbschreibungsArt).</summary>
    public enum eAfAArt { }

    public struct TAnlContext { public TObject Obj; }

    /// <summary>Basis der bearbeitbaren Anl-Objekte: Änderungen laufen in einer Klammer Begin/Finalize.</summary>
    public unsafe struct TAnlObject
    {
        public TObject Obj;

        public static int TAnlBaseObject_BeginUpdate(TAnlObject* p, TAnlContext* ctx) => AnlNative.BeginEdit(p, ctx);
        public static TAnlContext* TAnlBaseObject_GetContext(TAnlObject* p) => AnlNative.GetContext(p);
        public static bool TAnlBaseObject_InUpdate(TAnlObject* p) => AnlNative.InUpdate(p);

        public static int TAnlBaseObject_FinalizeUpdate(TAnlObject* p)
        {
            if (!AnlNative.InUpdate(p))
                return AnlKern.ANL_NICHT_IN_BEARBEITUNG;
            AnlNative.EndEdit(p);
            return 0;
        }

        public int BereiteAenderungVor(TAnlContext* ctx) { fixed (TAnlObject* p = &this) return AnlNative.BeginEdit(p, ctx); }
        public void SchreibePerObjekt() { fixed (TAnlObject* p = &this) AnlNative.EndEdit(p); }
    }

    /// <summary>Wirtschaftsjahr: &lt;Wirtschaftsjahr Beginn Ende Status&gt; im &lt;Anl&gt; (Status: <see cref="ePerStatus"/>).</summary>
    public unsafe struct TAnlWj
    {
        public TObject Obj;

        public ePerStatus GibStatus() { fixed (TAnlWj* p = &this) return (ePerStatus)Store.GetInt(p, "Status"); }
        public DateTime GibBeginn() { fixed (TAnlWj* p = &this) return Store.GetDate(p, "Beginn") ?? DateTime.MinValue; }
        public DateTime GibEnde() { fixed (TAnlWj* p = &this) return Store.GetDate(p, "Ende") ?? DateTime.MinValue; }

        /// <summary>Schreibt das Jahr endgültig fest; ein festgeschriebenes Jahr meldet ANL_WJ_FESTGESCHRIEBEN.</summary>
        public int JahresabschlussEndgueltig(bool bNurPruefen)
        {
            if (GibStatus() == ePerStatus.BAS_Beschreibungsdaten_festgeschrieben)
                return AnlKern.ANL_WJ_FESTGESCHRIEBEN;
            if (!bNurPruefen)
                fixed (TAnlWj* p = &this) Store.Set(p, "Status", (int)ePerStatus.BAS_Beschreibungsdaten_festgeschrieben);
            return 0;
        }

        public TAnlStandorte* GibStandorte() { fixed (TAnlWj* p = &this) return (TAnlStandorte*)Store.New(Store.Element(p), sizeof(TAnlStandorte)); }
        public TAnlKonten* GibKonten() { fixed (TAnlWj* p = &this) return (TAnlKonten*)Store.New(Store.Element(p), sizeof(TAnlKonten)); }
        public TAnlInventurVerwaltung* GibInventurVerwaltung() { fixed (TAnlWj* p = &this) return (TAnlInventurVerwaltung*)Store.New(Store.Element(p), sizeof(TAnlInventurVerwaltung)); }
    }

    /// <summary>Die Wirtschaftsjahre eines Projekts (das &lt;Anl&gt;).</summary>
    public unsafe struct TAnlWJahre
    {
        public TObject Obj;
        public int GibWJAnzahl() { fixed (TAnlWJahre* p = &this) return Store.Children(p, "Wirtschaftsjahr").Count(); }
        public TAnlWj* GibWJ(int i) { fixed (TAnlWJahre* p = &this) return Store.Kind<TAnlWj>(p, "Wirtschaftsjahr", i); }
    }

    /// <summary>Standort: &lt;Standort Nr Parent&gt; im &lt;Wirtschaftsjahr&gt;.</summary>
    public unsafe struct TAnlStandort
    {
        public TObject Obj;
        public ulong GibStandortNummer() { fixed (TAnlStandort* p = &this) return Store.GetUInt(p, "Nr"); }
        public ulong GibUebergeordnetenStandort() { fixed (TAnlStandort* p = &this) return Store.GetUInt(p, "Parent"); }

        /// <summary>Setzt den übergeordneten Standort; er muss im Jahr vorhanden und nicht der Standort selbst sein.</summary>
        public int SetzeUebergeordnetenStandort(uint nummer) { fixed (TAnlStandort* p = &this) return AnlKern.SetzeUebergeordnetenStandort(p, nummer); }
    }

    /// <summary>Die Standorte eines Jahres (das &lt;Wirtschaftsjahr&gt;).</summary>
    public unsafe struct TAnlStandorte
    {
        public TObject Obj;
        public int GibAnzahl() { fixed (TAnlStandorte* p = &this) return Store.Children(p, "Standort").Count(); }
        public TAnlStandort* GibStandort(int i) { fixed (TAnlStandorte* p = &this) return Store.Kind<TAnlStandort>(p, "Standort", i); }
    }

    /// <summary>Die Inventuren eines Jahres (das &lt;Wirtschaftsjahr&gt;).</summary>
    public unsafe struct TAnlInventurVerwaltung
    {
        public TObject Obj;
        public int GibAnzahl() { fixed (TAnlInventurVerwaltung* p = &this) return Store.Children(p, "Inventur").Count(); }
        public TAnlInventur* GibInventur(int i) { fixed (TAnlInventurVerwaltung* p = &this) return Store.Kind<TAnlInventur>(p, "Inventur", i); }
    }

    /// <summary>Inventur: &lt;Inventur Id Standort Status&gt; im &lt;Wirtschaftsjahr&gt;.</summary>
    public unsafe struct TAnlInventur
    {
        public TObject Obj;
        public int GibAnzahl() { fixed (TAnlInventur* p = &this) return Store.Children(p, "Eintrag").Count(); }
        public TAnlInventurEintrag* GibEintrag(int i) { fixed (TAnlInventur* p = &this) return Store.Kind<TAnlInventurEintrag>(p, "Eintrag", i); }
    }

    /// <summary>Inventureintrag: &lt;Eintrag Key Wg Standort Menge Status Geprueft Fibukonto Anlagennummer Zusatznummer&gt;.</summary>
    public struct TAnlInventurEintrag { public TObject Obj; }

    /// <summary>Wirtschaftsgut ohne Etikett: &lt;WgOhneEtikett Standort Key&gt; in der &lt;Inventur&gt;.</summary>
    public struct TAnlInventurWgOhneEtikett { public TObject Obj; }

    /// <summary>Die Wirtschaftsgüter (Anlagekonten) eines Jahres (das &lt;Wirtschaftsjahr&gt;).</summary>
    public unsafe struct TAnlKonten
    {
        public TObject Obj;
        public int GibAnzahl() { fixed (TAnlKonten* p = &this) return Store.Children(p, "Wirtschaftsgut").Count(); }
        public TAnlKonto* GibKonto(int i) { fixed (TAnlKonten* p = &this) return Store.Kind<TAnlKonto>(p, "Wirtschaftsgut", i); }
    }

    public unsafe struct TAnlAfAContainer
    {
        /// <summary>Position im AfA-Container (Index des Kontos).</summary>
        public struct POSITION
        {
            public int Index;
            public static POSITION* Neu() { POSITION* p = (POSITION*)Store.Alloc(sizeof(POSITION)); p->Index = -1; return p; }
            public static void Loesche(POSITION* p) => Marshal.FreeHGlobal((IntPtr)p);
        }
    }

    /// <summary>Kontonummer einer Berichtszeile.</summary>
    public struct TAnlKontoNr
    {
        public int Nummer;
        public int GibNummer() => Nummer;
    }

    public struct TAnlReportDescription { public TObject Obj; }

    /// <summary>Auswertung eines Jahres: &lt;Auswertung&gt; im &lt;Wirtschaftsjahr&gt;, seine &lt;Zeile&gt;n sind die Positionen.</summary>
    public struct TAnlWeldeViaRepAnalyzer { public TObject Obj; public int Gliederung; }

    /// <summary>Kopf einer Berichtszeile.</summary>
    public struct TAnlReportLine { public TObject Obj; }

    /// <summary>Berichtszeile (&lt;Zeile&gt;), beim Anlegen aus dem Element gefüllt.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct TAnlWeldeViaReportLine
    {
        public TAnlReportLine Basis;
        public int lArt;
        public TAnlKontoNr iKontoNummerAbschreibung;
        public TAnlKontoNr iKontoNummerAnlage;
        public TAnlKontoNr iKontoNummerBilanz;
        public int iLoesungslistennummer;
        public PtString cInterneBeschreibung;
        public PtString cXBRLTaxonomie;
        public int lZNummer;
        public int lAfAArt;
        public short iAnschJahr;
        public sbyte cAnschMonat;
        public sbyte cAnschTag;
        public int lNutzDau;
        public double dAfASatz;
    }
}
