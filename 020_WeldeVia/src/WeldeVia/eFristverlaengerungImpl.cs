/*
 * Pairs a native TeFristverlaengerung message, built in the constructor from the current
 * BOManager's base, with a managed list of ElsterSteuerart values. Steuerarten reads and writes
 * that list through the protected m_lstSteuerarten property, which wraps the m_steuerarten field.
 * Dispose and the finalizer both end in ReleaseUnmanaged.
 */
using System;
using System.Collections.Generic;
using WeldeVia.Definitions;

namespace weldevia
{
    public partial class eFristverlaengerungImpl : eFristverlaengerung
    {
        private List<WeldeVia.Definitions.eMessageBase.ElsterSteuerart> m_steuerarten;

        unsafe public eFristverlaengerungImpl()
        {
            BOManager* pB = Module1.GetCurrentBOManager();
            // Without a BOManager or base, no native message is created, but the list is still set
            // up.
            if (pB != null)
            {
                PtBase* pBase = (*pB).FpBase;
                if (pBase != null)
                {
                    UInt32 size = 64;
                    TeFristverlaengerung* pTNachricht = (TeFristverlaengerung*)Module1.@new(size);
                    bool constructed = false;
                    // A throw from the native constructor leaves constructed false, and finally
                    // deletes the raw block with the same size. On success the message is kept in
                    // m_pTeNachricht, and a null allocation yields a null message.
                    try
                    {
                        m_pTeNachricht = (TeElsterNachricht*)(pTNachricht != null ? Module1.ConstructTeFristverlaengerung(pTNachricht, pBase) : null);
                        constructed = true;
                    }
                    finally
                    {
                        if (!constructed) Module1.delete(pTNachricht, size);
                    }
                }
            }
            m_lstSteuerarten = new List<WeldeVia.Definitions.eMessageBase.ElsterSteuerart>();
        }


        unsafe ~eFristverlaengerungImpl()
        {
            this.Dispose(false);
        }

        private void ReleaseManaged()
        {
            ReleaseUnmanaged();
        }

        /// <summary>
        /// Getter and setter pass straight through m_lstSteuerarten, so whatever list is set here,
        /// including null, is what later reads return.
        /// </summary>
        public override List<WeldeVia.Definitions.eMessageBase.ElsterSteuerart> Steuerarten
        {
            get
            {                
                return m_lstSteuerarten;
            }
            set
            {                
                m_lstSteuerarten = value;
            }
        }

        /// <summary>
        /// Despite its field-like name this is a property over m_steuerarten, and the constructor
        /// assigns the initial list through it.
        /// </summary>
        protected List<WeldeVia.Definitions.eMessageBase.ElsterSteuerart> m_lstSteuerarten
        {
            get
            {
                return m_steuerarten;
            }
            set
            {
                m_steuerarten = value;
            }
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
    }
}
