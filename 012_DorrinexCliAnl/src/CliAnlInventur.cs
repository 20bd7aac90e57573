/*
 * Wraps one native inventory head, exposing its ID, location, open or closed status and deletion,
 * and enumerating its entries. Setters and DeleteInventur require update mode and raise
 * AnlConnectException on a nonzero native return code. Enumeration hands the raw inventory pointer
 * to a new CliAnlInventurEnumerator, which takes its own hold, so each enumerator is disposed
 * separately from this wrapper. GetTAnlInventur exposes the pointer to other wrappers, such as the
 * inventory manager, without taking a hold.
 */
using System;
using System.Collections.Generic;
using ANL;
using Dorrinex.BusinessModel.Anl.AnlConnect;

namespace Dorrinex.Cli.Anl
{
    public class CliAnlInventur : CliAnlObject, IAnlInventur
    {
        /// <summary>
        /// Holds one hold taken in the constructor; it is set to null after release so repeated
        /// disposal is harmless.
        /// </summary>
        private unsafe TAnlInventur* m_pTAnlInventur = null;

        public unsafe CliAnlInventur(AnlConnection connection, TAnlInventur* pTInventur)
            : base(connection, (TAnlObject*)pTInventur)
        {
            m_pTAnlInventur = pTInventur;
            // A null inventory takes no hold, and the release paths skip null as well.
            if (pTInventur != null)
                TObject.TFETch_GetINSTANCE((TObject*)pTInventur);
            GC.KeepAlive(this);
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

        #region IAnlInventur Member

        public virtual unsafe ulong GetID()
        {
            ulong lId;
            lId = MyExportedFunctions.AnlInventurHeadGetID(m_pTAnlInventur);
            GC.KeepAlive(this);
            return lId;
        }

        public virtual unsafe void SetStandort(ulong standortNummer)
        {
            RequireUpdateMode();
            
            // Location number narrowed to uint; a value above 4294967295 keeps only its low 32
            // bits.
            int l = MyExportedFunctions.AnlInventurHeadSetStandort(m_pTAnlInventur, (uint)standortNummer);
            if (l != 0)
            {
                throw new AnlConnectException("Fehler beim Setzen des Standortes", l);
            }
            GC.KeepAlive(this);
        }

        public virtual unsafe ulong GetStandort()
        {
            ulong lStandort;
            lStandort = MyExportedFunctions.AnlInventurHeadGetStandort(m_pTAnlInventur);
            GC.KeepAlive(this);
            return lStandort;
        }

        public virtual unsafe void SetStatus(InventurStatusEnum status)
        {
            RequireUpdateMode();

            // An enum value matching neither case is sent as 0, the code for
            // INVENTUR_STATUS_OFFEN.
            int lStatus = 0;
            switch (status)
            {
                case InventurStatusEnum.INVENTUR_STATUS_OFFEN:
                    lStatus = 0;
                    break;
                case InventurStatusEnum.INVENTUR_STATUS_ABGESCHLOSSEN:
                    lStatus = 1;
                    break;
            }
            int l = MyExportedFunctions.AnlInventurHeadSetStatus(m_pTAnlInventur, lStatus);
            if (l != 0)
            {
                throw new AnlConnectException("Fehler beim Setzen des Status", l);
            }
            GC.KeepAlive(this);
        }

        public virtual unsafe InventurStatusEnum GetStatus()
        {
            // Native codes other than 0 and 1 keep this default, so a native 5 reads as
            // INVENTUR_STATUS_OFFEN.
            InventurStatusEnum lStatus = InventurStatusEnum.INVENTUR_STATUS_OFFEN;
            switch (MyExportedFunctions.AnlInventurHeadGetStatus(m_pTAnlInventur))
            {
                case 0:
                    lStatus = InventurStatusEnum.INVENTUR_STATUS_OFFEN;
                    break;
                case 1:
                    lStatus = InventurStatusEnum.INVENTUR_STATUS_ABGESCHLOSSEN;
                    break;
            }
            GC.KeepAlive(this);
            return lStatus;
        }

        public virtual unsafe void DeleteInventur()
        {
            // DeleteInventur neither releases nor clears m_pTAnlInventur, so the wrapper still has
            // to be disposed after a successful delete.
            RequireUpdateMode();
            
            int l = MyExportedFunctions.AnlInventurHeadDelete(m_pTAnlInventur);
            if (l != 0)
            {
                throw new AnlConnectException("Fehler beim Löschen der Inventur", l);
            }
            GC.KeepAlive(this);
        }

        #endregion

        #region IEnumerable<IAnlInventurEintrag> Member

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // Non-generic enumeration forwards to the generic GetEnumerator, so both yield the
            // same entries.
            return this.GetEnumerator();
        }

        public virtual unsafe IEnumerator<IAnlInventurEintrag> GetEnumerator()
        {
            // Each call builds a fresh enumerator with its own hold on the inventory, starting
            // before the first entry.
            return new CliAnlInventurEnumerator(m_Connection, m_pTAnlInventur);
        }

        /// <summary>
        /// Returns the pointer without taking a hold; callers must not release it and must keep
        /// this wrapper undisposed while they use it.
        /// </summary>
        public unsafe TAnlInventur* GetTAnlInventur()
        {
            return m_pTAnlInventur;
        }
        #endregion

        #region IDisposable Member

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose(bool disposing)
        {
            // Releases this wrapper's hold, then disposes the base class in finally even if the
            // release throws.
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
