/*
 * Describes electronic objections against tax assessments, the container that looks them up, and
 * the enums their fields use. An objection builds its own reason, responsibility and link items
 * through its GetNew methods. It can also open or delete a linked entry that it is handed. Several
 * participant properties can be set but not read, so callers read back only their address types
 * and the plain numbers. The container narrows results by location through StandortNr, then by
 * client, by client and type, or by objection number.
 */
using System.Collections.Generic;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Enums;
using WeldeVia.Kanzlei;

namespace WeldeVia.Kanzlei
{
    /// <summary>Elektronischer Einspruch (ELSTER) gegen einen Steuerbescheid.</summary>
    public interface IeEinspruch
    {
        int EinspruchsNr { get; set; }
        IAuftrag Auftrag { get; set; }
        int KanzleiNr { get; set; }
        int KanzleiStandortNr { get; }
        int MandantNr { get; set; }
        int MandantId { get; set; }
        /// <summary>
        /// Write-only: a caller can assign the recipient but cannot read it back here. Only its
        /// address type, in the next property, is readable.
        /// </summary>
        eEinspruchsBeteiligte Emfangsbevollmaechtigter { set; }
        eEinspruchsAdressTyp EmfangsbevollmaechtigterAdressTyp { get; set; }
        eEinspruchsBeteiligte Einspruchsfuehrer { set; }
        eEinspruchsAdressTyp EinspruchsfuehrerAdressTyp { get; set; }
        /// <summary>
        /// Mitarbeiter, Hauptansprechpartner and Partner are write-only. GetNewZustaendiger builds
        /// such a value from an office number and an employee number.
        /// </summary>
        IZustaendigkeit Mitarbeiter { set; }
        IZustaendigkeit Hauptansprechpartner { set; }
        IZustaendigkeit Partner { set; }
        int FristenkontrollbuchNr { get; set; }
        int Veranlagungsjahr { get; set; }
        string Steuernummer { get; }
        string Finanzamt { get; }
        eEinspruchsAktenzeichentyp Aktenzeichentyp { get; set; }
        eEinspruchAussetzungstyp AussetzungVollziehung { get; set; }
        string Einspruchstatus { get; set; }
        eEinspruchMerker Einspruchstatusinfo { get; set; }
        int Bescheidtyp { get; set; }
        IBegruendung GetNewBegruendung(string schlagwort, string text, bool bAdv);
        IZustaendigkeit GetNewZustaendiger(int kanzleiNr, int mitarbeiterNr);
        /// <summary>
        /// Takes the same three strings that IVerknuepfung carries. OeffneVerbundenEintrag and
        /// LoescheVerbundenenEintrag then act on such an item.
        /// </summary>
        IVerknuepfung GetNewVerbundeneEintrag(string bezeichnung, string art, string betreff);
        void OeffneVerbundenEintrag(IVerknuepfung verbundenerEintrag);
        void LoescheVerbundenenEintrag(IVerknuepfung verbundenerEintrag);
        IeEinspruch Clone();
    }

    public interface IBegruendung
    {
        string Schlagwort { get; set; }
        string Text { get; set; }
        bool AdV { get; set; }
    }

    public interface IZustaendigkeit
    {
        int KanzleiNr { get; set; }
        int MitarbeiterNr { get; set; }
    }

    public interface IVerknuepfung
    {
        string Art { get; set; }
        string Bezeichnung { get; set; }
        string Betreff { get; set; }
    }
}

namespace WeldeVia.Definitions.Kanzlei
{
    /// <summary>Die Einsprüche einer Kanzlei.</summary>
    public interface IeEinspruchContainer
    {
        /// <summary>Standort, dessen Einsprüche die Abfragen liefern (0 = Hauptsitz).</summary>
        uint StandortNr { get; set; }
        /// <summary>Die Einsprüche eines Mandanten (0 = aller Mandanten).</summary>
        IList<IeEinspruch> GetEinsprueche(int mandantNr);
        /// <summary>
        /// Overload that adds an eEinspruchType filter to the client filter of the single-argument
        /// version.
        /// </summary>
        IList<IeEinspruch> GetEinsprueche(int mandantNr, eEinspruchType typ);
        /// <summary>
        /// Looks up one objection by its EinspruchsNr instead of returning a list.
        /// </summary>
        IeEinspruch GetEinspruch(int einspruchsNr);
    }
}

namespace WeldeVia.Definitions.Enums
{
    public enum eEinspruchsBeteiligte { Mandant, Kanzlei, Sonstiger }
    /// <summary>
    /// Keine is the first member, so an address type that is never set defaults to no address. The
    /// same holds for eEinspruchAussetzungstyp.
    /// </summary>
    public enum eEinspruchsAdressTyp { Keine, Hausanschrift, Postfach }
    public enum eEinspruchsAktenzeichentyp { Steuernummer, Aktenzeichen, Identifikationsnummer }
    public enum eEinspruchAussetzungstyp { Keine, Aussetzung, Zahlungsaufschub }
    /// <summary>
    /// Gelesen comes first, so a marker that was never set reads as read, not as unread.
    /// </summary>
    public enum eEinspruchMerker { Gelesen, Ungelesen }
    /// <summary>
    /// Unbekannt is the zero value, so a type that is never set falls into neither Einspruch nor
    /// Aenderungsantrag.
    /// </summary>
    public enum eEinspruchType { Unbekannt, Einspruch, Aenderungsantrag }
}
