using System;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

using Dorrinex.Configuration;
using Dorrinex.Diagnostics;
using Dorrinex.Sys;


namespace Dorrinex.Business.ReWe.OPWriter
{
    internal static class Static
    {
        /// <summary>Returns the configured launch path of the application.</summary>
        internal static string GetDataPath()
        {
            return ConfigValues.GetConfigValue(KnownConfigElement.LaunchPath);
        }

        /// <summary>Remove all non-digits from a string.</summary>
        /// <param name="text">The string to filter</param>
        /// <returns>The string <paramref name="text"/> with non-digits removed. If parameter null or empty, it is returned unchanged.</returns>
        internal static string GetNumericString(string text)
        {
            string s = text;
            if (!string.IsNullOrEmpty(s))
                s = Regex.Replace(s, "[^\\d]", "");
            return s;
        }

        /// <summary>
        /// Created once for the whole application, under the executing assembly's name, and shared
        /// by every trace call in this assembly.
        /// </summary>
        internal static TraceSource Trace = new TraceSource(Assembly.GetExecutingAssembly().GetName().Name);
    }
}
