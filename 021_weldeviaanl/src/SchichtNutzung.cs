/*
 * Exposes the shift entries of a native AfA object as an enumerable of ISchichtItem. It takes a
 * hold on the AfA object with TObject_Update at construction and releases it with TObject_Destroy
 * on disposal. Each enumerator it creates reads the same pointer without a hold of its own, so it
 * depends on this object staying undisposed.
 */
using System;

using ANL;
using WeldeVia.Definitions.Anl;

namespace weldeviaanl
{
    public class SchichtNutzung : weldevia.DorrinexConnectObject, WeldeVia.Definitions.Anl.ISchichtNutzung
    {
        unsafe private TAnlAfA* m_pTAnlAfA;

        unsafe public SchichtNutzung(TAnlAfA* pTAnlAfA)
        {
            // If the try block throws, bSuccess stays false and the base object is disposed before
            // the exception propagates.
            bool bSuccess = false;
            try
            {
                m_pTAnlAfA = pTAnlAfA;
                if (pTAnlAfA != null)
                    TObject.TObject_Update((TObject*)pTAnlAfA);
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
            TAnlAfA* pTAnlAfA = m_pTAnlAfA;
            if (pTAnlAfA != null)
                TObject.TObject_Destroy((TObject*)pTAnlAfA);
            m_pTAnlAfA = null;
        }

        unsafe virtual public System.Collections.Generic.IEnumerator<WeldeVia.Definitions.Anl.ISchichtItem> GetEnumerator()
        {
            // Each call returns a fresh enumerator that starts before the first entry.
            return new SchichtNutzungEnumerator(m_pTAnlAfA);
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
                    // The AfA hold is released before the base cleanup, which runs in finally.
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
