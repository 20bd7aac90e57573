namespace WeldeVia.Definitions.Controlling
{
    /// <summary>
    /// Selects one evaluation: which value type to show and, for the plan value types, which
    /// alternative plan.
    /// </summary>
    public class AuswertungsDefinition
    {
        public int AlternativPlanIndex { get; set; }
        public WertartIstPlanSoll Wertart { get; set; }

        /// <summary>
        /// Returns the German display label for a value type. Any enum member without a case here
        /// returns an empty string, so add a label for each new member.
        /// </summary>
        public static string WertartString(WertartIstPlanSoll wertart)
        {
            var retval = string.Empty;
            switch (wertart)
            {
                case WertartIstPlanSoll.Ist:
                    retval = "Ist";
                    break;
                case WertartIstPlanSoll.Plan:
                    retval = "Plan";
                    break;
                case WertartIstPlanSoll.Soll:
                    retval = "Soll";
                    break;
                case WertartIstPlanSoll.NegativePrognose:
                    retval = "negative Prognose";
                    break;
                case WertartIstPlanSoll.PositivePrognose:
                    retval = "positive Prognose";
                    break;
                case WertartIstPlanSoll.TrendPrognose:
                    retval = "Trend";
                    break;
                case WertartIstPlanSoll.Planfortschreibung:
                    retval = "Planfortschreibung";
                    break;
                case WertartIstPlanSoll.TrendProzentualPrognose:
                    retval = "Trend (prozentual)";
                    break;
                case WertartIstPlanSoll.StandardPrognose:
                    retval = "Standard Prognose";
                    break;
                // The KSt forecast labels count from 1 while the enum members count from 0:
                // KStPrognose0 is shown as "KSt Prognose 1".
                case WertartIstPlanSoll.KStPrognose0:
                    retval = "KSt Prognose 1";
                    break;
                case WertartIstPlanSoll.KStPrognose1:
                    retval = "KSt Prognose 2";
                    break;
                case WertartIstPlanSoll.KStPrognose2:
                    retval = "KSt Prognose 3";
                    break;
                case WertartIstPlanSoll.KStPrognose3:
                    retval = "KSt Prognose 4";
                    break;
                case WertartIstPlanSoll.DurchschnittPrognose:
                    retval = "Durchschnitt";
                    break;
                case WertartIstPlanSoll.Rueckschau:
                    retval = "Rückschau";
                    break;
                case WertartIstPlanSoll.RueckschauPlan:
                    retval = "Planrückschau";
                    break;
                case WertartIstPlanSoll.ForecastNegativ:
                    retval = "Rolling Forecast";
                    break;
                case WertartIstPlanSoll.ForecastPlan:
                    retval = "Forecast Plan";
                    break;
                case WertartIstPlanSoll.PrognoseIsoliert:
                    retval = "isolierte Prognose";
                    break;
            }
            return retval;
        }
    }
}
