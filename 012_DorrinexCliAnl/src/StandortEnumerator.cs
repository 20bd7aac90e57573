/*
 * Enumerates the locations of a native TAnlStandorte list as CliAnlStandort wrappers. The
 * constructor takes a hold on the list. Current wraps m_pTCurrentStandort in a new CliAnlStandort
 * on each read, Reset sets the position back to -1, and Dispose releases the list hold once.
 */
using System;
using System.Collections.Generic;
using AnlConnect = Dorrinex.BusinessModel.Anl.AnlConnect;

namespace Dorrinex.Cli.Anl
{
    public partial class StandortEnumerator : IEnumerator<AnlConnect.IAnlStandort>
    {
        private unsafe ANL.TAnlStandorte* m_pTAnlStandorte = null;
        /// <summary>
        /// -1 means positioned before the first location; Reset restores it.
        /// </summary>
        private int m_lCurrentPos = -1;
        /// <summary>
        /// Free and ErrFinalize leave this pointer alone; only the list pointer is released.
        /// </summary>
        private unsafe ANL.TAnlStandort* m_pTCurrentStandort = null;

        private AnlConnection m_connection = null;

        public unsafe StandortEnumerator(AnlConnection connection, ANL.TAnlStandorte* pTAnlStandorte)
        {
            m_pTAnlStandorte = pTAnlStandorte;
            // A null list takes no hold, and the release paths skip null too.
            if (pTAnlStandorte != null)
                TObject.TFETch_GetINSTANCE((TObject*)pTAnlStandorte);
            m_connection = connection;
        }

        private unsafe void Free()
        {
            if (m_pTAnlStandorte != null)
                TObject.TFETch_ReleaseINSTANCE((TObject*)m_pTAnlStandorte);
            m_pTAnlStandorte = null;
        }

        private unsafe void ErrFinalize()
        {
            if (m_pTAnlStandorte != null)
                TObject.TFETch_ReleaseINSTANCE((TObject*)m_pTAnlStandorte);
            m_pTAnlStandorte = null;
        }

        #region IEnumerator<IAnlStandort> Member

        object System.Collections.IEnumerator.Current { get { return this.Current; } }

        /// <summary>
        /// Each read builds a new CliAnlStandort, whose constructor takes no extra hold on the
        /// location. It yields null when no current location is set.
        /// </summary>
        public unsafe virtual AnlConnect.IAnlStandort Current
        {
            get
            {
                AnlConnect.IAnlStandort result = null;

                ANL.TAnlStandort* pTAnlStandort = m_pTCurrentStandort;
                if (pTAnlStandort != null)
                {
                    result = new Dorrinex.Cli.Anl.CliAnlStandort(m_connection, pTAnlStandort);
                }

                return result;
            }
        }

        #endregion

        #region IEnumerator Member

        public virtual void Reset()
        {
            // Only the position is reset; m_pTCurrentStandort keeps its value.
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
                ErrFinalize();
            }
        }

        /// <summary>
        /// SuppressFinalize after Dispose(true) keeps a later finalizer pass from releasing the
        /// list a second time.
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
