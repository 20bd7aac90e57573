using System;

namespace WeldeVia.Definitions
{
    /// <summary>
    /// Connects a hosted part to the library the program opened (ConnOpen): an embedded library of
    /// weldevia over its data (found by name: weldevia builds on this assembly), which is the
    /// connector's library until it is closed or disposed and then gives the program's library and
    /// context back; null when no library is open. The parts name it ResourceConnection, the name
    /// of the namespace that holds the helper's ConnectionType.
    /// </summary>
    public static class ResourceConnector
    {
        public enum ConnectionType
        {
            ConnOpen
        }

        public static IBOLibrary ConnectToLibrary(ConnectionType connectionType)
        {
            Type embedded = Type.GetType("weldevia.BOLibraryEmbedded, weldevia", true);
            IBOLibrary library = (IBOLibrary)Activator.CreateInstance(embedded);
            if ((bool)embedded.GetMethod("Embed").Invoke(library, null))
                return library;
            library.Dispose();
            return null;
        }
    }
}
