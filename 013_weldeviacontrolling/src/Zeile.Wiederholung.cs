/*
 * Wraps a native TKostZeile row behind the IZeile interface and holds one usage-count reference to
 * it while the wrapper lives. NummerOrig and BankId read from the native row, and the BankId
 * setter writes back. The count raised in the constructor is lowered once by DestroyObjects, which
 * runs on both the disposing and the finalizer path.
 */
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace weldeviacontrolling
{
    public class Zeile : weldevia.DorrinexConnectObject, WeldeVia.Definitions.Controlling.IZeile
    {
        internal unsafe TKostZeile* m_pTZeile;
        /// <summary>
        /// Only assigned false, in the constructor, so IsLocked returns false for every instance.
        /// </summary>
        bool _lock;

        /// <summary>
        /// The usage count is raised only for a non-null row. A failure before ok is set leads to
        /// base.Dispose(true) in the finally block.
        /// </summary>
        public unsafe Zeile(TKostZeile* pTZeile)
        {
            bool ok = false;
            try
            {
                m_pTZeile = pTZeile;

                if(pTZeile != null)
                    VBConversions.TObject_IncUsage_1((TObject*)pTZeile);

                _lock = false;
                ok = true;
            }
            finally { if (!ok) base.Dispose(true); }

            
        }

        /// <summary>
        /// The pointer is nulled after the decrement, so calling this again has no effect.
        /// </summary>
        unsafe private void DestroyObjects()
        {
            if (m_pTZeile != null)
                VBConversions.TObject_DecUsage((TObject*)m_pTZeile);
            m_pTZeile = null;
        }

        void Cleanup()
        {
            DestroyObjects();      // Clean-Up User Defined Types and Collections
        }

        #region IZeile Members

        unsafe public virtual int NummerOrig
        {
            get
            {
                return (int)VBConversions.TKostZeile_NummerOrig(m_pTZeile);
            }
        }

        public virtual bool IsLocked
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return _lock;
            }
        }

        /// <summary>
        /// Returns 0 when no native row is held. The setter ignores the value in that case.
        /// </summary>
        public virtual unsafe uint BankId
        {
            get
            {
                int pos = 0;
                if(m_pTZeile != null)
                    pos = (int)VBConversions.TKostZeile_get_BankId(m_pTZeile);

                return (uint)pos;
            }

            set
            {
                if (m_pTZeile != null)
                {
                    VBConversions.TKostZeile_put_BankId(m_pTZeile, value);
                }
            }
        }

        #endregion

        /// <summary>
        /// Disposing goes through Cleanup, and finalizing calls DestroyObjects directly. The
        /// finally blocks make the base Dispose run even if releasing the row throws.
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
