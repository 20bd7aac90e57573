namespace Dorrinex.Diagnostics
{
    /// <summary>
    /// A trace source of the program; its switch and listeners come from the configuration file.
    /// </summary>
    public class TraceSource : System.Diagnostics.TraceSource
    {
        public TraceSource(string name)
            : base(name)
        {
        }
    }
}
