// Stand-ins for the native payroll engine types weldevialohn (018) uses by pointer (the engine is not
// in the commit). Each object starts with TBaseObject (header TObject, +28 the loaded record, +68 the
// product number); its data lives in the store (stubs/Native), its record (DbBase) is a block filled
// from the element's attributes by field name (Module1.Satz).
using System.Runtime.InteropServices;
using Native;

/// <summary>Basis jedes Lohn-Objekts.</summary>
[StructLayout(LayoutKind.Explicit, Size = 72)]
public unsafe struct TBaseObject
{
    [FieldOffset(0)] public TObject Obj;
    [FieldOffset(28)] public DbBase* Db;
    [FieldOffset(68)] public int ProdNr;

    public ulong Nr { get { fixed (TBaseObject* p = &this) return Store.GetUInt(p, "Nr"); } }
    public void IncUse() { fixed (TBaseObject* p = &this) Store.AddRef(p); }
    public void DecUse() { fixed (TBaseObject* p = &this) Store.Release(p); }

    /// <summary>Schreibt den geänderten Datensatz in die Daten zurück.</summary>
    public static void CorrectDBInUseCount(uint prodNr, DbBase* table) => Module1.SatzZurueck(table);
    public static void ActiveCorrectionUpdate(int prodNr, bool b) { }
    public static void ActiveCorrectionUpdate(int prodNr, void* p, int a, int b, bool c) { }
    public static bool IsObjectInUse(uint prodNr, bool b, void* p) => false;
}

/// <summary>Geladener Datensatz eines Objekts; die Felder liegen je Satzart an ihren Offsets.</summary>
public struct DbBase { public TObject Obj; }

public struct TBaseContext
{
    public TBaseObject BaseObject;
    public void NeutralizeBaseObject() { }
}

public struct TObjectData { public TBaseObject BaseObject; }

public struct PersonalIdent { public int NuProPs; public uint PId; }

/// <summary>Arbeitnehmer (Element Personal).</summary>
public unsafe struct Personal
{
    public TBaseObject BaseObject;
    public PersonalIdent PI { get { fixed (Personal* p = &this) return new PersonalIdent { NuProPs = Store.GetInt(p, "LfdNr"), PId = Store.GetUInt(p, "PId") }; } }

    public static ulong GetNrAlt(Personal* p) => Store.GetUInt(p, "NrAlt");
    public static ulong GetNrNeu(Personal* p) => Store.GetUInt(p, "NrNeu");
    public static bool GetStorniert(Personal* p) => Store.GetBool(p, "Storniert");
    public static bool bNrAlt(Personal* p) => Store.GetUInt(p, "NrAlt") != 0;
    public static DbBase* BaseDaten(Personal* p) => Module1.Satz<PersonalDaten>(&p->BaseObject);
}

/// <summary>Satz eines Arbeitnehmers: +120 neue Nummer.</summary>
[StructLayout(LayoutKind.Explicit, Size = 124)]
public struct PersonalDaten { [FieldOffset(0)] public TObject Obj; [FieldOffset(120)] public int NrNeu; }

/// <summary>Monatsversion eines Arbeitnehmers (Element Version unter Personal).</summary>
public unsafe struct PersonalVersion
{
    public TBaseObject BaseObject;
    public int nTSMerkmal;
}

/// <summary>Stammdaten der Version (dasselbe Element Version).</summary>
public struct PersonalStammdaten
{
    public TBaseObject BaseObject;
    public enum KugZielgebietEnum { Inland, Ausland }
}

/// <summary>Baudaten der Version (Kind Bau der Version); der Satz hat dieselbe Form.</summary>
[StructLayout(LayoutKind.Explicit, Size = 88)]
public struct PersonalStammdatenBau
{
    [FieldOffset(0)] public TBaseObject BaseObject;
    [FieldOffset(72)] public double dblBauFremddatenVjEntgelt;
    [FieldOffset(80)] public double dblBauFremddatenVjTage;
}

