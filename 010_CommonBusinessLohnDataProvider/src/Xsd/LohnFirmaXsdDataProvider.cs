/*
 * Passes XsdDataProvider the address personalXsdUri plus a second provider that the factory builds
 * from lohnbaseXsdUri; nothing else is added here.
 */
namespace Common.Business.Lohn.Data.Provider.Xsd
{
    using Common.Business.Lohn.Data.Provider.Factory;
    using Common.Business.Lohn.Data.Provider.Contract;

    internal class LohnFirmaXsdDataProvider : XsdDataProvider, ILohnFirmaXsdDataProvider
    {
        internal LohnFirmaXsdDataProvider(string personalXsdUri, string lohnbaseXsdUri)
            : base(personalXsdUri, DataProviderFactory.CreateLohnbaseXsdDataProviderImplementation(lohnbaseXsdUri))
        {
        }
    }
}
