using System;

namespace WeldeVia.Definitions.ResourceConnection
{
    /// <summary>Win32Host: the library the running program opened; BO: a library opened for the caller.</summary>
    public enum ConnectionType
    {
        Win32Host,
        BO
    }
}

namespace WeldeVia.Definitions
{
    using WeldeVia.Definitions.ResourceConnection;

    /// <summary>
    /// Gives a screen the library the program has opened (weldevia's BOLibraryConnector, found by
    /// name: weldevia builds on this assembly); the library stays the program's, so disposing the
    /// helper does not close it. With BO and no open library the helper opens one, which Dispose
    /// closes again.
    /// </summary>
    public class BoLibraryConnectionHelper : IDisposable
    {
        private IDisposable _connector;

        public BoLibraryConnectionHelper() : this(ConnectionType.Win32Host, string.Empty, string.Empty)
        {
        }

        public BoLibraryConnectionHelper(ConnectionType connectionType, string user, string pwd)
        {
            Type connector = Type.GetType("weldevia.BOLibraryConnector, weldevia");
            BoLibrary = connector?.GetMethod("ReadLibrary").Invoke(null, null) as IBOLibrary;
            if (connector == null || BoLibrary != null || connectionType != ConnectionType.BO)
                return;
            _connector = (IDisposable)Activator.CreateInstance(connector);
            BoLibrary = connector.GetMethod("GetLibrary", new[] { typeof(string), typeof(string) }).Invoke(_connector, new object[] { user, pwd }) as IBOLibrary;
        }

        public IBOLibrary BoLibrary { get; protected set; }

        public bool IsEmbedded
        {
            get { return BoLibrary != null && BoLibrary.IsEmbedded(); }
        }

        public void Dispose()
        {
            if (_connector != null)
                _connector.Dispose();
            _connector = null;
            BoLibrary = null;
        }
    }
}
