/*
 * Supplies the fixed test data for the Fibu tests as a list of XML elements that FibuTests hands
 * to OffeneDaten. Client 10001 has two fiscal years. The 2024 year has accounts, two batches of
 * bookings, open items, stored balance sheet, BWA and KKE values. The 2025 year has one booking
 * and positions that carry account ranges instead of finished values. Client 10002 has no Fibu at
 * all, chart of accounts 4 holds dated accounts, and the action journal and order list feed the
 * remaining tests. The numbers asserted in FibuTests are traced from these values, so changing an
 * attribute here changes what those tests expect.
 */
using System.Xml.Linq;

namespace Dorrinex.Tests
{
    /// <summary>Die Fibu eines Mandanten für die Tests von weldevia.fibu (022).</summary>
    internal static class FibuDaten
    {
        /// <summary>
        /// Each call parses new elements, so every test instance gets its own tree. The values set
        /// up these cases. Chart account 1200 ends on 2019-12-31 and 1800 starts on 2020-01-01, so
        /// the chart at the end of 2024 lists 1000 and 1800. The cleared items on 10000 form ring 1
        /// with two members, and the cleared one on 70000 forms ring 2 with one. Position 20 holds
        /// only zeros. The BWA position of frame 20 lies outside schema 10. Position 40 stores
        /// 31928, yet its tested value comes from bookings on accounts 1000 to 1299.
        /// </summary>
        public static object[] Inhalt() => new object[]
        {
            XElement.Parse(@"<Mandant Nr='10001' Name='Müller Bau GmbH'>
  <Fibu>
    <FibuWJ Beginn='2024-01-01' Ende='2024-12-31' Periode='11' Bilanzschema='3' MandantSpezifisch='1' KRNummer='4' EUER='0'>
      <Konto Art='0' Nr='1000' Kurz='Kasse' Lang='Kasse Hauptsitz' Typ='1' Finanzkonto='1' />
      <Konto Art='0' Nr='1200' Kurz='Bank' Lang='Sparkasse Giro' Finanzkonto='1' Referenz='1000' />
      <Konto Art='0' Nr='8400' Kurz='Erlöse 19 %' Lang='Erlöse 19 % USt' />
      <Konto Art='1' Nr='10000' Kurz='Huber' Lang='Huber KG' Ansprechpartner='Frau Huber' />
      <Konto Art='2' Nr='70000' Kurz='Baustoff' Lang='Baustoff Meier' />
      <Stapel Name='Januar'>
        <Buchung Guid='6f1c2d3e-4a5b-4c6d-8e7f-901234567890' Herkunft='1' Periode='1'>
          <Detail Konto='10000' GKonto='8400' Betrag='1190' Beleg1='RE-1' Beleg2='2024-01-05' Text='Rechnung Huber' SteuerSchl='3' UStId='DE111' Kost1='100'>
            <Kost Kreis='1' Kostenstelle='100' Betrag='700' Menge='2' />
            <Kost Kreis='1' Kostenstelle='200' Betrag='300' Menge='1' />
            <Kost Kreis='2' Kostenstelle='900' Betrag='1000' />
          </Detail>
        </Buchung>
        <Buchung Guid='7f1c2d3e-4a5b-4c6d-8e7f-901234567891' Herkunft='7' Periode='2'>
          <Detail Konto='1200' GKonto='10000' Betrag='1190' Beleg1='KA-7' Text='Zahlung Huber' />
        </Buchung>
      </Stapel>
      <Stapel Name='Lohn'>
        <Buchung Guid='8f1c2d3e-4a5b-4c6d-8e7f-901234567892' Herkunft='6' SmartBuchen='1' Periode='2'>
          <Detail Konto='1200' GKonto='1000' Betrag='50' Text='Einlage' />
          <Detail Konto='1000' GKonto='8400' Betrag='20' Text='Barverkauf' Brutto='1' />
        </Buchung>
      </Stapel>
      <OP Konto='10000' Ausgeziffert='1' Ring='1' />
      <OP Konto='10000' Ausgeziffert='1' Ring='1' />
      <OP Konto='10000' Ausgeziffert='0' />
      <OP Konto='70000' Ausgeziffert='0' />
      <OP Konto='70000' Ausgeziffert='1' Ring='2' />
      <Bilanzposition Nr='10' Kuerzel='A.I' Bezeichnung='Sachanlagen' Taxonomie='bs.ass.fixAss' Bereich='0'><Wert Betrag='5000' /><Wert Betrag='4000' /></Bilanzposition>
      <Bilanzposition Nr='20' Kuerzel='A.II' Bezeichnung='Vorräte' Taxonomie='bs.ass.currAss.inventory' Bereich='0'><Wert Betrag='0' /><Wert Betrag='0' /></Bilanzposition>
      <Bilanzposition Nr='30' Kuerzel='P.I' Bezeichnung='Eigenkapital' Taxonomie='bs.eqLiab.equity' Bereich='1'><Wert Betrag='5000' /><Wert Betrag='3500' /></Bilanzposition>
      <BwaSchema Rahmen='10' Bezeichnung='Kurzfristige Erfolgsrechnung' />
      <BwaPosition Rahmen='10' Nr='1020' Kuerzel='UE' Bezeichnung='Umsatzerlöse' Fett='1'><Wert Betrag='1000' /><Wert Betrag='12000' /></BwaPosition>
      <BwaPosition Rahmen='20' Nr='1' Kuerzel='X' Bezeichnung='Anderer Rahmen'><Wert Betrag='1' /></BwaPosition>
      <BwaPosition Rahmen='10' Nr='1280' Kuerzel='BE' Bezeichnung='Betriebsergebnis'><Wert Betrag='400' /><Wert Betrag='3000' /></BwaPosition>
      <KKE><Jahr Modus='1' /><Jahr Modus='3' /></KKE>
    </FibuWJ>
    <FibuWJ Beginn='2025-01-01' Ende='2025-12-31' Periode='2' KRNummer='4' EUER='1'>
      <Konto Art='0' Nr='1000' Kurz='Kasse' /><Konto Art='0' Nr='1200' Kurz='Bank' /><Konto Art='0' Nr='8400' Kurz='Erlöse 19 %' />
      <Stapel Name='Februar'><Buchung Herkunft='1' Periode='2'><Detail Konto='1200' GKonto='8400' Betrag='500' Text='Erlös' /></Buchung></Stapel>
      <Bilanzposition Nr='40' Bezeichnung='Umlaufvermögen' Taxonomie='bs.ass.currAss' Bereich='0'><Konten Von='1000' Bis='1299' /><Wert Betrag='31928' /></Bilanzposition>
      <BwaPosition Rahmen='10' Nr='1020' Kuerzel='UE' Bezeichnung='Umsatzerlöse'><Konten Von='8000' Bis='8999' /></BwaPosition>
    </FibuWJ>
    <Abstimmung>
      <Ergebnis Prueffall='22' KNr='1200' KontoKurzBezeichnung='Bank' ReportText='Stapel nicht aktualisiert' BuStapelBezeichnung='Lohn' Betrag='50.5' />
      <Ergebnis Prueffall='41' ReportText='UStVA Dezember nicht gesendet' />
      <Ergebnis Prueffall='40' ReportText='3 Kontoauszüge offen' />
    </Abstimmung>
  </Fibu>
</Mandant>"),
            XElement.Parse(@"<Mandant Nr='10002' Name='Ohne Fibu' />"),
            XElement.Parse(@"<Kontenrahmen Nr='4'>
  <Konto Art='0' Nr='1000' Kurz='Kasse' Lang='Kasse' />
  <Konto Art='0' Nr='1200' Kurz='Bank' Lang='Bank' GueltigBis='2019-12-31' />
  <Konto Art='0' Nr='1800' Kurz='Bank' Lang='Bank (neu)' Referenz='1200' GueltigAb='2020-01-01' />
  <Konto Art='1' Nr='10000' Kurz='Debitoren' Lang='Debitoren A-Z' />
  <Konto Art='2' Nr='70000' Kurz='Kreditoren' Lang='Kreditoren A-Z' />
</Kontenrahmen>"),
            XElement.Parse(@"<ActionJournal>
  <Eintrag Mandant='10001' AE_ExtensionTxt='7' />
  <Eintrag Mandant='10001' AE_ExtensionTxt='kein' />
</ActionJournal>"),
            XElement.Parse(@"<Auftraege><Auftrag auftragForm='1012' Mandant='10001' vj='2024' Status='4' /></Auftraege>"),
        };
    }
}
