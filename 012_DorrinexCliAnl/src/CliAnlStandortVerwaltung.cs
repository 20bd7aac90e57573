using System;
using System.Collections.Generic;
using ANL;
using Dorrinex.BusinessModel.Anl.AnlConnect;

namespace Dorrinex.Cli.Anl
{
    /// <summary>
    /// Die Standorte eines Wirtschaftsjahrs.
    /// </summary>
    internal class CliAnlStandortVerwaltung : CliAnlConnectionObject, IEnumerable<IAnlStandort>
    {
        private unsafe TAnlWj* m_pTAnlWj = null;

        public unsafe CliAnlStandortVerwaltung(AnlConnection connection, TAnlWj* pTAnlWj)
            : base(connection)
        {
            m_pTAnlWj = pTAnlWj;
            if (pTAnlWj != null)
                TObject.TFETch_GetINSTANCE((TObject*)pTAnlWj);
            GC.KeepAlive(this);
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        public virtual unsafe IEnumerator<IAnlStandort> GetEnumerator()
        {
            // Der Enumerator nimmt eine eigene Referenz auf die Liste, die sein Dispose freigibt.
            return new StandortEnumerator(m_Connection, MyExportedFunctions.AnlWjGetStandorte(m_pTAnlWj));
        }

        protected override unsafe void Dispose(bool disposing)
        {
            try
            {
                if (m_pTAnlWj != null)
                    TObject.TFETch_ReleaseINSTANCE((TObject*)m_pTAnlWj);
                m_pTAnlWj = null;
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
    }
}
