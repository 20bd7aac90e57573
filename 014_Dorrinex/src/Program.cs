using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Dorrinex.Configuration;
using Dorrinex.Framework.Base;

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
        Application.Run(mainFrame);
        if (ApplicationFactory.IsInitialized)
            ApplicationFactory.Application.DebugConsoleVisible = false;
    }

    private static string Ziel(string destination)
    {
        var value = new StringBuilder(1024);
        ConfigValues.DestinationManagerGetValue(destination, value, 1024);
        return value.ToString();
    }
}
