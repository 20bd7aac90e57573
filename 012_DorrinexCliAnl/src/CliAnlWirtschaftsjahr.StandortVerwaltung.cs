/*
 * Wraps a native year, calling TFETch_GetINSTANCE on it when it is not null, and creates the site
 * management the first time it is accessed.
 */
using System;
using System.Collections.Generic;
using ANL;
using Dorrinex.BusinessModel.Anl.AnlConnect;

namespace Dorrinex.Cli.Anl
{
    public partial class CliAnlWirtschaftsjahr
    {
        public unsafe CliAnlWirtschaftsjahr(AnlConnection connection, TAnlWj* pTAnlWj)
            : base(connection, (TAnlObject*)pTAnlWj)
        {
            m_pTAnlWj = pTAnlWj;
            if (pTAnlWj != null)
                TObject.TFETch_GetINSTANCE((TObject*)pTAnlWj);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Beim ersten Zugriff angelegt, wie die Verwaltung der Wirtschaftsgüter.
        /// </summary>
        public virtual unsafe IEnumerable<IAnlStandort> StandortVerwaltung
        {
            get
            {
                if (_standortVerwaltung == null)
                {
                    // Created once and then reused; it receives m_pTAnlWj as stored, even when
                    // that is null.
                    _standortVerwaltung = new CliAnlStandortVerwaltung(m_Connection, m_pTAnlWj);
                }
                return _standortVerwaltung;
            }
        }
    }
}
