/*
 * Loads a fixed list of Dorrinex assemblies by name, one after another, and logs the start and end
 * as information events and any exception as an error event with id 1.
 */
using System.Diagnostics;

internal class InitializationThread
{
    /// <summary>
    /// Catches per assembly, so one failed load is traced and the remaining loads in LoadAssemblies
    /// still run.
    /// </summary>
    private void LoadAssembly(string assembly, TraceSource ts)
    {
        try
        {
            System.Reflection.Assembly.Load(assembly);
        }
        catch (System.Exception exception)
        {
            ts.TraceEvent(TraceEventType.Error, 1, exception.ToString());
        }
    }

    /// <summary>
    /// stateInfo is unused. Assemblies load in the listed order, and any failure is traced under
    /// the Dorrinex.exe source.
    /// </summary>
    public void LoadAssemblies(object stateInfo)
    {
        TraceSource trace = new TraceSource("Dorrinex.exe");
        // LoadAssembly already catches load failures, so this catch sees exceptions raised while
        // tracing.
        try
        {
            trace.TraceEvent(TraceEventType.Information, 1, "Assembly loading begin");
            LoadAssembly("Dorrinex.Windows.DX", trace);
            LoadAssembly("Dorrinex.Windows.Forms", trace);
            LoadAssembly("Dorrinex.Configuration", trace);
            LoadAssembly("Dorrinex.IO", trace);
            LoadAssembly("Dorrinex.Resources.Images", trace);
            LoadAssembly("Dorrinex.Resources.ImageCollections", trace);
            trace.TraceEvent(TraceEventType.Information, 1, "Assembly loading end");
        }
        catch (System.Exception exception)
        {
            trace.TraceEvent(TraceEventType.Error, 1, exception.ToString());
        }
    }
}
