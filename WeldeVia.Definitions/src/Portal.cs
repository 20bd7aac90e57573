/*
 * Defines portal access: status queries, processing of incoming messages by kind, and lookup of
 * stored messages per client or office. Most Process methods take the metadata of their message
 * kind together with the application data, the message id and the file name. The on-premise recall
 * takes no metadata. The CPM sync request receives the library itself and no message id. Message
 * lists can be narrowed by processed state and by completion kinds, or by a type string.
 */
using System;
using System.Collections.Generic;

namespace WeldeVia.Definitions
{
    public interface IPortalInformation
    {
        bool IsPortalActivated();
        bool IsPortalAlive();
        OneClickActivationStatus GetOneClickActivationStatus();
        PortalPrintservice GetPrintserviceActivationStatus();
        bool IsCurrentDbActivated();
    }

    public interface IPortalMessageProcessing
    {
        /// <summary>
        /// Returns an int result code. ErrorCodes below defines ERR_FILE_LOCKED among such values.
        /// </summary>
        int ProcessLoginDokument(LoginDokumentMetadaten metadaten, string applicationData, string messageId, string filename);
        int ProcessDategoMessageLohn(DategoMessageLohnMetadaten metadaten, string applicationData, string messageId, string filename);
        /// <summary>
        /// Takes an array, so one message can synchronise several portal users.
        /// </summary>
        int ProcessPortalBenutzerSynchronisation(PortalBenutzerSynchonisationMetadaten[] metadaten, string applicationData, string messageId, string filename);
        int ProcessOnPremiseRecall(string applicationData, string messageId, string filename);
        /// <summary>
        /// Receives the library so that the sync can reach client and office data through it.
        /// </summary>
        int ProcessCPMSyncRequest(IBOLibrary boLibrary, PortalCPMSyncMetadaten metadaten, string filename);
    }

    public interface IPortalNachrichtenVerwaltung
    {
        /// <summary>
        /// The shorter overload below leaves out the completion kinds.
        /// </summary>
        List<IPortalNachrichtRueckBuchungen> GetPortalNachrichtenRueckBuchungen(uint mandantNr, bool isKanzlei, bool isVerarbeitet, List<PortalNachrichtErledigungsart> erledigungsarten);
        List<IPortalNachrichtRueckBuchungen> GetPortalNachrichtenRueckBuchungen(uint mandantNr, bool isKanzlei, bool isVerarbeitet);
        List<IPortalNachrichtDaten> GetPortalNachrichten(uint mandant, bool kanzlei);
        /// <summary>
        /// Overload that narrows the result by the Typ string of IPortalNachrichtDaten.
        /// </summary>
        List<IPortalNachrichtDaten> GetPortalNachrichten(uint mandant, bool kanzlei, string typ);
    }

    public interface IPortalNachrichtDaten
    {
        uint MandantNr { get; set; }
        bool IsKanzlei { get; set; }
        string Beschreibung { get; set; }
        DateTime Empfangen { get; set; }
        bool IsVerarbeitet { get; set; }
        /// <summary>
        /// Read-only, unlike Datei, so the full attachment path is only ever delivered by the
        /// implementation.
        /// </summary>
        string DateianhangFullPath { get; }
        string Typ { get; set; }
        string Notiz { get; set; }
        string Verweis { get; set; }
        string Ersteller { get; set; }
        string Bearbeiter { get; set; }
        string Datei { get; set; }
        string Referenz { get; set; }
        /// <summary>
        /// Nullable, so a message can exist without a Guid.
        /// </summary>
        Guid? Id { get; set; }
        ProjektSachgebiet Sachgebiet { get; set; }
    }

    public interface IPortalNachrichtRueckBuchungen { }
    public interface IPortalSettingsManager { }
    public interface IPostkorb { }

    public class PortaldatenMetadaten
    {
        public Guid Id { get; set; }
    }

    public class DategoMessageLohnMetadaten
    {
        public string MimeType { get; set; }
        public string Zeitstempel { get; set; }
        /// <summary>
        /// The Guid refers to the original message this one answers.
        /// </summary>
        public Guid OriginalMeldungsId { get; set; }
    }

    public class PortalCPMSyncMetadaten
    {
        public int Options { get; set; }
    }

    public class LoginDokumentMetadaten { }
    public class PortalBenutzerSynchonisationMetadaten { }

    /// <summary>
    /// Set to 1 explicitly, so the code differs from the enum's zero value.
    /// </summary>
    public enum ErrorCodes { ERR_FILE_LOCKED = 1 }

    /// <summary>
    /// NichtAktiviert is the zero value in both status enums, so an unset status means not
    /// activated.
    /// </summary>
    public enum OneClickActivationStatus { NichtAktiviert, Aktiviert }
    public enum PortalPrintservice { NichtAktiviert, Aktiviert }
    public enum PortalNachrichtErledigungsart { }
}
