using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Dorrinex.Configuration
{
    public enum KnownConfigElement
    {
        LaunchPath,
        DataPath,
        DocumentFolder,
        CommonApplicationData,
        Datenbank,
        Benutzer,
        Passwort
    }

    /// <summary>
    /// The program's settings: lines "name=value" in Dorrinex.settings next to the program, then
    /// "name=value" arguments of the command line, which win.
    /// </summary>
    public static class ConfigValues
    {
        private static Dictionary<string, string> _values;

        private static Dictionary<string, string> Values
        {
            get
            {
                if (_values == null)
                {
                    var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dorrinex.settings");
                    var lines = new List<string>();
                    if (File.Exists(file))
                        lines.AddRange(File.ReadAllLines(file));
                    lines.AddRange(Environment.GetCommandLineArgs());
                    foreach (string line in lines)
                    {
                        int pos = line.IndexOf('=');
                        if (pos > 0 && !line.TrimStart().StartsWith("#"))
                            values[line.Substring(0, pos).Trim()] = line.Substring(pos + 1).Trim();
                    }
                    _values = values;
                }
                return _values;
            }
        }

        public static string GetConfigValue(KnownConfigElement element)
        {
            string value;
            if (Values.TryGetValue(element.ToString(), out value))
                return element == KnownConfigElement.CommonApplicationData ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, value) : value;
            switch (element)
            {
                case KnownConfigElement.LaunchPath:
                    return AppDomain.CurrentDomain.BaseDirectory;
                case KnownConfigElement.DocumentFolder:
                    return Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                case KnownConfigElement.CommonApplicationData:
                    return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            }
            return string.Empty;
        }

        /// <summary>
        /// Writes the path set for a destination (ZMISDATA, SRZIMPORT, ...) into the buffer, cut to
        /// its size; an unknown destination gives an empty buffer.
        /// </summary>
        public static void DestinationManagerGetValue(string destination, StringBuilder value, int size)
        {
            string path;
            value.Length = 0;
            if (Values.TryGetValue(destination, out path))
                value.Append(path.Length < size ? path : path.Substring(0, size - 1));
        }
    }

    public static class IniAccess
    {
        /// <summary>
        /// Reads key=value of a [section] of an INI file; a missing file, section or key gives the
        /// default.
        /// </summary>
        public static string GetIniEinstellung(string section, string key, string defaultValue, string path)
        {
            if (!File.Exists(path))
                return defaultValue;
            bool inSection = false;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                else if (inSection && line.IndexOf('=') > 0 && string.Equals(line.Substring(0, line.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return line.Substring(line.IndexOf('=') + 1).Trim();
            }
            return defaultValue;
        }

        /// <summary>The keys of a [section] of an INI file, in file order; none when it is missing.</summary>
        public static List<string> GetIniSchluessel(string section, string path)
        {
            var keys = new List<string>();
            bool inSection = false;
            foreach (string raw in File.Exists(path) ? File.ReadAllLines(path) : new string[0])
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                else if (inSection && line.IndexOf('=') > 0)
                    keys.Add(line.Substring(0, line.IndexOf('=')).Trim());
            }
            return keys;
        }

        /// <summary>
        /// Writes key=value into a [section] of an INI file: replaces the key's line, else adds it at
        /// the end of the section, else adds the section; creates the file and its folder.
        /// </summary>
        public static void SetIniEinstellung(string section, string key, string value, string path)
        {
            var lines = new List<string>(File.Exists(path) ? File.ReadAllLines(path) : new string[0]);
            int sectionEnd = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                else if (inSection && line.IndexOf('=') > 0 && string.Equals(line.Substring(0, line.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    lines[i] = key + "=" + value;
                    sectionEnd = -2;
                    break;
                }
                if (inSection && line.Length > 0)
                    sectionEnd = i + 1;
            }
            if (sectionEnd >= 0)
                lines.Insert(sectionEnd, key + "=" + value);
            else if (sectionEnd == -1)
                lines.AddRange(new[] { "[" + section + "]", key + "=" + value });
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            File.WriteAllLines(path, lines);
        }
    }
}

namespace Dorrinex.Configuration.Installations
{
    /// <summary>
    /// The version status of an installation; nothing loads one here (see DorrinexVersionStatusInfo).
    /// </summary>
    public class AdWkVersionStatus
    {
    }
}
