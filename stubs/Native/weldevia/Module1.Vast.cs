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
    internal static int TVastRecht_Delete(TVastRecht* p) => Entferne(p);
    internal static int TVastRecht_GetAenderungstyp(TVastRecht* p) => Store.GetInt(p, "Aenderungstyp");
    internal static uint TVastRecht_GetMandantNr(TVastRecht* p) => Store.GetUInt(p, "MandantNr");
    internal static void TVastRecht_SetMandantNr(TVastRecht* p, uint nr) => Store.Set(p, "MandantNr", nr);
    internal static int TVastRecht_GetStatus(TVastRecht* p) => Store.GetInt(p, "Status");
    internal static sbyte* TVastRecht_GetSteuerId(TVastRecht* p) => S(p, "SteuerId");

    // ---- VdbVvwRecht ----
    internal static int TVdbVvwRecht_Delete(TVdbVvwRecht* p) => Entferne(p);
    internal static int TVdbVvwRecht_GetOrganisationId(TVdbVvwRecht* p) => Store.GetInt(p, "OrganisationId");
    internal static int TVdbVvwRecht_GetAuthorisationId(TVdbVvwRecht* p) => Store.GetInt(p, "AuthorisationId");
    internal static int TVdbVvwRecht_GetAnnouncementId(TVdbVvwRecht* p) => Store.GetInt(p, "AnnouncementId");
    internal static bool TVdbVvwRecht_IsSubauthorisation(TVdbVvwRecht* p) => Store.GetBool(p, "IsSubauthorisation");
    internal static bool TVdbVvwRecht_IsEnforcement(TVdbVvwRecht* p) => Store.GetBool(p, "IsEnforcement");
    internal static bool TVdbVvwRecht_IsTaxAssessment(TVdbVvwRecht* p) => Store.GetBool(p, "IsTaxAssessment");
    internal static bool TVdbVvwRecht_IsDigitalNotification(TVdbVvwRecht* p) => Store.GetBool(p, "IsDigitalNotification");
    internal static bool TVdbVvwRecht_IsDeletePreviousAuthorisation(TVdbVvwRecht* p) => Store.GetBool(p, "IsDeletePreviousAuthorisation");
    internal static bool TVdbVvwRecht_IsUnlimitedDataRetrieval(TVdbVvwRecht* p) => Store.GetBool(p, "IsUnlimitedDataRetrieval");
    internal static int TVdbVvwRecht_GetVdbVersion(TVdbVvwRecht* p) => Store.GetInt(p, "VdbVersion");
    internal static int TVdbVvwRecht_GetTransferStatusToVdb(TVdbVvwRecht* p) => Store.GetInt(p, "TransferStatusToVdb");
    internal static long TVdbVvwRecht_GetRefMandantNr1(TVdbVvwRecht* p) => Store.GetLong(p, "RefMandantNr1");
    internal static long TVdbVvwRecht_GetRefMandantNr2(TVdbVvwRecht* p) => Store.GetLong(p, "RefMandantNr2");
}

internal static unsafe class Bdlagen
{
    /// <summary>Größe des Blobs.</summary>
    internal static int GetBlobSize(PtBlob* p) => p->Size;
}

internal static unsafe class Allgem
{
    /// <summary>Zeiger auf die Daten des Blobs ab offset.</summary>
    internal static byte* GetBlobData(PtBlob* p, int offset, int art) => p->Data + offset;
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
    public static bool IsSubauthorisation(TVdbVvwRecht* p) => Module1.TVdbVvwRecht_IsSubauthorisation(p);
    public static bool IsEnforcement(TVdbVvwRecht* p) => Module1.TVdbVvwRecht_IsEnforcement(p);
    public static bool IsTaxAssessment(TVdbVvwRecht* p) => Module1.TVdbVvwRecht_IsTaxAssessment(p);
    public static bool IsDigitalNotification(TVdbVvwRecht* p) => Module1.TVdbVvwRecht_IsDigitalNotification(p);
    public static bool IsDeletePreviousAuthorisation(TVdbVvwRecht* p) => Module1.TVdbVvwRecht_IsDeletePreviousAuthorisation(p);
    public static bool IsUnlimitedDataRetrieval(TVdbVvwRecht* p) => Module1.TVdbVvwRecht_IsUnlimitedDataRetrieval(p);
    public static int GetVdbVersion(TVdbVvwRecht* p) => Module1.TVdbVvwRecht_GetVdbVersion(p);
}

public struct BODocumentManagement { public TObject Obj; }
