/*
 * Pairs a native TeAnpassungVorauszahlung message with a managed list of AntragSteuerart entries.
 * The constructor builds the native message from the current BOManager's base and keeps it in
 * m_pTeNachricht. Dispose and the finalizer both end in ReleaseUnmanaged.
 */
using System;
using System.Collections.Generic;
using WeldeVia.Definitions;

namespace weldevia
{
    public partial class eAnpassungVorauszahlungImpl : eAnpassungVorauszahlung
    {
        /// <summary>
        /// Created empty by the constructor; the Antraege setter can replace it with any list,
        /// including null.
        /// </summary>
        protected List<WeldeVia.Definitions.eAnpassungVorauszahlung.AntragSteuerart> m_lstAntraege;

        unsafe public eAnpassungVorauszahlungImpl()
        {
            BOManager* pB = Module1.GetCurrentBOManager();
            // Without a BOManager or base, no native message is created and m_pTeNachricht is not
            // assigned here, but the list is still created.
            if (pB != null)
            {
                PtBase* pBase = (*pB).FpBase;
                if (pBase != null)
                {
                    UInt32 size = 76;
                    TeAnpassungVorauszahlung* pTNachricht = (TeAnpassungVorauszahlung*)Module1.@new(size);
                    bool constructed = false;
                    // A throw from the native constructor leaves constructed false, so finally
                    // deletes the raw block with the same size instead of leaking it.
                    try
                    {
                        m_pTeNachricht = (TeElsterNachricht*)(pTNachricht != null ? Module1.ConstructTeAnpassungVorauszahlung(pTNachricht, pBase) : null);
                        constructed = true;
                    }
                    finally
                    {
                        if (!constructed) Module1.delete(pTNachricht, size);
                    }
                }
            }
            m_lstAntraege = new List<WeldeVia.Definitions.eAnpassungVorauszahlung.AntragSteuerart>();
        }

        unsafe ~eAnpassungVorauszahlungImpl()
        {
            this.Dispose(false);
        }

        private void ReleaseManaged()
        {
            ReleaseUnmanaged();
        }

        /// <summary>
        /// Both branches end in ReleaseUnmanaged, so the native message is freed on explicit
        /// disposal and on finalization.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseManaged();
            }
            else
            {
                ReleaseUnmanaged();
            }
        }

        public sealed override void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        public override List<WeldeVia.Definitions.eAnpassungVorauszahlung.AntragSteuerart> Antraege
        {
            get
            {
                return m_lstAntraege;
            }
            set
            {
                m_lstAntraege = value;
            }
        }
    }
}
