using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Dorrinex.Configuration;
using Dorrinex.Framework.Base;
using WeldeVia.Definitions;
using weldevia;

[assembly: InternalsVisibleTo("Dorrinex.Tests")]

/// <summary>
/// The start of Dorrinex.exe: what the native start did with this part's classes, then the main
/// window.
/// </summary>
internal static class Program
{
    [STAThread]
    private static void Main()
    {
        Application.EnableVisualStyles();
        ThreadPool.QueueUserWorkItem(new InitializationThread().LoadAssemblies);
        ThreadPool.QueueUserWorkItem(new OfficeRegistryInitThread(ConfigValues.GetConfigValue(KnownConfigElement.LaunchPath), Ziel("MASTERCMS"), Ziel("CUSTOMCMS"),
            ConfigValues.GetConfigValue(KnownConfigElement.DataPath), Ziel("VORLAGEN"), Ziel("DBPATH"), Ziel("EXCELADDIN")).SaveTrustedLocations);
        var mainFrame = new MainFrame();
        DorrinexVersionStatusInfo.CreateInstance(mainFrame.Handle);
        ApplicationFactory.Application = mainFrame;
        using (var connector = new BOLibraryConnector())
        {
            IContext context = OeffneDaten(connector, mainFrame);
            if (context == null)
            {
                MessageBox.Show("Die Daten " + ConfigValues.GetConfigValue(KnownConfigElement.Datenbank) + " lassen sich nicht öffnen.", "Dorrinex");
                return;
            }
            Application.Run(mainFrame);
            context.Dispose();
        }
        if (ApplicationFactory.IsInitialized)
            ApplicationFactory.Application.DebugConsoleVisible = false;
    }

    /// <summary>
    /// Opens the data file of the settings (relative to the program) as the set user, locks the
    /// library and lists its clients in the main window; null when it does not open.
    /// </summary>
    internal static IContext OeffneDaten(BOLibraryConnector connector, MainFrame mainFrame)
    {
        string datei = System.IO.Path.Combine(ConfigValues.GetConfigValue(KnownConfigElement.LaunchPath), ConfigValues.GetConfigValue(KnownConfigElement.Datenbank));
        BOLibrary library = connector.GetLibrary(ConfigValues.GetConfigValue(KnownConfigElement.Benutzer), ConfigValues.GetConfigValue(KnownConfigElement.Passwort), new DatabaseInformation { Datenbank = datei });
        if (library == null || !library.IsOpen())
            return null;
        IContext context = library.Lock();
        foreach (IMandant mandant in library.GetMandantenListe())
            mainFrame.Mandant.Items.Add(mandant.MandantNr + " " + mandant.Name);
        return context;
    }

    private static string Ziel(string destination)
    {
        var value = new StringBuilder(1024);
        ConfigValues.DestinationManagerGetValue(destination, value, 1024);
        return value.ToString();
    }
}
