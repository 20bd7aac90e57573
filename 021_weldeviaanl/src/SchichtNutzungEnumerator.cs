/*
 * Counts through the shift entries of a native AfA object using 1-based positions. It borrows the
 * pointer without holding or releasing it.
 */
using System;

using ANL;
using WeldeVia.Definitions.Anl;

namespace weldeviaanl
{
    public partial class SchichtNutzungEnumerator : System.Collections.Generic.IEnumerator<WeldeVia.Definitions.Anl.ISchichtItem>
    {
        unsafe private TAnlAfA* m_pTAnlAfA;
        unsafe private int m_nCurrentPos;

        unsafe public SchichtNutzungEnumerator(TAnlAfA* pTAnlAfA)
        {
            m_pTAnlAfA = pTAnlAfA;
            // The position starts at 0 rather than -1 because positions here are 1-based.
            m_nCurrentPos = 0;
        }

        ~SchichtNutzungEnumerator()
        {
            Dispose(false);
        }

        private void Dispose(bool bDisposing, bool bCalledFromFinalizer)
        {
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        unsafe public virtual bool MoveNext()
        {
            bool bResult = false;
            m_nCurrentPos = m_nCurrentPos + 1;
            // Valid positions run from 1 to the count inclusive. With 2 entries, MoveNext returns
            // true at positions 1 and 2 and false at 3. With 0 entries, the first call already
            // returns false.
            if (m_nCurrentPos <= TAnlAfA.GetSchichtZugangCount(m_pTAnlAfA))
                bResult = true;
            GC.KeepAlive(this);
            return bResult;
        }

        virtual public void Reset()
        {
            // Resetting to 0 makes the next MoveNext land on position 1.
            m_nCurrentPos = 0;
        }

        System.Object System.Collections.IEnumerator.Current
        {
            get
            {
                return Current;
            }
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
