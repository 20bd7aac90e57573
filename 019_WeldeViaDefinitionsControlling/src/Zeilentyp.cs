/*
 * Kinds of rows. The liquidity-only kinds 6 to 8 correspond by name to ExtraZeileType, in a
 * different order.
 */
namespace WeldeVia.Definitions.Controlling
{
    public enum Zeilentyp
    {
        Kostenart = 0,
        Bilanz = 1,
        Ergebniszeile = 2,
        Umlagezeile = 3,
        Statistikzeile = 4,
        Textzeile = 5,
        LiquidSonstige = 6,//Liquiditaet nur
        LiquidBilanz = 7,//Liquiditaet nur
        LiquidStruktur = 8//Liquiditaet nur
    }
}
