/*
 * Opaque native layouts of fixed size, 16 and 24 bytes, with no managed fields; code reaches them
 * through pointers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct Key
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
internal struct WJInfo
{
}
