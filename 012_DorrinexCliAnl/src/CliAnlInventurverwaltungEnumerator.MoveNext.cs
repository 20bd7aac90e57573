/*
 * Steps through the inventories and holds at most one current native inventory, which goes back
 * through TFETch_ReleaseINSTANCE before the next step.
 */
using System;
using ANL;

namespace Dorrinex.Cli.Anl
{
    public partial class CliAnlInventurverwaltungEnumerator
    {
        /// <summary>
        /// Geht zur nächsten Inventur; die aktuelle hält eine Referenz, die FreeInventur freigibt.
        /// </summary>
        public virtual unsafe bool MoveNext()
        {
            if (m_pTCurrentInventur != null)
                TObject.TFETch_ReleaseINSTANCE((TObject*)m_pTCurrentInventur);
            m_pTCurrentInventur = null;

            // The position is raised before the bound check, so it must start at -1 to reach index
            // 0; with three inventories, three calls return true and the fourth returns false.
            if (m_pTInventurVerwaltung == null || ++m_lCurrentPos >= MyExportedFunctions.AnlInventurVerwaltungGetAnzahl(m_pTInventurVerwaltung))
                return false;
            m_pTCurrentInventur = MyExportedFunctions.AnlInventurVerwaltungGetAt(m_pTInventurVerwaltung, m_lCurrentPos);
            TObject.TFETch_GetINSTANCE((TObject*)m_pTCurrentInventur);
            GC.KeepAlive(this);
            return true;
        }
    }
}
