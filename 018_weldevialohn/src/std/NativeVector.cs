/*
 * Declares a 12-byte opaque native vector type whose static helpers forward copy construction and
 * destruction to Module1 native routines.
 */
namespace std;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Dorrinex.CLI.Base;
using Dorrinex.CLI.Core;

[StructLayout(LayoutKind.Sequential, Size = 12)]
[NativeCppClass]
internal struct NativeVector
{
    public static unsafe void CopyConstruct(NativeVector* target, NativeVector* source)
    {
        // A null target skips the copy entirely.
        if (target != null)
        {
            Module1.NativeVector_CopyConstruct(target, source);
        }
    }

    public static unsafe void Destroy(NativeVector* value)
    {
        Module1.NativeVector_Destroy(value);
    }
}
