/*
 * Wraps a native TKostLayoutSchemen object behind the IKostenStellenSchemenContainer interface.
 * The constructor takes a shared reference by raising the object's usage count, and FirstFreeNr
 * reads through the held pointer. DestroyObjects gives the reference back with one decrement and
 * clears the pointer. Both Dispose paths end in DestroyObjects, so the count raised in the
 * constructor is lowered once when the wrapper is disposed or finalized.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace weldeviacontrolling
{
    public class KostenStellenSchemenContainer : weldevia.DorrinexConnectObject, WeldeVia.Definitions.Controlling.IKostenStellenSchemenContainer
    {
        internal unsafe TKostLayoutSchemen* m_pTKostLayoutSchemen;

        /// <summary>
        /// A null pointer is accepted: no usage count is raised, and FirstFreeNr later reports -1.
        /// If anything throws before ok is set, the finally block calls base.Dispose(true) before
        /// the exception leaves the constructor.
        /// </summary>
        public unsafe KostenStellenSchemenContainer(TKostLayoutSchemen* pTKostLayoutSchemen)
        {
            bool ok = false;
            try
            {
                m_pTKostLayoutSchemen = pTKostLayoutSchemen;
                if (pTKostLayoutSchemen != null)
                    VBConversions.TObject_IncUsage_1((TObject*)pTKostLayoutSchemen);
                ok = true;
            }
            finally { if (!ok) base.Dispose(true); }
        }

        /// <summary>
        /// The pointer is cleared after the decrement, so a second call finds null and does not
        /// lower the count again.
        /// </summary>
        unsafe private void DestroyObjects()
        {
            if (m_pTKostLayoutSchemen != null)
                VBConversions.TObject_DecUsage((TObject*)m_pTKostLayoutSchemen);
            m_pTKostLayoutSchemen = null;
        }

        void Cleanup()
        {
            DestroyObjects();      // Clean-Up User Defined Types and Collections
        }

        #region IKostenStellenSchemenContainer Members

        /// <summary>
        /// Returns -1 when no native object is held, otherwise the number the native object
        /// reports.
        /// </summary>
        public virtual unsafe int FirstFreeNr
        {
            get
            {
                if (m_pTKostLayoutSchemen != null)
                    return VBConversions.TKostLayoutSchemen_FirstFreeNr(m_pTKostLayoutSchemen);
                else
                    return -1;
            }
        }

        #endregion

        #region IEnumerable<IKostenStellenSchema> Members

        public virtual IEnumerator<WeldeVia.Definitions.Controlling.IKostenStellenSchema> GetEnumerator()
        {
            return null;
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return null;
        }

        #endregion

        /// <summary>
        /// With disposing true the Cleanup path runs, otherwise DestroyObjects is called directly.
        /// In both cases the finally block still calls the base Dispose if releasing the native
        /// reference throws.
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
