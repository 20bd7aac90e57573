/*
 * Reserves an opaque twelve-byte block with sequential layout and no declared fields.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct BbsGetUserCriteria
{
}
