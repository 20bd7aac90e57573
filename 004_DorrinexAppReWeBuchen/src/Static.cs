/*
 * Holds one shared trace source, named after the executing assembly, for tracing.
 */
using System.Reflection;
using Dorrinex.Diagnostics;

namespace Dorrinex.App.ReWe.Buchen
{
    internal static class Static
    {
        internal static TraceSource Trace = new (Assembly.GetExecutingAssembly().GetName().Name);
    }
}
