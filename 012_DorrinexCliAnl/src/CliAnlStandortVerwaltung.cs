using System.Collections.Generic;
using ANL;
using Dorrinex.BusinessModel.Anl.AnlConnect;

namespace Dorrinex.Cli.Anl
{
    /// <summary>
    /// Die Standorte eines Wirtschaftsjahrs.
    /// </summary>
    internal class CliAnlStandortVerwaltung : CliAnlWjObject, IEnumerable<IAnlStandort>
    {
        public unsafe CliAnlStandortVerwaltung(AnlConnection connection, TAnlWj* pTAnlWj)
            : base(connection, pTAnlWj)
        {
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
    }
}
