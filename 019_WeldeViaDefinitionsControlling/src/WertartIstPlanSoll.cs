/*
 * Same names and numbers as IPS, so an int cast between the two maps each member to its same-named
 * one. ForecastNegativ 19 is 16 + NegativePrognose 3.
 */
namespace WeldeVia.Definitions.Controlling
{
    public enum WertartIstPlanSoll : int
    {
        Ist = 0,
        Plan = 1,
        Soll = 2,
        NegativePrognose = 3,
        PositivePrognose = 4,
        TrendPrognose = 5,
        Planfortschreibung = 6,
        TrendProzentualPrognose = 7,
        StandardPrognose = 8,
        KStPrognose0 = 9,
        KStPrognose1 = 10,
        KStPrognose2 = 11,
        KStPrognose3 = 12,
        DurchschnittPrognose = 13,
        Rueckschau = 32,
        RueckschauPlan = 33,
        ForecastNegativ = 19,
        ForecastPlan = 17,
        PrognoseIsoliert = 0x3000,
    }
}
