/*
 * Dependency kind returned by IKostenart.GetBasisZeilenAbhaenigkeit; Keine is 0.
 */
namespace WeldeVia.Definitions.Controlling
{
    public enum ZeilenAbhaengigkeit
    {
        Keine = 0,
        User = 1,
        DetailPlan = 2,
        ProzPlan = 3
    }
}
