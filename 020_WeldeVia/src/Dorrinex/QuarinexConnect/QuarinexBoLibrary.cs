// The connection to the Quarinex portal's own library is not in the commit; PortalNachrichtenVerwaltung
// only creates its message manager.
namespace Dorrinex.QuarinexConnect
{
    internal class QuarinexBoLibrary
    {
        public QuarinexPortalNachrichtenVerwaltung GetPortalNachrichtenVerwaltung()
        {
            return new QuarinexPortalNachrichtenVerwaltung();
        }
    }

    internal class QuarinexPortalNachrichtenVerwaltung
    {
    }
}
