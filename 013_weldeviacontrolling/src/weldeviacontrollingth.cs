/*
 * Declares opaque value types for native strings, dates and keys, each with a fixed size set by
 * its layout attribute. Their copy hooks forward to native copy-construct routines on raw
 * pointers, and their destroy hooks to native destruct routines, except PtDate, whose destroy hook
 * is empty.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// No fields are declared, so the 8 bytes are read or written only by the native routines these
/// hooks call.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
[CLSCompliant(false)]
public struct PtString
{
	[SpecialName]
	public static unsafe void MarshalCopy(PtString* ziel, PtString* quelle)
	{
		Module1.PtString_CopyConstruct(ziel, quelle);
	}

	[SpecialName]
	public static unsafe void MarshalDestroy(PtString* p)
	{
		Module1.PtString_Destruct(p);
	}
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct BOString
{
	[SpecialName]
	public static unsafe void MarshalCopy(BOString* ziel, BOString* quelle)
	{
		Module1.BOString_CopyConstruct(ziel, quelle);
	}

	[SpecialName]
	public static unsafe void MarshalDestroy(BOString* p)
	{
		Module1.BOString_Destruct(p);
	}
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct PtDate
{
	[SpecialName]
	public static unsafe void MarshalCopy(PtDate* ziel, PtDate* quelle)
	{
		Module1.PtDate_CopyConstruct(ziel, quelle);
	}

	/// <summary>
	/// Empty, so destroying a PtDate calls no native routine.
	/// </summary>
	[SpecialName]
	public static unsafe void MarshalDestroy(PtDate* p)
	{
	}
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct Key
{
	[SpecialName]
	public static unsafe void MarshalCopy(Key* ziel, Key* quelle)
	{
		Module1.Key_CopyConstruct(ziel, quelle);
	}

	[SpecialName]
	public static unsafe void MarshalDestroy(Key* p)
	{
		Module1.Key_Destruct(p);
	}
}
