/*
 * Enumerates the entries of a native cost allocation by index. It borrows the pointer from
 * KostVerteilung without taking or releasing a hold. Its Dispose path does no native work apart
 * from suppressing finalization, so the lifetime of the native object rests with the
 * KostVerteilung that created the enumerator.
 */
using System;

using ANL;
using WeldeVia.Definitions.Anl;

namespace weldeviaanl
{
    public partial class KostVerteilungEnumerator : System.Collections.Generic.IEnumerator<WeldeVia.Definitions.Anl.KostVerteilungItem>
    {
        unsafe private TAnlKostVerteilung* m_pTKostVerteilung;
        unsafe private int m_nCurrentPos;

        unsafe public KostVerteilungEnumerator(TAnlKostVerteilung* pTKostVerteilung)
        {
            m_pTKostVerteilung = pTKostVerteilung;
            m_nCurrentPos = -1;
        }

        ~KostVerteilungEnumerator()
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
            bool bOK = false;
            // The position is advanced before the test, so -1 becomes 0 on the first call. The >=
            // 0 test rejects a position that has wrapped past int.MaxValue to a negative value.
            // With 2 entries, successive calls return true, true, then false.
            if (++m_nCurrentPos >= 0 && m_nCurrentPos < TAnlKostVerteilung.TAnlKostVerteilung_GetCount(m_pTKostVerteilung))
                bOK = true;
            GC.KeepAlive(this);
            return bOK;
        }

        virtual public void Reset()
        {
            // Sets the position back to -1 so the next MoveNext lands on index 0.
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
