/*
 * Steps an index through a native movement list without holding or releasing the list, so the list
 * must outlive the enumerator. The position starts at -1, and MoveNext advances it before checking
 * it against the list's count.
 */
using System;

using ANL;
using WeldeVia.Definitions.Anl;

namespace weldeviaanl
{
    public partial class BewegungenVerwaltungEnumerator : System.Collections.IEnumerator
    {
        unsafe private TAnlBewegungen* m_pBewegungen;
        private int m_lCurrentListPos;

        unsafe public BewegungenVerwaltungEnumerator(TAnlBewegungen* pBewegungen)
        {
            m_lCurrentListPos = -1;
            m_pBewegungen = pBewegungen;
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        unsafe public virtual bool MoveNext()
        {
            // The position is advanced before it is compared, and the comparison is unsigned. With
            // a count of 3, positions 0, 1 and 2 return true and position 3 returns false.
            if ((uint)++m_lCurrentListPos < (uint)m_pBewegungen->GetCount())
            {
                GC.KeepAlive(this);
                return true;
            }
            else
                return false;
        }

        virtual public void Reset()
        {
            m_lCurrentListPos = -1;
        }
    }
}
