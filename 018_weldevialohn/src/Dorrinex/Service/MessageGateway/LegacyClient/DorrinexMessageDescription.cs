/*
 * Declares a 440-byte opaque native value type whose static Destroy hands its pointer to a Module1
 * native routine.
 */
namespace Dorrinex.Service.MessageGateway.LegacyClient;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 440)]
[NativeCppClass]
[UnsafeValueType]
internal struct DorrinexMessageDescription
{
    public static unsafe void Destroy(DorrinexMessageDescription* value)
    {
        Module1.DorrinexMessageDescription_Destroy(value);
    }
}
