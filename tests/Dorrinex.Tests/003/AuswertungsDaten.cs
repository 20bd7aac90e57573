/*
 * Builds the test data for the evaluation tool as two clients. Client 10001 has one fiscal year
 * with accounts, bookings across periods 0 to 4 and open items, where 1010 refers to 1000 and two
 * bookings carry the IDs that the open items point to. Client 10002 has no accounting data at all.
 */
using System.Xml.Linq;

namespace Dorrinex.Tests
{
    /// <summary>Die Fibu eines Mandanten für die Tests des Auswertungstools (003).</summary>
    internal static class AuswertungsDaten
    {
        /// <summary>
        /// Called once for each test instance; the bookings cover an opening balance of 30000 on
        /// 1800 in period 0 and a quoted text with a semicolon (for the CSV test), and AbwSortSchl
        /// 3 and 7 give the sort keys the search offers.
        /// </summary>
        public static object[] Inhalt() => new object[]
        {
            XElement.Parse(@"<Mandant Nr='10001' Name='Müller Bau GmbH'>
  <Fibu>
    <FibuWJ Beginn='2025-01-01' Ende='2025-12-31' Periode='4' KRNummer='4' BWAKonsolidiert='1' SachVon='1' SachBis='9999' DebVon='10000' DebBis='69999' KredVon='70000' KredBis='99999'>
      <Konto Art='0' Nr='1000' Kurz='Kasse' Lang='Kasse' Finanzkonto='1' />
      <Konto Art='0' Nr='1010' Kurz='Nebenkasse' Lang='Nebenkasse Baustelle' Referenz='1000' />
      <Konto Art='0' Nr='1800' Kurz='Bank' Lang='Bank' Finanzkonto='1' />
      <Konto Art='0' Nr='8400' Kurz='Erlöse' Lang='Erlöse 19 %' />
      <Konto Art='1' Nr='10000' Kurz='Huber' Lang='Huber KG' />
      <Konto Art='2' Nr='70000' Kurz='Meier' Lang='Baustoff Meier' />
      <Stapel Name='Buchungen'>
        <Buchung Periode='0' Herkunft='3'><Detail Konto='1800' GKonto='9000' Betrag='30000' Text='EB Bank' /></Buchung>
        <Buchung Periode='1' Guid='0b5e3c2a-7f41-4d8e-9a6b-1c2d3e4f5a01'><Detail Konto='10000' GKonto='8400' Betrag='1190' Beleg1='RE-1' AbwSortSchl='3' Text='Rechnung Huber' /></Buchung>
        <Buchung Periode='2'><Detail Konto='1800' GKonto='10000' Betrag='1190' Beleg1='KA-1' Text='Zahlung &quot;Huber&quot;; Rest' /></Buchung>
        <Buchung Periode='3'><Detail Konto='1000' GKonto='8400' Betrag='238' Beleg1='KB-1' AbwSortSchl='7' Text='Barverkauf' /></Buchung>
        <Buchung Periode='3'><Detail Konto='1010' GKonto='1000' Betrag='50' Beleg1='KB-2' Text='Nebenkasse' /></Buchung>
        <Buchung Periode='4'><Detail Konto='1000' GKonto='1800' Betrag='100' Beleg1='KB-3' Text='Abhebung' /></Buchung>
        <Buchung Periode='4' Guid='0b5e3c2a-7f41-4d8e-9a6b-1c2d3e4f5a02'><Detail Konto='8400' GKonto='70000' Betrag='119' Beleg1='GS-1' AbwSortSchl='7' Text='Gutschrift Meier' /></Buchung>
      </Stapel>
      <OP Konto='10000' Ausgeziffert='0' Buchung='0b5e3c2a-7f41-4d8e-9a6b-1c2d3e4f5a01' />
      <OP Konto='10000' Ausgeziffert='1' Ring='1' />
      <OP Konto='70000' Ausgeziffert='0' Buchung='0b5e3c2a-7f41-4d8e-9a6b-1c2d3e4f5a02' />
    </FibuWJ>
  </Fibu>
</Mandant>"),
            XElement.Parse(@"<Mandant Nr='10002' Name='Ohne Fibu' />"),
        };
    }
}
