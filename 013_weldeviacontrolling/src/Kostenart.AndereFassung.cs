/*
 * Wraps a native TKostZeile row as a cost type and holds one usage-count reference to it for the
 * wrapper's lifetime. NummerOrig, Liquiditaetswirksamkeit and BankId read straight from the native
 * row through VBConversions, and the BankId setter writes back to it. The reference raised in the
 * constructor is released by DestroyObjects, which both Dispose paths reach.
 */
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace weldeviacontrolling
{
    public class Kostenart : weldevia.DorrinexConnectObject, WeldeVia.Definitions.Controlling.IKostenart
    {
        internal unsafe TKostZeile* m_pTZeile;
        /// <summary>
        /// Only ever set, to false, in the constructor, so IsLocked returns false for every
        /// instance.
        /// </summary>
        bool _lock;

        /// <summary>
        /// A null row is accepted and then no usage count is raised. If an exception occurs before
        /// ok is set, base.Dispose(true) runs in the finally block.
        /// </summary>
        public unsafe Kostenart(TKostZeile* pTZeile)
        {
            bool ok = false;
            try
            {
                m_pTZeile = pTZeile;

                if (pTZeile != null)
                    VBConversions.TObject_IncUsage_1((TObject*)pTZeile);

                _lock = false;
                ok = true;
            }
            finally { if (!ok) base.Dispose(true); }

            
        }

        /// <summary>
        /// Lowers the count the constructor raised and clears the pointer, so a repeated call does
        /// nothing.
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

        #region IKostenart Members

        public virtual unsafe int NummerOrig
        {
            get
            {
                return (int)VBConversions.TKostZeile_NummerOrig(m_pTZeile);
            }
        }

        /// <summary>
        /// Reads the same row as a TKostArt and decides in two steps. Restwert false gives
        /// KeineAuswirkung. Restwert true with Tilgung false gives IndirekteAuswirkung. Both true
        /// gives IndirekteTilgung. Tilgung is only queried once Restwert is true, so a row with
        /// Tilgung set but no Restwert still yields KeineAuswirkung.
        /// </summary>
        public virtual unsafe WeldeVia.Definitions.Controlling.Liquiditaetswirksamkeit Liquiditaetswirksamkeit
        {
            get
            {
                WeldeVia.Definitions.Controlling.Liquiditaetswirksamkeit result = WeldeVia.Definitions.Controlling.Liquiditaetswirksamkeit.KeineAuswirkung;

                if (VBConversions.TKostArt_get_Restwert((TKostArt*)m_pTZeile))  //indirekte hat restwert?
                {
                    result = WeldeVia.Definitions.Controlling.Liquiditaetswirksamkeit.IndirekteAuswirkung;

                    if (VBConversions.TKostArt_get_Tilgung((TKostArt*)m_pTZeile))  //indirekte tilgung?
                        result = WeldeVia.Definitions.Controlling.Liquiditaetswirksamkeit.IndirekteTilgung;
                }

                return result;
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
        /// Returns 0 when no native row is held. The setter does nothing in that case.
        /// </summary>
        public virtual unsafe uint BankId
        {
            get
            {
                // The native value goes through int and back to uint; both casts keep the same
                // bits.
                int pos = 0;
                if (m_pTZeile != null)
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
        /// The disposing path goes through Cleanup and the finalizer path calls DestroyObjects
        /// directly. The finally blocks make the base Dispose run even if the release throws.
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
