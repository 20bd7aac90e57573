// Stands in for the QueueWatcher host service (Common.Business.Global.QueueWatcher): the plug-in
// contract, the targets it offers, the settings of its command line and the directory processor
// that runs a worker once over each client folder of a work directory.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Common.Business.Global.QueueWatcher.Workflow;

namespace Common.Business.Global.QueueWatcher
{
    public interface IPlugin
    {
        string Description { get; }
        void Init(bool externalProcess);
        bool AreYou(Target target);
        IEnumerable<IWorker> GetWorkers(bool external);
        IEnumerable<DirectoryProcessor> GetProcessors();
        void CleanUpUploadedDir();
    }

    /// <summary>Ein Ziel des Dienstes: welches Plug-in es bedient und für welches System.</summary>
    public class Target
    {
        public string Plugin { get; set; }
        public string System { get; set; }

        public override string ToString() => Plugin + "/" + System;
    }

    public interface IWorker
    {
        Target Target { get; }
        bool ExecuteInSeparateProcess { get; }
        bool HasAnyWork(DirectoryInfo clientDir);

        /// <summary>Ein Durchlauf über den Mandantenordner.</summary>
        void DoWork(DirectoryInfo clientDir, long clientNumber, bool officeClient);
    }

    /// <summary>Die Einstellungen, mit denen der Dienst gestartet wurde (Argumente "Name=Wert").</summary>
    public class CommandLineArguments
    {
        public static CommandLineArguments Instance { get; } = new CommandLineArguments();

        public string DataPath { get; set; } = "";
        public string Id1 { get; set; } = "";

        private CommandLineArguments()
        {
            foreach (string arg in Environment.GetCommandLineArgs())
            {
                if (arg.StartsWith("DataPath=", StringComparison.OrdinalIgnoreCase))
                    DataPath = arg.Substring(9);
                else if (arg.StartsWith("Id1=", StringComparison.OrdinalIgnoreCase))
                    Id1 = arg.Substring(4);
            }
        }
    }

    /// <summary>
    /// Läuft über das Arbeitsverzeichnis: jeder Unterordner, dessen Name eine Mandantennummer ist,
    /// geht an den Worker (im selben Prozess, auch wenn er einen eigenen verlangt).
    /// </summary>
    public class DirectoryProcessor
    {
        public string Directory { get; }
        public Target Target { get; }
        public IPlugin Plugin { get; }
        public IWorker Worker { get; }
        private readonly TraceSource _trace;

        public DirectoryProcessor(string directory, Target target, TraceSource trace, IPlugin plugin, IWorker worker)
        {
            Directory = directory;
            Target = target;
            _trace = trace;
            Plugin = plugin;
            Worker = worker;
        }

        public void Process()
        {
            var dir = new DirectoryInfo(Directory);
            if (!dir.Exists)
                return;
            foreach (DirectoryInfo clientDir in dir.GetDirectories())
            {
                long clientNumber;
                if (!long.TryParse(clientDir.Name, out clientNumber))
                    continue;
                _trace.TraceEvent(TraceEventType.Verbose, 0, "Mandant " + clientNumber + ": " + Target);
                Worker.DoWork(clientDir, clientNumber, false);
            }
        }
    }
}
