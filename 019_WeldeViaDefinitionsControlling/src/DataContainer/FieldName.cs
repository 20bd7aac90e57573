/*
 * String constants whose text is exactly their own identifier. Together they match the property
 * names of SpaltenItem one to one, so a name reported through SpaltenItem.PropertyChanged can be
 * compared with these constants. KeyValueItem carries such a name in its FieldName.
 */
namespace WeldeVia.Definitions.Controlling.DataContainer
{
    /// <summary>
    /// A plain class holding only constants; they are read through the type name, so no instance is
    /// needed.
    /// </summary>
    public class FieldName
    {
        public const string Wertart = "Wertart";
        public const string IstPlan = "IstPlan";
        public const string PlanIdx = "PlanIdx";
        public const string BetragMenge = "BetragMenge";
        public const string Periode = "Periode";
        public const string Monat = "Monat";
        public const string MonatOffset = "MonatOffset";
        public const string Formula = "Formula";
        public const string Konstante = "Konstante";
        /// <summary>
        /// The Op names repeat eight of the first nine names; Wertart has no Op counterpart.
        /// </summary>
        public const string IstPlanOp = "IstPlanOp";
        public const string PlanIdxOp = "PlanIdxOp";
        public const string BetragMengeOp = "BetragMengeOp";
        public const string PeriodeOp = "PeriodeOp";
        public const string MonatOp = "MonatOp";
        public const string MonatOffsetOp = "MonatOffsetOp";
        public const string FormulaOp = "FormulaOp";
        public const string KonstanteOp = "KonstanteOp";
        public const string AnzVorkomma = "AnzVorkomma";
        public const string AnzNachkomma = "AnzNachkomma";
        public const string Potenz = "Potenz";
        public const string Grafik = "Grafik";
        public const string Titel1 = "Titel1";
        public const string Titel2 = "Titel2";
        public const string Titel3 = "Titel3";
        public const string Titel4 = "Titel4";
        public const string IsHide = "IsHide";
    }
}
