/*
 * Pairs the managed eSonstigeNachricht with a native TeSonstigeNachricht. One constructor wraps an
 * existing native object by delegating to the TeElsterNachricht* constructor. The other allocates
 * and constructs a new one from the current BOManager's base. Dispose and the finalizer both end
 * in ReleaseUnmanaged.
 */
using System;
using WeldeVia.Definitions;

namespace weldevia
{
    public partial class eSonstigeNachrichtImpl : eSonstigeNachricht
    {

        /// <summary>
        /// Wird benötigt, damit c++ Code bei auf der eSonstigeNachrichtImpl aufrufen kann
        /// </summary>
        unsafe public eSonstigeNachrichtImpl(TeSonstigeNachricht* pTNachricht) : this((TeElsterNachricht*)pTNachricht)
        {
           
        }

        /// <summary>
        /// Unlike the pointer constructor, this one creates its own native message; if no BOManager
        /// or base exists, m_pTeNachricht is not assigned here.
        /// </summary>
        unsafe public eSonstigeNachrichtImpl() 
        {
            
            BOManager* pB = Module1.GetCurrentBOManager();
            if (pB != null)
            {
                PtBase* pBase = (*pB).FpBase;
                if (pBase != null)
                {
                    UInt32 size = 52;
                    TeSonstigeNachricht* pTNachricht = (TeSonstigeNachricht*)Module1.@new(size);
                    bool constructed = false;
                    // If the native constructor throws, finally deletes the raw block with the
                    // matching size; a null allocation leaves a null message.
                    try
                    {
                        m_pTeNachricht = (TeElsterNachricht*)(pTNachricht != null ? Module1.ConstructTeSonstigeNachricht(pTNachricht, pBase): null);
                        constructed = true;
                    }
                    finally
                    {
                        if (!constructed) Module1.delete(pTNachricht, size);
                    }
                }
            }
        }

        unsafe ~eSonstigeNachrichtImpl()
        {
            this.Dispose(false);
        }

        private void ReleaseManaged()
        {
            ReleaseUnmanaged();
        }

        /// <summary>
        /// Both branches free the native message through ReleaseUnmanaged, whether disposal is
        /// explicit or comes from the finalizer.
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
