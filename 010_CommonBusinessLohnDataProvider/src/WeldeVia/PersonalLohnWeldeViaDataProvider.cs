/*
 * Reads payroll personnel records for one client (Mandant) from a WeldeVia business-object
 * library, maps them into a caller-chosen type, lists personnel summaries, and writes imported
 * personnel data back as XML. Each public method fixes isKanzlei to false and the project year to
 * 0, then calls a private wrapper. The wrapper holds a process-wide lock, creates the shared
 * connection, locks it, and calls an overload that takes the IBOLibrary. That overload walks
 * client, then Lohn project, then personnel, and returns default or null at the first missing
 * step; Import throws at that point instead. After the call the wrapper unlocks the connection and
 * disposes it in finally blocks, and Map turns one personnel version into the target type through
 * a mapper from MapperFactory.
 */
namespace Common.Business.Lohn.Data.Provider.WeldeVia
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;
    using System.Xml.Serialization;

    using Dorrinex.Framework.Base;
    using global::WeldeVia.Definitions;
    using global::WeldeVia.Definitions.Lohn;

    using Business.Lohn.Data.Contract;
    using Business.Lohn.Data.Contract.Models;
    using Business.Lohn.Data.Provider.Contract;
    using Business.Lohn.Mapper.Contract;
    using Business.Lohn.Mapper.Factory;

    /// <summary>
    /// Uses the connection held statically by the base class, so every instance in the process
    /// talks to the same WeldeVia connection, whichever credentials it was built with.
    /// </summary>
    internal class PersonalLohnWeldeViaDataProvider : WeldeViaDataProvider, IPersonalLohnWeldeViaDataProvider
    {
        /// <summary>
        /// Passed as isKanzlei to every GetMandant call that comes through the public methods.
        /// </summary>
        private const    bool                        IsKanzlei = false;

        /// <summary>
        /// Passed as the year to every GetProject lookup of the Lohn project that comes through the
        /// public methods.
        /// </summary>
        private const    int                         Veranlagungsjahr = 0;

        /// <summary>
        /// Set only in the constructor, which rejects null, and handed unchanged to every mapper
        /// that Map creates.
        /// </summary>
        private          IPersonalXsdDataProvider    _personalXsdDataProvider;

        /// <summary>
        /// Built for List&lt;Import&gt;, which is why Import serializes imports.ToList() rather
        /// than the incoming sequence.
        /// </summary>
        private readonly XmlSerializer               _importSerializer = new XmlSerializer(typeof(List<Import>));

        /// <summary>
        /// Static, so a single lock covers all instances, matching the single static connection
        /// they share; every wrapper method holds it from Connection.Create through
        /// DisposeEmbedded.
        /// </summary>
        private static   object                      _LockObject = new object();



        /// <summary>
        /// The credentials and detection flag only reach the shared connection if no connection
        /// exists yet when Connection is first read.
        /// </summary>
        internal PersonalLohnWeldeViaDataProvider(string user, string password, bool detectConnectionType, IPersonalXsdDataProvider personalXsdDataProvider)
            : base(user, password, detectConnectionType)
        {
            if (personalXsdDataProvider == null)
            {
                throw new ArgumentNullException("personalXsdDataProvider");
            }

            _personalXsdDataProvider = personalXsdDataProvider;
        }

        /// <summary>
        /// Looks a person up by number and sequence number; lazy selects MapLazy instead of Map.
        /// Returns default(T) when the client, project, person, version or mapper is missing.
        /// </summary>
        public T        Find<T>(uint mandantenNr, int personalNr, int personalLfdNr, int version, int versionMonat, int versionJahr, bool lazy = false)
        {
            return Find<T>(mandantenNr, personalNr, personalLfdNr, IsKanzlei, Veranlagungsjahr, version, versionMonat, versionJahr, lazy);
        }

        /// <summary>
        /// Same as the number lookup, but finds the person by network member id.
        /// </summary>
        public T        Find<T>(uint mandantenNr, string networkMemberId, int version, int versionMonat, int versionJahr, bool lazy = false)
        {
            return Find<T>(mandantenNr, networkMemberId, IsKanzlei, Veranlagungsjahr, version, versionMonat, versionJahr, lazy);
        }

        /// <summary>
        /// Returns null, not an empty sequence, when the connection, client or project is missing;
        /// otherwise returns a list that may be empty.
        /// </summary>
        public IEnumerable<T>
                        FindAll<T>(uint mandantenNr, int version, int versionMonat, int versionJahr, bool lazy = false)
        {
            return FindAll<T>(mandantenNr, IsKanzlei, Veranlagungsjahr, version, versionMonat, versionJahr, lazy);
        }

        /// <summary>
        /// Returns null when the person is missing or their Nummer does not convert to an int.
        /// </summary>
        public PersonalInfoModel
                FindPersonalInfo(uint mandantenNr, int personalNr, int personalLfdNr)
        {
            return FindPersonalInfo(mandantenNr, personalNr, personalLfdNr, IsKanzlei, Veranlagungsjahr);
        }

        /// <summary>
        /// Returns null when the client or project is missing; people whose Nummer does not convert
        /// are left out.
        /// </summary>
        public IEnumerable<PersonalInfoModel>
                                FindPersonalInfos(uint mandantenNr)
        {
            return FindPersonalInfos(mandantenNr, IsKanzlei, Veranlagungsjahr);
        }

        /// <summary>
        /// Rejects null and empty input, serializes the imports into an in-memory XDocument, and
        /// returns whatever count UpdatePersonalDaten reports.
        /// </summary>
        public int
                        Import(uint mandantenNr, IEnumerable<Import> imports)
        {
            if (imports == null)
            {
                throw new ArgumentNullException("imports");
            }

            // Count() enumerates the sequence, so an empty sequence fails here with
            // ArgumentException before any connection is made.
            if (imports.Count() == 0)
            {
                throw new ArgumentException("imports");
            }

            var document = new XDocument();

            // Disposing the writer at the end of the using block completes the document before it
            // is passed to Import.
            using (var writer = document.CreateWriter())
            {
                _importSerializer.Serialize(writer, imports.ToList());
            }

            return Import(mandantenNr, document, IsKanzlei, Veranlagungsjahr);
        }



        /// <summary>
        /// Every step from client to person can be missing, and each missing step yields
        /// default(T), so callers cannot tell which step failed.
        /// </summary>
        private T        Find<T>(IBOLibrary boLibrary, uint mandantenNr, int personalNr, int personalLfdNr, bool isKanzlei, int veranlagungsjahr, int version, int versionMonat, int versionJahr, bool lazy)
        {
            if (boLibrary == null)
            {
                return default(T);
            }

            // The client and the project are disposed when the using blocks end, so Map runs while
            // both are still open.
            using (var mandant = boLibrary.GetMandant(mandantenNr, isKanzlei))
            {
                if (mandant == null)
                {
                    return default(T);
                }

                using (var project = mandant.GetProject(ProjektSachgebiet.Lohn, veranlagungsjahr))
                {
                    if (project == null) 
                    {
                        return default(T);
                    }

                    // An abstract project counts as missing, even when it is present.
                    if (project.IsAbstract)
                    {
                        return default(T);
                    }

                    // A project that is not an ILohnProjekt also yields default(T).
                    var lohnProject = project as ILohnProjekt;

                    if (lohnProject == null) 
                    {
                        return default(T);
                    }

                    var personal = lohnProject.GetPersonalByNummer(personalNr, personalLfdNr);

                    if (personal == null) 
                    {
                        return default(T);
                    }

                    // Map can still return default(T) when the requested version or the mapper is
                    // missing.
                    return Map<T>(mandant, personal, version, versionMonat, versionJahr, lazy);
                }
            }
        }

        /// <summary>
        /// Same chain as the number lookup; only the final person lookup differs.
        /// </summary>
        private T        Find<T>(IBOLibrary boLibrary, uint mandantenNr, string networkMemberId, bool isKanzlei, int veranlagungsjahr, int version, int versionMonat, int versionJahr, bool lazy)
        {
            if (boLibrary == null)
            {
                return default(T);
            }

            using (var mandant = boLibrary.GetMandant(mandantenNr, isKanzlei))
            {
                if (mandant == null)
                {
                    return default(T);
                }

                using (var project = mandant.GetProject(ProjektSachgebiet.Lohn, veranlagungsjahr))
                {
                    if (project == null) 
                    {
                        return default(T);
                    }

                    if (project.IsAbstract)
                    {
                        return default(T);
                    }

                    var lohnProject = project as ILohnProjekt;

                    if (lohnProject == null) 
                    {
                        return default(T);
                    }

                    // Finds the person by network member id instead of number and sequence number.
                    var personal = lohnProject.GetPersonalByNetworkmemberId(networkMemberId);

                    if (personal == null) 
                    {
                        return default(T);
                    }

                    return Map<T>(mandant, personal, version, versionMonat, versionJahr, lazy);
                }
            }
        }

        /// <summary>
        /// If BOLibrary is null after Create, the method returns before the try block, so neither
        /// Lock nor DisposeEmbedded runs on that path.
        /// </summary>
        private T        Find<T>(uint mandantenNr, int personalNr, int personalLfdNr, bool isKanzlei, int veranlagungsjahr, int version, int versionMonat, int versionJahr, bool lazy)
        {
            lock (_LockObject)
            {
                Connection.Create();

                if (Connection.BOLibrary == null) 
                {
                    return default(T);
                }

                try
                {
                    // Lock sits outside the inner try, so UnLock runs only after Lock has
                    // returned, while DisposeEmbedded in the outer finally runs even if Lock
                    // throws.
                    Connection.Lock();
                    try
                    {
                        return Find<T>(Connection.BOLibrary, mandantenNr, personalNr, personalLfdNr, isKanzlei, veranlagungsjahr, version, versionMonat, versionJahr, lazy);
                    }
                    finally
                    {
                        Connection.UnLock();
                    }
                }
                finally
                {
                    // Runs after every call, whether it succeeded, returned default or threw, so
                    // each call starts from a new Create.
                    Connection.DisposeEmbedded();
                }
            }
        }

        private T        Find<T>(uint mandantenNr, string networkMemberId, bool isKanzlei, int veranlagungsjahr, int version, int versionMonat, int versionJahr, bool lazy)
        {
            lock (_LockObject)
            {
                Connection.Create();

                if (Connection.BOLibrary == null) 
                {
                    return default(T);
                }

                try
                {
                    Connection.Lock();
                    try
                    {
                        return Find<T>(Connection.BOLibrary, mandantenNr, networkMemberId, isKanzlei, veranlagungsjahr, version, versionMonat, versionJahr, lazy);
                    }
                    finally
                    {
                        Connection.UnLock();
                    }
                }
                finally
                {
                    Connection.DisposeEmbedded();
                }
            }
        }

        /// <summary>
        /// Maps every person in the dated list; when the requested version gives nothing, it falls
        /// back to version 0, 0, 0 and skips the person only if that also gives nothing.
        /// </summary>
        private IEnumerable<T>
                         FindAll<T>(IBOLibrary boLibrary, uint mandantenNr, bool isKanzlei, int veranlagungsjahr, int version, int versionMonat, int versionJahr, bool lazy)
        {
            if (boLibrary == null)
            {
                return null;
            }

            using (var mandant = boLibrary.GetMandant(mandantenNr, isKanzlei))
            {
                if (mandant == null)
                {
                    return null;
                }

                using (var project = mandant.GetProject(ProjektSachgebiet.Lohn, veranlagungsjahr))
                {
                    if (project == null) 
                    {
                        return null;
                    }

                    if (project.IsAbstract)
                    {
                        return null;
                    }

                    var lohnProject = project as ILohnProjekt;

                    if (lohnProject == null) 
                    {
                        return null;
                    }

                    // Day 1 of the requested month; versionMonat outside 1 to 12 (for example 0)
                    // makes the DateTime constructor throw ArgumentOutOfRangeException, even
                    // though Map accepts 0 as a version.
                    var lohnDate       = new DateTime(versionJahr, versionMonat, 1);

                    var personalenList = lohnProject.GetPersonalListe(lohnDate, true);

                    if (personalenList == null) 
                    {
                        return null;
                    }

                    // One args instance is reused for every progress event, with the list count as
                    // its maximum.
                    var eventArgs = new ProgressEventArgs(string.Empty, string.Empty, "Personaldaten werden gelesen", 0, personalenList.GetCount());

                    var exportData = new List<T>();

                    foreach(IPersonal personal in personalenList)
                    {
                        var o = Map<T>(mandant, personal, version, versionMonat, versionJahr, lazy);

                        // The fallback call with version 0, 0, 0 only runs when the requested
                        // version maps to null.
                        if (o != null)
                        {
                            exportData.Add(o);
                        }
                        else
                        {
                            // --- Revert to base version
                            o = Map<T>(mandant, personal, 0, 0, 0, lazy);

                            if (o != null)
                            {
                                exportData.Add(o);
                            }
                        }

                        // Raised once per person, whether or not the person was added, so the
                        // event count matches GetCount.
                        ApplicationFactory.Application.OnRaiseProgress(this, eventArgs);
                    }

                    // After the loop the maximum is set to 0 and one more event is raised,
                    // following the last per-person event.
                    eventArgs.MaxCount = 0;
                    ApplicationFactory.Application.OnRaiseProgress(this, eventArgs);

                    return exportData;
                }
            }
        }

        /// <summary>
        /// Same lock, Create, Lock, UnLock and DisposeEmbedded order as the single-person wrappers.
        /// </summary>
        private IEnumerable<T>
                         FindAll<T>(uint mandantenNr, bool isKanzlei, int veranlagungsjahr, int version, int versionMonat, int versionJahr, bool lazy)
        {
            lock (_LockObject)
            {
                Connection.Create();

                if (Connection.BOLibrary == null) 
                {
                    return null;
                }

                try
                {
                    Connection.Lock();
                    try
                    {
                        return FindAll<T>(Connection.BOLibrary, mandantenNr, isKanzlei, veranlagungsjahr, version, versionMonat, versionJahr, lazy);
                    }
                    finally
                    {
                        Connection.UnLock();
                    }
                }
                finally
                {
                    Connection.DisposeEmbedded();
                }
            }
        }

        /// <summary>
        /// Mirrors the Find chain but builds a PersonalInfoModel directly instead of calling a
        /// mapper.
        /// </summary>
        private PersonalInfoModel
                         FindPersonalInfo(IBOLibrary boLibrary, uint mandantenNr, int personalNr, int personalLfdNr, bool isKanzlei, int veranlagungsjahr)
        {
            if (boLibrary == null)
            {
                return null;
            }

            using (var mandant = boLibrary.GetMandant(mandantenNr, isKanzlei))
            {
                if (mandant == null)
                {
                    return null;
                }

                using (var project = mandant.GetProject(ProjektSachgebiet.Lohn, veranlagungsjahr))
                {
                    if (project == null) 
                    {
                        return null;
                    }

                    if (project.IsAbstract)
                    {
                        return null;
                    }

                    var lohnProject = project as ILohnProjekt;

                    if (lohnProject == null) 
                    {
                        return null;
                    }

                    var personal = lohnProject.GetPersonalByNummer(personalNr, personalLfdNr);

                    if (personal == null) 
                    {
                        return null;
                    }

                    int nummer;

                    // If Nummer cannot be converted, the whole lookup returns null instead of
                    // throwing.
                    try   { nummer = Convert.ToInt32(personal.Nummer); }
                    catch { return null; }

                    // Uses the caller's personalLfdNr rather than a value read from the person
                    // record.
                    return new PersonalInfoModel(mandantenNr, personal.PID, nummer, personalLfdNr, personal.Name); 
                }
            }
        }

        /// <summary>
        /// Same lock, Create, Lock, UnLock and DisposeEmbedded order as the other wrappers.
        /// </summary>
        private PersonalInfoModel
                         FindPersonalInfo(uint mandantenNr, int personalNr, int personalLfdNr, bool isKanzlei, int veranlagungsjahr)
        {
            lock (_LockObject)
            {
                Connection.Create();

                if (Connection.BOLibrary == null) 
                {
                    return null;
                }

                try
                {
                    Connection.Lock();

                    try
                    {
                        return FindPersonalInfo(Connection.BOLibrary, mandantenNr, personalNr, personalLfdNr, isKanzlei, veranlagungsjahr);
                    }
                    finally
                    {
                        Connection.UnLock();
                    }
                }
                finally
                {
                    Connection.DisposeEmbedded();
                }
            }
        }

        /// <summary>
        /// Same wrapper order as FindPersonalInfo, returning null when BOLibrary is missing.
        /// </summary>
        private IEnumerable<PersonalInfoModel>
                         FindPersonalInfos(uint mandantenNr, bool isKanzlei, int veranlagungsjahr)
        {
            lock (_LockObject)
            {
                Connection.Create();

                if (Connection.BOLibrary == null) 
                {
                    return null;
                }

                try
                {
                    Connection.Lock();

                    try
                    {
                        return FindPersonalInfos(Connection.BOLibrary, mandantenNr, isKanzlei, veranlagungsjahr);
                    }
                    finally
                    {
                        Connection.UnLock();
                    }
                }
                finally
                {
                    Connection.DisposeEmbedded();
                }
            }
        }

        private IEnumerable<PersonalInfoModel>
                         FindPersonalInfos(IBOLibrary boLibrary, uint mandantenNr, bool isKanzlei, int veranlagungsjahr)
        {
            if (boLibrary == null)
            {
                return null;
            }

            using (var mandant = boLibrary.GetMandant(mandantenNr, isKanzlei))
            {
                if (mandant == null)
                {
                    return null;
                }

                using (var project = mandant.GetProject(ProjektSachgebiet.Lohn, veranlagungsjahr))
                {
                    if (project == null) 
                    {
                        return null;
                    }

                    if (project.IsAbstract)
                    {
                        return null;
                    }

                    var lohnProject = project as ILohnProjekt;

                    if (lohnProject == null) 
                    {
                        return null;
                    }

                    // Calls the GetPersonalListe overload without a date, unlike FindAll.
                    var personalenList = lohnProject.GetPersonalListe();

                    if (personalenList == null) 
                    {
                        return null;
                    }

                    var personalData = new List<PersonalInfoModel>();

                    int nummer;

                    foreach(IPersonal personal in personalenList)
                    {
                        // The catch block catches every exception type, so any conversion failure
                        // skips just that person.
                        try
                        {
                            nummer = Convert.ToInt32(personal.Nummer);
                        }
                        catch   
                        {
                            continue; 
                        }

                        // Uses the constructor without a sequence number, since the list gives
                        // none.
                        personalData.Add(new PersonalInfoModel(mandantenNr, personal.PID, nummer, personal.Name));
                    }

                    return personalData;
                }
            }
        }

        /// <summary>
        /// Unlike the read wrappers, a missing BOLibrary throws InvalidOperationException instead
        /// of returning a default.
        /// </summary>
        private int      Import(uint mandantenNr, XDocument importDocument, bool isKanzlei, int veranlagungsjahr)
        {
            lock (_LockObject)
            {
                Connection.Create();

                if (Connection.BOLibrary == null) 
                {
                    throw new InvalidOperationException("Connection.BOLibrary is null");
                }

                try
                {
                    Connection.Lock();
                    try
                    {
                        return Import(Connection.BOLibrary, mandantenNr, importDocument, isKanzlei, veranlagungsjahr);
                    }
                    finally
                    {
                        Connection.UnLock();
                    }
                }
                finally
                {
                    Connection.DisposeEmbedded();
                }
            }
        }

        /// <summary>
        /// Each missing step throws InvalidOperationException with its own message, so a failed
        /// import never returns silently.
        /// </summary>
        private int      Import(IBOLibrary boLibrary, uint mandantenNr, XDocument importDocument, bool isKanzlei, int veranlagungsjahr)
        {
            if (boLibrary == null)
            {
                throw new ArgumentNullException("boLibrary");
            }

            using (var mandant = boLibrary.GetMandant(mandantenNr, isKanzlei))
            {
                if (mandant == null)
                {
                    throw new InvalidOperationException("Mandant is null");
                }

                using (var project = mandant.GetProject(ProjektSachgebiet.Lohn, veranlagungsjahr))
                {
                    if (project == null) 
                    {
                        throw new InvalidOperationException("Project is null");
                    }

                    if (project.IsAbstract)
                    {
                        throw new InvalidOperationException("Project is abstract");
                    }

                    var lohnProject = project as ILohnProjekt;

                    // Tests the project type directly rather than the result of the cast; the two
                    // tests agree, so lohnProject is non-null past this point.
                    if (!(project is ILohnProjekt)) 
                    {
                        throw new InvalidOperationException("LohnProject is null");
                    }

                    // The import runs while the client and project are open, and its int result
                    // goes straight back to the caller.
                    return lohnProject.UpdatePersonalDaten(importDocument);
                }
            }
        }

        /// <summary>
        /// Both arguments are checked for null even though the callers have already checked them.
        /// </summary>
        private T        Map<T>(IMandant mandant, IPersonal personal, int version, int versionMonat, int versionJahr, bool lazy)
        {
            if (mandant == null)
            {
                return default(T);
            }

            if (personal == null)
            {
                return default(T);
            }

            // --- Ermitteln der Version
            var personalVersion = personal.GetVersion(version, versionMonat, versionJahr);

            // A person without the requested version yields default(T); FindAll relies on this to
            // trigger its fallback to version 0, 0, 0.
            if (personalVersion == null) 
            {
                return default(T);
            }

            // A new mapper is built for each call from the client, the person, the chosen version
            // and the XSD provider.
            var mapper = MapperFactory.CreateLohnToPersonalMapper<T>(mandant, personal, personalVersion, _personalXsdDataProvider);

            if (mapper == null)
            {
                return default(T);
            }

            // lazy picks MapLazy over Map; both results are returned unchanged.
            if (lazy) 
            {
                return mapper.MapLazy();
            }

            return mapper.Map();
        }
    }
}
