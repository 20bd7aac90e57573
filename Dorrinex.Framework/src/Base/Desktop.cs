using System;
using System.Diagnostics;

namespace Dorrinex.Framework.Base
{
    /// <summary>
    /// Hands a file to the program the desktop opens it with: on Linux through xdg-open, as Mono's
    /// shell execute only runs executables. Throws (Win32Exception) when no viewer can be started.
    /// </summary>
    public static class Desktop
    {
        public static void Open(string file)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start(new ProcessStartInfo { UseShellExecute = false, FileName = "xdg-open", Arguments = "\"" + file + "\"" });
            else
                Process.Start(new ProcessStartInfo { UseShellExecute = true, FileName = file });
        }
    }
}
