/*
 * Describes rights and powers of attorney filed with the tax authority, and their containers.
 * IVastRecht is the base record, with applicant data, status, and its own Delete and Reorganize.
 * IVollmacht extends it with scope flags, and IVdbVvwRecht with authorisation, transfer and
 * synchronisation data. Each container deletes one record and reports a count. IVollmachtContainer
 * also takes the library through Initialize. IVdbVvw runs bulk operations over a sequence of
 * requests and returns an int.
 */
using System;
using System.Collections.Generic;

namespace WeldeVia.Definitions
{
    public interface IVast { }

    public interface IVastRecht
    {
        /// <summary>
        /// Nullable and write-only. Geburtstag below, by contrast, is a plain DateTime and also
        /// write-only.
        /// </summary>
        DateTime? Antragsdatum { set; }
        int Aenderungstyp { get; set; }
        string AntragsId { set; }
        string ArtdesRechts { set; }
        string CertGuid { set; }
        string Fehler { set; }
        string Freischaltcode { set; }
        DateTime Geburtstag { set; }
        uint MandantNr { get; set; }
        string Name { get; set; }
        string Ordnungsbegriff { set; }
        AntragsStatus Status { get; set; }
        string Transferticket { set; }
        string Vorname { get; set; }
        string ItemId { set; }
        bool IsKanzlei { get; set; }
        string Titel { set; }
        string DisplayName { get; set; }
        /// <summary>
        /// Read-only: the tax id can be read here but not set.
        /// </summary>
        string SteuerId { get; }
        /// <summary>
        /// Both methods act on the record itself and return an int. The containers offer their own
        /// delete that takes the record.
        /// </summary>
        int Delete();
        int Reorganize();
    }

    public interface IVastRechtContainer
    {
        int DeleteVastRecht(IVastRecht r);
        uint GetCount();
    }

    public interface IVollmacht : IVastRecht
    {
        string Firmenname { set; }
        MandantenType MandantenType { set; }
        bool UntervollmachtenMoeglich { get; set; }
        string Ausschluss { set; }
        bool EntgegennahmeSteuerbescheide { get; set; }
        bool EntgegennahmeMahnungen { get; set; }
        bool ErloeschenVollmacht { get; set; }
        bool AbrufbefugnisNichtErteilt { get; set; }
        bool UnbeschraenkteAbrufbefugnis { get; set; }
        bool DivaTeilnahme { get; set; }
        /// <summary>
        /// IVdbVvwRecht declares a VdbVersion of its own, so a class implementing both interfaces
        /// serves both through one property unless it implements them explicitly.
        /// </summary>
        VDBVersion VdbVersion { get; set; }
    }

    public interface IVollmachtContainer
    {
        void Initialize(IBOLibrary boLibrary);
        int DeleteRecht(IVollmacht vollmacht);
        uint GetCount();
    }

    public interface IVdbVvw
    {
        int AbholungPOZ(IEnumerable<IVdbVvwRecht> antraege);
        int AbrufRechteListe(IEnumerable<IVdbVvwRecht> antraege);
        /// <summary>
        /// The dictionary supplies named string variables for the receipt display in addition to
        /// the requests.
        /// </summary>
        int Beleganzeige(IEnumerable<IVdbVvwRecht> antraege, IDictionary<string, string> variablen);
        int UebertragungVdbVvwBRM(IEnumerable<IVdbVvwRecht> antraege);
        int StornierungStKtoBRM(IEnumerable<IVdbVvwRecht> antraege);
    }

    public interface IVdbVvwRecht : IVastRecht
    {
        int OrganisationId { get; set; }
        int AuthorisationId { get; set; }
        string AuthorisationCompanyName { set; }
        Rechtsform AuthorisationRechtsform { get; set; }
        MandantenType AuthorisationPersonType { set; }
        string AuthorisationUStId { set; }
        DateTime? AuthorisationGültigVon { set; }
        int AuthorisationAnnouncementId { get; set; }
        string AuthorisationExclusion { set; }
        AuthorisationTransferStatus TransferStatus { set; }
        DateTime? AuthorisationTransferDate { set; }
        bool AuthorisationIsSubauthorisation { get; set; }
        bool AuthorisationIsEnforcement { get; set; }
        bool AuthorisationIsTaxAssessment { get; set; }
        bool AuthorisationIsDigitalNotification { get; set; }
        bool AuthorisationIsDeletePreviousAuthorisation { get; set; }
        bool AuthorisationIsUnlimitedDataRetrieval { get; set; }
        DateTime? AuthorisationSignatureDate { set; }
        string AuthorisationSignaturePlace { set; }
        /// <summary>
        /// Settable as a whole list, unlike IKontakt.SteuernummerFinanzamtListe, which is
        /// read-only.
        /// </summary>
        List<SteuernummerFinanzamtDaten> SteuernummerFinanzamtListe { get; set; }
        string AuthorisationOverviewTransfer_status_message { set; }
        TaxReturnStatus AuthorisationOverviewPrefilled_tax_return_status { set; }
        string AuthorisationOverviewPrefilled_tax_return_status_message { set; }
        DateTime? AuthorisationOverviewChanged { set; }
        VDBVersion VdbVersion { get; set; }
        /// <summary>
        /// An int, unlike the write-only TransferStatus enum above.
        /// </summary>
        int TransferStatusToVdb { get; set; }
        DateTime? LastSynchronisationAt { set; }
        string LastSynchronisationBy { set; }
        /// <summary>
        /// long, so these client references can exceed the uint range of MandantNr.
        /// </summary>
        long RefMandantNr1 { get; set; }
        long RefMandantNr2 { get; set; }
        string AuthorisationOriginalDocumentLocation { set; }
        string AuthorisationGeneratedDocumentLocation { set; }
        string AuthorisationSignaturePlaceAtt { set; }
        DateTime? AuthorisationSignatureDateAtt { set; }
    }

    public interface IVdbVvwRechtContainer
    {
        int DeleteVdbVvwRecht(IVdbVvwRecht r);
        uint GetCount();
    }

    public enum AntragsStatus { }
    public enum VDBVersion { }
    public enum AuthorisationTransferStatus { }
    public enum TaxReturnStatus { }
}
