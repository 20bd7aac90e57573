// Stand-ins for the native ledger engine types weldevia.fibu (022) uses by pointer (the engine is not
// in the commit). Objects start with the TObject header; their data lives in the store (stubs/Native,
// elements under <Mandant><Fibu>, see README.md). Where the wrappers read fields or offsets, the
// structs have them there.
using System;
using System.Runtime.InteropServices;

/// <summary>Fibu-Projekt eines Mandanten (Element Fibu); bei +36 der Mandant, bei +44 das Jahr, für das es geöffnet ist (0: keins).</summary>
[StructLayout(LayoutKind.Explicit, Size = 48)]
public unsafe struct TFibuProjectImp
{
    [FieldOffset(0)] public TObject Obj;
    [FieldOffset(36)] public TMandant* m_pMandant;
    [FieldOffset(44)] public int m_nVj;
}

/// <summary>Wirtschaftsjahr der Fibu (Element FibuWJ); m_pProject ist das Projekt, zu dem es gehört.</summary>
public unsafe struct TFibuWJ
{
    public TObject Obj;
    public TFibuProjectImp* m_pProject;
}

public struct TGeschj { public TObject Obj; }

/// <summary>Konten eines Wirtschaftsjahres einer Art (S, D, K).</summary>
public struct TKonten { public TObject Obj; public int Art; }

/// <summary>Konto (Element Konto); Kontotyp wie im Attribut Typ.</summary>
public unsafe struct TFibuKonto
{
    public TObject Obj;
    public enum KontoTyp { ktNormal, ktKasse, ktBank }
    public static void AddRef(TFibuKonto* p) => Native.Store.AddRef(p);
}
public struct TPersonenKonto { public TObject Obj; }
public unsafe struct TKonto
{
    public TObject Obj;
    public static void Release(TKonto* p) => Native.Store.Release(p);
}

/// <summary>Kontensuche: Basis (Wirtschaftsjahr oder Kontenrahmen) und Suchbegriff.</summary>
public unsafe struct TMultiKontoSuche { public TObject Obj; public sbyte* Suchbegriff; }

/// <summary>Kontenblatt eines Kontos: die Buchungsdetails mit dem Konto, Periode 0 = alle.</summary>
public struct TKontenblatt { public TObject Obj; public int Periode; public int Pos; }

/// <summary>Kontierung (Element Detail einer Buchung).</summary>
public unsafe struct TKontierung
{
    public TObject Obj;
    public static void AddRef(TKontierung* p) => Native.Store.AddRef(p);
    public static void Release(TKontierung* p) => Native.Store.Release(p);
}

/// <summary>Kontonummer (24 Byte): Wert und, wo gesetzt, Text (Kostenstellen).</summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct KontoNummer
{
    [FieldOffset(0)] public ulong Wert;
    [FieldOffset(8)] public sbyte* Text;
}

/// <summary>Kostenverteilung einer Kontierung für einen Kreis.</summary>
public unsafe struct Kostverteilung
{
    public TObject Obj;
    public double Betrag;
    public double Menge;
    public KontoNummer Konto;
    public static KontoNummer* Konto_get(Kostverteilung* p) => &p->Konto;
}

public struct TBuchungsstapelWJ { public TObject Obj; }
public struct TBuchungen { public TObject Obj; }

/// <summary>Buchungsdaten (Element Buchung); m_pBuchung trägt die Herkunft.</summary>
public unsafe struct FibuBelegI
{
    public TObject Obj;
    public Buchung* m_pBuchung;
}
public struct Buchung { public TObject Obj; public int Herkunft; }

public enum eBuchungsherkunft
{
    eBH_Undefiniert, eBH_FIBU_Neu, eBH_FIBU_Geaendert, eBH_Anfangsbestaende, eBH_Jahresabschluss, eBH_KostenModul,
    eBH_LohnUndGehalt, eBH_AnlagenAbschreibungen, eBH_Umwertungen, eBH_SEPA_Ueberweisung, eBH_BankumsatzVerbucht, eBH_SmartBooking
}

/// <summary>Zugriff auf die Details einer Buchung.</summary>
public unsafe struct TBuchungsAccess
{
    public TObject Obj;

