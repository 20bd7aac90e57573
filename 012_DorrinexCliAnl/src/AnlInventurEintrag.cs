/*
 * Wraps one native inventory entry record for managed callers. The constructor takes a hold on the
 * native instance. Each getter forwards to a MyExportedFunctions export and returns its value.
 * Each setter first calls RequireUpdateMode, then forwards to the export and turns any nonzero
 * return code into an AnlConnectException carrying that code. Status values are translated between
 * InventurEintragStatusEnum and the native integers 0 and 1. Disposal releases the hold once,
 * through Free on Dispose or ErrFinalize on finalization, and then hands over to base.Dispose.
 */
using System;
using ANL;
using Dorrinex.BusinessModel.Anl.AnlConnect;

namespace Dorrinex.Cli.Anl
{
    public class AnlInventurEintrag : CliAnlObject, IAnlInventurEintrag
    {
        /// <summary>
        /// Typed copy of the pointer that is also passed to the base class. It is set to null after
        /// release, which turns a second Free or ErrFinalize into a no-op.
        /// </summary>
        private unsafe TAnlInventurEintrag* m_pTInventurEintrag = null;

        public unsafe AnlInventurEintrag(AnlConnection connection, TAnlInventurEintrag* pTEintrag)
            : base(connection, (TAnlObject*)pTEintrag)
        {
            m_pTInventurEintrag = pTEintrag;
            // A null pointer is accepted and no hold is taken; Free and ErrFinalize then skip the
            // release as well, so holds stay balanced.
            if (pTEintrag != null)
                TObject.TFETch_GetINSTANCE((TObject*)pTEintrag);
            // Keeps the wrapper reachable until the hold has been taken, so a finalizer cannot run
            // ErrFinalize on a half-built object.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Releases the hold taken in the constructor and clears the pointer, so repeated Dispose
        /// calls release only once.
        /// </summary>
        private unsafe void Free()
        {
            if (m_pTInventurEintrag != null)
                TObject.TFETch_ReleaseINSTANCE((TObject*)m_pTInventurEintrag);
            m_pTInventurEintrag = null;
        }

        /// <summary>
        /// Finalizer-path counterpart of Free with the same steps. It runs when the wrapper is
        /// collected without Dispose having been called.
        /// </summary>
        private unsafe void ErrFinalize()
        {
            if (m_pTInventurEintrag != null)
                TObject.TFETch_ReleaseINSTANCE((TObject*)m_pTInventurEintrag);
            m_pTInventurEintrag = null;
        }

        #region IAnlInventurEintrag Member

        public virtual unsafe ulong GetEintragKey()
        {
            ulong lKey;
            // The GC.KeepAlive after the native call keeps this wrapper, and with it the hold on
            // the native instance, alive until the call has returned.
            lKey = MyExportedFunctions.AnlInventurEintraegeGetKey(m_pTInventurEintrag);
            GC.KeepAlive(this);
            return lKey;
        }

        public virtual unsafe void SetEintragKey(ulong key)
        {
            // RequireUpdateMode runs before the native call, so if it throws, nothing is written.
            RequireUpdateMode();
            
            // The key is narrowed to uint. In an unchecked context only the low 32 bits are
            // passed, so 4294967297 arrives as 1.
            int l = MyExportedFunctions.AnlInventurEintraegeSetKey(m_pTInventurEintrag, (uint)key);
            if (l != 0)
            {
                throw new AnlConnectException("Fehler beim Setzen des Keys", l);
            }
            GC.KeepAlive(this);
        }

        public virtual unsafe ulong GetZugeordnetesWgId()
        {
            ulong lWgId;
            lWgId = MyExportedFunctions.AnlInventurEintraegeGetWgId(m_pTInventurEintrag);
            GC.KeepAlive(this);
            return lWgId;
        }

        public virtual unsafe bool IsGeprueft()
        {
            bool lisGeprueft;
            lisGeprueft = MyExportedFunctions.AnlInventurEintraegeGetGeprueft(m_pTInventurEintrag);
            GC.KeepAlive(this);
            return lisGeprueft;
        }

        public virtual unsafe void SetGeprueft(bool geprueft)
        {
            RequireUpdateMode();
            
            // A nonzero code from the export aborts with AnlConnectException; the flag is only
            // reported as set when the export returns 0.
            int l = MyExportedFunctions.AnlInventurEintraegeSetGeprueft(m_pTInventurEintrag, geprueft);
            if (l != 0)
            {
                throw new AnlConnectException("Fehler beim Setzen des Geprüft-Status", l);
            }

            GC.KeepAlive(this);
        }

        public virtual unsafe ulong GetStandortnummer()
        {
            ulong lStandort;
            lStandort = MyExportedFunctions.AnlInventurEintraegeGetStandort(m_pTInventurEintrag);
            GC.KeepAlive(this);
            return lStandort;
        }

        public virtual unsafe void SetStandortnummer(ulong nummer)
        {
            RequireUpdateMode();

            // Same narrowing as SetEintragKey: a number above 4294967295 loses its high bits
            // before it reaches the native setter.
            int l = MyExportedFunctions.AnlInventurEintraegeSetStandort(m_pTInventurEintrag, (uint)nummer);
            if (l != 0)
            {
                throw new AnlConnectException("Fehler beim Setzen der Standortnummer", l);
            }
            GC.KeepAlive(this);
        }

        public virtual unsafe int GetMenge()
        {
            int lMenge;
            lMenge = MyExportedFunctions.AnlInventurEintraegeGetMenge(m_pTInventurEintrag);
            GC.KeepAlive(this);
            return lMenge;
        }

        public virtual unsafe void SetMenge(int menge)
        {
            RequireUpdateMode();

            // Menge is passed as int without conversion, so negative values reach the native
            // setter unchanged.
            int l = MyExportedFunctions.AnlInventurEintraegeSetMenge(m_pTInventurEintrag, menge);
            if (l != 0)
            {
                throw new AnlConnectException("Fehler beim Setzen der Menge", l);
            }

            GC.KeepAlive(this);
        }

        public virtual unsafe InventurEintragStatusEnum GetStatus()
        {
            // Native values other than 0 and 1 fall through the switch and keep this default, so a
            // native 2 is reported as INVENTUR_EINTRAG_STATUS_ORIGNAL.
            InventurEintragStatusEnum lStatus = InventurEintragStatusEnum.INVENTUR_EINTRAG_STATUS_ORIGNAL;
            switch (MyExportedFunctions.AnlInventurEintraegeGetStatus(m_pTInventurEintrag))
            {
                case 0:
                    lStatus = InventurEintragStatusEnum.INVENTUR_EINTRAG_STATUS_ORIGNAL;
                    break;
                case 1:
                    lStatus = InventurEintragStatusEnum.INVENTUR_EINTRAG_STATUS_NEU;
                    break;
            }
            GC.KeepAlive(this);
            return lStatus;
        }

        public virtual unsafe void SetStatus(InventurEintragStatusEnum status)
        {
            RequireUpdateMode();

            // An enum value that matches neither case is sent as 0, the same code as
            // INVENTUR_EINTRAG_STATUS_ORIGNAL.
            int lStatus = 0;
            switch (status)
            {
                case InventurEintragStatusEnum.INVENTUR_EINTRAG_STATUS_ORIGNAL:
                    lStatus = 0;
                    break;
                case InventurEintragStatusEnum.INVENTUR_EINTRAG_STATUS_NEU:
                    lStatus = 1;
                    break;
            }
            int l = MyExportedFunctions.AnlInventurEintraegeSetStatus(m_pTInventurEintrag, lStatus);
            if (l != 0)
            {
                throw new AnlConnectException("Fehler beim Setzen des Status", l);
            }

            GC.KeepAlive(this);
        }

        public virtual unsafe ulong GetFibukonto()
        {
            ulong lFibukonto;
            lFibukonto = MyExportedFunctions.AnlInventurEintraegeGetFibukonto(m_pTInventurEintrag);
            GC.KeepAlive(this);
            return lFibukonto;
        }

        public virtual unsafe void SetFibukonto(ulong konto)
        {
            RequireUpdateMode();

            // Account number narrowed to uint like the other numeric setters; the return code is
            // checked the same way.
            int l = MyExportedFunctions.AnlInventurEintraegeSetFibukonto(m_pTInventurEintrag, (uint)konto);
            if (l != 0)
            {
                throw new AnlConnectException("Fehler beim Setzen des Fibukontos", l);
            }
            GC.KeepAlive(this);
        }

        public virtual unsafe ulong GetAnlagennummer()
        {
            ulong lANummer;
            lANummer = MyExportedFunctions.AnlInventurEintraegeGetAnlagennummer(m_pTInventurEintrag);
            GC.KeepAlive(this);
            return lANummer;
        }

        public virtual unsafe void SetAnlagennummer(ulong nummer)
        {
            RequireUpdateMode();

            // Narrowed to uint before the call; 4294967296 would be passed as 0.
            int l = MyExportedFunctions.AnlInventurEintraegeSetAnlagennummer(m_pTInventurEintrag, (uint)nummer);
            if (l != 0)
            {
                throw new AnlConnectException("Fehler beim Setzen der Anlagennummer", l);
            }
            GC.KeepAlive(this);
        }

        public virtual unsafe ulong GetZusatznummer()
        {
            ulong lZnummer;
            lZnummer = MyExportedFunctions.AnlInventurEintraegeGetZusatznummer(m_pTInventurEintrag);
            GC.KeepAlive(this);
            return lZnummer;
        }

        public virtual unsafe void SetZusatznummer(ulong nummer)
        {
            RequireUpdateMode();

            int l = MyExportedFunctions.AnlInventurEintraegeSetZusatznummer(m_pTInventurEintrag, (uint)nummer);
            if (l != 0)
            {
                throw new AnlConnectException("Fehler beim Setzen der Zusatznummer", l);
            }
            GC.KeepAlive(this);
        }

        #endregion

        #region IDisposable Member

        /// <summary>
        /// Both branches release the native hold before base.Dispose runs. The finally blocks make
        /// sure the base class is disposed even if the release throws.
        /// </summary>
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
                // Finalizer path: only the unmanaged hold is touched, through ErrFinalize.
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
