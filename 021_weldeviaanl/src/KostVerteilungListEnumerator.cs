/*
 * Iterates a native allocation collection by index for KostVerteilungList, without holding or
 * releasing the collection. Disposal does no native work, and the collection stays owned by the
 * list that created the enumerator.
 */
using System;

using ANL;
using WeldeVia.Definitions.Anl;

namespace weldeviaanl
{
    public partial class KostVerteilungListEnumerator : System.Collections.Generic.IEnumerator<WeldeVia.Definitions.Anl.IKostVerteilung>
    {
        unsafe private TAnlKostVerteilungen* m_pTVerteilungen;
        unsafe private int m_nCurrentPos;

        unsafe public KostVerteilungListEnumerator(TAnlKostVerteilungen* pVerteilungen)
        {
            m_pTVerteilungen = pVerteilungen;
            m_nCurrentPos = -1;
        }

        ~KostVerteilungListEnumerator()
        {
            Dispose(false);
        }

        private void Dispose(bool bDisposing, bool bCalledFromFinalizer)
        {
        }

        System.Object System.Collections.IEnumerator.Current
        {
            get
            {
                return Current;
            }
        }


        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        unsafe public virtual bool MoveNext()
        {
            // The position is advanced and stored before the test. With Count 3, positions 0, 1
            // and 2 pass and position 3 fails.
            int nCount = m_nCurrentPos + 1;
            m_nCurrentPos = nCount;
            bool bOK = false;
            // The >= 0 check rejects a position that has wrapped to a negative value after
            // int.MaxValue.
            if (nCount >= 0 && (uint)nCount < (uint)m_pTVerteilungen->Count)
                bOK = true;
            GC.KeepAlive(this);
            return bOK;
        }

        virtual public void Reset()
        {
            // Returning to -1 makes the next MoveNext start at index 0.
            m_nCurrentPos = -1;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        virtual protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
                this.Dispose(true, false);
            else
                this.Dispose(false, true);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }
}
