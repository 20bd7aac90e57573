/*
 * Wraps a native TAnlInventurWgOhneEtikett record and exposes a location number and an inventory
 * entry key. The constructor takes a hold on the native instance. Getters forward to the
 * AnlInventurWgOhneEtTx exports. Setters call RequireUpdateMode first and throw
 * AnlConnectException on a nonzero return code. Dispose releases the hold once, on either path,
 * before calling the base class.
 */
using System;
using ANL;
using Dorrinex.BusinessModel.Anl.AnlConnect;

namespace Dorrinex.Cli.Anl
{
    public class AnlInventurWgOhneEtikett : CliAnlObject, IAnlInventurWgOhneEtikett
    {
        /// <summary>
        /// Set to null after Free or ErrFinalize, so a second release is skipped.
        /// </summary>
        private unsafe TAnlInventurWgOhneEtikett* m_pTWgOhneEtikett = null;

        public unsafe AnlInventurWgOhneEtikett(AnlConnection connection, TAnlInventurWgOhneEtikett* pTWgOhneEtikett)
            : base(connection, (TAnlObject*)pTWgOhneEtikett)
        {
            m_pTWgOhneEtikett = pTWgOhneEtikett;
            // With a null pointer no hold is taken, matching the null checks in Free and
            // ErrFinalize.
            if (pTWgOhneEtikett != null)
                TObject.TFETch_GetINSTANCE((TObject*)pTWgOhneEtikett);
            // Keeps the wrapper alive until the hold is in place, so finalization cannot overlap
            // construction.
            GC.KeepAlive(this);
        }

        private unsafe void Free()
        {
            if (m_pTWgOhneEtikett != null)
                TObject.TFETch_ReleaseINSTANCE((TObject*)m_pTWgOhneEtikett);
            m_pTWgOhneEtikett = null;
        }

        private unsafe void ErrFinalize()
        {
            if (m_pTWgOhneEtikett != null)
                TObject.TFETch_ReleaseINSTANCE((TObject*)m_pTWgOhneEtikett);
            m_pTWgOhneEtikett = null;
        }

        #region IAnlInventurWgOhneEtikett Member

        public virtual unsafe void SetStandort(ulong standort)
        {
            RequireUpdateMode();
            
            // standort is narrowed to uint; in an unchecked context a value above 4294967295 keeps
            // only its low 32 bits.
            int l = MyExportedFunctions.AnlInventurWgOhneEtTxSetStandort(m_pTWgOhneEtikett, (uint)standort);
            if (l != 0)
            {
                throw new AnlConnectException("Fehler beim Setzen des Standorts", l);
            }
            GC.KeepAlive(this);
        }

        public virtual unsafe ulong GetStandort()
        {
            ulong lStandort;
            // The native uint result widens to ulong without loss.
            lStandort = MyExportedFunctions.AnlInventurWgOhneEtTxGetStandort(m_pTWgOhneEtikett);
            GC.KeepAlive(this);
            return lStandort;
        }

        public virtual unsafe ulong GetInventurEintragKey()
        {
            ulong lKey;
            lKey = MyExportedFunctions.AnlInventurWgOhneEtTxGetKey(m_pTWgOhneEtikett);
            GC.KeepAlive(this);
            return lKey;
        }

        public virtual unsafe void SetInventurEintragKey(ulong key)
        {
            RequireUpdateMode();
            
            // Same narrowing as SetStandort. A nonzero return code becomes AnlConnectException
            // carrying that code.
            int l = MyExportedFunctions.AnlInventurWgOhneEtTxSetKey(m_pTWgOhneEtikett, (uint)key);
            if (l != 0)
            {
                throw new AnlConnectException("Fehler beim Setzen des Keys", l);
            }
            GC.KeepAlive(this);
        }

        #endregion

        #region IDisposable Member

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose(bool disposing)
        {
            // Free or ErrFinalize releases the hold first; finally guarantees base.Dispose runs
            // even if the release throws.
            if (disposing)
            {
                try
                {
                    Free();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                try
                {
                    ErrFinalize();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }
        #endregion
    }
}
