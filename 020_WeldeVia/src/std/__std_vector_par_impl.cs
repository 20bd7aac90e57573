/*
 * An 8-byte native layout holding two ints. Assignment moves both values from the source and
 * zeroes the source, and destruction passes a non-zero __first to NativeHeap.OperatorDelete.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace std
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    unsafe struct __std_vector_par_impl
    {
        public int __first;
        public int __last;

        [SpecialName]
        public static void op_Assign(__std_vector_par_impl* @this, __std_vector_par_impl* result)
        {
            // With a null target, nothing happens and the source keeps its values.
            if (@this != null)
            {
                (*@this).__first = 0;
                (*@this).__last = 0;
                (*@this).__first = (*result).__first;
                (*@this).__last = (*result).__last;
                (*result).__first = (int)0;
                (*result).__last = (int)0;
            }
        }

        [SpecialName]
        public static void dtor(__std_vector_par_impl* @this)
        {
            // Only __first is handed to OperatorDelete, and a zero __first, as left behind by a
            // move, frees nothing.
            uint v = (uint)((*@this).__first);
            if (v != 0u)
            {
                NativeHeap.OperatorDelete(v);
            }
        }
    }
}
