// Stand-in for weldevia's native functions on VaSt requests, authorisations (Vollmacht) and
// VDB authorisations (the C++ half is not in the commit); they work on the object store
// (stubs/Native): elements <VastRecht>, <Vollmacht>, <VdbVvwRecht> (README.md).
using Native;

internal static unsafe partial class Module1
{
    /// <summary>Nimmt den Antrag aus den Daten; der Block bleibt, bis sein Wrapper ihn freigibt.</summary>
    internal static int Entferne(void* p)
    {
        if (Store.Element(p)?.Parent == null) return -1;
        Store.Element(p).Remove();
        return 0;
    }

    // ---- VastRecht ----
    internal static int doe(TVastRecht* p) => Entferne(p);
    internal static int dnm(TVastRecht* p) => Store.GetInt(p, "Aenderungstyp");
    internal static uint dnb(TVastRecht* p) => Store.GetUInt(p, "MandantNr");
    internal static void dnn(TVastRecht* p, uint nr) => Store.Set(p, "MandantNr", nr);
    internal static int dmy(TVastRecht* p) => Store.GetInt(p, "Status");
    internal static sbyte* TVastRecht_GetSteuerId(TVastRecht* p) => S(p, "SteuerId");

    // ---- VdbVvwRecht ----
    internal static int dwa(TVdbVvwRecht* p) => Entferne(p);
    internal static int dxf(TVdbVvwRecht* p) => Store.GetInt(p, "OrganisationId");
    internal static int dxe(TVdbVvwRecht* p) => Store.GetInt(p, "AuthorisationId");
    internal static int dwz(TVdbVvwRecht* p) => Store.GetInt(p, "AnnouncementId");
    internal static bool dwv(TVdbVvwRecht* p) => Store.GetBool(p, "IsSubauthorisation");
    internal static bool dwu(TVdbVvwRecht* p) => Store.GetBool(p, "IsEnforcement");
    internal static bool dwt(TVdbVvwRecht* p) => Store.GetBool(p, "IsTaxAssessment");
    internal static bool dws(TVdbVvwRecht* p) => Store.GetBool(p, "IsDigitalNotification");
    internal static bool dwr(TVdbVvwRecht* p) => Store.GetBool(p, "IsDeletePreviousAuthorisation");
    internal static bool dwq(TVdbVvwRecht* p) => Store.GetBool(p, "IsUnlimitedDataRetrieval");
    internal static int dwj(TVdbVvwRecht* p) => Store.GetInt(p, "VdbVersion");
    internal static int dwi(TVdbVvwRecht* p) => Store.GetInt(p, "TransferStatusToVdb");
    internal static long dwg(TVdbVvwRecht* p) => Store.GetLong(p, "RefMandantNr1");
    internal static long dwf(TVdbVvwRecht* p) => Store.GetLong(p, "RefMandantNr2");
}

internal static unsafe class Bdlagen
{
    /// <summary>Größe des Blobs.</summary>
    internal static int dbs(PtBlob* p) => p->Size;
}

internal static unsafe class Allgem
{
    /// <summary>Zeiger auf die Daten des Blobs ab offset.</summary>
    internal static byte* dbt(PtBlob* p, int offset, int art) => p->Data + offset;
}

public struct TVastRecht
{
    public TObject Obj;
    public static unsafe int Delete(TVastRecht* p) => Module1.Entferne(p);
}

public struct TVollmacht { public TObject Obj; }

/// <summary>VDB-Vollmacht; die Abfragen lesen dieselben Felder wie die Module1-Getter.</summary>
public unsafe struct TVdbVvwRecht
{
    public TObject Obj;
    public static bool IsSubauthorisation(TVdbVvwRecht* p) => Module1.dwv(p);
    public static bool IsEnforcement(TVdbVvwRecht* p) => Module1.dwu(p);
    public static bool IsTaxAssessment(TVdbVvwRecht* p) => Module1.dwt(p);
    public static bool IsDigitalNotification(TVdbVvwRecht* p) => Module1.dws(p);
    public static bool IsDeletePreviousAuthorisation(TVdbVvwRecht* p) => Module1.dwr(p);
    public static bool IsUnlimitedDataRetrieval(TVdbVvwRecht* p) => Module1.dwq(p);
    public static int GetVdbVersion(TVdbVvwRecht* p) => Module1.dwj(p);
}

public struct BODocumentManagement { public TObject Obj; }
