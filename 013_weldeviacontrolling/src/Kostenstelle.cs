/*
 * Wraps a native TKostStelle and maps its Bereich, Intervall and Vortrag flags to bool properties
 * that read and write the native object directly. The constructor raises the object's usage count
 * when given a non-null pointer. DestroyObjects lowers that count once and clears the pointer, and
 * both Dispose paths lead there.
 */
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace weldeviacontrolling
{
    public partial class Kostenstelle : weldevia.DorrinexConnectObject, WeldeVia.Definitions.Controlling.IKostenstelle
    {
        internal unsafe TKostStelle* m_pTKSt;

        /// <summary>
        /// A null pointer is stored without raising any count. A failure before ok is set triggers
        /// base.Dispose(true) in the finally block.
        /// </summary>
        public unsafe Kostenstelle(TKostStelle* pTKSt)
        {
            bool ok = false;
            try
            {
                m_pTKSt = pTKSt;
                if (pTKSt != null)
                    VBConversions.TObject_IncUsage_1((TObject*)pTKSt);
                ok = true;
            }
            finally { if (!ok) base.Dispose(true); }
        }

        /// <summary>
        /// The pointer is cleared after the decrement, so only the first call lowers the count.
        /// </summary>
        unsafe private void DestroyObjects()
        {
            if (m_pTKSt != null)
                VBConversions.TObject_DecUsage((TObject*)m_pTKSt);
            m_pTKSt = null;
        }

        void Cleanup()
        {
            DestroyObjects();      // Clean-Up User Defined Types and Collections
        }
        
        /// <summary>
        /// Bereich passes the bool through unchanged in both directions, unlike the two properties
        /// below.
        /// </summary>
        public unsafe bool Bereich
        {
            get { return VBConversions.TKostStelle_get_Bereich(m_pTKSt); }
            [param:MarshalAs(UnmanagedType.U1)]
            set { VBConversions.TKostStelle_set_Bereich(m_pTKSt, value); }
        }

        public unsafe bool Intervall
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return VBConversions.TKostStelle_get_Intervall(m_pTKSt) == 0 ? false : true ? true : false; }
            // The native setter takes an integer, so true is stored as 1 and false as 0.
            [param:MarshalAs(UnmanagedType.U1)]
            set { VBConversions.TKostStelle_set_Intervall(m_pTKSt, value ? 1 : 0); }
        }

        public unsafe bool Vortrag
        {
            // Vortrag is read back as a bool but written like Intervall, as 1 or 0.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return VBConversions.TKostStelle_get_Vortrag(m_pTKSt); }
            [param:MarshalAs(UnmanagedType.U1)]
            set { VBConversions.TKostStelle_set_Vortrag(m_pTKSt, value ? 1 : 0); }
        }

        /// <summary>
        /// Disposing runs Cleanup, and finalizing calls DestroyObjects directly. Either way the
        /// base Dispose runs in a finally block.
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
