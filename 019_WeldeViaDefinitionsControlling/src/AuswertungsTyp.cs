namespace WeldeVia.Definitions.Controlling
{
    /// <summary>
    /// Single value; it is passed to IKostkreis.GetAuswertung.
    /// </summary>
    public enum AuswertungsTyp
    {
        Liquiditaetsvorschau = 0
    }
}
