/*
 * Enumerates the inventories of a native inventory manager as CliAnlInventur wrappers. The
 * constructor takes a hold on the manager. Current wraps m_pTCurrentInventur in a new
 * CliAnlInventur on each read, and Reset sets the position back to -1. Dispose, on either path,
 * releases both the manager and the current inventory pointer.
 */
using System;
using System.Collections.Generic;
using ANL;
using Dorrinex.BusinessModel.Anl.AnlConnect;

namespace Dorrinex.Cli.Anl
{
    public partial class CliAnlInventurverwaltungEnumerator : IEnumerator<IAnlInventur>
    {
        private unsafe TAnlInventurVerwaltung* m_pTInventurVerwaltung = null;
        /// <summary>
        /// -1 means positioned before the first inventory; Reset restores it.
        /// </summary>
        private int m_lCurrentPos = -1;
        /// <summary>
        /// Released on dispose together with the manager, so any pointer stored here must carry a
        /// hold owned by this enumerator.
        /// </summary>
        private unsafe TAnlInventur* m_pTCurrentInventur = null;
        private AnlConnection m_connection = null;

        public unsafe CliAnlInventurverwaltungEnumerator(AnlConnection connection, TAnlInventurVerwaltung* pTInventurVerwaltung)
        {
            m_connection = null;
            m_pTInventurVerwaltung = pTInventurVerwaltung;
            if (pTInventurVerwaltung != null)
                TObject.TFETch_GetINSTANCE((TObject*)pTInventurVerwaltung);
            m_connection = connection;
        }

        private void Free()
        {
            FreeInventur();
        }

        /// <summary>
        /// Serves both Dispose and the finalizer path. Each pointer is set to null after release,
        /// so a repeated call does nothing.
        /// </summary>
        private unsafe void FreeInventur()
        {
            if (m_pTInventurVerwaltung != null)
                TObject.TFETch_ReleaseINSTANCE((TObject*)m_pTInventurVerwaltung);
            m_pTInventurVerwaltung = null;

            if (m_pTCurrentInventur != null)
                TObject.TFETch_ReleaseINSTANCE((TObject*)m_pTCurrentInventur);
            m_pTCurrentInventur = null;
        }

        #region IEnumerator<IAnlInventur> Member

        object System.Collections.IEnumerator.Current { get { return this.Current; } }

        /// <summary>
        /// Each read builds a new CliAnlInventur that takes its own hold, so every returned object
        /// must be disposed by the caller. It yields null when no current inventory is set.
        /// </summary>
        public unsafe virtual IAnlInventur Current
        {
            get
            {
                IAnlInventur result = null;

                TAnlInventur* pTInventur = m_pTCurrentInventur;
                if (pTInventur != null)
                {
                    result = new Dorrinex.Cli.Anl.CliAnlInventur(m_connection, pTInventur);
                }

                return result;
            }
        }

        #endregion

        #region IEnumerator Member

        public virtual void Reset()
        {
            // Only the position is reset; m_pTCurrentInventur is left as it is.
            m_lCurrentPos = -1;
        }

        #endregion

        #region IDisposable Member

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Free();
            }
            else
            {
                FreeInventur();
            }
        }

        /// <summary>
        /// SuppressFinalize after Dispose(true) keeps a later finalizer pass from releasing the
        /// pointers again.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        #endregion
    }
}
