/*
 * Describes a logged-in user, a bank and an office employee. IMitarbeiter mixes readable
 * properties with write-only ones, so birthday, entry date or login name can be assigned but not
 * read back through it. Rights are checked through HatBenutzerrecht and three read-only flags.
 */
using System;
using System.Collections.Generic;

namespace WeldeVia.Definitions
{
    public interface IUser
    {
        /// <summary>
        /// UserId is a signed int, while UserNr is a uint, as elsewhere for numbers.
        /// </summary>
        int UserId { get; }
        uint UserNr { get; }
        string Anmeldename { get; }
        string WinUser { get; }
        string Name { get; }
        string Vorname { get; }
        DateTime? Austrittsdatum { get; }
        int UserType { get; }
        bool IsDeactivated { get; }
        string EMailAddress { get; }
    }

    public interface IBank
    {
        /// <summary>
        /// ulong, so the bank code is stored as a number rather than as text.
        /// </summary>
        ulong Bankleitzahl { get; }
        string Bezeichnung { get; }
        string SwiftBic { get; }
    }

    public interface IMitarbeiter
    {
        uint MitarbeiterNr { get; set; }
        string Kurzbezeichnung { set; }
        string Vorname { get; set; }
        string Nachname { get; set; }
        string Titel { get; set; }
        Enums.Geschlecht Geschlecht { set; }
        DateTime? Geburtstag { set; }
        DateTime? Eintritt { set; }
        DateTime? Austritt { set; }
        string Kostenstelle { get; set; }
        string Bundesland { set; }
        string Team { set; }
        string Standort { set; }
        Guid? NetworkmemberId { set; }
        string LoginName { set; }
        Guid? GUID { set; }
        bool IsPortalAdmin { get; set; }
        bool HasRightAOKonfigurator { get; }
        bool HasRightAOKommunikation { get; }
        bool HasRightAOVorerfassung { get; }
        /// <summary>
        /// Marks users that IBOLibrary.GetMitarbeiterOrAspMandantUser returns in addition to
        /// employees.
        /// </summary>
        bool IsAspMandantUser { get; set; }
        List<MitarbeiterArbeitszeiten> MitarbeiterArbeitszeiten { set; }
        List<Kommunikation> Kommunikation { set; }
        /// <summary>
        /// Read-only, unlike Kommunikation, which can only be set.
        /// </summary>
        List<Bankverbindung> Bankverbindungen { get; }
        bool HatBenutzerrecht(Enums.Benutzerrechte benutzerrecht);
    }

    public class MitarbeiterArbeitszeiten { }
}
