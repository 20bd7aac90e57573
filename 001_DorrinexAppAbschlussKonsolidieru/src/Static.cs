/*
 * Holds one shared TraceSource, named after the executing assembly, for this namespace's
 * diagnostics.
 */
using System.Reflection;
using Dorrinex.Diagnostics;
namespace Dorrinex.App.Abschluss.Konsolidierung
{
    internal static class Static
    {
        internal static TraceSource Trace = new TraceSource(Assembly.GetExecutingAssembly().GetName().Name);
    }
}
