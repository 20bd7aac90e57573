/*
 * Checks when the parts of a BilanzConfiguration count as set, and that the factory gives no
 * IBilanzInfo for a plain configuration.
 */
using Dorrinex.Business.Abschluss.Base;
using Xunit;

namespace Dorrinex.Tests
{
    public class BilanzTests
    {
        [Fact]
        public void AuswertungskreisIsSet()
        {
            var c = new BilanzConfiguration();
            Assert.False(c.Auswertungskreis.IsSet());
            // Zero is a valid number and already counts as set.
            c.Auswertungskreis.Nummer = 0;
            Assert.True(c.Auswertungskreis.IsSet());
            // With Nummer at -1, setting Bilanzierungsart alone keeps the circle set.
            c.Auswertungskreis.Nummer = -1;
            c.Auswertungskreis.Bilanzierungsart = BilanzConfiguration.Bilanzierungsart.Steuerbilanz;
            Assert.True(c.Auswertungskreis.IsSet());
        }

        [Fact]
        public void BilanzschemaIsSet()
        {
            var c = new BilanzConfiguration();
            Assert.False(c.Bilanzschema.IsSet());
            c.Bilanzschema.Nummer = 1;
            Assert.True(c.Bilanzschema.IsSet());
        }

        [Fact]
        public void CreateBilanzInfoFalseWithoutImplementation()
        {
            IBilanzInfo info;
            // The factory reports failure through its return value and leaves info null.
            Assert.False(BilanzFactory.CreateBilanzInfo(new BilanzConfiguration(), out info));
            Assert.Null(info);
        }
    }
}
