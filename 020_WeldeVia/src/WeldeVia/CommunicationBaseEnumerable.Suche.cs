/*
 * Walks a native message search and wraps each hit in a managed message object chosen by its kind,
 * and builds that search from a selection string and a firm pot id. The enumerator reads entries
 * from its search pointer with a running index until the native call returns null.
 */
using System;
using WeldeVia.Definitions;

namespace weldevia
{
    public partial class CommunicationBaseEnumerable
    {
        private partial class CommunicationBaseEnumerator
        {
            int m_Index;

            unsafe public virtual bool MoveNext()
            {
                // Cleared first, so a false return leaves no entry from the previous step behind.
                m_pLastEntry = null;
                TeElsterNachricht* p = m_pSuche != null ? Module1.TeElsterNachrichtenSuche_Get(m_pSuche, m_Index) : null;
                if (p == null)
                    return false;
                m_Index++;
                // Art 2 and 3 pick the two specialised wrappers; every other value, unknown ones
                // included, falls back to the generic message.
                switch (p->Art)
                {
                    case 2:
                        m_pLastEntry = new eFristverlaengerungImpl((TeFristverlaengerung*)p);
                        break;
                    case 3:
                        m_pLastEntry = new eAnpassungVorauszahlungImpl((TeAnpassungVorauszahlung*)p);
                        break;
                    default:
                        m_pLastEntry = new eSonstigeNachrichtImpl((TeSonstigeNachricht*)p);
                        break;
                }
                return true;
            }
        }

        /// <summary>
        /// Builds the native search for the selection and the firm's pot; 0, or -1 without a database.
        /// </summary>
        unsafe public int SetQuery(int kanzleiTopfId, string selektion)
        {
            // Called before anything else, so an earlier search is not kept even when this call
            // returns -1.
            ReleaseUnmanaged();
            if (Module1.GetCurrentBOManager() == null)
                return -1;
            m_pNachrichtenSuche = GenerateNachrichtenSuche(selektion);
            if (m_pNachrichtenSuche == null)
                return -1;
            // The id is cast to uint, so a negative id such as -1 arrives as 4294967295.
            Module1.TeElsterNachrichtenSuche_SetTopf(m_pNachrichtenSuche, (uint)kanzleiTopfId);
            return 0;
        }
    }
}
