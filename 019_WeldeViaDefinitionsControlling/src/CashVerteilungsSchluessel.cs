/*
 * Three cash distribution keys numbered 0 to 2; Zahltag is the default value.
 */
namespace WeldeVia.Definitions.Controlling
{
    public enum CashVerteilungsSchluessel
    {
        Zahltag = 0,
        Op = 1,
        Wochenanteil = 2
    }
}