    /// <summary>Ein Buchungsdetail (528 Byte); bei +8 die Nummer, unter der der Speicher das Detail kennt.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 528)]
    public struct BuchungsInfo
    {
        [FieldOffset(8)] public int DetailNr;
        [FieldOffset(16)] public KontoNummer Konto_;
        [FieldOffset(40)] public KontoNummer GKonto_;
        [FieldOffset(64)] public KontoNummer UKonto_;
        [FieldOffset(88)] public KontoNummer Kost1_;
        [FieldOffset(112)] public KontoNummer Kost2_;
        [FieldOffset(136)] public double Betrag_;
        [FieldOffset(144)] public double KostMenge_;
        [FieldOffset(152)] public double WaehrungsBetrag_;
        [FieldOffset(160)] public double WaehrungsKurs_;
        [FieldOffset(168)] public PtString Beleg1_;
        [FieldOffset(176)] public PtString Beleg2_;
        [FieldOffset(184)] public PtString Buchungstext_;
        [FieldOffset(192)] public PtString UStId_;
        [FieldOffset(200)] internal Key AbwSortSchl_;
        [FieldOffset(216)] internal Key SteuerSchl_;
        [FieldOffset(232)] public int Brutto_;
    }
}

/// <summary>Offener Posten (Element OP).</summary>
public struct TOP { public TObject Obj; }
/// <summary>OP-Ring: die Posten mit gleichem Ring; lCount ihre Zahl.</summary>
public struct TOPRing { public TObject Obj; public int lCount; }
/// <summary>Auswahl offener Posten eines Wirtschaftsjahres.</summary>
public struct TOPProcessor { public TObject Obj; public int Ausgeziffert; }
/// <summary>Menge schon besuchter Posten (8 Byte).</summary>
public struct OPSet { public IntPtr Menge; }

public struct TKontenRahmen { public TObject Obj; }
public struct TKRKonten { public TObject Obj; public int Art; }
public struct TKRSachKonten { public TKRKonten Konten; }
public struct TKRDebitorKonten { public TKRKonten Konten; }
public struct TKRKreditorKonten { public TKRKonten Konten; }
public struct TKRKonto { public TObject Obj; }

public struct TBWAView { public TObject Obj; }
public struct TKKE { public TObject Obj; }
public struct TKonsolidierungsTree { public TObject Obj; }
public struct BuKreisverwaltung { public TObject Obj; }
public struct BuKreisAuswertungskreis { public TObject Obj; }
public struct UeberleitungsHelper { public TObject Obj; }
/// <summary>Eine Zeile einer Auswertung (Bilanz- oder BWA-Position).</summary>
public struct TAuswertungsZeile { public TObject Obj; }

public struct TFibuActionJournalContainer { public TObject Obj; }
public struct TFibuActionJournalEntry { public TObject Obj; }
public struct TFibuActionJournalManager { public TObject Obj; }
public struct FibuDokumentenExporter { public TObject Obj; }
public struct TWJKtoAssociation
{
    public TObject Obj;
    [StructLayout(LayoutKind.Explicit, Size = 64)]
    public struct TAssocVariante { [FieldOffset(0)] public int Typ; }
}
/// <summary>Zahlungsschlüssel; die Wrapper lesen Nummer (+96), Tage (+112, +116, +120, +192), Prozente (+128, +136, +144) und Bezeichnung (+196).</summary>
[StructLayout(LayoutKind.Explicit, Size = 208)]
public struct ZahlungsSchluessel { [FieldOffset(0)] public TObject Obj; }
/// <summary>Freistellungsbescheinigungen; bei +0x31 das Kennzeichen USt1TG.</summary>
[StructLayout(LayoutKind.Explicit, Size = 56)]
public struct TKreditorSteuerFreistellungContainer { [FieldOffset(0)] public TObject Obj; }

public struct BOXMLTree { public TObject Obj; }
public struct BOXMLItem { public TObject Obj; }
/// <summary>Die Prüfschnittstelle der Abstimmung: Mandant und die gesetzten Prüffälle.</summary>
public struct BOXML_ReweAbstimmInterface { public TObject Obj; }

/// <summary>Eine Berichtsdatei (content.xml) im Speicher; Save schreibt sie zurück.</summary>
public unsafe struct BOXMLBerichtsFile
{
    public TObject Obj;
    public PtString Auftragsname;
    public sbyte* Datei;

    public void Save()
    {
        fixed (BOXMLBerichtsFile* p = &this)
            Native.Store.Element(p).Document.Save(Native.Store.Str(p->Datei));
    }
}

namespace RTwelfth
{
    public struct TObject { public global::TObject Obj; }
}

namespace std
{
    /// <summary>Vektor von Kostverteilung-Zeigern: bei 0 und 4 Anfang und Ende als 4-Byte-Schritte, bei 8 die Zeiger.</summary>
    public unsafe struct fb { public int First; public int Last; public Kostverteilung** Items; }
    public struct PointerVector { public IntPtr First, Last, End; }
}

namespace DWTSLE
{
}

namespace WeldeVia.Tools
{
}
