/*
 * Declares an enumeration whose members have no explicit values, so each member's number comes
 * from its position in the list.
 */
using System.Xml.Schema;

using System.Xml.Serialization;

using weldevia.bas;

using weldevia.osa.CloneObject;

using weldevia;

using weldevia.df;





using weldevia.df.fibu;

namespace talrolio
{
    /// <summary>
    /// The underlying type is int by default, and members are numbered from 0 in declaration order:
    /// TagessaldoBarkasse is 0, BuchungsdatumUngleichBelegdatum is 1, and StatusLohnbuchungsbeleg,
    /// the 53rd member, is 52.
    /// </summary>
    public enum ePruefIDTyp
    {
        /// <summary>
        /// Inserting, removing or reordering members shifts the number of every member after the
        /// change, which alters any value stored or exchanged as an integer rather than by name.
        /// </summary>
        TagessaldoBarkasse,
        BuchungsdatumUngleichBelegdatum,
        AdditionSachkontensalden,
        NegativeBuchwerte,
        GWG,
        DebitorischeKreditoren,
        KreditorischeDebitoren,
        UeberschreitungKreditlimit,
        KundenOhneUmsatz,
        KundenkontensaldenForderungen,
        LieferantenkontensaldenVBL,
        FehlendeRechnungsNrDebitoren,
        DoppelteRechnungsNr,
        BuchungenOhneSL,
        SteuerDirektBuchungen,
        DirektbuchungenForderungenVerbindlichkeiten,
        Stornobuchungen,
        AufwandAnlagekontenMitUStSL,
        ErtragskontenMitVStSL,
        BuchungenOhneBelegNr,
        DifferenzkontoMitSaldo,
        VerrechnungskontenMitSaldo,
        NichtJournalisierteBuchungsstapel,
        BuchungenOhneSLOhneDirekt,
        GuVKontenMitEBWert,
        AutomatischeAnlage,
        SachkontenOhneBuchungen,
        SachkontenOhneBuchungenVorjahr,
        BuchungenMitAbwVerdichtungskonto,
        AblaufFreistellungsBescheinigungen,
        SaldoVorjahrAnfangsbestandAktuellesJahr,
        DeckungsgleicheUmsatzsteuerIdentnummer,
        NichtVerbuchteDauerbuchungen,
        UStVAAenderungBemessungsgrundlage,
        AbstimmungAnlFibu,
        AblaufUSt1TGBescheinigungen,
        AnlNichtAufgeloesteIABs,
        AufteilungsbuchungenMitManuellerSteuerdirektbuchung,
        DoppelteUStID,
        NochNichtVerarbeiteteKassenFakturaBuchungen,
        NochNichtVerarbeiteteBankkontoauszüge,
        NochNichtGesendeteUmsatsteuervoranmeldung,
        StatusAbschreibungGebuchtInANL,
        NochNichtVerarbeiteteAngebotRechnungBuchungen,
        NochNichtVerarbeiteteKassenBuchungen,
        NochNichtVerarbeiteteAOCImporte,
        BuchungenKostenstelleCheck,
        AbgleichBanksaldoRZKontoauszug,
        NochNichtAbgestimmteKonten,
        KontierzeilenOhneKOST,
        TOP5RechnungsbetraegePersonenkonten,
        FehlendeSteuerbuchungAuftBuchungOPStSl,
        /// <summary>
        /// Members appended after this one take numbers from 53 upward and leave existing numbers
        /// unchanged; casting an int outside 0 to 52 gives an unnamed value without an error.
        /// </summary>
        StatusLohnbuchungsbeleg
    }
}
