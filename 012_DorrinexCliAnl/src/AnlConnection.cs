using System;
using ANL;
using Dorrinex.BusinessModel.Anl.AnlConnect;

namespace Dorrinex.Cli.Anl
{
    /// <summary>
    /// Verbindung zur Anlagenbuchhaltung eines Mandanten für ein Wirtschaftsjahr der geöffneten Daten.
    /// Änderungen laufen in ihrer Transaktion; Dispose schreibt sie fest.
    /// </summary>
    public class AnlConnection : IDisposable
    {
        private unsafe TAnlContext* m_pTContext = null;
        private CliAnlWirtschaftsjahr _wirtschaftsjahr = null;

        /// <summary>
        /// Öffnet das Wirtschaftsjahr des Mandanten, in dem datum liegt; ohne ein solches wirft sie
        /// AnlConnectException mit dem Code des Kerns.
        /// </summary>
        public unsafe AnlConnection(uint mandantNummer, DateTime datum)
        {
            TAnlWj* pTAnlWj = null;
            int l = MyExportedFunctions.AnlWjOpen(mandantNummer, datum, &pTAnlWj);
            if (l != 0)
            {
                throw new AnlConnectException("Wirtschaftsjahr konnte nicht geöffnet werden", l);
            }
            m_pTContext = MyExportedFunctions.AnlContextCreate();
            _wirtschaftsjahr = new CliAnlWirtschaftsjahr(this, pTAnlWj);
        }

        public IAnlWirtschaftsjahr Wirtschaftsjahr
        {
            get { return _wirtschaftsjahr; }
        }

        internal unsafe TAnlContext* GetContext()
        {
            return m_pTContext;
        }

        public unsafe void Dispose()
        {
            if (m_pTContext != null)
                MyExportedFunctions.AnlContextClose(m_pTContext);
            m_pTContext = null;
            if (_wirtschaftsjahr != null)
                _wirtschaftsjahr.Dispose();
            _wirtschaftsjahr = null;
        }
    }
}
