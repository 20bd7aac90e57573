using System.Reflection;
using Dorrinex.Diagnostics;

namespace Dorrinex.App.ReWe.StatusBuchhaltung
{
    internal static class Static
    {
        /// <summary>
        /// One trace source, named after this assembly, shared by the whole namespace.
        /// </summary>
        internal static TraceSource Trace = new TraceSource(Assembly.GetExecutingAssembly().GetName().Name);
    }
}
