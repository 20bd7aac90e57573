extern alias CliAnl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using CliAnl::Dorrinex.BusinessModel.Anl.AnlConnect;
using CliAnl::Dorrinex.Business.Anl.Auswertungen;
using CliAnl::Dorrinex.Business.Anl.FibuAnbindung;
using CliAnl::Dorrinex.Cli.Anl;
using WeldeVia.Definitions;
using Xunit;
using Wd = WeldeVia.Definitions.Anl;

namespace Dorrinex.Tests
{
    /// <summary>012 über eine AnlConnection auf die Anlagen eines Mandanten, die die Datendatei des Tests hält.</summary>
    public class CliAnlTests : IDisposable
    {
        const string Anl = @"<Mandant Nr='10001' Name='Müller Bau GmbH' Kanzlei='1'>
  <Anl>
    <Wirtschaftsjahr Beginn='2022-01-01' Ende='2022-12-31' Status='3'>
      <Standort Nr='1' Name='Werk' />
      <Inventur Id='6' Standort='1' Status='1'>
        <Eintrag Key='1' Wg='100' Standort='1' Menge='2' />
      </Inventur>
    </Wirtschaftsjahr>
    <Wirtschaftsjahr Beginn='2024-01-01' Ende='2024-12-31' Status='1'>
      <Standort Nr='1' Name='Werk' />
      <Standort Nr='2' Name='Halle' Parent='1' />
      <Standort Nr='3' Name='Büro' />
      <Inventur Id='7' Standort='1' Status='0'>
        <Eintrag Key='1' Wg='100' Standort='1' Menge='2' Fibukonto='420' Anlagennummer='100' />
        <Eintrag Key='2' Wg='101' Standort='2' Menge='1' Status='1' Geprueft='1' />
        <WgOhneEtikett Standort='3' />
      </Inventur>
      <Inventur Id='8' Standort='3' Status='0' />
      <Wirtschaftsgut Id='100'>
        <KostVerteilung Kreis='0'><Aufteilung Nummer='10' Prozent='60' /><Aufteilung Nummer='20' Prozent='40' /></KostVerteilung>
        <KostVerteilung Kreis='1'><Aufteilung Nummer='7' Prozent='100' /></KostVerteilung>
      </Wirtschaftsgut>
      <Wirtschaftsgut Id='101' />
      <AfABuchung Art='0' Betrag='500' Kreis='3'><Herkunft Wg='100' Betrag='300' /><Herkunft Wg='101' Betrag='200' /></AfABuchung>
      <AfABuchung Art='1' Betrag='1000' Kreis='4'><Herkunft IAB='1' Betrag='1000' /></AfABuchung>
      <FibuZuordnung Referenz='1' Bewegung='1' Konto='440' GegenKonto='4830' Status='1' Standard='1' />
      <FibuZuordnung Referenz='2' Bewegung='1' Konto='440' GegenKonto='4855' Status='0' />
    </Wirtschaftsjahr>
    <IAB Id='1' />
  </Anl>
</Mandant>";

        readonly OffeneDaten m_Daten = new OffeneDaten(XElement.Parse(Anl), new XElement("Mandant", new XAttribute("Nr", 10002)));

        public void Dispose() => m_Daten.Dispose();

        static AnlConnection Verbindung(int jahr) => new AnlConnection(10001, new DateTime(jahr, 6, 30));

        static int Fehler(Action aufruf) => Assert.Throws<AnlConnectException>(aufruf).ErrorCode;

        /// <summary>Blöcke für die Elemente name des Jahres, wie der Aufrufer sie über GetBo erreicht.</summary>
        static unsafe List<IntPtr> Objekte(AnlConnection verbindung, string name)
        {
            CliAnl::ANL.TAnlWj* wj = ((CliAnlWirtschaftsjahr)verbindung.Wirtschaftsjahr).GetBo();
            List<IntPtr> objekte = Native.Store.Children(wj, name).Select(e => (IntPtr)Native.Store.New(e)).ToList();
            TObject.TFETch_ReleaseINSTANCE((TObject*)wj);
            return objekte;
        }

