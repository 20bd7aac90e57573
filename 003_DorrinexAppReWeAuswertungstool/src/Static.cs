/*
 * Provides one shared trace source, named after the executing assembly, for logging across the
 * tool.
 */
namespace Dorrinex.App.ReWe.Auswertungstool
{
    using System.Reflection;

    using Dorrinex.Diagnostics;

    internal static class Static
    {
        internal static TraceSource Trace = new TraceSource(Assembly.GetExecutingAssembly().GetName().Name);
    }
}
