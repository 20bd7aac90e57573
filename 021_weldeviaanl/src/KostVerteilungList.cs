/*
 * Exposes a native cost allocation collection that belongs to a native account (TAnlKonto) as a
 * countable, enumerable list. The account is held with TObject_Update. The collection is owned
 * outright, and disposal releases and deletes it after destroying the account hold. Deletion goes
 * through the account rather than the collection, using the cost circle stored in the allocation
 * itself. Enumerators share the collection pointer without owning it.
 */
using System;

using ANL;
using WeldeVia.Definitions.Anl;
using IEnumerator = System.Collections.IEnumerator;

namespace weldeviaanl
{
    public class KostVerteilungList : weldevia.DorrinexConnectObject, WeldeVia.Definitions.Anl.IKostVerteilungList
    {
        unsafe private TAnlKonto* m_pTAnlKonto;
        unsafe private TAnlKostVerteilungen* m_pTAnlKostVerteilungen;

        unsafe public KostVerteilungList(TAnlKonto* pTAnlKonto, TAnlKostVerteilungen* pTAnlKostVerteilungen)
        {
            bool bSuccess = false;
            try
            {
                m_pTAnlKonto = pTAnlKonto;
                if (pTAnlKonto != null)
                    TObject.TObject_Update((TObject*)pTAnlKonto);
                // The collection gets no TObject_Update hold; Dispose releases its internal data
                // and deletes it instead.
                m_pTAnlKostVerteilungen = pTAnlKostVerteilungen;
                bSuccess = true;
            }
            finally
            {
                if (!bSuccess)
                    base.Dispose(true);
            }
        }

        unsafe private void Dispose(bool bDisposing, bool bCalledFromFinalizer)
        {
            if (m_pTAnlKonto != null)
                TObject.TObject_Destroy((TObject*)m_pTAnlKonto);
            m_pTAnlKonto = null;

            TAnlKostVerteilungen* pTAnlKostVerteilungen = m_pTAnlKostVerteilungen;
            if (pTAnlKostVerteilungen != null)
            {
                TAnlKostVerteilungen* pTVerteilungen = pTAnlKostVerteilungen;
                // Internal data is released first and the object deleted afterwards, so the
                // release never runs on freed memory.
                TAnlKostVerteilungen.ReleaseInternalData(pTVerteilungen);
                CppLib.delete((void*)pTVerteilungen);
                m_pTAnlKostVerteilungen = null;
            }
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        unsafe public virtual bool DeleteKostVerteilung(WeldeVia.Definitions.Anl.IKostVerteilung verteilung)
        {
            bool bSucceeded = false;

            // The argument must be the concrete KostVerteilung: any other IKostVerteilung
            // implementation throws InvalidCastException here, and a null argument throws
            // NullReferenceException on the method call.
            TAnlKostVerteilung* pVerteilung = ((KostVerteilung)verteilung).GetTAnlKostVerteilung();
            // The allocation's own cost circle decides which kind of allocation the account
            // deletes.
            eKostKreis eKstKrs = pVerteilung->fKostKreis;
            TAnlKonto* pTAnlKonto = m_pTAnlKonto;
            // Only a native result of 0 counts as a successful deletion.
            if (0 == TAnlKonto.TAnlKonto_DeleteKSTorKTRVerteilung(pTAnlKonto, eKstKrs, pVerteilung))
                bSucceeded = true;
            GC.KeepAlive(this);
            return bSucceeded;
        }

        unsafe virtual public int Count
        {
            get
            {
                int nCount = 0;
                TAnlKostVerteilungen* pKasseData = m_pTAnlKostVerteilungen;
                // A missing collection counts as empty instead of throwing.
                if (pKasseData != null)
                    nCount = pKasseData->Count;
                GC.KeepAlive(this);
                return nCount;
            }
        }

        unsafe virtual public System.Collections.Generic.IEnumerator<WeldeVia.Definitions.Anl.IKostVerteilung> GetEnumerator()
        {
            return new KostVerteilungListEnumerator(m_pTAnlKostVerteilungen);
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }


        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        override protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.Dispose(true, false);
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    this.Dispose(false, true);
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
