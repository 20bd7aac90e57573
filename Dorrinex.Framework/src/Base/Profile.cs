using System;
using System.IO;
using System.Xml.Serialization;
using Dorrinex.Configuration;

namespace Dorrinex.Framework.Base
{
    public enum ProfileType
    {
        Domain,
        User,
        Application
    }

    /// <summary>
    /// Names a profile folder: kind of profile, module and the owner (a type or a name).
    /// </summary>
    public class ProfileContext
    {
        public ProfileContext(ProfileType type, ModuleNumber module, Type owner)
            : this(type, module, owner.FullName)
        {
        }

        /// <summary>A type's profile; a number other than 0 is added to its folder name.</summary>
        public ProfileContext(ProfileType type, ModuleNumber module, int number, Type owner)
            : this(type, module, number == 0 ? owner.FullName : owner.FullName + "_" + number)
        {
        }

        public ProfileContext(ProfileType type, ModuleNumber module, string name)
        {
            Type = type;
            Module = module;
            Name = name;
        }

        public ProfileType Type { get; private set; }
        public ModuleNumber Module { get; private set; }
        public string Name { get; private set; }
    }

    /// <summary>
    /// Profile files under the data path (else the local application data) in
    /// Profile\&lt;type&gt;\&lt;module&gt;\&lt;name&gt;.
    /// </summary>
    public static class ProfileHelper
    {
        public static string GetProfileLocation(ProfileContext context)
        {
            string root = ConfigValues.GetConfigValue(KnownConfigElement.DataPath);
            if (root.Length == 0)
                root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Dorrinex");
            string dir = Path.Combine(root, "Profile", context.Type.ToString(), context.Module.ToString(), context.Name);
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>The object stored in the file, default when there is none.</summary>
        public static T DeserializeXmlResource<T>(ProfileContext context, string fileName)
        {
            string file = Path.Combine(GetProfileLocation(context), fileName);
            if (!File.Exists(file))
                return default(T);
            using (var stream = File.OpenRead(file))
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
        }

        public static void SerializeXmlResource<T>(ProfileContext context, string fileName, T value)
        {
            using (var stream = File.Create(Path.Combine(GetProfileLocation(context), fileName)))
                new XmlSerializer(typeof(T)).Serialize(stream, value);
        }
    }
}
