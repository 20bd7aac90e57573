/*
 * Numbers the properties of a cost circle from Unbekannt 0 to RisikoAnalyseSettings 30 without
 * gaps. The int base type and explicit numbers let values be stored or passed as plain integers,
 * so existing numbers must keep their meaning when members are added.
 */
namespace WeldeVia.Definitions.Controlling
{
    public enum KostKreisProperty : int
    {
        /// <summary>
        /// default(KostKreisProperty) is Unbekannt, so an unset value reads as unknown.
        /// </summary>
        Unbekannt = 0,
        KostenStellenListe = 1, //Zukunftsplanung_Kst
        KostenArtenListe = 2, //Zukunftsplanung_Koa
        BereichsVergleich = 3,
        KostenArtenUebersicht = 4,
        KostenStellenUebersicht = 5,
        AbweichungsAnalyse = 6,
        Prognose = 7,
        LiquiditaetsVorschau = 8,
        BreakEvenAnalyse = 9,
        BalancedScoreCard = 10,
        ReturnOnInvestment = 11,
        MonatePlan = 12,
        SaisonKurve = 13,
        AdHocAuswertung = 14,
        KostenStellenUebersichtMitKonten = 15,
        MonateIst = 16,
        SchnellerfassungKSt = 17,
        ZielErreichungsPrognose = 18,
        RollingForeCast = 19,
        PrognoseVergleich = 20,
        Portfolio = 21,
        PortfolioABC = 22,
        PrognoseMix = 23,
        KPITrends = 24,
        KeyBusinessDrivers = 25,
        PlanungFuerBereich = 26,
        Review = 27,
        PlanSchluessel = 28,
        SchnellerfassungKoA = 29,
        RisikoAnalyseSettings = 30,
    }
}
