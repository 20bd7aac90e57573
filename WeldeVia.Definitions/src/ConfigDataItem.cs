/*
 * Plain data holder for one configuration list entry: a number, a name, a type text and ten
 * boolean flags, which start at 0, null and false.
 */
namespace WeldeVia.Definitions
{
    /// <summary>
    /// One entry of a configuration list (IConfigData.ListIncluded / ListExcluded).
    /// </summary>
    public class ConfigDataItem
    {
        public int Number { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public bool IsFlag1 { get; set; }
        public bool IsFlag2 { get; set; }
        public bool IsFlag3 { get; set; }
        public bool IsFlag4 { get; set; }
        public bool IsFlag5 { get; set; }
        public bool IsFlag6 { get; set; }
        public bool IsFlag7 { get; set; }
        public bool IsFlag8 { get; set; }
        public bool IsFlag9 { get; set; }
        public bool IsFlag10 { get; set; }
    }
}
