/*
 * Language for labels; Standard is -1, so default(Fremdsprache) is Englisch.
 */
namespace WeldeVia.Definitions.Controlling
{
    public enum Fremdsprache
    {
        Standard = -1,
        Englisch = 0
    }
}
