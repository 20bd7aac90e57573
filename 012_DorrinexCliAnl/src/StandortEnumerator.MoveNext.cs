using System;
using ANL;

namespace Dorrinex.Cli.Anl
{
    public partial class StandortEnumerator
    {
        /// <summary>
        /// Geht zum nächsten Standort; der Enumerator hält am aktuellen eine Referenz, bis er weitergeht.
        /// </summary>
        public virtual unsafe bool MoveNext()
        {
            if (m_pTCurrentStandort != null)
                TObject.TFETch_ReleaseINSTANCE((TObject*)m_pTCurrentStandort);
            m_pTCurrentStandort = null;

            if (m_pTAnlStandorte == null || ++m_lCurrentPos >= MyExportedFunctions.AnlStandorteGetAnzahl(m_pTAnlStandorte))
                return false;
            m_pTCurrentStandort = MyExportedFunctions.AnlStandorteGetAt(m_pTAnlStandorte, m_lCurrentPos);
            TObject.TFETch_GetINSTANCE((TObject*)m_pTCurrentStandort);
            GC.KeepAlive(this);
            return true;
        }
    }
}
