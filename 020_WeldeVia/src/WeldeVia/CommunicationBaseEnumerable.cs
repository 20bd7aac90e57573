/*
 * Wraps a native TeElsterNachrichtenSuche pointer, together with an ElsterNachrichtenContainer,
 * behind IEnumerable<eCommunicationBase>. The enumerable owns that pointer and frees it through
 * Module1.FreeTObject on Dispose or finalization. Each enumerator from GetEnumerator gets the same
 * pointer and container but never frees them, so enumerators must not be used once the enumerable
 * is disposed. GenerateNachrichtenSuche turns a selection string into a message type number and
 * allocates the matching native search object.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using WeldeVia.Definitions;

namespace weldevia
{
    public partial class CommunicationBaseEnumerable : IEnumerable<eCommunicationBase>, IDisposable
    {
        private partial class CommunicationBaseEnumerator : IEnumerator<eCommunicationBase>
        {
            /// <summary>
            /// Starts with no current entry; the search pointer is only borrowed from the owning
            /// enumerable.
            /// </summary>
            unsafe public CommunicationBaseEnumerator(TeElsterNachrichtenSuche* pSuche, ElsterNachrichtenContainer container)
            {
                m_pLastEntry = null;
                m_pSuche = pSuche;
                m_Container = container;
            }

            /// <summary>
            /// Returns whatever m_pLastEntry holds, which is null until something assigns it;
            /// reading it never advances the search.
            /// </summary>
            public virtual eCommunicationBase Current
            {
                get
                {
                    return m_pLastEntry;
                }
            }

            object System.Collections.IEnumerator.Current
            {
                get { return Current; }
            }

            /// <summary>
            /// Rewinding is not supported, so callers must call GetEnumerator again to start over.
            /// </summary>
            public virtual void Reset()
            {
                throw new NotImplementedException("CommunicationBaseEnumerator::Reset ist nicht implementiert");
            }

            private void ReleaseManaged()
            {
            }

            /// <summary>
            /// ReleaseManaged is empty, so disposing the enumerator leaves m_pSuche and m_Container
            /// untouched.
            /// </summary>
            protected virtual void Dispose(bool disposing)
            {
                if (disposing)
                {
                    ReleaseManaged();
                }
            }
            public void Dispose()
            {
                this.Dispose(true);
                GC.SuppressFinalize(this);
            }

            eCommunicationBase m_pLastEntry;
            unsafe TeElsterNachrichtenSuche* m_pSuche;
            ElsterNachrichtenContainer m_Container;
        }


        /// <summary>
        /// The native search pointer starts as null, and enumerators created before it is set
        /// receive null.
        /// </summary>
        unsafe public CommunicationBaseEnumerable(
            ElsterNachrichtenContainer container)
        {
            m_pNachrichtenSuche = null;
            m_Container = container;
        }


        ~CommunicationBaseEnumerable()
        {
            this.Dispose(false);
        }

        private void ReleaseManaged()
        {
            ReleaseUnmanaged();
        }

        /// <summary>
        /// Resetting the pointer to null after freeing makes a second Dispose call skip the free
        /// instead of releasing the same native object twice.
        /// </summary>
        unsafe private void ReleaseUnmanaged()
        {
            //Enumerable(c++)-Objekt löschen
            if (m_pNachrichtenSuche != null)
                Module1.FreeTObject((TObject*)m_pNachrichtenSuche);

            m_pNachrichtenSuche = null;
        }

        /// <summary>
        /// Both branches end in ReleaseUnmanaged, because the native search object must be freed
        /// whether Dispose or the finalizer runs.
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
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        unsafe public IEnumerator<eCommunicationBase> GetEnumerator()
        {
            return new CommunicationBaseEnumerator(m_pNachrichtenSuche, m_Container);
        }

        public virtual IEnumerator GetEnumeratorBase()
        {
            return this.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumeratorBase();
        }

        /// <summary>
        /// Reads the message type from the text before the first '|': either a single number, or
        /// 'min-max', which counts only when both ends parse and are equal. For example, '2|x' and
        /// '2-2|x' give 2 and '3|x' gives 3. Inputs such as '2-3|x', 'abc|x' or a string with no
        /// '|' give 0, which selects the generic search.
        /// </summary>
        unsafe private TeElsterNachrichtenSuche* GenerateNachrichtenSuche(string selektion)
        {
            int pos;
            int nachrichtenArt = 0;
            PtBase* pBase = (*Module1.GetCurrentBOManager()).FpBase;
            // The body runs once; the breaks only leave the parsing early.
            while (true)
            {
                pos = selektion.IndexOf('|');
                if (pos != -1)
                {
                    string selektionTeil = selektion.Substring(0, pos);
                    pos = selektionTeil.IndexOf('-');
                    if (pos != -1)
                    {
                        string strMin = selektionTeil.Substring(0, pos);
                        string strMax = selektionTeil.Substring(pos + 1);
                        int max;
                        if (Int32.TryParse(strMin, out nachrichtenArt) && Int32.TryParse(strMax, out max))
                        {
                            if (nachrichtenArt == max)
                            {
                                break;
                            }
                            else
                            {
                                nachrichtenArt = 0;
                            }
                        }
                        else
                        {
                            nachrichtenArt = 0;
                        }
                    }
                    else
                    {
                        if (!Int32.TryParse(selektionTeil, out nachrichtenArt))
                        {
                            nachrichtenArt = 0;
                        }
                    }
                }
                break;
            }
            // Type 2 builds a TeFristverlaengerungSuche and type 3 a
            // TeAnpassungVorauszahlungSuche. Any other value builds the base
            // TeElsterNachrichtenSuche, and all three branches pass the same size to new and
            // delete.
            if (nachrichtenArt == 2)
            {                
                TeFristverlaengerungSuche* p = (TeFristverlaengerungSuche*)Module1.@new(36);
                // If the native constructor throws, constructed stays false and finally frees the
                // raw block. On success the caller takes over the pointer, and a null allocation
                // returns null without constructing.
                bool constructed = false;
                try
                {
                    TeElsterNachrichtenSuche* result = (TeElsterNachrichtenSuche*)(p!=null? Module1.ConstructTeFristverlaengerungSuche(p, pBase):null);
                    constructed = true;
                    return result;
                }
                finally
                {
                    if (!constructed)
                    {
                        Module1.delete(p, 36);
                    }
                }
            }
            else if (nachrichtenArt == 3)
            {
                TeAnpassungVorauszahlungSuche* p = (TeAnpassungVorauszahlungSuche*)Module1.@new(36);
                bool constructed = false;
                try
                {
                    TeElsterNachrichtenSuche* result = (TeElsterNachrichtenSuche*)(p != null ? Module1.ConstructTeAnpassungVorauszahlungSuche(p, pBase) : null);
                    constructed = true;
                    return result;
                }
                finally
                {
                    if (!constructed)
                    {
                        Module1.delete(p, 36);
                    }
                }
            }
            else
            {
                TeElsterNachrichtenSuche* p = (TeElsterNachrichtenSuche*)Module1.@new(36);
                bool constructed = false;
                try
                {
                    TeElsterNachrichtenSuche* result = p != null ? Module1.ConstructTeElsterNachrichtenSuche(p, pBase) : null;
                    constructed = true;
                    return result;
                }
                finally
                {
                    if (!constructed)
                    {
                        Module1.delete(p, 36);
                    }
                }

            }
        }



        /// <summary>
        /// Owned native search object, freed in ReleaseUnmanaged.
        /// </summary>
        unsafe private TeElsterNachrichtenSuche* m_pNachrichtenSuche;
        private ElsterNachrichtenContainer m_Container;

    }
}
