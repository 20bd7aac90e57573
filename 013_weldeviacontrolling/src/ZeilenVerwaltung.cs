/*
 * Creates and owns a native TKostTabelle for the given TBasisKostKreis and makes its rows
 * enumerable as IZeile items through ZeilenVerwaltungEnumerator. The table is created and its
 * scheme loaded in the constructor. DestroyObjects releases it with one usage decrement, and both
 * Dispose paths reach DestroyObjects.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace weldeviacontrolling
{
    public partial class ZeilenVerwaltung : weldevia.DorrinexConnectObject, WeldeVia.Definitions.Controlling.IZeilenVerwaltung
    {
        internal unsafe TKostTabelle* m_pTZeilen;

        /// <summary>
        /// The same value, 31, is passed to both Create and ReloadScheme. The table is held without
        /// IncUsage, and a failure in either call triggers base.Dispose(true).
        /// </summary>
        public unsafe ZeilenVerwaltung(TBasisKostKreis* pTKK)
        {
            bool ok = false;
            try
            {
                m_pTZeilen = VBConversions.TKostTabelle_Create(pTKK, 31);
                VBConversions.TKostTabelle_ReloadScheme(m_pTZeilen, 31, 0, 0);
                ok = true;
            }
            finally { if (!ok) base.Dispose(true); }  
        }

        void Cleanup()
        {
            DestroyObjects();      // Clean-Up User Defined Types and Collections
        }

        /// <summary>
        /// The pointer is cleared after the decrement, so the table is released only once.
        /// </summary>
        unsafe private void DestroyObjects()
        {
            if (m_pTZeilen != null)
                VBConversions.TObject_DecUsage((TObject*)m_pTZeilen);
            m_pTZeilen = null;
        }

        #region IEnumerable<IZeile> Members

        /// <summary>
        /// Every call returns a new enumerator over this wrapper.
        /// </summary>
        public virtual IEnumerator<WeldeVia.Definitions.Controlling.IZeile> GetEnumerator()
        {
            return new ZeilenVerwaltungEnumerator(this);
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return new ZeilenVerwaltungEnumerator(this);
        }

        #endregion

        /// <summary>
        /// Disposing goes through Cleanup, and finalizing calls DestroyObjects directly. Either way
        /// the base Dispose runs in a finally block.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Cleanup();  // Finalize object if it is not yet destroyed

                }
                finally { base.Dispose(true); }   // Call parent
                return;
            }
            try { DestroyObjects(); /* Destroy internal references */ }
            finally { base.Dispose(false); }
        }
    }
}
