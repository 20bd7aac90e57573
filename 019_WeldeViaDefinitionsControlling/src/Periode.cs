namespace WeldeVia.Definitions.Controlling
{
    /// <summary>
    /// Codes 0 to 5 match Enum.AwspPeriode. That enum also adds RestJahr = 6 and Review = 7, which
    /// have no member here.
    /// </summary>
    public enum Periode
    {
        Monat = 0, // Kumulierter Wert für aktuelle Monat für alle WJ
        LaufendesJahr = 1,//Kumulierter Wert vom Beginn des aktuellen WJ bis zum aktuellen Periode für alle WJ
        Jahr = 2, // Kumulierter Wert im WJ für aktuelle Monat, bzw. Periode
        AlleJahre = 3, // Kumulierter Wert über alle WJ (kumulierte IST/PLAN Werte)
        Quartal = 4, //Quartalswert
        Mittel = 5, // Mittelwert,der kumulierte Wert bis zum Wirtschaftsjahrbeginn plus alle kumulierte Werten bis zum aktuellen Wirtschafsjahr geteilt durch Anzahl des WJ 
    }
}
