namespace Common.Business.Lohn.Data.Provider.WeldeVia
{
    using Common.Business.Lohn.Data.Provider.Contract;

    /// <summary>
    /// The portal-message provider on the shared WeldeVia connection.
    /// </summary>
    internal class PortalMessageWeldeViaDataProvider : WeldeViaDataProvider, IPortalMessageWeldeViaDataProvider
    {
        internal PortalMessageWeldeViaDataProvider(string user, string password, bool detectConnectionType)
            : base(user, password, detectConnectionType)
        {
        }
    }
}
