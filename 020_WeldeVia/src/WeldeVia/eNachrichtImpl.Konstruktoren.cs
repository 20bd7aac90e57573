/*
 * Three managed wrappers for native Elster messages: generic, deadline extension and prepayment
 * adjustment. Each stores its typed pointer as the common TeElsterNachricht*, takes one reference
 * in its constructor when the pointer is not null, and gives it back in ReleaseUnmanaged, which
 * nulls the field so a repeated call releases nothing.
 */
using System;
using WeldeVia.Definitions;

namespace weldevia
{
    public partial class eSonstigeNachrichtImpl
    {
        /// <summary>
        /// Held reference; null after ReleaseUnmanaged.
        /// </summary>
        unsafe protected TeElsterNachricht* m_pTeNachricht;

        unsafe private eSonstigeNachrichtImpl(TeElsterNachricht* pTNachricht)
        {
            m_pTeNachricht = pTNachricht;
            if (pTNachricht != null)
                Module1.TObject_AddRef((TObject*)pTNachricht);
        }

        unsafe private void ReleaseUnmanaged()
        {
            if (m_pTeNachricht != null)
                Module1.TObject_Release((TObject*)m_pTeNachricht);
            m_pTeNachricht = null;
        }
    }

    public partial class eFristverlaengerungImpl
    {
        unsafe protected TeElsterNachricht* m_pTeNachricht;

        unsafe public eFristverlaengerungImpl(TeFristverlaengerung* pTNachricht)
        {
            // The specific message type is stored as the base pointer; the reference is taken on
            // that same object.
            m_pTeNachricht = (TeElsterNachricht*)pTNachricht;
            if (pTNachricht != null)
                Module1.TObject_AddRef((TObject*)pTNachricht);
            // Starts empty; nothing in the constructor fills it.
            m_lstSteuerarten = new System.Collections.Generic.List<eMessageBase.ElsterSteuerart>();
        }

        unsafe private void ReleaseUnmanaged()
        {
            if (m_pTeNachricht != null)
                Module1.TObject_Release((TObject*)m_pTeNachricht);
            m_pTeNachricht = null;
        }
    }

    public partial class eAnpassungVorauszahlungImpl
    {
        unsafe protected TeElsterNachricht* m_pTeNachricht;

        unsafe public eAnpassungVorauszahlungImpl(TeAnpassungVorauszahlung* pTNachricht)
        {
            m_pTeNachricht = (TeElsterNachricht*)pTNachricht;
            if (pTNachricht != null)
                Module1.TObject_AddRef((TObject*)pTNachricht);
            m_lstAntraege = new System.Collections.Generic.List<eAnpassungVorauszahlung.AntragSteuerart>();
        }

        unsafe private void ReleaseUnmanaged()
        {
            if (m_pTeNachricht != null)
                Module1.TObject_Release((TObject*)m_pTeNachricht);
            m_pTeNachricht = null;
        }
    }
}
