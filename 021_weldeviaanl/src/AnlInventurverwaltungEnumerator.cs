/*
 * Walks a native inventory management object and returns each current inventory as a managed
 * AnlInventur wrapper. The constructor takes a hold on the management object with TObject_Update.
 * The private Dispose releases that object and the current inventory with TObject_Destroy. Both
 * the public Dispose and the finalizer reach that release through the protected Dispose. Reset
 * only rewinds the position to -1 and leaves the current inventory pointer in place.
 */
using System;

using ANL;

namespace weldeviaanl
{
    public partial class AnlInventurverwaltungEnumerator : System.Collections.Generic.IEnumerator<WeldeVia.Definitions.Anl.IAnlInventur>
    {
        /// <summary>
        /// Native management object that the enumerator holds from construction until Dispose.
        /// </summary>
        unsafe private TAnlInventurVerwaltung* m_pTInventurVerwaltung;
        unsafe private int m_lCurrentPos;
        /// <summary>
        /// Native inventory at the current position. Current returns null while this is null, and
        /// Dispose destroys it together with the management object.
        /// </summary>
        unsafe private TAnlInventur* m_pTCurrentInventur;

        unsafe public AnlInventurverwaltungEnumerator(TAnlInventurVerwaltung* pTInventurVerwaltung)
        {
            m_pTInventurVerwaltung = null;
            m_lCurrentPos = -1;
            m_pTCurrentInventur = null;
            if (m_pTInventurVerwaltung != pTInventurVerwaltung)
            {
                if (m_pTInventurVerwaltung != null)
                    TObject.TObject_Destroy((TObject*)m_pTInventurVerwaltung);
                m_pTInventurVerwaltung = pTInventurVerwaltung;
                if (pTInventurVerwaltung != null)
                    TObject.TObject_Update((TObject*)pTInventurVerwaltung);
            }
            // Keeps this object reachable until the native update call has returned, so the
            // finalizer cannot release the pointer while the call is still running.
            GC.KeepAlive(this);
        }

        ~AnlInventurverwaltungEnumerator()
        {
            Dispose(false);
        }

        /// <summary>
        /// Each pointer is set to null after it is destroyed, so a repeated pass through Dispose
        /// finds nothing left to release.
        /// </summary>
        unsafe private void Dispose(bool bDisposing, bool bCalledFromFinalizer)
        {
            if (m_pTInventurVerwaltung != null)
                TObject.TObject_Destroy((TObject*)m_pTInventurVerwaltung);
            m_pTInventurVerwaltung = null;
            if (m_pTCurrentInventur != null)
                TObject.TObject_Destroy((TObject*)m_pTCurrentInventur);
            m_pTCurrentInventur = null;
        }

        System.Object System.Collections.IEnumerator.Current
        {
            get
            {
                return Current;
            }
        }

        unsafe public virtual WeldeVia.Definitions.Anl.IAnlInventur Current
        {
            get
            {
                // A new wrapper is built on every read, so two reads of Current give two distinct
                // objects over the same native inventory.
                AnlInventur pAnlInventur = null;
                if (m_pTCurrentInventur != null)
                    pAnlInventur = new AnlInventur(m_pTCurrentInventur);
                return pAnlInventur;
            }
        }

        public virtual void Reset()
        {
            m_lCurrentPos = -1;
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
