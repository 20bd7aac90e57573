using Dorrinex.Configuration;

namespace Dorrinex.Sys.Win32
{
    /// <summary>
    /// An INI file read as GetPrivateProfileString reads it: a missing file, section or key gives
    /// the default.
    /// </summary>
    public class IniFile
    {
        private readonly string _path;

        public IniFile(string path)
        {
            _path = path;
        }

        public string ReadIni(string section, string key, string defaultValue)
        {
            return IniAccess.GetIniEinstellung(section, key, defaultValue, _path);
        }
    }
}
