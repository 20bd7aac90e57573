/*
 * Tests the cube view of a Mandant and the storage of .NET objects in DbData records. Both are
 * built from XML loaded through OffeneDaten and wrapped around typed pointers from Zeiger. The
 * cube test reads the grid size from the Zeile and Wert elements and round-trips the view's period
 * settings. The DbData test serializes an object in the default form and in binary form, reads it
 * back each time, then deletes the record through its container.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Linq;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Common;
using weldevia;
using Xunit;

namespace Dorrinex.Tests
{
    public unsafe class WuerfelTests
    {
        [Fact]
        public void WuerfelAnsicht()
        {
            var wuerfel = new XElement("Wuerfel",
                new XElement("Zeile", new XElement("Wert"), new XElement("Wert"), new XElement("Wert")),
                new XElement("Zeile", new XElement("Wert")));
            using (var daten = new OffeneDaten(new XElement("Mandant", new XAttribute("Nr", 10001), wuerfel)))
            using (var w = new Wuerfel(OffeneDaten.Zeiger<TMandant>("Mandant")))
            {
                Assert.NotNull(w.GetCube("Fibu", new DateTime(2024, 12, 31)));
                IWuerfelAnsicht ansicht = w.GetWuerfelAnsicht();
                // The first Zeile holds three Wert elements and the second holds one; the view is
                // expected to report three columns and two rows.
                Assert.Equal(3, ansicht.Spalten);
                Assert.Equal(2, ansicht.Zeilen);
                ansicht.WJ = new DateTime(2024, 1, 1);
                ansicht.Abgrenzung = new DateTime(2024, 6, 30);
                ansicht.Periode = 6;
                Assert.Equal(new DateTime(2024, 1, 1), ansicht.WJ);
                Assert.Equal(new DateTime(2024, 6, 30), ansicht.Abgrenzung);
                Assert.Equal(6, ansicht.Periode);
            }
        }

        /// <summary>
        /// Marked for data-contract serialization so that both properties take part in the round
        /// trip below.
        /// </summary>
        [DataContract]
        public class Einstellung
        {
            [DataMember] public string Name { get; set; }
            [DataMember] public int Wert { get; set; }
        }

        [Fact]
        public void DbDataHinUndZurueck()
        {
            var inhalt = new XElement("DataForNetContent", new XAttribute("Typ", 3), new XElement("DataForNet", new XAttribute("Id", 42)));
            using (var daten = new OffeneDaten(inhalt))
            using (var dbData = new DbData(OffeneDaten.Zeiger<TDataForNet>("DataForNet")))
            using (var container = new DbDataContainer(3))
            {
                Assert.Equal("42", dbData.Id);
                Assert.True(dbData.SerializeData(new Einstellung { Name = "Spalten", Wert = 12 }) > 0);
                Einstellung zurueck = dbData.DeserializeData<Einstellung>();
                Assert.Equal("Spalten", zurueck.Name);
                Assert.Equal(12, zurueck.Wert);
                // Overwrites the stored data in binary form; the read below passes the same
                // serialization type.
                dbData.SerializeData(new Einstellung { Name = "Binär", Wert = 7 }, EnumSerialisationType.Binary);
                Assert.Equal(7, dbData.DeserializeData<Einstellung>(EnumSerialisationType.Binary).Wert);
                container.Loesche(dbData);
                Assert.Null(Native.Store.Find(null, "DataForNetContent", "Typ", 3).Element("DataForNet"));
            }
        }
    }
}
