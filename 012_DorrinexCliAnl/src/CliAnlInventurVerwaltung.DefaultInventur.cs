/*
 * Wraps a year's inventory management: the constructor fetches it from the year pointer, and
 * DefaultInventur wraps its first inventory on demand.
 */
using System;
using ANL;
using Dorrinex.BusinessModel.Anl.AnlConnect;

namespace Dorrinex.Cli.Anl
{
    internal partial class CliAnlInventurVerwaltung
    {
        public unsafe CliAnlInventurVerwaltung(AnlConnection connection, TAnlWj* pTAnlWj)
            : base(connection)
        {
            m_pTAnlWj = pTAnlWj;
            if (pTAnlWj != null)
            {
                // Both the year and its inventory management get TFETch_GetINSTANCE; with a null
                // year neither call runs, and m_pTInventurVerwaltung is not assigned here.
                TObject.TFETch_GetINSTANCE((TObject*)pTAnlWj);
                m_pTInventurVerwaltung = MyExportedFunctions.AnlWjGetInventurVerwaltung(pTAnlWj);
                TObject.TFETch_GetINSTANCE((TObject*)m_pTInventurVerwaltung);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Die erste Inventur des Jahres, beim ersten Zugriff gelesen; null, wenn das Jahr keine hat.
        /// </summary>
        public virtual unsafe IAnlInventur DefaultInventur
        {
            get
            {
                // Only an inventory that is found gets cached; if position 0 yields null, every
                // later read asks the native side again.
                if (_defaultInventur == null && m_pTInventurVerwaltung != null)
                {
                    TAnlInventur* pTInventur = MyExportedFunctions.AnlInventurVerwaltungGetAt(m_pTInventurVerwaltung, 0);
                    if (pTInventur != null)
                        _defaultInventur = new CliAnlInventur(m_Connection, pTInventur);
                }
                GC.KeepAlive(this);
                return _defaultInventur;
            }
        }
    }
}
