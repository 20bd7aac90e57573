using System;
using System.IO;
using System.Linq;
using Common.Business.Global.QueueWatcher;
using Common.Business.ReWe.AutoImport.Plugin;
using weldevia;
using WeldeVia.Definitions;

/// <summary>
/// 011: what the QueueWatcher host does with the AutoImport plug-in: with the data file open, create
/// the plug-in, init it, offer it a target and run its processors once over the data folder
/// (&lt;DataPath&gt;\OfficeProfile\6\0\&lt;Kanzlei-Id&gt;\AutoImport); closing writes the imported bookings.
/// </summary>
internal static class AutoImport
{
    public static void Run(string[] args)
    {
        var connector = new BOLibraryConnector();
        BOLibrary library = connector.GetLibrary("berger", "", new DatabaseInformation { Datenbank = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Beispiel.xml") });
        IContext context = library.Lock();
        CommandLineArguments.Instance.DataPath = library.DataPath;
        CommandLineArguments.Instance.Id1 = library.GetKanzleiListe().First().KanzleiId.ToString();
        var plugin = new AutoImportPlugin();
        plugin.Init(false);
        var target = new Target { Plugin = "AutoImport", System = args.Length > 0 ? args[0] : "SmartConnect" };
        Console.WriteLine("{0}: {1} {2}", plugin.Description, target, plugin.AreYou(target) ? "übernommen" : "abgelehnt");
        foreach (DirectoryProcessor processor in plugin.GetProcessors())
            processor.Process();
        context.Dispose();
        connector.CloseLibrary();
    }
}
