using System;
using ANL;
using Dorrinex.BusinessModel.Anl.AnlConnect;

namespace Dorrinex.Cli.Anl
{
    /// <summary>
    /// Die AfA-Varianten eines Wirtschaftsjahrs.
    /// </summary>
    internal class CliAfAVariantenList : CliAnlConnectionObject, IAnlAfAVariantenList
    {
        private unsafe TAnlWj* m_pTAnlWj = null;

        public unsafe CliAfAVariantenList(AnlConnection connection, TAnlWj* pTAnlWj)
            : base(connection)
        {
            m_pTAnlWj = pTAnlWj;
            if (pTAnlWj != null)
                TObject.TFETch_GetINSTANCE((TObject*)pTAnlWj);
            GC.KeepAlive(this);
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
