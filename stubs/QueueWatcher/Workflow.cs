// Stands in for the QueueWatcher workflow (Common.Business.Global.QueueWatcher.Workflow): work
// files, work items and the base worker that runs one batch over a client folder.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace Common.Business.Global.QueueWatcher.Workflow
{
    public class WorkFile
    {
        public WorkFile(string path)
        {
            CurrentFile = new FileInfo(path);
        }

        public FileInfo CurrentFile { get; }
        public string CurrentFilePath => CurrentFile.FullName;
    }

    public class WorkflowFileContent
    {
    }

    public interface IWorkItem
    {
        WorkFile CurrentWorkFile { get; }
        bool AreYou(WorkFile workFile);
        bool PreProcess(long clientNumber, bool officeClient);
        bool Process(long clientNumber, bool officeClient);
        bool PostProcess();
        bool Finish();
    }

    /// <summary>
    /// Ein Durchlauf über einen Mandantenordner: InitWork, HasAnyWork, CreateWorkItems, je Datei des
    /// Arbeitsordners (höchstens maxFiles) PreProcess/Process/PostProcess des Work-Items, das sie
    /// annimmt, dann Finish jedes Items, FinishBatch und ExitWork.
    /// </summary>
    public abstract class AbstractDBWorker : IWorker
    {
        private readonly int _maxFiles;

        protected AbstractDBWorker(string parentDirectory, Target target, TraceSource trace, IPlugin parentPlugin, int maxFiles)
        {
            ParentDirectory = parentDirectory;
            Target = target;
            Trace = trace;
            ParentPlugin = parentPlugin;
            _maxFiles = maxFiles;
        }

        public string ParentDirectory { get; }
        public Target Target { get; }
        public TraceSource Trace { get; }
        public IPlugin ParentPlugin { get; }

        public abstract bool ExecuteInSeparateProcess { get; }
        protected abstract bool InitWork(DirectoryInfo clientDir, long clientNumber, bool officeClient);
        public abstract bool HasAnyWork(DirectoryInfo clientDir);
        protected abstract List<IWorkItem> CreateWorkItems();
        protected abstract DirectoryInfo GetWorkDir(DirectoryInfo clientDir);
        protected abstract HashSet<string> GetSupportedFileExtensions();
        public abstract WorkflowFileContent ReadFileContent(string fileName);
        protected abstract void FinishBatch();
        protected abstract void ExitWork();
        public abstract void LogMessage(TraceEventType traceEventType, string fkt, string file, string message);
        public abstract void LogMessageAsIs(TraceEventType traceEventType, string message);

        public void DoWork(DirectoryInfo clientDir, long clientNumber, bool officeClient)
        {
            if (!InitWork(clientDir, clientNumber, officeClient))
                return;
            if (HasAnyWork(clientDir))
            {
                List<IWorkItem> items = CreateWorkItems();
                HashSet<string> extensions = GetSupportedFileExtensions();
                IEnumerable<FileInfo> files = GetWorkDir(clientDir).GetFiles()
                    .Where(f => extensions.Contains(f.Extension, StringComparer.OrdinalIgnoreCase))
                    .OrderBy(f => f.Name).Take(_maxFiles);
                foreach (FileInfo file in files)
                {
                    var workFile = new WorkFile(file.FullName);
                    IWorkItem item = items.FirstOrDefault(i => i.AreYou(workFile));
                    if (item == null)
                        continue;
                    if (!(item.PreProcess(clientNumber, officeClient) && item.Process(clientNumber, officeClient) && item.PostProcess()))
                        LogMessage(TraceEventType.Error, "DoWork", file.FullName, "Verarbeitung fehlgeschlagen");
                }
                foreach (IWorkItem item in items)
                {
                    item.Finish();
                    (item as IDisposable)?.Dispose();
                }
                FinishBatch();
            }
            ExitWork();
        }
    }
}
