using System.Reflection;

using Dorrinex.Diagnostics;

namespace Dorrinex.App.ReWe.KontoBrowser
{   internal static class Static
	{   internal static TraceSource Trace = new TraceSource(Assembly.GetExecutingAssembly().GetName().Name);
	}
}
