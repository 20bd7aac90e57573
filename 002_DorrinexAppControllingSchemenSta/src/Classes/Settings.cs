/*
 * Keeps the window sizes of the two schema windows and stores them as XML at a static path.
 * Default loads from SettingsPath on first access and caches the instance. Save writes that cached
 * instance, then clears both the cache and the path, so SettingsPath must be set again before the
 * next access to Default. Loading and saving catch every exception and only print it to debug
 * output; a failed load returns a new instance with the field defaults.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace Dorrinex.App.Controlling.SchemenStamm.Classes
{
    /// <summary>
    /// XmlSerializer writes the four public int fields; the static members are never part of the
    /// XML.
    /// </summary>
    [Serializable()]
    public class Settings
    {
        // Fenstergrösse Kostenstellen-Schema
        public int KostenStellenSchemaWidth = 875;
        public int KostenStellenSchemaHeight = 600;
        // Fenstergrösse Zeilen-Schema
        public int ZeilenSchemaWidth = 800;
        public int ZeilenSchemaHeight = 600;

        [NonSerialized()]
        static private Settings _defaultInstance = null;
        [NonSerialized()]
        static private string _settingsPath = null;

        [XmlIgnore()]
        public static string SettingsPath
        {
            get
            {
                return _settingsPath;
            }
            set
            {
                _settingsPath = value;
            }
        }
        /// <summary>
        /// SettingsPath must be set before the first read; a missing or unreadable file gives the
        /// defaults 875x600 and 800x600.
        /// </summary>
        public static Settings Default
        {
            get
            {
                if (_defaultInstance != null)
                    return _defaultInstance;

                _defaultInstance = LoadFromFile<Settings>(_settingsPath);
                return _defaultInstance;
            }
        }

        /// <summary>
        /// Writes the cached _defaultInstance rather than this, so edits made on any other instance
        /// are not saved.
        /// </summary>
        public void Save()
        {
            SaveToFile<Settings>(_settingsPath, _defaultInstance);
            _defaultInstance = null;
            // From here a Default access loads from an empty path, which File.Open rejects; the
            // exception is caught and fresh defaults come back, unless SettingsPath is set again
            // first.
            SettingsPath = string.Empty;
        }

        /// <summary>
        /// T needs a parameterless constructor; that fresh instance is what comes back when the
        /// file is missing or cannot be deserialized.
        /// </summary>
        public static T LoadFromFile<T>(string fullPath) where T : new()
        {
            T t = new T();

            try
            {
                using (FileStream fs = File.Open(fullPath, FileMode.Open, FileAccess.Read))
                {
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
                    t = (T)xmlSerializer.Deserialize(fs);
                }
            }
            catch (Exception ex)
            {
                Debug.Print(ex.Message);
            }

            return t;
        }

        public static void SaveToFile<T>(string fullPath, T settings)
        {
            try
            {
                // FileMode.Create creates the file or truncates an existing one; failures such as
                // a missing directory are only printed.
                using (FileStream fs = File.Open(fullPath, FileMode.Create, FileAccess.Write))
                {
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
                    xmlSerializer.Serialize(fs, settings);
                }
            }
            catch (Exception ex)
            {
                Debug.Print(ex.Message);
            }
        }
    }
}
