namespace weldeviakanzlei
{
    public partial class eEinspruch
    {
        /// <summary>
        /// Gibt die nativen Objekte frei, solange ein BOManager da ist (danach gehören sie niemandem mehr).
        /// </summary>
        unsafe void ReleaseNativeObjects()
        {
            if (Module1.GetCurrentBOManager() != null)
            {
                if (m_pTAuftrag != null)
                    Module1.TObject_Release((TObject*)m_pTAuftrag);
                if (m_pTeEinspruch != null)
                    Module1.TObject_Release((TObject*)m_pTeEinspruch);
            }
            m_pTAuftrag = null;
            m_pTeEinspruch = null;
        }
    }
}
