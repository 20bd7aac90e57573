/*
 * Fixed row numbers for special rows; the enum has no access modifier, so it is internal to this
 * assembly.
 */
namespace WeldeVia.Definitions.Controlling
{
    enum SpezialZeile
    {
        Forderungen = 100000013,
        Vebindlichkeiten = 100000014,
        UStZahllast = 100000015,
        Investitionsausgaben = 100000031,
        Darlehensaufnahme = 100000032,
        Tilgung = 100000033,
        Ueberziehungszins = 100000034,
    }
}
