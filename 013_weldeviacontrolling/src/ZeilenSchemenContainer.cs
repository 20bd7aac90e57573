/*
 * Wraps a native TKostLayoutSchemen behind IZeilenSchemenContainer and routes its native calls
 * through VBConversions helpers. The constructor increments the native usage count. DestroyObjects
 * decrements it and clears the pointer. The explicit Dispose path reaches DestroyObjects through
 * Cleanup and the finalizer path calls it directly, each before the base Dispose.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace weldeviacontrolling
{
    public partial class ZeilenSchemenContainer : weldevia.DorrinexConnectObject, WeldeVia.Definitions.Controlling.IZeilenSchemenContainer
    {
        internal unsafe TKostLayoutSchemen* m_pTKostLayoutSchemen;

        public unsafe ZeilenSchemenContainer(TKostLayoutSchemen* pTKostLayoutSchemen)
        {
            // ok becomes true only when the body completes; on an exception the finally hands
            // straight to base.Dispose(true).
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

        unsafe private void DestroyObjects()
        {
            // The null check skips the decrement for a container built with null or already
            // cleaned up; clearing the field afterwards makes the decrement happen once.
            if (m_pTKostLayoutSchemen != null)
                VBConversions.TObject_DecUsage((TObject*)m_pTKostLayoutSchemen);
            m_pTKostLayoutSchemen = null;
        }

        void Cleanup()
        {
            DestroyObjects();      // Clean-Up User Defined Types and Collections
        }

        #region IZeilenSchemenContainer Members

        public virtual unsafe int FirstFreeNr
        {
            get 
            {
                // Yields -1 when no native object is attached; otherwise the value comes from the
                // native helper.
                if (m_pTKostLayoutSchemen != null)
                    return VBConversions.TKostLayoutSchemen_FirstFreeNr(m_pTKostLayoutSchemen);
                else
                    return -1;
            }
        }

        #endregion

        #region IEnumerable<IZeilenSchema> Members

        public virtual IEnumerator<WeldeVia.Definitions.Controlling.IZeilenSchema> GetEnumerator()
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
                // Returning here keeps the explicit path from also running the finalizer-path code
                // below.
                return;
            }
            try { DestroyObjects(); /* Destroy internal references */ }
            finally { base.Dispose(false); }
        }
    }
}
