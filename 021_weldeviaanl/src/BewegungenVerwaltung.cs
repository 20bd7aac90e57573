/*
 * Wraps a native AfA object and a native movement collection behind the managed
 * IBewegungenVerwaltung interface. The AfA object is only held, and it is released with
 * TObject_Destroy. The movement collection is owned outright: on disposal its internal data is
 * released and the object is deleted. The protected Dispose runs this release first and then the
 * base cleanup in a finally block, so the base cleanup still runs if a native release throws.
 */
using System;

using ANL;
using WeldeVia.Definitions.Anl;

namespace weldeviaanl
{
    public partial class BewegungenVerwaltung : weldevia.DorrinexConnectObject, WeldeVia.Definitions.Anl.IBewegungenVerwaltung
    {
        unsafe private TAnlAfA* m_pTAnlAfA;
        unsafe private TAnlBewegungen* m_pBewegungen;
        private bool m_bForceNextRefresh;
        /// <summary>
        /// Holds the last filter passed to SetFilter, boxed as a ValueType.
        /// </summary>
        private System.ValueType m_Filter;

        unsafe private void Dispose(bool bDisposing, bool bCalledFromFinalizer)
        {
            TAnlAfA* pTAnlAfA = m_pTAnlAfA;
            if (pTAnlAfA != null)
                TObject.TObject_Destroy((TObject*)pTAnlAfA);
            m_pTAnlAfA = null;

            TAnlBewegungen* pBewegungen = m_pBewegungen;
            if (pBewegungen != null)
            {
                TAnlBewegungen* pTBewegungen = pBewegungen;
                // Internal data is released before the collection itself is deleted, so the
                // release call never works on freed memory.
                TAnlBewegungen.ReleaseInternalData(pTBewegungen);
                CppLib.delete((void*)pTBewegungen);
                m_pBewegungen = null;
            }
        }

        virtual public int CreateBewegung(WeldeVia.Definitions.Anl.BuchungTyp typ, System.DateTime datum, out WeldeVia.Definitions.Anl.IBewegung bewegung)
        {
            // The six-argument overload receives zero for all three decimal amounts; the repeated
            // assignments leave the value at 0.
            decimal cErsatzAwDm = 0;
            cErsatzAwDm = 0;
            cErsatzAwDm = 0;
            int nRetVal = CreateBewegung(typ, datum, cErsatzAwDm, cErsatzAwDm, cErsatzAwDm, out bewegung);
            GC.KeepAlive(this);
            return nRetVal;
        }

        virtual public void SetFilter(WeldeVia.Definitions.Anl.BewegungenFilter filter)
        {
            m_Filter = (System.ValueType)filter;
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
