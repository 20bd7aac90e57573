/*
 * Base class for providers that share one process-wide WeldeVia connection, created on first use
 * from the credentials of whichever instance reads Connection first.
 */
namespace Common.Business.Lohn.Data.Provider.WeldeVia
{
    using System;

    internal abstract class WeldeViaDataProvider : IDisposable
    {
        ~WeldeViaDataProvider()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Static, so derived instances share it and later credentials are ignored while it exists.
        /// </summary>
        private static WeldeViaConnection _Connection;

        private   bool                    _detectConnectionType;

        private   bool                    _disposed;

        private   string                  _password;

        private   string                  _user;



        internal WeldeViaDataProvider(string user, string password, bool detectConnectionType)
        {
            _user                 = user;
            _password             = password;
            _detectConnectionType = detectConnectionType;
        }

        protected WeldeViaConnection Connection
        {
            get
            {
                // After any instance's Dispose clears the connection, the next read creates a new
                // one with the current instance's credentials.
                if (_Connection == null)
                {
                    _Connection = new WeldeViaConnection(_user, _password, _detectConnectionType);
                }

                return _Connection;
            }
        }

        public  void Dispose()
        {
            this.Dispose(true);

            GC.SuppressFinalize(this);
        }



        protected virtual void Dispose(bool disposing)
        {
            if (_disposed) 
            {
                return;
            }

            // Only an explicit Dispose closes the shared connection, and it closes it for every
            // instance; the finalizer leaves it untouched.
            if (disposing)
            {
                if (_Connection != null) 
                {

                    _Connection.Dispose();
                    _Connection = null;
                }
            }

            _disposed = true;                                                 
        }
    }
}
