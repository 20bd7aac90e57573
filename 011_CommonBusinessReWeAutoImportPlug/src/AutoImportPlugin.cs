/*
 * Queue-watcher plugin that claims every target whose plugin name is "autoimport" and builds one
 * auto-import worker or directory processor for each claimed target. AreYou is what fills Targets,
 * so it has to run before GetWorkers or GetProcessors, which otherwise return empty lists. Both
 * builders use the same work directory, which comes from the command-line data path and Id1. Init
 * decides whether trace output is also echoed to the console.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Common.Business.Global.QueueWatcher;

namespace Common.Business.ReWe.AutoImport.Plugin
{
	public class AutoImportPlugin : IPlugin
	{
		public List<Target> Targets { get; private set; }
		
		public string Description => "Rechnungswesen - Automatischer Import";
		
		public AutoImportPlugin()
		{
			Targets = new List<Target>();
			
			Static.Trace.TraceEvent(TraceEventType.Warning, 0, "----------------------------- Load AutoImport PlugIn -----------------------------------------------------------------------");
		}
		
		public void Init(bool externalProcess)
		{
			// Console echo is on only when running in-process; an external process writes to the
			// trace source alone.
			Static.ConsoleOutput = !externalProcess;
			
			Static.TraceWarning("AutoImportPlugin geladen", null);
		}
		
		public bool AreYou(Target target)
		{
			// The comparison ignores case, so "AutoImport" also matches. Each matching call adds
			// the target again, so a target offered twice yields two workers.
			if (target.Plugin.ToLower() != "autoimport")
			{
				return false;
			}

			Targets.Add(target);
			return true;
		}
		
		public IEnumerable<IWorker> GetWorkers(bool external)
		{
			var workers = new List<IWorker>();
			foreach (var target in Targets)
			{
				// Every target gets the same directory:
				// DataPath\OfficeProfile\6\0\<Id1>\AutoImport.
				var defaultWorkDirectory = Path.Combine(CommandLineArguments.Instance.DataPath, @"OfficeProfile\6\0\" + CommandLineArguments.Instance.Id1 + @"\AutoImport");
				workers.Add(new AutoImportWorker(defaultWorkDirectory, target, this));
			}
			return workers;
		}

		public IEnumerable<DirectoryProcessor> GetProcessors()
		{
			var workers = new List<DirectoryProcessor>();
			foreach (var target in Targets)
			{
				var defaultWorkDirectory = Path.Combine(CommandLineArguments.Instance.DataPath, @"OfficeProfile\6\0\" + CommandLineArguments.Instance.Id1 + @"\AutoImport");
				// Each processor wraps its own new worker instance rather than sharing one.
				workers.Add(new DirectoryProcessor(defaultWorkDirectory, target, Static.Trace, this, new AutoImportWorker(defaultWorkDirectory, target, this)));
			}
			return workers;
		}

		public void CleanUpUploadedDir()
		{
		}
	}
}
