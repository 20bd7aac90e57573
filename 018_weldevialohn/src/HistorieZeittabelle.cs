/*
 * Declares a 16-byte opaque native value type whose Destroy method does nothing.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct HistorieZeittabelle
{
    public static unsafe void Destroy(HistorieZeittabelle* value)
    {
    }
}
