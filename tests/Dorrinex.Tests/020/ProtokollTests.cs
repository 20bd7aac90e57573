using System.Xml.Linq;
using WeldeVia.Definitions;
using weldevia;
using Xunit;

namespace Dorrinex.Tests
{
    public unsafe class ProtokollTests
    {
        [Fact]
        public void ChangeLogEintrag()
        {
            var eintrag = new XElement("Eintrag", new XAttribute("PrjId", 1), new XElement("ExtendedData", new XElement("Aenderung", new XAttribute("Feld", "Name"), "Muster GmbH")));
            using (var daten = new OffeneDaten(new XElement("ChangeLog", eintrag)))
            using (var entry = new ChangeLogEntry(OffeneDaten.Zeiger<TChangeLogEntry>("Eintrag")))
            {
                Assert.Equal("Fibu", entry.PrjName);
                XElement zusatz = entry.GetExtendedDataXElement();
                Assert.Equal("Aenderung", zusatz.Name.LocalName);
                Assert.Equal("Name", (string)zusatz.Attribute("Feld"));
                Assert.Equal("Muster GmbH", zusatz.Value);
            }
        }

        [Fact]
        public void AktionsjournalAktivJePartnerUndObjekttyp()
        {
            var journal = new XElement("ActionJournal", new XElement("Aktiv", new XAttribute("Partner", 1), new XAttribute("Objekttyp", 6000)));
            using (var daten = new OffeneDaten(journal))
            using (var manager = new ActionJournalManager(OffeneDaten.Zeiger<TActionJournalManager>("ActionJournal")))
            {
                Assert.True(manager.IsActionJournalActive(SynchronizationPartner.ePortal, ActionJournalCriteria.ObjectType.Customer));
                Assert.False(manager.IsActionJournalActive(SynchronizationPartner.ePortal, ActionJournalCriteria.ObjectType.Document));
                Assert.False(manager.IsActionJournalActive(SynchronizationPartner.eDatev, ActionJournalCriteria.ObjectType.Customer));
            }
        }

        [Fact]
        public void AktionsjournalSynchronisation()
        {
            using (var daten = new OffeneDaten(new XElement("ActionJournal")))
            using (var manager = new ActionJournalManager(OffeneDaten.Zeiger<TActionJournalManager>("ActionJournal")))
            {
                Assert.Equal(-1, manager.CommitFinalizeSynchronization());
                Assert.Equal(0, manager.BeginFinalizeSynchronization());
                Assert.Equal(-1, manager.BeginFinalizeSynchronization());
                Assert.Equal(0, manager.AbortFinalizeSynchronization());
                Assert.Equal(0, manager.BeginFinalizeSynchronization());
                Assert.Equal(0, manager.CommitFinalizeSynchronization());
                Assert.NotNull(Native.Store.Child(null, "ActionJournal").Attribute("LetzteSynchronisation"));
            }
        }
    }
}
