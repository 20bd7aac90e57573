/*
 * Enumerates the entries of one native inventory as IAnlInventurEintrag wrappers. The constructor
 * takes a hold on the inventory. Current wraps m_pTCurrentEintrag in a new AnlInventurEintrag on
 * each read. Reset moves the position back to -1, and Dispose releases the inventory hold.
 */
using System;
using System.Collections.Generic;
using ANL;
using Dorrinex.BusinessModel.Anl.AnlConnect;

namespace Dorrinex.Cli.Anl
{
    public partial class CliAnlInventurEnumerator : IEnumerator<IAnlInventurEintrag>
    {
        private unsafe TAnlInventur* m_pTAnlInventur = null;
        /// <summary>
        /// -1 means positioned before the first entry; Reset restores this value.
        /// </summary>
        private int m_lCurrentPos = -1;
        /// <summary>
        /// Free and ErrFinalize do not release this pointer; only the inventory pointer is
        /// released.
        /// </summary>
        private unsafe TAnlInventurEintrag* m_pTCurrentEintrag = null;
        private AnlConnection m_connection = null;

        public unsafe CliAnlInventurEnumerator(AnlConnection connection, TAnlInventur* pTInventur)
        {
            m_pTAnlInventur = pTInventur;
            if (pTInventur != null)
                TObject.TFETch_GetINSTANCE((TObject*)pTInventur);
            m_connection = connection;
        }

        private unsafe void Free()
        {
            if (m_pTAnlInventur != null)
                TObject.TFETch_ReleaseINSTANCE((TObject*)m_pTAnlInventur);
            m_pTAnlInventur = null;
        }

        private unsafe void ErrFinalize()
        {
            if (m_pTAnlInventur != null)
                TObject.TFETch_ReleaseINSTANCE((TObject*)m_pTAnlInventur);
            m_pTAnlInventur = null;
        }

        #region IEnumerator<IAnlInventurEintrag> Member

        object System.Collections.IEnumerator.Current { get { return this.Current; } }

        /// <summary>
        /// Each read builds a new wrapper that takes its own hold, so reading Current twice yields
        /// two objects the caller must dispose. It yields null when no current entry is set.
        /// </summary>
        public unsafe virtual IAnlInventurEintrag Current
        {
            get
            {
                IAnlInventurEintrag result = null;

                TAnlInventurEintrag* pTInventurEintrag = m_pTCurrentEintrag;
                if (pTInventurEintrag != null)
                {
                    result = new Dorrinex.Cli.Anl.AnlInventurEintrag(m_connection, pTInventurEintrag);
                }

                return result;
            }
        }

        #endregion

        #region IEnumerator Member

        public virtual void Reset()
        {
            // Only the position is reset; m_pTCurrentEintrag keeps whatever it held.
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
        /// inventory a second time.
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
