/*
 * Wraps XsdDataProvider for a single schema address, unlike the two providers here that also pass
 * a second provider built by the factory.
 */
namespace Common.Business.Lohn.Data.Provider.Xsd
{
    using Common.Business.Lohn.Data.Provider.Contract;

    internal class LohnbaseXsdDataProvider : XsdDataProvider, ILohnbaseXsdDataProvider
    {
        internal LohnbaseXsdDataProvider(string uri)
            : base(uri)
        {
        }
    }
}
