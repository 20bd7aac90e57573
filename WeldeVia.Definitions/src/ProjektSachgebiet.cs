namespace WeldeVia.Definitions
{
    /// <summary>
    /// Project area of a client. Only Jahresabschluss = 26 is known from the code; the native
    /// engine gives the others.
    /// </summary>
    public enum ProjektSachgebiet
    {
        __iUnset = 0,
        Fibu = 1,
        Anl = 2,
        Lohn = 3,
        Controlling = 4,
        Kfz = 5,
        iDifin = 6,
        Jahresabschluss = 26
    }
}
