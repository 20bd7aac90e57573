/*
 * Whether a cost type affects liquidity, as revenue or as cost; read through IKostenart.
 */
namespace WeldeVia.Definitions.Controlling
{
    public enum Liquiditaetswirksamkeit
    {
        Keine = 0,
        Erloes = 1,
        Kosten = 2
    }
}
