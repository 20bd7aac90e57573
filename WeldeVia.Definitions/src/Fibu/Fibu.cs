/*
 * Contracts for the financial accounting (Fibu) project and everything reached from it. The
 * project enumerates its fiscal years and opens booking import, open items, open-item rings and
 * the document manager. A fiscal year opens account searches, bookings, evaluations and the chart
 * of accounts, which gives accounts valid on a date. Bookings enumerate their details, and details
 * give cost splits per cost circle. Many collections are non-generic IEnumerable, so their items
 * come back as object and must be cast, such as an IBuchung's items to IBuchungsDetail.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace WeldeVia.Definitions.Fibu
{
    /// <summary>Das Fibu-Projekt eines Mandanten; die Aufzählung liefert die Wirtschaftsjahre.</summary>
    public interface IFibuProject : IProject, IEnumerable
    {
        IWirtschaftsjahr AktuellesWJ { get; }
        int AnzahlWJ { get; }
        IBuchungsImport GetBuchungsImport();
        IOPs GetOPs();
        IOPRinge GetOPRinge();
        IFibuDokumentVerwaltung GetFibuDokumentVerwaltung();
        /// <summary>
        /// Takes a booking's Guid and returns a List of IBuchung rather than a single booking.
        /// </summary>
        List<IBuchung> GetBuchungenForBeleg(Guid buchungsId);
    }

    public interface IFibuGlobal : IGlobalProjectDataFactory
    {
        IOffenlegungContainer GetOffenlegungContainer();
        IDifinContainer GetDifinContainer();
        IEBilanzContainer GetEBilanzContainer();
    }

    public interface IWirtschaftsjahr : IDisposable
    {
        WirtschaftsjahrTyp Typ { get; }
        DateTime Beginn { get; }
        DateTime Ende { get; }
        int AktuellePeriode { get; }
        int Bilanzschema { get; }
        bool IsMandantSpezifisch { get; }
        int KRNummer { get; }
        bool EinnahmeUeberschuss { get; }
        IKontoSuche GetKontoSuche();
        IBuchungen GetBuchungen();
        IBwaInfo LoadInfo(BwaInfoParameter parameter);
        IBilanzOptionen GetBilanzOptionen();
        /// <summary>
        /// Chain for evaluations: GetBwaSchema turns an evaluation uid into an AuswSchemaInfos,
        /// GetDefaultBwaParameter turns that into a BwaInfoParameter, and LoadInfo takes the
        /// parameter to load an IBwaInfo.
        /// </summary>
        BwaInfoParameter GetDefaultBwaParameter(AuswSchemaInfos bwaSchema);
        AuswSchemaInfos GetBwaSchema(string uIdAuswertung);
        IKonten GetDebitorkonten();
        IKonten GetKreditorkonten();
        IKonten GetSachkonten();
        IKontenrahmen GetKontenrahmen();
    }

    public interface IKonten : IEnumerable, IDisposable { }

    public interface IKontoSuche : IEnumerable, IDisposable
    {
        void SetFilter(string suchbegriff);
    }

    public interface IKonto : IDisposable
    {
        ulong Nummer { get; }
        string Kurzbezeichnung { get; }
        string Langbezeichnung { get; }
        ISachKonto GetSachKonto();
        IPersKonto GetPersKonto();
        IKontierungen GetKontierungen();
    }

    public interface ISachKonto : IDisposable
    {
        ulong ReferenzkontoNr { get; }
        bool IsFinanzkonto();
        bool IsSteuerkonto();
        bool IsKassenkonto();
        int MaxUnterkontoNummmerLaenge { get; }
    }

    public interface IPersKonto : IDisposable { }

    public interface IKontierungen : IEnumerable, IDisposable
    {
        int SetFilter(int nPeriode);
    }

    public interface IKontenrahmen : IDisposable
    {
        int Nummer { get; }
        int UrsprungsKontenrahmenNr { get; }
        /// <summary>
        /// Each of these takes gueltigAm, so the same chart can give different account sets for
        /// different dates.
        /// </summary>
        IKRKonten GetSachKonten(DateTime gueltigAm);
        IKRKonten GetDebitorKonten(DateTime gueltigAm);
        IKRKonten GetKreditorKonten(DateTime gueltigAm);
        IKRKontoSuche GetKontoSuche(DateTime gueltigAm);
        ISteuerSlNrConverter GetSteuerSlNrConverter();
    }

    public interface IKRKonten : IEnumerable, IDisposable
    {
        IKRKonto GetKonto(ulong nummer);
    }

    public interface IKRKonto : IDisposable
    {
        ulong Nummer { get; }
        ulong ReferenzkontoNr { get; }
        string Kurzbezeichnung { get; }
        string Langbezeichnung { get; }
        KontoArt KontoArt { get; }
    }

    public interface IKRKontoSuche : IEnumerable, IDisposable
    {
        void SetFilter(string suchbegriff);
    }

    public interface ISteuerSlNrConverter : IDisposable { }

    /// <summary>
    /// Opening-balance accounts per account kind, a carry-forward account, and two lists of account
    /// numbers condensed into receivables and payables; all of them are settable.
    /// </summary>
    public interface IKontenrahmenDaten
    {
        ulong BilanzEroeffnungsSachKonto { get; set; }
        ulong BilanzEroeffnungsDebitorKonto { get; set; }
        ulong BilanzEroeffnungsKreditorKonto { get; set; }
        ulong VortragsKonto { get; set; }
        List<ulong> VerdichtungForderungen { get; set; }
        List<ulong> VerdichtungVerbindlichkeiten { get; set; }
    }

    public interface IBuchungen : IEnumerable, IDisposable
    {
        void SetFilter(BuchungenFilter filter);
    }

    /// <summary>Eine Buchung (Beleg); die Aufzählung liefert ihre Buchungsdetails.</summary>
    public interface IBuchung : IEnumerable, IDisposable
    {
        bool IsFestgeschrieben { get; }
        bool IsAnlAfaBuchung { get; }
        bool IsLohnBuchung { get; }
        bool IsSmartBuchenBuchung { get; }
        Buchungsherkunft Herkunft { get; }
    }

    public interface IBuchungsDetail : IDisposable
    {
        ulong KontoNr { get; }
        ulong GegenKontoNr { get; }
        ulong UnterKontoNr { get; }
        decimal Betrag { get; }
        string BelegNr1 { get; }
        string BelegNr2 { get; }
        string Buchungstext { get; }
        string Kost1 { get; }
        string Kost2 { get; }
        string Kost3 { get; }
        decimal KostMenge { get; }
        int AbweichenderSortierschluessel { get; }
        int SteuerschluesselNr { get; }
        string UStId { get; }
        decimal Waehrungsbetrag { get; }
        decimal Waehrungskurs { get; }
        bool IsBrutto();
        bool IsKostRelevant();
        /// <summary>
        /// Returns a non-generic sequence for the cost circle nKreisNr, so each item must be cast
        /// before use.
        /// </summary>
        IEnumerable GetKostaufteilungen(int nKreisNr);
        /// <summary>
        /// Back-reference from a detail to the booking that enumerates it.
        /// </summary>
        IBuchung Buchung { get; }
    }

    public interface IKostAufteilung : IDisposable
    {
        string Kostenstelle { get; }
        decimal Betrag { get; }
        decimal Menge { get; }
    }

    public interface IBuchungsImport : IDisposable
    {
        string Treibername { get; set; }
        string ConfigDatei { get; set; }
        string DefaultStapelname { get; set; }
        bool AnhaengenAnDefaultStapelname { get; set; }
        DateTime DefaultBuchungsdatum { get; set; }
        string Variante { get; set; }
        bool ExclusiveIfPossible { get; set; }
        bool SofortAktualisieren { get; set; }
        bool Mandantenwechsel { get; set; }
        bool NurNeueKonten { get; set; }
        bool ASCIIFormat { get; set; }
        bool SichernUndLoeschen { get; set; }
        string SicherungsPfad { get; set; }
        /// <summary>
        /// Write-only: there is no getter, so the folder that was set cannot be read back from this
        /// object.
        /// </summary>
        string BelegOrdner { set; }
        bool BeiFehlernAbbrechenDefault { get; set; }
        bool BeiAktualisierungsfehlerAbbrechenDefault { get; set; }
        bool BeiTreiberfehlerAbbrechenDefault { get; set; }
        bool WarnungenUnterdrueckenDefault { get; set; }
        /// <summary>
        /// Read-only results, filled by the import; read AbbruchPosition and Fehlermeldungen after
        /// StartImport returns.
        /// </summary>
        int AbbruchPosition { get; }
        /// <summary>
        /// Takes only the client number, the firm flag and the file name; every other option comes
        /// from the properties above, so set them before calling.
        /// </summary>
        int StartImport(uint mandantNr, bool isKanzlei, string importDateiName);
        List<string> Fehlermeldungen { get; }
    }

    public interface IOPs : IEnumerable<IOP>, IDisposable
    {
        /// <summary>
        /// OPFilter is a struct, so SetFilter receives a copy; later changes to the caller's
        /// variable take effect only when SetFilter is called again.
        /// </summary>
        void SetFilter(OPFilter filter);
    }

    public interface IOP : IDisposable
    {
        bool Ausgeziffert { get; }
        IOPRing GetOPRing();
        /// <summary>Die Kontierung der Buchung, aus der der Posten stammt (auf seinem Konto); null ohne.</summary>
        IBuchungsDetail GetKontierung();
    }

    /// <summary>
    /// Enumerates its open items as IOP, and Count gives their number without enumerating; each IOP
    /// leads back to its ring through GetOPRing.
    /// </summary>
    public interface IOPRing : IEnumerable<IOP>, IDisposable
    {
        int Count { get; }
    }

    public interface IOPRinge : IEnumerable<IOPRing>, IDisposable
    {
        void SetFilter(OPRingFilter filter);
    }

    public struct OPFilter
    {
        public bool Ausgeziffert;
        public ulong KontoNr;
    }

    /// <summary>
    /// Holds only KontoNr, so rings can be narrowed by account and nothing else.
    /// </summary>
    public struct OPRingFilter
    {
        public ulong KontoNr;
    }

    public interface IFibuDokumentVerwaltung : IDisposable
    {
        void Open();
        void Close();
    }

    public interface IFibuActionJournalContainer : IEnumerable<IFibuActionJournalEntry>, IDisposable { }
    public interface IFibuActionJournalEntry : IDisposable
    {
        /// <summary>
        /// Keyed by ActionJournalEntryDataFieldType, whose only member is AE_ExtensionTxt.
        /// </summary>
        string GetDataField(ActionJournalEntryDataFieldType dataFieldType);
    }
    public interface IFibuActionJournalManager : IActionJournalManager, IDisposable { }

    public interface IWJKtoAssociation : IDisposable { }

    public interface IZahlungsKondition : IDisposable
    {
        int Nummer { get; }
        string Bezeichnung { get; }
        int NettoTage { get; }
        decimal SkontoProzent { get; }
        int SkontoTage { get; }
        decimal SkontoProzent2 { get; }
        int SkontoTage2 { get; }
        decimal SkontoProzent3 { get; }
        int SkontoTage3 { get; }
    }

    public class AssocVariante
    {
        public AssocVariantenTyp Typ { get; set; }
        public ulong Factor { get; set; }
        public ulong KtoExtensionFront { get; set; }
        public string KtoExtensionEnd { get; set; }
    }

    public class FibuPeriode { }

    public enum WirtschaftsjahrTyp { wjTyp_Steuer }
    public enum KontoArt { eSachkonto, eDebitor, eKreditor }
    public enum BuchungenFilter { BUCHUNGENFILTER_ALLE }
    /// <summary>
    /// Values follow declaration order from FIBU_NEU = 0 to NIX = 11, so any stored number depends
    /// on that order, and a member inserted in the middle would shift every later value.
    /// </summary>
    public enum Buchungsherkunft
    {
        FIBU_NEU, FIBU_GEAENDERT, ANFANGSBESTAENDE, JAHRESABSCHLUSS, KOSTENMODUL, LOHN_UND_GEHALT,
        ANLAGEN_ABSCHREIBUNGEN, UMWERTUNGEN, SEPA_UEBERWEISUNG, BANKUMSATZ_VERBUCHT, SMART_BOOKING, NIX
    }
    public enum AssocVariantenTyp { None, Result, BWA, KKE }
}
