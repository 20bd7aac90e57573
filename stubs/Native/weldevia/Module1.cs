// Stand-in for weldevia's native functions (the C++ half of the mixed-mode assembly is not in the
// commit): each does its work on the object store (stubs/Native). Further files Module1.*.cs.
using System.Runtime.InteropServices;
using Native;

internal static unsafe partial class Module1
{
    /// <summary>AddRef auf TObject.</summary>
    internal static void TObject_AddRef(TObject* p) => Store.AddRef(p);

    /// <summary>Release auf TObject.</summary>
    internal static void TObject_Release(TObject* p) => Store.Release(p);

    internal static void* @new(uint size) => Store.Alloc((int)size);

    internal static void delete(void* p, uint size)
    {
        if (!Store.Free(p) && p != null)
            Marshal.FreeHGlobal((System.IntPtr)p);
    }

    internal static BOManager* GetCurrentBOManager() => Store.Manager;
}

internal static unsafe partial class CLI
{
    internal static void* CppNew_t(uint size) => Store.Alloc((int)size);

    internal static int CppDelete_t(void* p)
    {
        Module1.delete(p, 0);
        return 0;
    }

    internal static void delete(void* p) => Module1.delete(p, 0);
}

internal static unsafe class Conditions
{
    internal static void Required(TObject* p) => Store.AddRef(p);
    internal static void Release(TObject* p) => Store.Release(p);
}

internal static unsafe partial class NativeMethods
{
    internal static void LogMessage(string quelle, string text) => System.Diagnostics.Trace.WriteLine(text, quelle);
    internal static void ReleaseObject(TObject* p) => Store.Release(p);
    internal static void delete(void* p, uint size) => Module1.delete(p, size);
    internal static void DestroyProtokoll(TProtokoll* p) { }
}
