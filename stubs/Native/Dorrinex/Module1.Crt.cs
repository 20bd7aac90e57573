// Stand-in for the C runtime and the STL code of Dorrinex.exe's native half (operator new/delete,
// memmove, atoi, the containers' growth and destruction). The allocation and string calls work on
// native memory; the container internals are reached only from the decompiled container code that
// the running program never calls (they throw).
using System;
using System.Runtime.InteropServices;
using ke;
using Native;
using std;

internal static unsafe partial class Module1
{
    internal static void* @new(uint size) => Store.Alloc((int)size);
    internal static void* AllocateLargeBlock(uint size) => Store.Alloc((int)size);

    internal static void delete(void* p) => Marshal.FreeHGlobal((IntPtr)p);

    internal static void delete(void* p, uint size) => delete(p);

    internal static void memmove(void* ziel, void* quelle, uint anzahl) => Buffer.MemoryCopy(quelle, ziel, anzahl, anzahl);

    /// <summary>
    /// A null pointer gives 0 in this stub, where the C atoi has undefined behaviour. Only spaces
    /// and tabs are skipped before the sign, whereas the C atoi skips every whitespace character,
    /// including newlines, carriage returns, vertical tabs and form feeds.
    /// </summary>
    internal static int atoi(sbyte* s)
    {
        int wert = 0, i = 0, vorzeichen = 1;
        while (s != null && (s[i] == ' ' || s[i] == '\t')) i++;
        if (s != null && (s[i] == '-' || s[i] == '+')) vorzeichen = s[i++] == '-' ? -1 : 1;
        while (s != null && s[i] >= '0' && s[i] <= '9') wert = wert * 10 + (s[i++] - '0');
        return vorzeichen * wert;
    }

    /// <summary>char_traits::compare und Längenvergleich: &lt;0, 0, &gt;0.</summary>
    internal static int CompareStringData(sbyte* links, uint linksLaenge, sbyte* rechts, uint rechtsLaenge)
    {
        for (uint i = 0; i < Math.Min(linksLaenge, rechtsLaenge); i++)
            if (links[i] != rechts[i])
                return (byte)links[i] < (byte)rechts[i] ? -1 : 1;
        return linksLaenge < rechtsLaenge ? -1 : linksLaenge > rechtsLaenge ? 1 : 0;
    }

    /// <summary>
    /// This stub throws an ArgumentException that callers can catch. The C runtime function instead
    /// reports the invalid parameter and ends the process without returning.
    /// </summary>
    internal static void _invalid_parameter_noinfo_noreturn() => throw new ArgumentException();
    /// <summary>
    /// MSVC's STL signals this case by throwing std::length_error with the same message; this stub
    /// throws ArgumentOutOfRangeException instead.
    /// </summary>
    internal static void ThrowVectorTooLong() => throw new ArgumentOutOfRangeException("vector<T> too long");

    /// <summary>atexit eines verwalteten Moduls: läuft beim Ende des Prozesses.</summary>
    internal static int _atexit_m(delegate*<void> f)
    {
        AppDomain.CurrentDomain.ProcessExit += (s, e) => f();
        return 0;
    }

    /// <summary>Neuer std::string (cv) mit dem Text s.</summary>
    internal static cv* NeuerString(string s)
    {
        byte[] b = System.Text.Encoding.Default.GetBytes(s ?? "");
        var p = (cv*)Store.Alloc(24);
        sbyte* ziel = (sbyte*)p;
        if (b.Length >= 16)
            *(sbyte**)p = ziel = (sbyte*)Store.Alloc(b.Length + 1);
        Marshal.Copy(b, 0, (IntPtr)ziel, b.Length);
        *(int*)((byte*)p + 16) = b.Length;
        *(int*)((byte*)p + 20) = Math.Max(b.Length, 15);
        return p;
    }

    internal static string Text(cv* s) => s == null ? null : new string(StringData(s), 0, *(int*)((byte*)s + 16));

    internal static void LoescheString(cv* s)
    {
        if (s == null)
            return;
        if (*(int*)((byte*)s + 20) >= 16)
            delete(*(void**)s);
        delete(s);
    }

