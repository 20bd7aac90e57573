/*
 * Same names and numbers as WertartIstPlanSoll. ForecastPlan 17 is 16 + Plan 1, ForecastNegativ 19
 * is 16 + NegativePrognose 3, and RueckschauPlan 33 is 32 + Plan 1; members are not listed in
 * numeric order.
 */
namespace WeldeVia.Definitions.Controlling
{
    public enum IPS : int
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