        [Fact]
        public void Locations()
        {
            Assert.Equal(111, Fehler(() => Verbindung(2030)));
            Assert.Equal(111, Fehler(() => new AnlConnection(10002, new DateTime(2024, 1, 1))));

            using (AnlConnection verbindung = Verbindung(2024))
            {
                List<IAnlStandort> standorte = verbindung.Wirtschaftsjahr.StandortVerwaltung.ToList();
                Assert.Equal(new ulong[] { 1, 2, 3 }, standorte.Select(s => s.Nummer));
                Assert.Equal(new ulong?[] { null, 1, null }, standorte.Select(s => s.ParentStandort));

                standorte[2].SetParentStandort(1);
                standorte[1].SetParentStandort(null);
                standorte[0].SetParentStandort(9);
                Assert.Equal(new ulong?[] { null, null, 1 }, verbindung.Wirtschaftsjahr.StandortVerwaltung.Select(s => s.ParentStandort));
            }
            using (AnlConnection verbindung = Verbindung(2022))
                Assert.Equal(103, Fehler(() => verbindung.Wirtschaftsjahr.StandortVerwaltung.First().SetParentStandort(null)));
        }

        [Fact]
        public unsafe void StockTaking()
        {
            using (AnlConnection verbindung = Verbindung(2024))
            {
                IAnlInventurVerwaltung inventuren = verbindung.Wirtschaftsjahr.InventurVerwaltung;
                Assert.Equal(new ulong[] { 7, 8 }, inventuren.Select(i => i.GetID()));
                IAnlInventur inventur = inventuren.First();
                List<IAnlInventurEintrag> eintraege = inventur.ToList();
                Assert.Equal(new ulong[] { 100, 101 }, eintraege.Select(e => e.GetZugeordnetesWgId()));
                Assert.Equal(new object[] { InventurEintragStatusEnum.INVENTUR_EINTRAG_STATUS_ORIGNAL, InventurEintragStatusEnum.INVENTUR_EINTRAG_STATUS_NEU }, eintraege.Select(e => (object)e.GetStatus()));
                Assert.Equal(new object[] { 1UL, 420UL, 100UL, false }, new object[] { eintraege[0].GetStandortnummer(), eintraege[0].GetFibukonto(), eintraege[0].GetAnlagennummer(), eintraege[0].IsGeprueft() });

                IAnlInventurEintrag eintrag = eintraege[0];
                eintrag.SetMenge(5);
                eintrag.SetStandortnummer(3);
                eintrag.SetStatus(InventurEintragStatusEnum.INVENTUR_EINTRAG_STATUS_NEU);
                eintrag.SetGeprueft(true);
                Assert.Equal(107, Fehler(() => eintrag.SetEintragKey(2)));
                IAnlInventurEintrag gelesen = verbindung.Wirtschaftsjahr.InventurVerwaltung.First().First();
                Assert.Equal(new object[] { 5, 3UL, InventurEintragStatusEnum.INVENTUR_EINTRAG_STATUS_NEU, true, 1UL },
                    new object[] { gelesen.GetMenge(), gelesen.GetStandortnummer(), gelesen.GetStatus(), gelesen.IsGeprueft(), gelesen.GetEintragKey() });

                // dieselben Daten über die Wrapper von 021
                var projekt = (Wd.IAnlProject)m_Daten.Library.GetMandant(10001, false).GetProject(ProjektSachgebiet.Anl);
                Assert.Equal(5, projekt.GetWJ(new DateTime(2024, 6, 30)).GetInventurVerwaltung().First().First().GetMenge());

                inventur.SetStatus(InventurStatusEnum.INVENTUR_STATUS_ABGESCHLOSSEN);
                Assert.Equal(InventurStatusEnum.INVENTUR_STATUS_ABGESCHLOSSEN, inventuren.First().GetStatus());
                IAnlInventur zweite = inventuren.Last();
                zweite.DeleteInventur();
                Assert.Equal(101, Fehler(() => zweite.DeleteInventur()));
                Assert.Equal(new ulong[] { 7 }, inventuren.Select(i => i.GetID()));

                var ohneEtikett = new AnlInventurWgOhneEtikett(verbindung, OffeneDaten.Zeiger<CliAnl::ANL.TAnlInventurWgOhneEtikett>("WgOhneEtikett"));
                ohneEtikett.SetStandort(1);
                Assert.Equal(1UL, ohneEtikett.GetStandort());
                Assert.Equal(108, Fehler(() => ohneEtikett.SetInventurEintragKey(9)));
                ohneEtikett.SetInventurEintragKey(2);
                Assert.Equal(2UL, ohneEtikett.GetInventurEintragKey());
            }
            using (AnlConnection verbindung = Verbindung(2022))
            {
                IAnlInventurEintrag alt = verbindung.Wirtschaftsjahr.InventurVerwaltung.First().First();
                Assert.Equal(103, Fehler(() => alt.SetMenge(9)));
                Assert.Equal(2, alt.GetMenge());
            }
        }

