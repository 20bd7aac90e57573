/*
 * Holds native pointers to a TAnlWj and a TAnlInventurVerwaltung. It enumerates inventories
 * through CliAnlInventurverwaltungEnumerator and reads and writes the generated-password flag of
 * the default inventory. Writing that flag places the native setter between AnlObjektSetTestTrans
 * and AnlObjektSetBackTrans on the default inventory. Dispose releases both native pointers on
 * either path before base.Dispose.
 */
using System;
using System.Collections.Generic;
using ANL;
using Dorrinex.BusinessModel.Anl.AnlConnect;

namespace Dorrinex.Cli.Anl
{
    internal partial class CliAnlInventurVerwaltung : CliAnlConnectionObject, IAnlInventurVerwaltung
    {
        private unsafe TAnlWj* m_pTAnlWj = null;
        private unsafe TAnlInventurVerwaltung* m_pTInventurVerwaltung = null;

        private IAnlInventur _defaultInventur = null;

        private void Free()
        {
            FreeInventurverwaltung();
        }

        /// <summary>
        /// Releases the manager pointer before the year pointer and sets each to null, so a second
        /// call releases nothing.
        /// </summary>
        private unsafe void FreeInventurverwaltung()
        {
            if (m_pTInventurVerwaltung != null)
                TObject.TFETch_ReleaseINSTANCE((TObject*)m_pTInventurVerwaltung);
            m_pTInventurVerwaltung = null;

            if (m_pTAnlWj != null)
                TObject.TFETch_ReleaseINSTANCE((TObject*)m_pTAnlWj);
            m_pTAnlWj = null;
        }

        public virtual unsafe void SetInventurFilePasswordIsGenerated(bool isGenerated)
        {
            // DefaultInventur is cast to CliAnlInventur to reach the raw pointer. Any other
            // IAnlInventur implementation makes this cast throw InvalidCastException. The pointer
            // is borrowed, not held.
            TAnlInventur* lpinventur = ((CliAnlInventur)DefaultInventur).GetTAnlInventur();
            int erstesObjId = (int)MyExportedFunctions.AnlObjektGetObjIDListRef((TAnlObject*)lpinventur);
            // The value returned by AnlObjektGetObjIDListRef is narrowed to int and passed here.
            // The flag is written only if this call returns 0; otherwise the method throws with
            // that code and writes nothing.
            int rc = MyExportedFunctions.AnlObjektSetTestTrans((TAnlObject*)lpinventur, erstesObjId);
            if (rc == 0)
            {

                var ret = MyExportedFunctions.AnlInventurHeadSetKennwortGeneriert(lpinventur, isGenerated);
                if (ret != 0)
                {
                    throw new AnlConnectException("Fehler beim setzen des Passworts", ret);
                }
                // Closes the transaction opened above; this point is reached only when the setter
                // returned 0.
                MyExportedFunctions.AnlObjektSetBackTrans((TAnlObject*)lpinventur);
                GC.KeepAlive(this);
            }
            else
            {
                throw new AnlConnectException("Defaultinventur konnte nicht in Transaktion gesetzt werden", rc);
            }
        }

        public virtual unsafe bool IsInventurFilePasswordGenerated
        {
            get
            {
                // Reading uses the same cast and borrowed pointer as the setter, but needs neither
                // update mode nor a transaction.
                var result = MyExportedFunctions.AnlInventurHeadGetKennwortGeneriert(((CliAnlInventur)DefaultInventur).GetTAnlInventur());
                GC.KeepAlive(this);
                return result;
            }
        }

        #region IEnumerable<IAnlInventur> Member

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        public virtual unsafe IEnumerator<IAnlInventur> GetEnumerator()
        {
            // Each call creates an enumerator that takes its own hold on the manager.
            return new CliAnlInventurverwaltungEnumerator(m_Connection, m_pTInventurVerwaltung);
        }

        #endregion

        #region IDisposable Member

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose(bool disposing)
        {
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
                // The finalizer path runs the same release as Free.
                try
                {
                    FreeInventurverwaltung();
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
