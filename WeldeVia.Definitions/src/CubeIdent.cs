namespace WeldeVia.Definitions
{
    /// <summary>
    /// Identifies a key figure of a cube (CashKennzahl.Kennzahl). No caller reads a member yet.
    /// </summary>
    public class CubeIdent
    {
    }
}
