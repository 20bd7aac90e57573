/*
 * Holds one shared trace source for this assembly, named after the executing assembly.
 */
using System.Reflection;

namespace Dorrinex.App.ReWe.IniSettings
{
    internal static class Static
    {
        internal static Dorrinex.Diagnostics.TraceSource Trace = new Dorrinex.Diagnostics.TraceSource(Assembly.GetExecutingAssembly().GetName().Name);
    }
}
