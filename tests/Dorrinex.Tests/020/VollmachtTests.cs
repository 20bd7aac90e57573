/*
 * Checks that the wrappers for VastRecht, Vollmacht, VdbVvwRecht and Wirtschaftsauskunft read
 * their values from XML elements loaded through OffeneDaten, and that container deletes remove
 * those elements again. Each test builds the elements and opens them as data. It then gets a typed
 * pointer to an element by name with Zeiger and hands that pointer to the wrapper's constructor.
 * The nested using blocks dispose the wrapper before the OffeneDaten that holds its element, so
 * the wrapper is released while its data is still open.
 */
using System.Xml.Linq;
using WeldeVia.Definitions;
using weldevia;
using Xunit;

namespace Dorrinex.Tests
{
    /// <summary>
    /// Marked unsafe because Zeiger hands out raw pointers, and the wrappers are built from them.
    /// </summary>
    public unsafe class VollmachtTests
    {
        [Fact]
        public void VastRechtLiestDieDaten()
        {
            using (var daten = new OffeneDaten(new XElement("VastRecht", new XAttribute("MandantNr", 10001), new XAttribute("Status", 2), new XAttribute("SteuerId", "12345678901"), new XAttribute("Aenderungstyp", 1))))
            using (var recht = new VastRecht(OffeneDaten.Zeiger<TVastRecht>("VastRecht")))
            {
                Assert.Equal(10001u, recht.MandantNr);
                Assert.Equal((AntragsStatus)2, recht.Status);
                Assert.Equal("12345678901", recht.SteuerId);
                Assert.Equal(1, recht.Aenderungstyp);
                // DeleteVastRecht returns 0 on success, and the next assert expects the element to
                // be gone from Native.Store afterwards.
                Assert.Equal(0, daten.Library.GetGlobalDataFactory().GetVastRechtContainer().DeleteVastRecht(recht));
                Assert.Null(Native.Store.Child(null, "VastRecht"));
            }
        }

        [Fact]
        public void VastRechtStatusVierWirdSieben()
        {
            using (var daten = new OffeneDaten(new XElement("VastRecht", new XAttribute("Status", 4))))
            using (var recht = new VastRecht(OffeneDaten.Zeiger<TVastRecht>("VastRecht")))
                Assert.Equal((AntragsStatus)7, recht.Status);
        }

        [Fact]
        public void VollmachtUndVdbVvwRecht()
        {
            // The attribute names differ from the properties checked below: IsEnforcement 1 is
            // expected to surface as EntgegennahmeMahnungen true, and IsTaxAssessment 0 as
            // EntgegennahmeSteuerbescheide false.
            var vollmacht = new XElement("Vollmacht", new XAttribute("MandantNr", 10002), new XAttribute("IsEnforcement", 1), new XAttribute("IsTaxAssessment", 0), new XAttribute("VdbVersion", 2));
            var vdb = new XElement("VdbVvwRecht", new XAttribute("OrganisationId", 77), new XAttribute("AuthorisationId", 5), new XAttribute("IsUnlimitedDataRetrieval", 1), new XAttribute("RefMandantNr1", 10002));
            using (var daten = new OffeneDaten(vollmacht, vdb))
            using (var v = new Vollmacht(OffeneDaten.Zeiger<TVollmacht>("Vollmacht")))
            using (var r = new VdbVvwRecht(OffeneDaten.Zeiger<TVdbVvwRecht>("VdbVvwRecht")))
            {
                Assert.Equal(10002u, v.MandantNr);
                Assert.True(v.EntgegennahmeMahnungen);
                Assert.False(v.EntgegennahmeSteuerbescheide);
                Assert.Equal((VDBVersion)2, v.VdbVersion);
                Assert.Equal(77, r.OrganisationId);
                Assert.Equal(5, r.AuthorisationId);
                Assert.True(r.AuthorisationIsUnlimitedDataRetrieval);
                Assert.Equal(10002L, r.RefMandantNr1);
                // This delete goes through a newly constructed container rather than one from the
                // library's data factory, and it must still remove the element from the store.
                Assert.Equal(0, new VdbVvwRechtContainer().DeleteVdbVvwRecht(r));
                Assert.Null(Native.Store.Child(null, "VdbVvwRecht"));
            }
        }

        [Fact]
        public void Wirtschaftsauskuenfte()
        {
            var auskuenfte = new XElement("Wirtschaftsauskuenfte",
                new XElement("Auskunft", new XAttribute("Name", "Muster GmbH"), new XAttribute("Modus", 1), new XAttribute("Mandant", 10001), new XAttribute("KontoNummer", 70000), new XAttribute("PLZOrt", "10115 Berlin")),
                new XElement("Auskunft", new XAttribute("Name", "Beispiel AG"), new XAttribute("Modus", 3)));
            // Only the first Auskunft is wrapped; the second one exists so that the container
            // count starts at 2 and drops to 1 after the delete.
            using (var daten = new OffeneDaten(auskuenfte))
            using (var auskunft = new Wirtschaftsauskunft(OffeneDaten.Zeiger<WA_Auskunft>("Auskunft")))
            {
                IWirtschaftsauskunftContainer container = daten.Library.GetGlobalDataFactory().GetWirtschaftsauskunftContainer();
                Assert.Equal(2u, container.GetCount());
                Assert.Equal("Muster GmbH", auskunft.Name);
                Assert.Equal(WA_Modus.Einzelabfrage, auskunft.Modus);
                Assert.Equal(10001u, auskunft.Mandant);
                // KontoNummer is read as a double, so the integer attribute is compared as
                // 70000.0.
                Assert.Equal(70000.0, auskunft.KontoNummer);
                Assert.Equal("10115 Berlin", auskunft.PLZOrt);
                // UebertrageInteressent returns 0 and changes Modus and Projekt on the same
                // wrapper, which the next two asserts read back.
                Assert.Equal(0, container.UebertrageInteressent(auskunft, WA_Modus.Ueberwachung, 10002, 70001, ProjektSachgebiet.Fibu));
                Assert.Equal(WA_Modus.Ueberwachung, auskunft.Modus);
                Assert.Equal(ProjektSachgebiet.Fibu, auskunft.Projekt);
                Assert.Equal(0, container.DeleteAuskunft(auskunft));
                Assert.Equal(1u, container.GetCount());
            }
        }
    }
}
