namespace WeldeVia.Definitions.Controlling
{
    /// <summary>
    /// 1 and 2 apply only to liquidity lines; 0 and 3 apply to all line types. Enum.AwspBetragMenge
    /// uses the same numbers.
    /// </summary>
    public enum BetragMenge
    {
        /// <summary>
        /// Alle Zeile Typen
        /// </summary>
        FixVariabel = 0,
        /// <summary>
        /// Liquiditäts Zeile
        /// </summary>
        Fix = 1,
        /// <summary>
        /// Liquiditäts Zeile
        /// </summary>
        Variabel = 2,
        /// <summary>
        /// Alle Zeile Typen
        /// </summary>
        Menge = 3
    }
}
