/*
 * Wraps a native TAnlWj and is the entry point to the objects built on it: AfA variant lists,
 * asset management and inventory management. The AfAVarianten list is created anew on every read,
 * while the two managers are created on first access and cached in fields. GetBo hands out the raw
 * pointer with an extra hold that the caller must release. Dispose releases m_pTAnlWj before
 * disposing the base class.
 */
using System;
using ANL;
using Dorrinex.BusinessModel.Anl.AnlConnect;

namespace Dorrinex.Cli.Anl
{
    public partial class CliAnlWirtschaftsjahr : CliAnlObject, IAnlWirtschaftsjahr
    {
        private unsafe TAnlWj* m_pTAnlWj = null;
        /// <summary>
        /// Cached on first access to WirtschaftsgutVerwaltung; later reads return this same
        /// instance.
        /// </summary>
        private CliWirtschaftsgutVerwaltung _wirtschaftsgutVerwaltung = null;

        private CliAnlInventurVerwaltung _inventurVerwaltung;

        private CliAnlStandortVerwaltung _standortVerwaltung = null;

        /// <summary>
        /// Releases the year pointer and sets it to null, so a second Dispose releases nothing.
        /// </summary>
        private unsafe void Free()
        {
            if (m_pTAnlWj != null)
                TObject.TFETch_ReleaseINSTANCE((TObject*)m_pTAnlWj);
            m_pTAnlWj = null;
        }

        private unsafe void ErrFinalize()
        {
            if (m_pTAnlWj != null)
                TObject.TFETch_ReleaseINSTANCE((TObject*)m_pTAnlWj);
            m_pTAnlWj = null;
        }

        #region properties

        public virtual unsafe IAnlAfAVariantenList AfAVarianten
        {
            get
            {
                // Every read returns a new list object built over the same year pointer.
                return new CliAfAVariantenList(m_Connection, m_pTAnlWj);
            }
        }

        public virtual unsafe IWirtschaftsgutVerwaltung WirtschaftsgutVerwaltung
        {
             get
             {
                  // Created on first read and then reused, so every later read returns the same
                  // manager.
                  if (_wirtschaftsgutVerwaltung == null)
                  {
                       _wirtschaftsgutVerwaltung = new CliWirtschaftsgutVerwaltung(m_Connection, m_pTAnlWj);
                  }
                  return _wirtschaftsgutVerwaltung;
             }
        }

        public virtual unsafe IAnlInventurVerwaltung InventurVerwaltung
        {
             get
             {
                  if (_inventurVerwaltung == null)
                  {
                     // Same lazy creation as WirtschaftsgutVerwaltung; the manager receives the
                     // raw year pointer.
                     _inventurVerwaltung = new CliAnlInventurVerwaltung(m_Connection, m_pTAnlWj);
                  }
                  return _inventurVerwaltung;
             }
        }
        #endregion

        public unsafe TAnlWj* GetBo()
        {
            // Takes an extra hold before returning, so each call must be balanced by one release
            // from the caller. When the pointer is null, no hold is taken and null is returned.
            if (m_pTAnlWj != null)
                TObject.TFETch_GetINSTANCE((TObject*)m_pTAnlWj);
            GC.KeepAlive(this);
            return m_pTAnlWj;
        }


        #region IDisposable Member

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose(bool disposing)
        {
            // Only m_pTAnlWj is released here; the cached manager fields are left as they are.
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