public struct CNDbPersonalStammdatenBase { public double fResturlaub; }

/// <summary>Satz der Stammdaten.</summary>
[StructLayout(LayoutKind.Explicit, Size = 56)]
public struct CNDbPersonalStammdaten
{
    [FieldOffset(0)] public TObject Obj;
    [FieldOffset(8)] public CNDbPersonalStammdatenBase Base;
    [FieldOffset(16)] public double iUrlLfdJahr;
    [FieldOffset(24)] public double iUrlAntrag;
    [FieldOffset(32)] public int bRentenBezug;
    [FieldOffset(36)] public uint knKST;
    [FieldOffset(40)] public uint knKTRG;
}

public struct LohnPersonalDaten { public TBaseObject BaseObject; }

/// <summary>Liste der Arbeitnehmer einer Firma (die Kinder Personal des Elements).</summary>
public unsafe struct PersonalEnum
{
    public TBaseObject BaseObject;
    public int Pos;
    public System.DateTime Monat;
    public int MitVerrechnete;
    public uint GetCount() { fixed (PersonalEnum* p = &this) return (uint)System.Linq.Enumerable.Count(Module1.PersonalDerListe(p)); }
}

public struct PersonalAbrechnung { public TBaseObject BaseObject; }

/// <summary>Dauerauftrag (Element Dauerauftrag unter der Version); Satz: +128 AG-Lohnart, +132 Zahlungsperiode.</summary>
public unsafe struct PersonalDauerauftrag
{
    public TBaseObject BaseObject;
    public enum enum_AGAnteilMultiplikator { PDAUFTRAG_KEIN, PDAUFTRAG_AGUMLAGEN }
    public enum enum_BerechnungUmHundert { BU100_KEINE, BU100_VORSORGE, BU100_REMA }

    public enum_AGAnteilMultiplikator GetAGbAVMultiplikator() { fixed (PersonalDauerauftrag* p = &this) return (enum_AGAnteilMultiplikator)Store.GetInt(p, "AGMultiplikator"); }
    public double bAv_GetAGAnteil() { fixed (PersonalDauerauftrag* p = &this) return Store.GetDouble(p, "AGAnteil"); }
    public WeldeVia.Definitions.Lohn.enum_bAVVetragGeprueft GetbAVVetragGeprueftLage() { fixed (PersonalDauerauftrag* p = &this) return (WeldeVia.Definitions.Lohn.enum_bAVVetragGeprueft)Store.GetInt(p, "Geprueft"); }
    public bool bAv_BRSGSVAG() { fixed (PersonalDauerauftrag* p = &this) return Store.GetBool(p, "BRSGSVAG"); }
    public enum_BerechnungUmHundert GetBerechnungUm100() { fixed (PersonalDauerauftrag* p = &this) return (enum_BerechnungUmHundert)Store.GetInt(p, "BerechnungUm100"); }
    public DbBase* GetBaseDaten() { fixed (PersonalDauerauftrag* p = &this) return Module1.Satz<DauerauftragDaten>(&p->BaseObject); }
    public uint GetLohnArt() { fixed (PersonalDauerauftrag* p = &this) return Store.GetUInt(p, "Lohnart"); }
}

[StructLayout(LayoutKind.Explicit, Size = 136)]
public struct DauerauftragDaten { [FieldOffset(0)] public TObject Obj; [FieldOffset(128)] public ushort AGLohnart; [FieldOffset(132)] public byte ZahlungsPeriode; }

/// <summary>Lohnfirma (Element LohnFirma).</summary>
public struct LohnFirma
{
    public TBaseObject BaseObject;
    public enum ArtTestmandant { Kein, Test, Schulung }
}

public struct LohnFirmaDaten { public TBaseObject BaseObject; }
public struct LohnBetrieb { public TBaseObject BaseObject; }
public struct LohnBewegung { public TBaseObject BaseObject; }
public struct LohnVorlauf { public TBaseObject BaseObject; }
public struct Beitragsnachweis { public TBaseObject BaseObject; }

