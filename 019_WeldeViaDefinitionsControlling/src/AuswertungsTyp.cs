namespace WeldeVia.Definitions.Controlling
{
    /// <summary>
    /// Passed to IKostkreis.GetAuswertung.
    /// </summary>
    public enum AuswertungsTyp
    {
        Liquiditaetsvorschau = 0,
        Kostkreis = 1
    }
}
