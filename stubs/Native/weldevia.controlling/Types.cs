// Stand-ins for the native controlling engine types weldevia.controlling (013) uses by pointer (the
// engine is not in the commit). Objects start with the TObject header; their data lives in the
// store (stubs/Native). Structs the wrappers read by field have those fields at those offsets.
using System.Runtime.InteropServices;
using Native;

public struct TKostProjectImp { public TObject Obj; }
public struct TBasisKostKreis { public TObject Obj; }
public struct TKostStelle { public TObject Obj; }
public struct TKostStellen { public TObject Obj; }
public struct TKostTabelle { public TObject Obj; }
public struct TKostLiqStruktur { public TObject Obj; }
public struct TKostLiqBilBewCont { public TObject Obj; }
public struct TKostSpaltenCalc { public TObject Obj; }
public struct TKostBankverbindung { public TObject Obj; }
public struct TKostCashKontenVerwaltung { public TObject Obj; }

/// <summary>Liquiditätszeilen einer Art (PosTyp) des Kreises.</summary>
public struct TKostLiqZeilen { public TObject Obj; public TKostLiqSonst.PosTyp Pos; }

public static class TKostLiqSonst
{
    public enum PosTyp { posStruktur = 0, posSonst = 1, posBilanz = 2 }
}

/// <summary>Liste aus Knoten: [0] nächster Knoten, [1] frei, [2] Nutzdaten; die Anzahl bei +8.</summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct TPtrList
{
    public void* m_ppArray;
    public int m_Count;
}

/// <summary>Zeile eines Kreises (Kostenart, Ergebnis-, Umlage-, Statistik-, Text-, Bilanz- oder Liquiditätszeile).</summary>
public unsafe struct TKostZeile
{
    public TObject Obj;

    public uint TKostZeile_get_NummerOrig() { fixed (TKostZeile* p = &this) return (uint)(Store.Get(p, "NummerOrig") != null ? Store.GetInt(p, "NummerOrig") : Store.GetInt(p, "Nr")); }
    /// <summary>0 Kostenart, 1 Ergebnis, 2 Umlage, 3 Statistik, 4 Text, 5 Bilanz; Liquiditätszeilen 16 Bilanz, 17 Sonstige, 18 Struktur.</summary>
    public int TKostZeile_get_Typ()
    {
        fixed (TKostZeile* p = &this)
            switch (Store.Element(p)?.Name.LocalName)
            {
                case "LiqBilanz": return 16;
                case "LiqSonstige": return 17;
                case "LiqStruktur": return 18;
                default: return Store.GetInt(p, "Typ");
            }
    }
    public uint TKostZeile_get_Vergleichszeile() { fixed (TKostZeile* p = &this) return Store.GetUInt(p, "Vergleichszeile"); }
    public void TKostZeile_put_Vergleichszeile(uint wert) { fixed (TKostZeile* p = &this) Store.Set(p, "Vergleichszeile", wert); }
    public uint TKostZeile_get_BankId() { fixed (TKostZeile* p = &this) return Store.GetUInt(p, "BankId"); }
    public void TKostZeile_put_BankId(uint wert) { fixed (TKostZeile* p = &this) Store.Set(p, "BankId", wert); }
}

/// <summary>Kostenart: eine Zeile vom Typ 0.</summary>
public unsafe struct TKostArt
{
    public TKostZeile Zeile;

    public void TKostArt_put_VorzeichenUmkehr(bool wert) { fixed (TKostArt* p = &this) Store.Set(p, "VorzeichenUmkehr", wert); }
    public bool TKostArt_get_VorzeichenUmkehr() { fixed (TKostArt* p = &this) return Store.GetBool(p, "VorzeichenUmkehr"); }
    public bool TKostArt_get_LiquiditaetswirksamStatus() { fixed (TKostArt* p = &this) return Store.GetBool(p, "Liquiditaetswirksam"); }
    public bool TKostArt_get_LiquiditaetswirksamKey() { fixed (TKostArt* p = &this) return Store.GetBool(p, "Erloes"); }
    /// <summary>Abhängigkeit 0 keine, 1 Benutzer, 2 prozentual, 3 Detailplan, von der Zeile zeile.</summary>
    public void TKostArt_SetBasisZeile(int abhaengigkeit, uint zeile, int plan)
    {
        fixed (TKostArt* p = &this)
        {
            Store.Set(p, "Abhaengigkeit", abhaengigkeit == 0 ? null : (object)abhaengigkeit);
            Store.Set(p, "BasisZeile", abhaengigkeit == 0 ? null : (object)zeile);
        }
    }
}

