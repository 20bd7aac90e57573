using System;
using ANL;
using Dorrinex.BusinessModel.Anl.AnlConnect;

namespace Dorrinex.Cli.Anl
{
    /// <summary>
    /// Basis der Wrapper eines nativen Anl-Objekts: hält eine Referenz darauf und die Verbindung,
    /// in deren Transaktion es geändert wird.
    /// </summary>
    public class CliAnlObject : IDisposable
    {
        protected unsafe TAnlObject* m_pTAnlObject = null;
        protected AnlConnection m_Connection = null;

        public unsafe CliAnlObject(AnlConnection connection, TAnlObject* pTAnlObject)
        {
            m_Connection = connection;
            m_pTAnlObject = pTAnlObject;
            if (pTAnlObject != null)
                TObject.TFETch_GetINSTANCE((TObject*)pTAnlObject);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Nimmt das Objekt in der Transaktion der Verbindung in Bearbeitung (einmal je Transaktion);
        /// lehnt der Kern ab, wird sein Code als AnlConnectException geworfen.
        /// </summary>
        protected unsafe void RequireUpdateMode()
        {
            int l = MyExportedFunctions.AnlObjektBeginUpdate(m_pTAnlObject, m_Connection.GetContext());
            if (l != 0)
            {
                throw new AnlConnectException("Objekt kann nicht bearbeitet werden", l);
            }
            GC.KeepAlive(this);
        }

        protected virtual unsafe void Dispose(bool disposing)
        {
            if (m_pTAnlObject != null)
                TObject.TFETch_ReleaseINSTANCE((TObject*)m_pTAnlObject);
            m_pTAnlObject = null;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Basis der Verwaltungen, die nur die Verbindung halten.
    /// </summary>
    public class CliAnlConnectionObject : IDisposable
    {
        protected AnlConnection m_Connection = null;

        public CliAnlConnectionObject(AnlConnection connection)
        {
            m_Connection = connection;
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Basis der Verwaltungen eines Wirtschaftsjahrs: hält eine Referenz auf das native Jahr,
    /// die Dispose freigibt.
    /// </summary>
    internal class CliAnlWjObject : CliAnlConnectionObject
    {
        protected unsafe TAnlWj* m_pTAnlWj = null;

        public unsafe CliAnlWjObject(AnlConnection connection, TAnlWj* pTAnlWj)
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