        [Fact]
        public void StockTakingPassword()
        {
            using (AnlConnection verbindung = Verbindung(2024))
            {
                IAnlInventurVerwaltung inventuren = verbindung.Wirtschaftsjahr.InventurVerwaltung;
                Assert.Equal(7UL, inventuren.DefaultInventur.GetID());
                Assert.False(inventuren.IsInventurFilePasswordGenerated);
                inventuren.SetInventurFilePasswordIsGenerated(true);
                Assert.True(verbindung.Wirtschaftsjahr.InventurVerwaltung.IsInventurFilePasswordGenerated);

                // in Bearbeitung der Verbindung lässt sich keine Testtransaktion öffnen
                inventuren.DefaultInventur.SetStandort(3);
                Assert.Equal(102, Fehler(() => inventuren.SetInventurFilePasswordIsGenerated(false)));
                Assert.True(inventuren.IsInventurFilePasswordGenerated);
            }
            using (AnlConnection verbindung = Verbindung(2022))
                Assert.Equal(103, Fehler(() => verbindung.Wirtschaftsjahr.InventurVerwaltung.SetInventurFilePasswordIsGenerated(true)));
        }

        [Fact]
        public unsafe void AfAPostings()
        {
            using (AnlConnection verbindung = Verbindung(2024))
            {
                List<IntPtr> buchungen = Objekte(verbindung, "AfABuchung");
                var wg = new CliAfAVerbuchBuchung((CliAnl::ANL.TAnlFibuBuchungWG*)buchungen[0], "AfA", 0xFF0000, true);
                Assert.Equal(new object[] { 500.0, 3, "AfA", 0xFF0000L }, new object[] { wg.Betrag, wg.BuchungsKreis, wg.BuchSchl, wg.BuchKreisFarbe });
                Assert.Equal(new[] { 300.0, 200.0 }, wg.Herkunft.Select(h => h.Betrag));
                Assert.Empty(wg.HerkunftIAB);
                Assert.Equal(new[] { "10 180 Kostenstellen", "20 120 Kostenstellen", "7 300 Kostenträger" },
                    wg.KostAufteilungen.Select(k => k.Nummer + " " + k.Betrag + " " + k.KostKreisBez));
                Assert.Null(wg.Kost1);
                Assert.Equal("7", wg.Kost2);

                var iab = new CliAfAVerbuchBuchung((CliAnl::ANL.TAnlFibuBuchungIAB*)buchungen[1], "IAB", 0, true);
                Assert.Equal(new[] { 1000.0 }, iab.HerkunftIAB.Select(h => h.Betrag));
                Assert.Empty(iab.KostAufteilungen);
                Assert.Null(iab.Kost2);
                Assert.Empty(new CliAfAVerbuchBuchung((CliAnl::ANL.TAnlFibuBuchungIAB*)buchungen[1], "IAB", 0, false).HerkunftIAB);

                wg.Dispose();
                Assert.Empty(wg.KostAufteilungen);
                Assert.Empty(wg.Herkunft);
            }
        }

        [Fact]
        public unsafe void LedgerAssignment()
        {
            using (AnlConnection verbindung = Verbindung(2024))
            {
                List<CliAnlfibuZuordnung> zuordnungen = Objekte(verbindung, "FibuZuordnung").Select(p => new CliAnlfibuZuordnung { _zuordnung = (CliAnl::ANL.TAnlFibuKontenZuordnung*)p }).ToList();
                CliAnlfibuZuordnung erste = zuordnungen[0];
                Assert.Equal(new object[] { 1.0, (AnlEnums.Bewegung)1, 440.0, 4830.0, (AnlEnums.ZuordnungsStatus)1, true, false },
                    new object[] { erste.ZuordnungReferenz, erste.Bewegung, erste.KontoReferenz, erste.GegenKontoReferenz, erste.ZuordnungsStatus, erste.StandardZuordnung, erste.IsInUpdate });
                Assert.False(zuordnungen[1].StandardZuordnung);

                zuordnungen[1].StandardZuordnung = true;
                erste.StandardZuordnung = false;
                zuordnungen.ForEach(z => z.Dispose());
                Assert.Equal(new[] { false, true }, Objekte(verbindung, "FibuZuordnung").Select(p => new CliAnlfibuZuordnung { _zuordnung = (CliAnl::ANL.TAnlFibuKontenZuordnung*)p }.StandardZuordnung));

                // ohne Zuordnung liest sie 0
                var leer = new CliAnlfibuZuordnung();
                Assert.Equal(new object[] { 0.0, 0.0, 0.0, (AnlEnums.Bewegung)0, false }, new object[] { leer.ZuordnungReferenz, leer.KontoReferenz, leer.GegenKontoReferenz, leer.Bewegung, leer.StandardZuordnung });
            }
        }
    }
}
