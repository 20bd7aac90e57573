/*
 * Shared trace state and helpers for the plugin: one trace source named after the executing
 * assembly, and a flag that decides whether each message is also written to the console. The
 * standard methods write semicolon-separated lines of local timestamp, level, target, work-file
 * path, calling method and text, and they find the calling method by walking the stack. The worker
 * methods instead take the function and file names from their caller and prefix the text with
 * "[Worker]". ConsoleOutput is read on every call, so changing it through the plugin's Init takes
 * effect at once.
 */
using Common.Business.Global.QueueWatcher;
using System;
using System.Diagnostics;
using System.Reflection;
using Common.Business.Global.QueueWatcher.Workflow;
using Dorrinex.Diagnostics;

namespace Common.Business.ReWe.AutoImport.Plugin
{
	internal static class Static
	{
		/// <summary>
		/// Defaults to true until AutoImportPlugin.Init sets it, to false for an external process.
		/// </summary>
		internal static bool ConsoleOutput = true;
		/// <summary>
		/// The source takes the assembly name, so trace listener configuration has to use that
		/// name.
		/// </summary>
		internal static Dorrinex.Diagnostics.TraceSource Trace = new Dorrinex.Diagnostics.TraceSource(Assembly.GetExecutingAssembly().GetName().Name);

		#region Trace-Methoden

        #region Standard-Verarbeitungsprotokoll

        public static void TraceVerbose(string text, Target target, WorkFile workFile = null)
        {
            string callingFunction = GetCallingFunction();
            // A null target or work file becomes an empty field, so every line keeps the same
            // number of columns.
            string traceTarget = target?.ToString() ?? "";
            string traceWorkFile = workFile?.CurrentFilePath ?? "";
            // The timestamp uses format yyyy-MM-dd HH:mm:ss in local time, without milliseconds.
            Trace.TraceEvent(TraceEventType.Verbose, 0, string.Format("{0:yyyy-MM-dd HH:mm:ss};Verbose;{1};{2};{3};{4}", DateTime.Now, traceTarget, traceWorkFile, callingFunction, text));

            if (ConsoleOutput)
                Console.WriteLine("Verbose: " + text);
        }

        public static void TraceInformation(string text, Target target, WorkFile workFile = null)
        {
            string callingFunction = GetCallingFunction();
            string traceTarget = target?.ToString() ?? "";
            string traceWorkFile = workFile?.CurrentFilePath ?? "";

            Trace.TraceInformation(string.Format("{0:yyyy-MM-dd HH:mm:ss};Info;{1};{2};{3};{4}", DateTime.Now, traceTarget, traceWorkFile, callingFunction, text));

            if (ConsoleOutput)
                Console.WriteLine("Info: " + text);
        }

        public static void TraceWarning(string text, Target target, WorkFile workFile = null)
        {
            string callingFunction = GetCallingFunction();
            string traceTarget = target?.ToString() ?? "";
            string traceWorkFile = workFile?.CurrentFilePath ?? "";

            Trace.TraceEvent(TraceEventType.Warning, 0, string.Format("{0:yyyy-MM-dd HH:mm:ss};Warning;{1};{2};{3};{4}", DateTime.Now, traceTarget, traceWorkFile, callingFunction, text));

            if (ConsoleOutput)
                Console.WriteLine("Warn: " + text);
        }

        public static void TraceError(string text, Target target, WorkFile workFile = null)
        {
            string callingFunction = GetCallingFunction();
            string traceTarget = target?.ToString() ?? "";
            string traceWorkFile = workFile?.CurrentFilePath ?? "";

            Trace.TraceEvent(TraceEventType.Error, 0, string.Format("{0:yyyy-MM-dd HH:mm:ss};Error;{1};{2};{3};{4}", DateTime.Now, traceTarget, traceWorkFile, callingFunction, text));

            if (ConsoleOutput)
                Console.WriteLine("Error: " + text);
        }

        /// <summary>
        /// The exception is formatted through its ToString, so the message, inner exceptions and
        /// stack trace all land in the last field and can span several lines.
        /// </summary>
        public static void TraceError(Exception e, Target target, WorkFile workFile = null)
        {
            string callingFunction = GetCallingFunction();
            string traceTarget = target?.ToString() ?? "";
            string traceWorkFile = workFile?.CurrentFilePath ?? "";

            Trace.TraceEvent(TraceEventType.Error, 0, string.Format("{0:yyyy-MM-dd HH:mm:ss};Error;{1};{2};{3};{4}", DateTime.Now, traceTarget, traceWorkFile, callingFunction, e));

            if (ConsoleOutput)
                Console.WriteLine($"Error: {e}");
        }
        #endregion

        #region Worker-Protokoll

        public static void TraceWorkerInformation(string fkt, string file, string text, Target target)
        {
            // The function name comes from the caller instead of the stack; null names and files
            // become empty fields, keeping the column layout.
            fkt = fkt ?? "";
            string targetText = target?.ToString() ?? "";
            file = file ?? "";
            Trace.TraceEvent(TraceEventType.Information, 0, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ";Info;" + targetText + ";" + file + ";" + fkt + ";[Worker] " + text);

            if (ConsoleOutput)
                Console.WriteLine("Info: [Worker] " + text);
        }

        public static void TraceWorkerWarning(string fkt, string file, string text, Target target)
        {
            fkt = fkt ?? "";
            string targetText = target?.ToString() ?? "";
            file = file ?? "";
            Trace.TraceEvent(TraceEventType.Warning, 0, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ";Warning;" + targetText + ";" + file + ";" + fkt + ";[Worker] " + text);

            if (ConsoleOutput)
                Console.WriteLine("Warn: [Worker] " + text);
        }

        public static void TraceWorkerError(string fkt, string file, string text, Target target)
        {
            fkt = fkt ?? "";
            string targetText = target?.ToString() ?? "";
            file = file ?? "";
            Trace.TraceEvent(TraceEventType.Error, 0, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ";Error;" + targetText + ";" + file + ";" + fkt + ";[Worker] " + text);

            if (ConsoleOutput)
                Console.WriteLine("Error: [Worker] " + text);
        }

        public static void TraceWorkerAsIs(TraceEventType traceEventType, string message)
        {
	        // The message is written unchanged, with no timestamp, target or "[Worker]" tag in the
	        // trace line; only the console copy gets the tag.
	        Trace.TraceEvent(traceEventType, 0, message);

	        if (ConsoleOutput)
		        Console.WriteLine(string.Format("{0}: [Worker] {1}", traceEventType, message));
        }
        
        #endregion
        
        /// <summary>
        /// Frame 0 is this method, frame 1 the Trace method and frame 2 its caller, so this helper
        /// must be called directly from a public Trace method. A frame index past the end of the
        /// stack yields null and an empty name.
        /// </summary>
        private static string GetCallingFunction()
        {
            var method = new StackTrace().GetFrame(2)?.GetMethod();
            if (method != null)
                return $"{method.DeclaringType}.{method.Name}";

            return "";
        }
        #endregion
    }
}
