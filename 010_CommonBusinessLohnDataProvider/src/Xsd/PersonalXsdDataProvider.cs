/*
 * Built the same way as the firm provider: XsdDataProvider gets personalXsdUri plus a second
 * provider that the factory builds from lohnbaseXsdUri, and nothing is overridden.
 */
namespace Common.Business.Lohn.Data.Provider.Xsd
{
    using Common.Business.Lohn.Data.Provider.Factory;
    using Common.Business.Lohn.Data.Provider.Contract;

    internal class PersonalXsdDataProvider : XsdDataProvider, IPersonalXsdDataProvider
    {
        internal PersonalXsdDataProvider(string personalXsdUri, string lohnbaseXsdUri)
            : base(personalXsdUri, DataProviderFactory.CreateLohnbaseXsdDataProviderImplementation(lohnbaseXsdUri))
        {
        }
    }
}
