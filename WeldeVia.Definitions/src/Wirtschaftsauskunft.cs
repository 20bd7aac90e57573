/*
 * Describes credit reports and report orders, and the containers that hold them. Both carry mode,
 * client, project and account number. Each container deletes single items, counts them, and sorts
 * by a column enum whose members follow the item properties in the same order. Adding a property
 * therefore means adding a matching sort member if it should be sortable. UebertrageInteressent
 * moves a report to a new mode, client, account and project in one call.
 */
namespace WeldeVia.Definitions
{
    public interface IWirtschaftsauskunft
    {
        WA_Modus Modus { get; }
        uint Mandant { get; }
        ProjektSachgebiet Projekt { get; }
        /// <summary>
        /// The account number is a double, and Kontonummer on the order uses the same type.
        /// </summary>
        double KontoNummer { get; }
        string IdentNummer { get; }
        string Name { get; }
        string Strasse { get; }
        string PLZOrt { get; }
        short AuskunftVersion { get; }
        string Referencenumber { get; }
        string PDFPfad { get; }
    }

    public interface IWirtschaftsauskunftContainer
    {
        /// <summary>
        /// Copies from one data object to another rather than working on a report item.
        /// </summary>
        int CopyAuskunft(WA_AuskunftsData fromData, WA_AuskunftsData toData);
        int DeleteAuskunft(IWirtschaftsauskunft auskunft);
        uint GetCount();
        /// <summary>
        /// descending false sorts ascending. For example, SortBy(WA_SortBy.Name, true) orders by
        /// name from Z to A.
        /// </summary>
        int SortBy(WA_SortBy sortBy, bool descending);
        int UebertrageInteressent(IWirtschaftsauskunft auskunft, WA_Modus modusNeu, uint mandantNeu, double kontonummerNeu, ProjektSachgebiet projektNeu);
    }

    public interface IWirtschaftsauskunftZugangsdaten { }

    public interface IWirtschaftsauftrag
    {
        WA_Modus Modus { get; }
        uint Mandant { get; }
        ProjektSachgebiet Projekt { get; }
        double Kontonummer { get; }
        string Referencenumber { get; }
        bool Firma { get; }
        string Land { get; }
        string Name { get; }
        string Strasse { get; }
        string Hausnummer { get; }
        string Zusatz { get; }
        string PLZ { get; }
        string Ort { get; }
        string Rechtsform { get; }
        string BerechtigtesInteresse { get; }
        string Auskunftssprache { get; }
        string Geschaeftszeichen { get; }
        string Produkttyp { get; }
        string Waehrung { get; }
        string Kreditabfrage { get; }
        string Erledigung { get; }
        string Sonstiges { get; }
        bool MonitoringAuftrag { get; }
        bool MonitoringZeitraum { get; }
        bool MonitoringPlus { get; }
    }

    public interface IWirtschaftsauftragContainer
    {
        int DeleteAuftrag(IWirtschaftsauftrag auftrag);
        uint GetCount();
        int SortBy(WA_AuftragSortBy sortBy, bool descending);
    }

    public class WA_AuskunftsData { }

    /// <summary>
    /// Unset is the zero value, so a mode that is never set means no mode. WA_Modus_INVALID sits
    /// last as the upper bound.
    /// </summary>
    public enum WA_Modus { Unset, Einzelabfrage, Massenabfrage, Ueberwachung, Browser, WA_Modus_INVALID }
    /// <summary>
    /// Members follow IWirtschaftsauskunft's properties from Modus to PDFPfad in order.
    /// </summary>
    public enum WA_SortBy { Modus, Mandant, Projekt, KontoNummer, IdentNummer, Name, Strasse, PLZOrt, AuskunftVersion, Referencenumber, PDFPfad }
    /// <summary>
    /// Members follow IWirtschaftsauftrag's properties from Modus to MonitoringPlus in order.
    /// </summary>
    public enum WA_AuftragSortBy
    {
        Modus, Mandant, Projekt, Kontonummer, Referencenumber, Firma, Land, Name, Strasse, Hausnummer, Zusatz, PLZ, Ort, Rechtsform, BerechtigtesInteresse,
        Auskunftssprache, Geschaeftszeichen, Produkttyp, Waehrung, Kreditabfrage, Erledigung, Sonstiges, MonitoringAuftrag, MonitoringZeitraum, MonitoringPlus
    }
}
