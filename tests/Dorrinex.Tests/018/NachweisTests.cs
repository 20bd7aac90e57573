using System;
using System.Linq;
using WeldeVia.Definitions.Lohn;
using Xunit;

namespace Dorrinex.Tests
{
    public class NachweisTests
    {
        [Fact]
        public void BeitragsnachweiseDesMonats()
        {
            using (LohnDaten.Oeffnen(out ILohnGlobal lohn))
            using (ILohnFirma firma = lohn.GetLohnFirma(10001))
            {
                var nachweise = firma.GetNachweise(new DateTime(2024, 5, 1), 1);
                Assert.Equal(new[] { "BN-2024-05", "BN-2024-05-S" }, nachweise.Select(n => n.GetId()));
                Assert.Equal(new[] { 2, 3 }, nachweise.Select(n => n.GetStatus()));
                Assert.Equal(new[] { false, true }, nachweise.Select(n => n.IsStornierung()));
                Assert.Equal("01234567", nachweise[0].GetKKBetrNr());
                Assert.Equal("87654321", nachweise[0].GetBetrieb().GetBetriebsNr());
                Assert.Empty(firma.GetNachweise(new DateTime(2024, 5, 1), 2));
            }
        }

        [Fact]
        public void AuswahlDesAbrechnungslaufs()
        {
            using (LohnDaten.Oeffnen(out ILohnGlobal lohn))
            using (IVorlauf vorlauf = lohn.GetVorlauf())
            {
                Assert.Equal(new DateTime(2024, 5, 1), vorlauf.GetAbrMonat());
                Assert.True(vorlauf.IsAbteilungSelected(3));
                Assert.False(vorlauf.IsAbteilungSelected(2));
                Assert.Equal(new[] { 10001u }, vorlauf.GetSelectedMandanten());
                Assert.Equal(new[] { 10001 }, lohn.GetSelectedFirmen().Select(f => f.GetFirmNr()));
            }
        }
    }
}
