/*
 * Holds a small payroll dataset and opens it through OffeneDaten, handing back the global payroll
 * interface found in the opened library. The caller owns the returned OffeneDaten. It must keep it
 * open while it uses the interface and dispose it afterwards.
 */
using System.Xml.Linq;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Lohn;

namespace Dorrinex.Tests
{
    /// <summary>Die Daten eines kleinen Lohnmandanten: globale Lohndaten, eine Firma mit zwei Arbeitnehmern.</summary>
    internal static class LohnDaten
    {
        /// <summary>
        /// The payroll tests rely on one company with two names and several flags, and on two
        /// branches with FilialNr 0 and 2, the second with country mark A. They also use two LAPlan
        /// months, one block-list entry for a single user, and personnel with versions. The Mandant
        /// element carries the Kanzlei flag.
        /// </summary>
        public const string Xml = @"<Daten>
  <Mandant Nr='10001' Name='Müller Bau GmbH' Kanzlei='1' />
  <Lohn ADSDateiNr='41'>
    <AllgemeineDaten GueltigAb='2023-01-01' Feld13='4987.5' Feld10='3.05' Feld19='0.35' Feld86='0' />
    <AllgemeineDaten GueltigAb='2024-01-01' Feld13='5175' Feld10='3.4' Feld19='0.6' Feld86='1.7' />
    <LaPlan Nr='1' Name='Basisplan' Basis='1'>
      <Lohnart Nr='100' GueltigAb='2023-01-01' Bezeichnung='Gehalt alt' />
      <Lohnart Nr='100' GueltigAb='2024-01-01' Bezeichnung='Gehalt' Feld7='S' />
      <Lohnart Nr='200' GueltigAb='2024-01-01' Bezeichnung='Urlaubsgeld' Verknuepft='100' />
    </LaPlan>
    <LaPlan Nr='2' Name='Bau' />
    <SystemLohnart Wert='100' />
  </Lohn>
  <LohnFirma Nr='10001' Name='Müller Bau GmbH' Name2='Niederlassung Süd' HybridAktiviert='1' eAUDirekt='1' Testmandant='1' HiddenPZ='1' Baugewerbe='1' TagBescheinigungLfz='5'>
    <Betrieb FilialNr='0' BetriebsNr='12345678' Name='Müller Bau' Strasse='Hauptstraße' Hausnummer='3' Plz='85354' Ort='Freising' Laenderkennzeichen='D' />
    <Betrieb FilialNr='2' BetriebsNr='87654321' Name='Müller Bau Linz' Ort='Linz' Laenderkennzeichen='A' />
    <LAPlan Monat='2024-01-01' Nr='1' />
    <LAPlan Monat='2024-07-01' Nr='2' />
    <LohnartTexte Typ='1' GueltigAb='2024-01-01'>
      <Text Nr='100' Text='Monatsgehalt' Standard='Gehalt' />
    </LohnartTexte>
    <Sperrliste Benutzer='berger' Personal='4711' />
    <Personal Nr='1' LfdNr='0' PId='4711' Name='Berger, Anna' RvVersNr='12010180B123'>
      <Version Monat='2024-05-01' Nr='0' Abgerechnet='1' Nachname='Berger' Vorname='Anna' Geschlecht='2' Steuerklasse='1' Laenderkennz='a' Abteilung='3'
               fResturlaub='5' iUrlLfdJahr='30' iUrlAntrag='2' UrlaubGenommen='10' knKST='710' FilialNr='2'>
        <Dauerauftrag Empfaenger='Pensionskasse' Betrag='100' AGMultiplikator='1' AGAnteil='15' BRSGSVAG='1' BerechnungUm100='1' AGLohnart='590' ZahlungsPeriode='1' />
        <Dauerauftrag Empfaenger='Direktversicherung' Betrag='50' Lohnart='591' Geprueft='2' />
      </Version>
      <Version Monat='2024-05-01' Nr='1' Nachname='Berger' Vorname='Anna' Steuerklasse='9' PauschalsteuerFaktor='2' />
    </Personal>
    <Personal Nr='2' LfdNr='0' PId='4712' Name='Huber, Max' NrAlt='1'>
      <Version Monat='2024-04-01' Nr='0' Abgerechnet='1' Nachname='Huber' Vorname='Max' Geschlecht='1' />
    </Personal>
    <Beitragsnachweis Monat='2024-05-01' Typ='1' Status='2' KKBetrNr='01234567' Id='BN-2024-05' FilialNr='2' />
    <Beitragsnachweis Monat='2024-05-01' Typ='1' Status='3' KKBetrNr='07654321' Id='BN-2024-05-S' Stornierung='1' />
  </LohnFirma>
  <Vorlauf AbrMonat='2024-05-01' Mandanten='10001' Abteilungen='1,3' />
</Daten>";

        /// <summary>Öffnet die Daten und gibt die Lohnfabrik, wie sie der Teil 020 findet.</summary>
        public static OffeneDaten Oeffnen(out ILohnGlobal lohn)
        {
            // The children of the Daten element are passed, so the wrapper element itself is never
            // handed over.
            var daten = new OffeneDaten(XElement.Parse(Xml).Elements());
            // The cast throws if the project data returned for the payroll subject area at index 0
            // does not implement ILohnGlobal.
            lohn = (ILohnGlobal)daten.Library.GetGlobalProjectData(ProjektSachgebiet.Lohn, 0);
            return daten;
        }
    }
}