/// <summary>Kostenstellen- (Art 0) oder Zeilenschemen (Art 1) eines Kreises.</summary>
public unsafe struct TKostLayoutSchemen
{
    public TObject Obj;
    public int Art;

    public int TKostLayoutSchemen_get_FirstFreeNr() { fixed (TKostLayoutSchemen* p = &this) return Module1.FreieNummer(p, Module1.SchemaName(p)); }
}

public unsafe struct TKostSpaltenSchemen
{
    public TObject Obj;

    public int TKostSpaltenSchemen_get_FirstFreeNr() { fixed (TKostSpaltenSchemen* p = &this) return Module1.FreieNummer(p, "SpaltenSchema"); }
}

public struct TKostLayoutSchema
{
    public TObject Obj;

    /// <summary>Ein Eintrag der Listen eines Schemas.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct sListInfo
    {
        public uint uiNummer;
        public uint uiTyp;
        public uint ulFlag1;
        public byte bFlag10;
        public byte bAbgerechnet;
        public byte bVortrag;
        public byte bHasChildren;
        public byte bDetailed;
        public byte bExpanded;
        public byte bWithoutRange;
        public byte bAddParentBefore;
        public int iSchemaTraegerFunktion;
        public uint uLeitKst_NrOut;
        public PtString sTitel;
        public PtString sName;
        public PtString sSBetr;
        public PtString sAbrDat;
        public PtString sArt;
    }
}

/// <summary>Spaltenschema; die Spaltenliste liegt bei +72.</summary>
[StructLayout(LayoutKind.Explicit, Size = 88)]
public struct TKostSpaltenSchema
{
    [FieldOffset(0)] public TObject Obj;
    [FieldOffset(72)] public TPtrList Spalten;

    [StructLayout(LayoutKind.Explicit, Size = 184)]
    public struct sSpalte
    {
        [FieldOffset(0)] public ushort uiWertart;
        [FieldOffset(2)] public ushort uiIstPlan;
        [FieldOffset(4)] public ushort uiIstPlanOp;
        [FieldOffset(6)] public short iPlanIdx;
        [FieldOffset(8)] public short iPlanIdxOp;
        [FieldOffset(10)] public ushort uiBetragMenge;
        [FieldOffset(12)] public ushort uiBetragMengeOp;
        [FieldOffset(14)] public ushort uiPeriode;
        [FieldOffset(16)] public ushort uiPeriodeOp;
        [FieldOffset(18)] public ushort uiMonat;
        [FieldOffset(20)] public ushort uiMonatOp;
        [FieldOffset(22)] public short iMonatOffset;
        [FieldOffset(24)] public short iMonatOffsetOp;
        [FieldOffset(28)] public PtString str_Formula;
        [FieldOffset(36)] public PtString str_FormulaOp;
        [FieldOffset(48)] public double dKonstante;
        [FieldOffset(56)] public double dKonstanteOp;
        [FieldOffset(64)] public ushort uiVorKomma;
        [FieldOffset(66)] public ushort uiNachKomma;
        [FieldOffset(68)] public ushort uiPotenz;
        [FieldOffset(70)] public ushort uiGrafik;
        [FieldOffset(72)] public PtString sTitel1;
        [FieldOffset(80)] public PtString sTitel2;
        [FieldOffset(104)] public PtString sTitel3;
        [FieldOffset(112)] public PtString sTitel4;
        [FieldOffset(176)] public byte bHide;
    }
}

namespace std
{
    /// <summary>Leerer nativer Vektor (drei Zeiger).</summary>
    internal struct dj { public System.IntPtr First, Last, End; }
}
