using System;
using System.IO;
using System.Xml.Linq;
using WeldeVia.Definitions;
using weldevia;

namespace Dorrinex.Tests
{
    /// <summary>Schreibt eine Datendatei, öffnet sie über den BOLibraryConnector und sperrt (Lock).</summary>
    internal sealed class OffeneDaten : IDisposable
    {
        public readonly string Datei = Path.GetTempFileName();
        public readonly BOLibraryConnector Connector = new BOLibraryConnector();
        public readonly BOLibrary Library;
        readonly IContext m_Context;

        public OffeneDaten(params object[] inhalt)
        {
            new XDocument(new XElement("Dorrinex", inhalt)).Save(Datei);
            Library = Connector.GetLibrary("", "", new DatabaseInformation { Datenbank = Datei });
            m_Context = Library.Lock();
        }

        /// <summary>Ein nativer Block für das index-te Element name der Daten.</summary>
        public static unsafe T* Zeiger<T>(string name, int index = 0) where T : unmanaged =>
            Native.Store.New<T>(System.Linq.Enumerable.ElementAt(Native.Store.Root.Descendants(name), index));

        public void Dispose()
        {
            m_Context.Dispose();
            Connector.CloseLibrary();
            File.Delete(Datei);
        }
    }
}
