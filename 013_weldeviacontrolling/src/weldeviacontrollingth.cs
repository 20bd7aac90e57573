using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// The layout size must match the native object, because these structs are copied and destroyed in
/// place.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
[CLSCompliant(false)]
public struct PtString
{
	[SpecialName]
	public static unsafe void MarshalCopy(PtString* A_0, PtString* A_1)
	{
		// Copying goes through the native copy routine so that owned buffers are duplicated, not
		// shared.
		Module1.PtString_CopyConstruct(A_0, A_1);
	}

	[SpecialName]
	public static unsafe void MarshalDestroy(PtString* A_0)
	{
		Module1.PtString_Destruct(A_0);
	}
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct BOString
{
	[SpecialName]
	public static unsafe void MarshalCopy(BOString* A_0, BOString* A_1)
	{
		Module1.BOString_CopyConstruct(A_0, A_1);
	}

	[SpecialName]
	public static unsafe void MarshalDestroy(BOString* A_0)
	{
		Module1.BOString_Destruct(A_0);
	}
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct PtDate
{
	[SpecialName]
	public static unsafe void MarshalCopy(PtDate* A_0, PtDate* A_1)
	{
		Module1.PtDate_CopyConstruct(A_0, A_1);
	}

	/// <summary>
	/// Nothing to destroy: the date holds no owned resources.
	/// </summary>
	[SpecialName]
	public static unsafe void MarshalDestroy(PtDate* A_0)
	{
	}
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct Key
{
	[SpecialName]
	public static unsafe void MarshalCopy(Key* A_0, Key* A_1)
	{
		Module1.Key_CopyConstruct(A_0, A_1);
	}

	[SpecialName]
	public static unsafe void MarshalDestroy(Key* A_0)
	{
		Module1.Key_Destruct(A_0);
	}
}
