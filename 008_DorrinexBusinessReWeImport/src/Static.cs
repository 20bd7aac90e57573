using System.Reflection;

using Dorrinex.Diagnostics;


namespace Dorrinex.Business.ReWe.Import
{
    internal static class Static
    {
        /// <summary>
        /// Created once for the whole application, under the executing assembly's name, and shared
        /// by every trace call in this assembly.
        /// </summary>
        internal static TraceSource Trace = new TraceSource(Assembly.GetExecutingAssembly().GetName().Name);
    }
}
