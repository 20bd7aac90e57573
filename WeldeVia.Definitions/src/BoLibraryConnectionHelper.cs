using System;

namespace WeldeVia.Definitions
{
    /// <summary>
    /// Gives a screen the library the program has opened (weldevia's BOLibraryConnector); the
    /// library stays the program's, so disposing the helper does not close it.
    /// </summary>
    public class BoLibraryConnectionHelper : IDisposable
    {
        public BoLibraryConnectionHelper()
        {
            Type connector = Type.GetType("weldevia.BOLibraryConnector, weldevia");
            BoLibrary = connector?.GetMethod("ReadLibrary").Invoke(null, null) as IBOLibrary;
        }

        public IBOLibrary BoLibrary { get; protected set; }

        public void Dispose()
        {
            BoLibrary = null;
        }
    }
}
