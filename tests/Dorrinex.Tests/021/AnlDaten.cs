/*
 * Test fixture that loads into OffeneDaten one Mandant with a full Anl tree and a second Mandant
 * without one. It gives tests the Anl project and its fiscal years. The Anl tree holds three
 * calendar-year Wirtschaftsjahre with different status values and locations with a parent link. It
 * also holds stock-takings, two assets with depreciation, cost-split, movement and subsidy
 * details, report rows, IAB entries and a subsidy giver. Projekt and Jahr look everything up
 * through the open library on each call, and Dispose closes the data.
 */
using System;
using System.Xml.Linq;
using weldevia;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Anl;

namespace Dorrinex.Tests
{
    /// <summary>Die Anlagendaten eines Mandanten (Mandant/Anl), als Datendatei geöffnet; Projekt über IMandant.GetProject.</summary>
    internal sealed class AnlDaten : IDisposable
    {
        /// <summary>
        /// The tests rely on these ids and numbers. The middle year has no stock-taking or assets,
        /// and only the last year carries an Auswertung.
        /// </summary>
        public const string Anl = @"<Mandant Nr='10001' Name='Müller Bau GmbH' Kanzlei='1'>
  <Anl>
    <Wirtschaftsjahr Beginn='2022-01-01' Ende='2022-12-31' Status='3'>
      <Standort Nr='1' Name='Werk' />
      <Inventur Id='6' Standort='1' Status='1'>
        <Eintrag Key='1' Wg='100' Standort='1' Menge='2' />
      </Inventur>
      <Wirtschaftsgut Id='100' Menge='2' />
    </Wirtschaftsjahr>
    <Wirtschaftsjahr Beginn='2023-01-01' Ende='2023-12-31' Status='2'>
      <Standort Nr='1' Name='Werk' />
      <Standort Nr='3' Name='Büro' />
    </Wirtschaftsjahr>
    <Wirtschaftsjahr Beginn='2024-01-01' Ende='2024-12-31' Status='1'>
      <Standort Nr='1' Name='Werk' />
      <Standort Nr='2' Name='Halle' Parent='1' />
      <Standort Nr='3' Name='Büro' />
      <Inventur Id='7' Standort='1' Status='1'>
        <Eintrag Key='1' Wg='100' Standort='1' Menge='2' Status='0' Fibukonto='420' Anlagennummer='100' />
        <Eintrag Key='2' Wg='101' Standort='2' Menge='1' Status='0' Geprueft='1' />
        <WgOhneEtikett Standort='3' />
      </Inventur>
      <Inventur Id='8' Standort='3' Status='0' />
      <Wirtschaftsgut Id='100' ZusatzNr='0' Menge='2' Einheitswert='1500.5' Zugangsart='1' Gueterklasse='1'>
        <SonderAfA Art='1' BGZ='2' Satz='20' />
        <Schicht Von='2024-01-01' Bis='2024-06-30' Art='1' Satz='25' />
        <Schicht Von='2024-07-01' Art='2' Satz='50' />
        <KostVerteilung Kreis='0'><Aufteilung Nummer='10' Prozent='60' /></KostVerteilung>
        <Bewegung Typ='4' Datum='2024-03-01' Foerdergeber='3' AKHK='5000' />
        <Sonderposten Id='5' Art='1' />
      </Wirtschaftsgut>
      <Wirtschaftsgut Id='101' ZusatzNr='1' />
      <Auswertung>
        <Zeile Art='1' KontoBilanz='440' Beschreibung='Technische Anlagen und Maschinen' XBRL='de-gaap-ci:bs.ass.fixAss.tan.machinery'>
          <Zeile Art='4' Loesungsliste='100' Beschreibung='Bagger' ZNummer='0' AfAArt='8' Anschaffung='2022-03-15' Nutzungsdauer='8' />
        </Zeile>
        <Zeile Art='3' KontoAnlage='4400' Beschreibung='Maschinen' />
      </Auswertung>
    </Wirtschaftsjahr>
    <IAB Id='1'><Beleg Id='1' /><Anschaffung Id='1' /></IAB>
    <IAB Id='2' Papierkorb='1' />
    <Foerdergeber Nr='3' Name='KfW' />
  </Anl>
</Mandant>";

        /// <summary>
        /// The second Mandant has no Anl element, so it provides the case of a Mandant without
        /// asset data.
        /// </summary>
        readonly OffeneDaten m_Daten = new OffeneDaten(XElement.Parse(Anl), new XElement("Mandant", new XAttribute("Nr", 10002), new XAttribute("Name", "Ohne Anlagen")));

        public OffeneDaten Daten => m_Daten;

        /// <summary>
        /// Defaults to the Mandant that owns the Anl data.
        /// </summary>
        public IProject Projekt(uint mandant = 10001) => m_Daten.Library.GetMandant(mandant, false).GetProject(ProjektSachgebiet.Anl);

        /// <summary>
        /// A day in the middle of the given year selects that Wirtschaftsjahr, because every year
        /// in the data spans a whole calendar year.
        /// </summary>
        public IAnlWirtschaftsjahr Jahr(int jahr) => ((IAnlProject)Projekt()).GetWJ(new DateTime(jahr, 6, 30));

        public void Dispose() => m_Daten.Dispose();
    }
}
