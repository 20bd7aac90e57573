/*
 * Worker that finds pending ".link" files in a client's import folder and passes them to a single
 * AutoImporter work item, running in a separate process. The target's system picks the folder:
 * "ErfassBuch" maps to the Habenbuchung import kind and any other value to LDV. HasAnyWork reports
 * work only when such a file exists and auto-import is enabled, either globally through an INI
 * file in the Steuerung folder or for this client through a marker file. Logging goes to the
 * worker trace methods in Static.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Dorrinex.Business.ReWe.Base;
using Dorrinex.Sys.Win32;
using Common.Business.Global.QueueWatcher;
using Common.Business.Global.QueueWatcher.Workflow;
using Common.Business.ReWe.AutoImport.Plugin.WorkItems;
using Common.Business.ReWe.AutoImport.Plugin;

namespace Common.Business.ReWe.AutoImport.Plugin
{
    class AutoImportWorker : AbstractDBWorker
    {
        private const string ErfassBuch = "ErfassBuch";
        private const string SmartConnect = "SmartConnect";
        private const string ToImport = "ToImport";
        private const string Steuerung = "Steuerung";
        private const string AutoImport = "AutoImport";
        private const string ExtEnabled = ".enabled";
        private const string FreigabeDateiName = "QWFreigabe.ini";
        private const string SectionFreigabe = "Enable";
        private const string KeyFreigabeErfassBuecher = "AutoImportAOCErfassungsbuecher";
        private const string KeyFreigabeSmartConnect = "AutoImportSMARTConnect";

        public override bool ExecuteInSeparateProcess => true;

        public AutoImportWorker(string parentDirectory, Target target, IPlugin parentPlugin) 
            : base(parentDirectory, target, Static.Trace, parentPlugin, int.MaxValue) 
        {}

        /// <summary>
        /// No per-client setup is needed, so work always proceeds.
        /// </summary>
        protected override bool InitWork(DirectoryInfo clientDir, long clientNumber, bool officeClient)
        {
            return true;
        }

        public override bool HasAnyWork(DirectoryInfo clientDir)
        {
            var hashSet = GetSupportedFileExtensions();
            // A null or empty extension set means no work is looked for.
            if (hashSet == null || !hashSet.Any())
            {
                return false;
            }

            var workDir = GetWorkDir(clientDir);
            if (workDir != null && workDir.Exists)
            {
                // The loop returns at the first extension that has a matching file, so the enable
                // check runs only when a ".link" file is present. A folder without one returns
                // false without reading the Steuerung folder.
                foreach (var ext in hashSet)
                {
                    if (workDir.EnumerateFiles("*" + ext).Any())
                    {
                        return CheckIsAutoImportEnabledMandant(workDir);
                    }
                }
            }
            return false;
        }

        protected override List<IWorkItem> CreateWorkItems()
        {
            return new List<IWorkItem>() { new AutoImporter(Target) };
        }

        protected override DirectoryInfo GetWorkDir(DirectoryInfo clientDir)
        {
            // Equals is case-sensitive, so "erfassbuch" maps to LDV. Example: the client dir
            // ...\AutoImport\123 with an LDV target gives
            // ...\AutoImport\123\ImportArtLDVToImport\.
            ImportArt importArt = (Target.System.Equals(ErfassBuch) ? ImportArt.ImportArtHabenbuechung : ImportArt.ImportArtLDV);
            return new DirectoryInfo(System.IO.Path.Combine(clientDir.FullName, importArt.ToString() + @"ToImport\"));
        }

        protected override HashSet<string> GetSupportedFileExtensions()
        {
            // Only ".link" files count as work; HasAnyWork checks for them with the pattern
            // "*.link".
            return new HashSet<string> { ".link" };
        }

        public override WorkflowFileContent ReadFileContent(string fileName)
        {
            return null;
        }

        protected override void FinishBatch()
        {}

        protected override void ExitWork()
        {}

        public override void LogMessage(TraceEventType traceEventType, string fkt, string file, string message)
        {
	        // Only Error, Warning and Information are forwarded; Verbose, Critical and other
	        // levels are dropped.
	        switch (traceEventType)
	        {
		        case TraceEventType.Error:
			        Static.TraceWorkerError(fkt, file, message, Target);
			        break;
		        case TraceEventType.Warning:
			        Static.TraceWorkerWarning(fkt, file, message, Target);
			        break;
		        case TraceEventType.Information:
			        Static.TraceWorkerInformation(fkt, file, message, Target);
			        break;
	        }
        }

        public override void LogMessageAsIs(TraceEventType traceEventType, string message)
        {
            Static.TraceWorkerAsIs(traceEventType, message);
        }

        /// <summary>
        /// Example: for ...\AutoImport\123\ImportArtLDVToImport\ the import kind is "ImportArtLDV",
        /// the client number is "123", and the control folder is ...\AutoImport\Steuerung, cut off
        /// after the first "AutoImport" in the full path. If that folder is missing, auto-import
        /// counts as disabled.
        /// </summary>
        private bool CheckIsAutoImportEnabledMandant(DirectoryInfo importDir)
        {
            var isEnabled = false;
            // Removing "ToImport" from the folder name leaves the import kind, which the per-client
            // check uses. The global check takes the target's system, which has to be SmartConnect
            // or ErfassBuch, or it logs an error and fails.
            var target = importDir.Name.TrimEnd('\\').Replace(ToImport, "");
            if (importDir.Parent != null)
            {
                var clientNr = importDir.Parent.Name.TrimEnd('\\');
                var arbeitsverzeichnis =
                    System.IO.Path.Combine(importDir.FullName.Substring(0, importDir.FullName.IndexOf(AutoImport, StringComparison.Ordinal) + AutoImport.Length), Steuerung);
                if (Directory.Exists(arbeitsverzeichnis))
                {
                    // The global switch is checked first; the client marker files are searched
                    // only when the global switch is off.
                    isEnabled = IsAutoImportEnabledGlobal(arbeitsverzeichnis, Target.System)
                                || IsMandantEnabled(arbeitsverzeichnis, clientNr, target);
                }
            }
            return isEnabled;
        }

        private bool IsMandantEnabled(string pathToSteuerung, string clientNr, string target)
        {
            if (!Directory.Exists(pathToSteuerung))
            {
                return false;
            }

            // Example: client "123" and kind "ImportArtLDV" give "*123_ImportArtLDV.enabled". The
            // leading wildcard lets any prefix match, so "x123_ImportArtLDV.enabled" also enables
            // client 123.
            var filter = "*" + clientNr + "_" + target + ExtEnabled;
            return Directory.GetFiles(pathToSteuerung, filter).Any();
        }

        private bool IsAutoImportEnabledGlobal(string pathToSteuerung, string target)
        {
            if (!Directory.Exists(pathToSteuerung))
            {
                return false;
            }

            // The global switch lives in QWFreigabe.ini, section "Enable", with one key for each
            // system.
            var destinationFile = System.IO.Path.Combine(pathToSteuerung, FreigabeDateiName);
            if (!File.Exists(destinationFile))
            {
                return false;
            }

            var iniFile = new IniFile(destinationFile);
            if (target.Equals(SmartConnect))
            {
                // A missing key reads as "0". Only the exact value "1" enables the import; "true"
                // or " 1" does not.
                return iniFile.ReadIni(SectionFreigabe, KeyFreigabeSmartConnect, "0").Equals("1");
            }
            if (target.Equals(ErfassBuch))
            {
                return iniFile.ReadIni(SectionFreigabe, KeyFreigabeErfassBuecher, "0").Equals("1");
            }

            // For a system other than SmartConnect or ErfassBuch, the system name itself is logged
            // as the error text.
            LogMessage(TraceEventType.Error, "IsAutoImportEnabledGlobal", "AutoImportWorker", target);

            return false;
        }
    }
}
