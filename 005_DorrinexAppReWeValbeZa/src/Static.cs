using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using Dorrinex.Configuration;
using Dorrinex.Diagnostics;

[assembly: InternalsVisibleTo("Dorrinex.Tests")]

namespace Dorrinex.App.ReWe.ValbeZa {
    internal static class Static {
        internal static TraceSource Trace = new TraceSource(Assembly.GetExecutingAssembly().GetName().Name);

        /// <summary>
        /// The folder "Config" in the data path, or in the program folder when no data path is set.
        /// </summary>
        internal static string ConfigDir = Path.Combine(ConfigValues.GetConfigValue(KnownConfigElement.DataPath).Length > 0 ? ConfigValues.GetConfigValue(KnownConfigElement.DataPath) : ConfigValues.GetConfigValue(KnownConfigElement.LaunchPath), "Config");

        internal static string GetConfigDir() {
            return ConfigDir;
        }
    }
}
