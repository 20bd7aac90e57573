namespace Common.Business.Lohn.Data.Provider.WeldeVia
{
    using System;
    using System.IO;

    using Dorrinex.Configuration;
    using global::WeldeVia.Definitions;
    using global::weldevia;

    /// <summary>
    /// The providers' way to the business-object library. Create takes the library the program
    /// has connected (embedded: it is only borrowed for one call, DisposeEmbedded lets it go);
    /// without one it opens its own on the data file of the settings as the given user, which
    /// stays open until Dispose, unless detectConnectionType asks for the program's library only.
    /// </summary>
    internal class WeldeViaConnection : IDisposable
    {
        private          BOLibraryConnector _connector;

        private readonly bool               _detectConnectionType;

        private          bool               _embedded;

        private          IContext           _hostContext;

        private readonly string             _password;

        private readonly string             _user;

        internal WeldeViaConnection(string user, string password, bool detectConnectionType)
        {
            _user                 = user;
            _password             = password;
            _detectConnectionType = detectConnectionType;
        }

        public IBOLibrary BOLibrary { get; private set; }

        public void Create()
        {
            if (BOLibrary != null)
            {
                return;
            }

            BOLibrary = BOLibraryConnector.ReadLibrary();
            _embedded = BOLibrary != null;

            if (!_embedded && !_detectConnectionType)
            {
                var datei  = Path.Combine(ConfigValues.GetConfigValue(KnownConfigElement.LaunchPath), ConfigValues.GetConfigValue(KnownConfigElement.Datenbank));
                _connector = new BOLibraryConnector();
                BOLibrary  = _connector.GetLibrary(_user, _password, new DatabaseInformation { Datenbank = datei });
            }
        }

        /// <summary>
        /// A lock of its own; the program's lock, if it holds one, is taken up again by UnLock.
        /// </summary>
        public void Lock()
        {
            _hostContext = global::weldevia.BOLibrary.GetCurrentContext();
            BOLibrary.Lock();
        }

        /// <summary>
        /// Writes the changes to the data file and gives the lock back.
        /// </summary>
        public void UnLock()
        {
            BOLibrary.UnLock();

            if (_hostContext != null)
            {
                BOLibrary.ReLock(_hostContext);
                _hostContext = null;
            }
        }

        public void DisposeEmbedded()
        {
            if (_embedded)
            {
                BOLibrary = null;
                _embedded = false;
            }
        }

        public void Dispose()
        {
            DisposeEmbedded();

            if (_connector != null)
            {
                _connector.CloseLibrary();
                _connector = null;
                BOLibrary  = null;
            }
        }
    }
}
