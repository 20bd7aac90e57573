/*
 * Nests the evaluation-setting enums in a static class named Enum. Inside this namespace that name
 * hides System.Enum, so code here must write System.Enum for the framework type.
 */
namespace WeldeVia.Definitions.Controlling
{
    public static class Enum
    {
        /// <summary>
        /// Each value n stands for the factor ten to the power n, from Faktor1 at 0 to Faktor1000
        /// at 3.
        /// </summary>
        public enum AwspAnz
        {
            Faktor1 = 0,
            Faktor10 = 1,
            Faktor100 = 2,
            Faktor1000 = 3
        }

        /// <summary>
        /// Numbered like BetragMenge, 0 to 3 in the same order.
        /// </summary>
        public enum AwspBetragMenge
        {
            FixVar = 0,
            Fix = 1,
            Var = 2,
            Menge = 3
        }

        public enum AwspBezMonRel
        {
            LfdMon = 0,
            BegAktWj = 1,
            EndeAktWj = 2
        }

        public enum AwspGraphic
        {
            Modus0 = 0,
            Modus1 = 1
        }

        /// <summary>
        /// Base kinds run from 0 to 13. Forecast 16 and Review 32 are added to a base kind, so
        /// ForecastPlan is 16 + 1 = 17 and ReviewIst is 32 + 0 = 32, the same value as Review.
        /// PrognoseIsoliert is 0x1000 + 0x2000 = 0x3000, the same number as IPS.PrognoseIsoliert.
        /// </summary>
        public enum AwspIps
        {
            Ist = 0,
            Plan = 1,
            Soll = 2,
            NegPrognose = 3,
            PosPrognose = 4,
            TrendPrognose = 5,
            Planfort = 6,
            Trendfortschreibung = 7,
            DefaultProgn = 8,
            DefaultPrognKst0 = 9,
            DefaultPrognKst1 = 10,
            DefaultPrognKst2 = 11,
            DefaultPrognKst3 = 12,
            Mittel = 13,
            Forecast = 16,
            Review = 32,
            ForecastPlan = (Forecast + Plan),// 17,
            ForecastNeg = (Forecast + NegPrognose),// 19,
            ForecastPos = (Forecast + PosPrognose),// 20,
            ForecastTrend = (Forecast + TrendPrognose),//21
            ForecastFortschreibung = (Forecast + Planfort),//23
            ReviewIst = (Review + Ist),
            ReviewPlan = (Review + Plan),
            PrognoseIsolBereich = 0x1000,
            PrognoseIsolErgebnis = 0x2000,
            PrognoseIsoliert = (PrognoseIsolBereich + PrognoseIsolErgebnis),

            /// <summary>
            /// These values go up in steps of 0x100; AnzahlMonate at 0x300 equals Formula plus
            /// Konstante in value.
            /// </summary>
            Formula = 0x100,
            Konstante = 0x200,
            AnzahlMonate = 0x300,
            AnzahlKst = 0x400
        }

        /// <summary>
        /// The first six members match Periode in name order and number 0 to 5; RestJahr 6 and
        /// Review 7 are additional.
        /// </summary>
        public enum AwspPeriode
        {
            Mon = 0,		//Aktueller Monat
            LfdJahr = 1,	//WJ-Beginn bis einschl. aktueller Mon
            Jahr = 2,		//Im aktuellen Monat
            AlleJahre = 3,	//WJ-Beginn bis einschl. aktueller Mon
            Quartal = 4,	//Aktuelles Q (3 Mon kum)
            Mittel = 5,		//Im aktuellen Monat
            RestJahr = 6,	//RestJahr = 6		= Mon + Mittel (ab Mon) - LfdJahr (bis Mon-1)
            Review = 7, // wenn 7 dann nur Post des Monats
        }

        public enum AwspWertart
        {
            Wert = 0,
            IstabwP = 1,
            ZlP = 2,
            GesP = 3,
            Plus = 4,
            Minus = 5,
            Mal = 6,
            Div = 7,
            Proz = 8,
            AbwP = 9,
            Leer = 10,
            Zl2P = 11,
            Durch = 12
        }
    }
}
