/*
 * Detailed planning kind of a cost type, read through IKostenart.Detailplanung.
 */
namespace WeldeVia.Definitions.Controlling
{
    public enum Detailplanung
    {
        Keine = 0,
        Umsatz = 1,
        Personal = 2,
        Kosten = 3,
        Finanzierung = 4,
        Darlehen = 5,
        Investition = 6,
        Projekt = 7
    }
}
