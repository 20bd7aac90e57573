/*
 * Reads and writes single bits of a 32-bit flag word; numbers 1 to 32 map to bits 0 to 31, and any
 * other number reads as false or changes nothing.
 */
using System.Runtime.InteropServices;

namespace WeldeVia
{
    internal partial class Module1
    {
        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool IsBuKreisMark(uint ulBuKreisFlags, int nBuKreisNr)
        {
            if (nBuKreisNr < 1 || nBuKreisNr > 32)
                return false;
            return ((ulBuKreisFlags >> (nBuKreisNr - 1)) & 1u) != 0;
        }

        internal static unsafe void SetBuKreisMark(uint* ulBuKreisFlags, int nBuKreisNr, [MarshalAs(UnmanagedType.U1)] bool bSet)
        {
            if (nBuKreisNr < 1 || nBuKreisNr > 32)
                return;
            // Number 3 gives mask 1u << 2 = 4, so setting ORs bit 2 in and clearing ANDs with ~4,
            // leaving the other bits unchanged.
            uint mask = 1u << (nBuKreisNr - 1);
            if (bSet)
                *ulBuKreisFlags |= mask;
            else
                *ulBuKreisFlags &= ~mask;
        }
    }
}