/// <summary>Lohnart (Element Lohnart unter LaPlan); +73 geändert.</summary>
[StructLayout(LayoutKind.Explicit, Size = 76)]
public unsafe struct Lohnart
{
    [FieldOffset(0)] public TBaseObject BaseObject;
    [FieldOffset(73)] public byte Geaendert;
    public uint GetNummer() { fixed (Lohnart* p = &this) return Store.GetUInt(p, "Nr"); }
    public uint GetPlan() { fixed (Lohnart* p = &this) return Module1.Zahl(Store.Element(p)?.Parent, "Nr"); }
}

/// <summary>Lohnartenplan (Element LaPlan); +216 Basisplan.</summary>
[StructLayout(LayoutKind.Explicit, Size = 220)]
public unsafe struct LohnartEnumPure
{
    [FieldOffset(0)] public TBaseObject BaseObject;
    [FieldOffset(216)] public byte Basisplan;
    public PtString* GetName() { fixed (LohnartEnumPure* p = &this) return Store.PtStr(Store.Get(p, "Name")); }
}

/// <summary>Lohnartentexte einer Firma (Element LohnartTexte unter LohnFirma).</summary>
public unsafe struct LohnartTextEnum
{
    public TBaseObject BaseObject;
    public uint LohnartenTextTyp { get { fixed (LohnartTextEnum* p = &this) return Store.GetUInt(p, "Typ"); } }
}

/// <summary>Allgemeine Daten (Element AllgemeineDaten, je GueltigAb); Feldwerte Feld13, Feld10, ...</summary>
public unsafe struct LohnAllgDaten
{
    public TBaseObject BaseObject;
    public double GetAllgDatenFeldwert(int feld, bool b) { fixed (LohnAllgDaten* p = &this) return Store.GetDouble(p, "Feld" + feld); }
}

public enum ExtendedCheck { Keiner, UVSkZumVersBeze, UVSkFuerSkZwarZum }

public static class LohnKirchensteuer
{
    public enum EnumKonfessionen { keine, ev, rk }
}

public enum LIZFEATURES { LohnPortal, MitarbeiterPortal }

public enum VorlaufSelect { VSELMAND, VSELABT }

/// <summary>12-Byte-Vektor der Zeichenkettenumwandlung.</summary>
public struct ci { public System.IntPtr First, Last, End; }

/// <summary>
/// Lizenz- und Versionsauskunft des Lohnmoduls (Stand-in der nativen Lizenzverwaltung): ohne Lizenz
/// ist nichts freigeschaltet; nur der Aufruf eines Tests setzt etwas.
/// </summary>
public static class LohnLizenz
{
    public static string Version = "", ProdId = "", ModId = "", KundenNr = "", KundeName = "";
    public static bool ModIdGueltig, Kanzlei, Portal, PortalDb, LmgOwner;
    public static System.Collections.Generic.HashSet<LIZFEATURES> Merkmale = new System.Collections.Generic.HashSet<LIZFEATURES>();
    public static int DebugLevel;
}

namespace DorrinexCLI
{
    internal static unsafe class BOHelper
    {
        internal static BOManager* GetCurrentBOManager() => Store.Manager;
    }
}

// Namensräume, die using-Zeilen nennen, ohne etwas daraus zu brauchen.
namespace Dorrinex.CLI.Core { }
namespace Dorrinex.CLI.Lohn { }
namespace WeldeVia.Definitions.Admin { }
namespace WeldeVia.Definitions.Basic { }
namespace WeldeVia.Definitions.Lohn.CrossPlatform { }

[StructLayout(LayoutKind.Explicit, Size = 260)]
public struct BeitragsnachweisDaten { [FieldOffset(0)] public TObject Obj; [FieldOffset(252)] public PtString Id; }
