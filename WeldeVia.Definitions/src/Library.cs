/*
 * Defines the library a host opens against a database and then queries for offices, clients,
 * employees, users, business units and portal services. Open comes in three forms: database only,
 * credentials only, or both. Lock hands out an IContext. ReLock takes an existing context, and
 * UnLock releases the lock. GetGlobalDataFactory leads to the containers for credit reports,
 * orders, rights, objections and change logs. The CPM classes describe office groups and their
 * locations, keyed by Guid.
 */
using System;
using System.Collections.Generic;

namespace WeldeVia.Definitions
{
    public interface IBOLibrary : IDisposable
    {
        string RootPath { get; }
        string DataPath { get; }
        string CMSPath { get; }
        Enums.OpenMode OpenMode { get; }
        IKanzleistempelContainer KanzleistempelContainer { get; }
        Implementierung SourceType { get; }
        string SourceName { get; }
        /// <summary>
        /// GetStackTrace reads the recorded trace; onlyFirst limits the result to its first entry.
        /// </summary>
        bool IsStacktraceRecorded { get; set; }
        IGlobalDataFactory GetGlobalDataFactory();
        IContext Lock();
        bool IsOpen();
        bool IsEmbedded();
        bool Open(DatabaseInformation dataBase);
        bool Open(string user, string passwort);
        bool Open(string user, string passwort, DatabaseInformation dataBase);
        void Close();
        IContext ReLock(IContext context);
        void UnLock();
        ISystemMessages GetSystemMessages();
        string GetStackTrace(bool onlyFirst);
        /// <summary>
        /// The overloads without a copy flag match calling with copy false.
        /// </summary>
        IKanzlei GetKanzlei(uint Nr);
        List<IKanzlei> GetKanzleiListe();
        IKanzlei GetKanzlei(uint Nr, bool copy);
        List<IKanzlei> GetKanzleiListe(bool copy);
        /// <summary>
        /// copy is optional and defaults to false, so the example caller GetMandant(10001, false)
        /// gets the same as GetMandant(10001).
        /// </summary>
        IMandant GetMandant(uint Nr, bool copy = false);
        List<IMandant> GetMandantenListe();
        /// <summary>
        /// Takes a subject area and a year. IMandant.GetProject does the same per client, where the
        /// year defaults to 0.
        /// </summary>
        IGlobalProjectDataFactory GetGlobalProjectData(ProjektSachgebiet prj, int vj);
        IMitarbeiter GetMitarbeiter(uint KanzleiNr, uint MitarbeiterNr);
        IUser GetUser();
        /// <summary>
        /// A location Guid, as IKanzlei.GetStandortGuid returns it, selects a unit. An office Guid
        /// selects a group.
        /// </summary>
        CPMBusinessUnit GetCPMBusinessUnit(Guid standortGuid);
        CPMBusinessUnitGroup GetCPMBusinessUnitGroup(Guid kanzleiGuid);
        List<CPMBusinessUnit> GetCPMBusinessUnits();
        List<CPMBusinessUnitGroup> GetCPMBusinessUnitGroups();
        /// <summary>
        /// Unlike GetMitarbeiter, this also returns users flagged by IMitarbeiter.IsAspMandantUser.
        /// </summary>
        IMitarbeiter GetMitarbeiterOrAspMandantUser(uint KanzleiNr, uint MitarbeiterNr);
        List<IMitarbeiter> GetAspMandantenUserListe(uint KandleiNr);
        IPortalMessageProcessing GetPortalMessageProcessing();
        IPortalNachrichtenVerwaltung GetPortalNachrichtenVerwaltung();
        IPortalInformation GetPortalInformation();
        IPortalSettingsManager GetPortalSettingsManager();
        IPostkorb GetPostkorb();
        IBetaFeatures GetBetaFeatures();
        IDatabaseAnalysis GetDatabaseAnalysis();
    }

    public interface IContext : IDisposable
    {
        /// <summary>
        /// IContext is also IDisposable. The example releases it with Dispose after the project it
        /// was used for.
        /// </summary>
        void ReleaseAll();
    }

    public interface IGlobalDataFactory
    {
        bool IsAbstract { get; }
        IWirtschaftsauskunftContainer GetWirtschaftsauskunftContainer();
        IWirtschaftsauftragContainer GetWirtschaftsauftragContainer();
        IWirtschaftsauskunftZugangsdaten GetWirtschaftsauskunftZugangsdaten();
        IAuftragContainer GetAuftragContainer();
        IVastRechtContainer GetVastRechtContainer();
        IVollmachtContainer GetRechtContainer();
        IElster GetElster();
        IVast GetVast();
        IChangeLogEntryManager GetChangeLogManager();
        IVdbVvwRechtContainer GetVdbVvwRechtContainer();
        IVdbVvw GetVdbVvw();
        IBescheidHandler GetBescheidHandler();
        List<Fachbereich> GetFachbereiche();
        /// <summary>
        /// Maps each CpmHelpUrlTypes member to its URL string.
        /// </summary>
        Dictionary<CpmHelpUrlTypes, string> GetCpmHelpUrls();
        IDivaHandler GetDivaHandler();
    }

    public interface ISystemMessages { }
    /// <summary>
    /// The flag tells whether mandantNr denotes an office rather than a client.
    /// </summary>
    public interface IBetaFeatures { bool IstFreigeschaltet(KnownBetaFeatures betaFeature, uint mandantNr, bool isKanzlei); }
    public interface IDatabaseAnalysis { }

    public class DatabaseInformation
    {
        public string Datenbank { get; set; }
    }

    public class CPMBusinessUnit
    {
        public Guid Id { get; set; }
        /// <summary>
        /// GroupId refers to the Id of a CPMBusinessUnitGroup, so units group under offices.
        /// </summary>
        public Guid GroupId { get; set; }
        public string Name { get; set; }
    }

    public class CPMBusinessUnitGroup
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// Carries only a message and adds no other data to Exception.
    /// </summary>
    public class LockException : Exception
    {
        public LockException(string message) : base(message) { }
    }

    public enum Implementierung { Dorrinex }
    public enum KnownBetaFeatures { }
    public enum CpmHelpUrlTypes { AutoLogin, KeyModul }
}
