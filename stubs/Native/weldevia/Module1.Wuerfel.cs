// Stand-in for weldevia's native functions on cubes (Wuerfel), their views and the .NET data
// records (TDataForNet); the C++ half is not in the commit. They work on the object store
// (stubs/Native): elements <Wuerfel> (under a Mandant) and <DataForNetContent> (README.md).
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using Native;

internal static unsafe partial class Module1
{
    // ---- Würfel ----
    internal static TWuerfel* TWuerfel_Open(TMandant* p) => Store.New<TWuerfel>(p, "Wuerfel");

    /// <summary>Datenschnittstelle des Würfels für den Bereich; ein neues Kind Bereich Name Datum.</summary>
    internal static TDataInterface* TDataInterface_Open(TWuerfel* p, string bereich, DateTime datum, uint auswertungskreis, int kst, int kostkreis) =>
        Store.Element(p) == null ? null : (TDataInterface*)Store.New(new XElement("Bereich", new XAttribute("Name", bereich ?? ""), new XAttribute("Datum", Store.Text(datum)), new XAttribute("Auswertungskreis", auswertungskreis), new XAttribute("KSt", kst), new XAttribute("Kostkreis", kostkreis)), sizeof(TDataInterface));

    internal static TWuerfelAktTool* TWuerfelAktTool_Open(TMandant* p) => Store.New<TWuerfelAktTool>(p, "Wuerfel");

    /// <summary>Spalten: die meisten Werte einer Zeile.</summary>
    internal static int TWuerfelAktTool_GetSpalten(TWuerfelAktTool* p) => Store.Children(p, "Zeile").Select(z => z.Elements("Wert").Count()).DefaultIfEmpty(0).Max();

    internal static int TWuerfelAktTool_GetZeilen(TWuerfelAktTool* p) => Store.Children(p, "Zeile").Count();

    internal static umanagedData* ConstructUmanagedData(umanagedData* p)
    {
        for (int i = 0; i < sizeof(umanagedData); i++) ((byte*)p)[i] = 0;
        return p;
    }

    internal static void DestructUmanagedData(umanagedData* p) { }

    // ---- DataForNet ----
    internal static TDataForNetContent* TDataForNetContent_Open(int typ)
    {
        XElement e = Store.Find(null, "DataForNetContent", "Typ", typ) ?? Store.Add(null, "DataForNetContent", "Typ", typ);
        return Store.New<TDataForNetContent>(e);
    }

    internal static int TDataForNetContent_Loesche(TDataForNetContent* p, long id)
    {
        XElement e = Store.Find(p, "DataForNet", "Id", id);
        if (e == null) return -1;
        e.Remove();
        return 0;
    }
}

public struct TWuerfel { public TObject Obj; }
public struct TDataInterface { public TObject Obj; }
public struct TWuerfelAktTool { public TObject Obj; }

/// <summary>Daten einer Würfelansicht: 0 WJ, 4 Abgrenzung (je short Jahr, sbyte Monat, sbyte Tag), 152 Periode.</summary>
[StructLayout(LayoutKind.Explicit, Size = 156)]
public struct umanagedData { [FieldOffset(0)] public PtDate WJ; [FieldOffset(4)] public PtDate Abgrenzung; [FieldOffset(152)] public int Periode; }

internal struct TIdentifikation
{
    internal enum PositionsTyp
    {
        pideFibuKonto, pideKST, pideKreditor, pideBankverbindung, pideLSTStkl, pideNummerFG, pideFinanzamt, pideFinanzamtTyp, pideProj,
        pideSchluessel, pideTaetigAnfang, pideTaetigEnde, pideUStPfl, pideVememp, pideVeranlagungsjahr, pideVomAnfang, pideVomEnde, pideVorjahr
    }
}

/// <summary>Ein Datensatz für .NET-Objekte: Attribut Id, die Rohdaten Base64 im Text.</summary>
public unsafe struct TDataForNet
{
    public TObject Obj;

    public static long GetID(TDataForNet* p) => Store.GetLong(p, "Id");

    public static void SetRawData(TDataForNet* p, sbyte* daten, int laenge)
    {
        byte[] b = new byte[laenge];
        Marshal.Copy((IntPtr)daten, b, 0, laenge);
        Store.Element(p).Value = Convert.ToBase64String(b);
    }

    /// <summary>Kopie der Rohdaten (mit Module1.delete freizugeben); ihre Länge in laenge.</summary>
    public static sbyte* GetRawData(TDataForNet* p, int* laenge)
    {
        byte[] b = Convert.FromBase64String(Store.Element(p)?.Value ?? "");
        *laenge = b.Length;
        sbyte* daten = (sbyte*)Store.Alloc(b.Length);
        Marshal.Copy(b, 0, (IntPtr)daten, b.Length);
        return daten;
    }
}

public struct TDataForNetContent { public TObject Obj; }
