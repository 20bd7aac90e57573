/*
 * Wraps a native TKostStellen object and makes it enumerable as IKostenstelle items. Each
 * GetEnumerator call, generic or not, builds a new KostenstellenVerwaltungEnumerator that is given
 * this wrapper. The native reference is counted up in the constructor and counted down once by
 * DestroyObjects, which both Dispose paths reach.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace weldeviacontrolling
{
    public partial class KostenstellenVerwaltung : weldevia.DorrinexConnectObject, WeldeVia.Definitions.Controlling.IKostenstellenVerwaltung
    {
        internal unsafe TKostStellen* m_pTStellen;

        /// <summary>
        /// A null pointer is kept without raising the count. If the body throws before ok is set,
        /// base.Dispose(true) runs before the exception leaves.
        /// </summary>
        public unsafe KostenstellenVerwaltung(TKostStellen* pTStellen)
        {
            bool ok = false;
            try
            {
                m_pTStellen = pTStellen;
                if (pTStellen != null)
                    VBConversions.TObject_IncUsage_1((TObject*)pTStellen);
                ok = true;
            }
            finally { if (!ok) base.Dispose(true); }
        }

        /// <summary>
        /// The pointer is cleared so that a repeated call does not decrement twice.
        /// </summary>
        unsafe private void DestroyObjects()
        {
            if (m_pTStellen != null)
                VBConversions.TObject_DecUsage((TObject*)m_pTStellen);
            m_pTStellen = null;
        }

        void Cleanup()
        {
            DestroyObjects();      // Clean-Up User Defined Types and Collections
        }

        #region IEnumerable<IKostenstelle> Members

        /// <summary>
        /// Every call returns a new enumerator object, so two loops over the same wrapper each get
        /// their own.
        /// </summary>
        public virtual IEnumerator<WeldeVia.Definitions.Controlling.IKostenstelle> GetEnumerator()
        {
            return new KostenstellenVerwaltungEnumerator(this);
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return new KostenstellenVerwaltungEnumerator(this);
        }

        #endregion

        /// <summary>
        /// Disposing goes through Cleanup, and finalizing calls DestroyObjects directly. The base
        /// Dispose runs in a finally block in both cases.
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
