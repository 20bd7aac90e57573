namespace Dorrinex.Configuration
{
    /// <summary>Program module numbers as the callers name them (ProfileContext, change log).</summary>
    public enum ModuleNumber
    {
        None,
        Fibu,
        ReWe
    }

    public static class Modules
    {
        public static ModuleNumber IntToNumber(int number) => (ModuleNumber)number;

        public static string NumberToName(ModuleNumber number) => number.ToString();
    }
}
