/*
 * Wraps one native TAnlKostVerteilung object behind the managed IKostVerteilung interface. The
 * constructor takes a hold on it with TObject_Update. The private Dispose releases it with
 * TObject_Destroy and is reached from the protected Dispose before the base cleanup.
 * CreateAufteilung adds an entry inside a native begin/finalize update bracket. Enumerators read
 * the same pointer, and KostVerteilungList reaches it through GetTAnlKostVerteilung when deleting.
 */
using System;

using ANL;
using WeldeVia.Definitions.Anl;

namespace weldeviaanl
{
    public class KostVerteilung : weldevia.DorrinexConnectObject, WeldeVia.Definitions.Anl.IKostVerteilung
    {
        unsafe private TAnlKostVerteilung* m_pTAnlKostVerteilung;

        unsafe public KostVerteilung(TAnlKostVerteilung* pTAnlKostVerteilung)
        {
            // If anything in the try block throws, bSuccess stays false and the base object is
            // disposed before the exception propagates.
            bool bSuccess = false;
            try
            {
                m_pTAnlKostVerteilung = pTAnlKostVerteilung;
                if (pTAnlKostVerteilung != null)
                    TObject.TObject_Update((TObject*)pTAnlKostVerteilung);
                GC.KeepAlive(this);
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
            TAnlKostVerteilung* pTAnlKostVerteilung = m_pTAnlKostVerteilung;
            if (pTAnlKostVerteilung != null)
                TObject.TObject_Destroy((TObject*)pTAnlKostVerteilung);
            m_pTAnlKostVerteilung = null;
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        unsafe public virtual bool CreateAufteilung(ulong nummer, double prozent)
        {
            bool bSucceeded = false;

            TAnlKostVerteilung* pTAnlKostVerteilung = m_pTAnlKostVerteilung;
            // Only a BeginUpdate result of 0, in the object's own context, lets creation go ahead;
            // any other result returns false with nothing created.
            if (0 == TAnlObject.TAnlBaseObject_BeginUpdate((TAnlObject*)pTAnlKostVerteilung, TAnlObject.TAnlBaseObject_GetContext((TAnlObject*)pTAnlKostVerteilung)))
            {
                TAnlKostVerteilung* pVerteilung = m_pTAnlKostVerteilung;
                // nummer is cast to uint, so values above uint.MaxValue are truncated; for
                // example, 4294967297 becomes 1. Only a native result of 0 counts as success.
                if (TAnlKostVerteilung.TAnlKostVerteilung_CreateVerteilung(pVerteilung, -1, (uint)nummer, prozent) == 0)
                    bSucceeded = true;
                // The update is finalized whether or not creation succeeded, so a failed create
                // does not leave the object in an update.
                TAnlObject.TAnlBaseObject_FinalizeUpdate((TAnlObject*)m_pTAnlKostVerteilung);
            }
            GC.KeepAlive(this);
            return bSucceeded;
        }

        unsafe virtual public System.Collections.Generic.IEnumerator<KostVerteilungItem> GetEnumerator()
        {
            // The enumerator gets the pointer without a hold of its own and relies on this
            // object's hold.
            return new KostVerteilungEnumerator(m_pTAnlKostVerteilung);
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }


        unsafe public TAnlKostVerteilung* GetTAnlKostVerteilung()
        {
            return m_pTAnlKostVerteilung;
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
