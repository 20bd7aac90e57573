/*
 * Selects which extra row set IKostkreis.GetExtraZeilen returns.
 */
namespace WeldeVia.Definitions.Controlling
{
    public enum ExtraZeileType
    {
        LiquiditaetStruktur = 0,
        LiquiditaetSonstige = 1,
        LiquiditaetBilanz = 2
    }
}
