using Dorrinex.Configuration;

namespace Dorrinex.App.ReWe.ValbeZa {
    /// <summary>
    /// One INI file: Read gives the value of a key in a section, empty when the file, section or key
    /// is missing; Write sets it (creating file and section).
    /// </summary>
    internal class IniFile {
        private readonly string _path;

        public IniFile(string path) {
            _path = path;
        }

        public string Read(string key, string section) {
            return IniAccess.GetIniEinstellung(section, key, string.Empty, _path);
        }

        public void Write(string key, string value, string section) {
            IniAccess.SetIniEinstellung(section, key, value, _path);
        }
    }
}
