// Stand-ins for the native engine types that several parts use by pointer (the engine is not in the
// commit). Each object type starts with the TObject header; the rest of its data lives in the store.
using System.Runtime.InteropServices;
using Native;

/// <summary>Gemeinsamer Kopf jedes nativen Objekts.</summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct TObject
{
    public int Handle;
    public int RefCount;

    public void AddRef() { fixed (TObject* p = &this) Store.AddRef(p); }
    public void Release() { fixed (TObject* p = &this) Store.Release(p); }
    public void AddIndirectRef() => AddRef();
    public static void op_delete_ToIdb8(void* p) => Store.Free(p);
    public static void TObject_Update(TObject* p) => Store.AddRef(p);
    public static void TObject_Destroy(TObject* p) => Store.Release(p);
    public static void TFETch_GetINSTANCE(TObject* p) => Store.AddRef(p);
    public static void TFETch_ReleaseINSTANCE(TObject* p) => Store.Release(p);
}

/// <summary>FastObjects-Zeichenkette: ein nullterminierter 8-Bit-Puffer.</summary>
public unsafe struct PtString { public sbyte* Chars; }

public struct PtDate { public short Year; public sbyte Month; public sbyte Day; }
public struct PtTime { public sbyte Hour; public sbyte Minute; public sbyte Second; public sbyte Hundredth; }
public struct PtDateTime { public PtDate Date; public PtTime Time; }
public unsafe struct PtBlob { public TObject Obj; public byte* Data; public int Size; }
public struct PtBase { public TObject Obj; }

/// <summary>Der Geschäftsobjekt-Manager einer geöffneten Datenbank; bei +76 liegt die PtBase.</summary>
[StructLayout(LayoutKind.Explicit, Size = 84)]
public unsafe struct BOManager
{
    [FieldOffset(0)] public TObject Obj;
    [FieldOffset(76)] public PtBase* FpBase;
    [FieldOffset(76)] public PtBase* pPtBase;
}
public unsafe struct TMandant
{
    public TObject Obj;
    public void AddRef() => Obj.AddRef();
    public void Release() => Obj.Release();
    public static bool isKanzlei(TMandant* p) => Store.GetBool(p, "IstKanzlei");
    public static bool isMglKleinunternehmer(TMandant* p) => Store.GetBool(p, "MglKleinunternehmer");
}
public struct TKanzlei
{
    public TObject Obj;
    public void AddRef() => Obj.AddRef();
    public void Release() => Obj.Release();
}
public struct TPortalExtension { public TObject Obj; }
