/*
 * Provides the assembly's shared trace source, named after the executing assembly.
 */
using System.Reflection;
using Dorrinex.Diagnostics;

namespace Dorrinex.Business.Abschluss.Base
{
    static class Static
    {
        internal static Dorrinex.Diagnostics.TraceSource Trace = new TraceSource(Assembly.GetExecutingAssembly().GetName().Name);
    }
}