    // ---- Container der nativen Hälfte: nur aus dem Containercode erreichbar ----
    internal static void PortalConfigVectorTidy(cz* e) => throw Nativ();
    internal static void cnu(dq* e) => throw Nativ();
    internal static void StringVectorTidy(dr* e) => throw Nativ();
    internal static void cnq(uint ziel, cv* s) => throw Nativ();
    internal static void cnq(cv* s) => throw Nativ();
    internal static void PortalConfigVectorEmplaceReallocate(cz* e, uint wo, PortalClientConfiguration* l) => throw Nativ();
    internal static void GcHandleVectorEmplaceReallocate(ct* e, uint wo, dy* l) => throw Nativ();
    internal static void StringVectorEmplaceReallocate(dr* e, uint wo, cv* l) => throw Nativ();
    internal static void StringVectorMoveReallocate(dr* e, uint wo, cv* l) => throw Nativ();
    internal static void StringCopyConstruct(uint ziel, cv* l) => throw Nativ();
    internal static void PortalConfigCopyConstruct(uint ziel, PortalClientConfiguration* l) => throw Nativ();
    internal static void PortalConfigDestructor(PortalClientConfiguration* p) => throw Nativ();
    internal static int cxf(ep* e) => throw Nativ();
    internal static void ModuleInfoCopyConstruct(uint ziel, TZMISApplication.TModuleInfo* l) => throw Nativ();
    internal static void ModuleInfoVectorEmplaceReallocate(jb* e, uint wo, TZMISApplication.TModuleInfo* l) => throw Nativ();
    internal static void ModuleInfoVectorTidy(jb* e) => throw Nativ();
    internal static void IntVectorTidy(ja* e) => throw Nativ();
    internal static void DestroyModuleInfos(TZMISApplication.TModuleInfo* first, TZMISApplication.TModuleInfo* last, je* al) => throw Nativ();
    internal static void TsenitDocumentInfoCopyConstruct(uint ziel, TsenitDocumentInfo* l) => throw Nativ();
    internal static void SQLParameterCopyConstruct(uint ziel, SQLParameter* l) => throw Nativ();
    internal static void TsenitDocumentInfoVectorEmplaceReallocate(jr* e, uint wo, TsenitDocumentInfo* l) => throw Nativ();
    internal static void SQLParameterVectorEmplaceReallocate(ju* e, uint wo, SQLParameter* l) => throw Nativ();
    internal static void cvs(jv* e) => throw Nativ();
    internal static void TabItemVectorTidy(jw* e) => throw Nativ();
    internal static void TsenitDocumentInfoVectorTidy(jr* e) => throw Nativ();
    internal static void SQLParameterVectorTidy(ju* e) => throw Nativ();
    internal static void StringMapClear(dx* e) => throw Nativ();
    internal static void StringMapCopy(dx* e, dx* rechts, dx._Copy_tag tag) => throw Nativ();
    internal static void czt(le* e) => throw Nativ();
    internal static void edv(ef* e) => throw Nativ();
    internal static sbyte* edr(ee* e) => throw Nativ();
    internal static void edm(ee* e, int von, int bis, int ende) => throw Nativ();
    internal static void TsenitDocumentInfoDestructor(TsenitDocumentInfo* p) => throw Nativ();
    internal static int cxj(kn* e) => throw Nativ();
    internal static int cxm(ks* e) => throw Nativ();
    internal static void DestroySQLParameters(SQLParameter* first, SQLParameter* last, kk* al) => throw Nativ();
    internal static void DestroySQLParameters(int first, int last, int al) => throw Nativ();
    internal static cv* StringAssign(cv* e, sbyte* text, uint laenge) => throw Nativ();
    internal static cv* cog(cv* e, sbyte* text, uint laenge) => throw Nativ();
    internal static ProjectData* dap(ProjectData* first, ProjectData* last, ProjectData* ziel, ku* al, _General_ptr_iterator_tag tag, _Unused_parameter unused) => throw Nativ();
    internal static void eag(ATL.dk* e) => throw Nativ();
}
