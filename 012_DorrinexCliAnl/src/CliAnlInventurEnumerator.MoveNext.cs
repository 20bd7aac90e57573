using System;
using ANL;

namespace Dorrinex.Cli.Anl
{
    public partial class CliAnlInventurEnumerator
    {
        /// <summary>
        /// Geht zum nächsten Eintrag der Inventur; der Enumerator hält am aktuellen eine Referenz, bis er weitergeht.
        /// </summary>
        public virtual unsafe bool MoveNext()
        {
            if (m_pTCurrentEintrag != null)
                TObject.TFETch_ReleaseINSTANCE((TObject*)m_pTCurrentEintrag);
            m_pTCurrentEintrag = null;

            if (m_pTAnlInventur == null || ++m_lCurrentPos >= MyExportedFunctions.AnlInventurHeadGetEintragAnzahl(m_pTAnlInventur))
                return false;
            m_pTCurrentEintrag = MyExportedFunctions.AnlInventurHeadGetEintrag(m_pTAnlInventur, m_lCurrentPos);
            TObject.TFETch_GetINSTANCE((TObject*)m_pTCurrentEintrag);
            GC.KeepAlive(this);
            return true;
        }
    }
}
