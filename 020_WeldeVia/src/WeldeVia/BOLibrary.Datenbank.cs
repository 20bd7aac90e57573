/*
 * Opens a database through a native manager, logs a user in and serves lookups of Kanzleien,
 * Mandanten, Mitarbeiter and the user by wrapping the native pointers in managed objects. The
 * manager pointer is the shared state: Open sets it, ReLock and UnLock create and drop the current
 * context, UnLock commits through the manager, and Close disposes the context before closing the
 * manager. Project types per Sachgebiet are loaded by name via reflection from s_Projekte. The CPM
 * lookups scan every Kanzlei and Standort.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Dorrinex.CLI.Base;
using WeldeVia.Definitions;

namespace weldevia
{
    public partial class BOLibrary
    {
        protected string m_User;

        /// <summary>Assembly, Fabrik und Projekt der Teile, die nach weldevia kommen (per Name geladen).</summary>
        internal static readonly Dictionary<ProjektSachgebiet, string[]> s_Projekte = new Dictionary<ProjektSachgebiet, string[]>
        {
            { ProjektSachgebiet.Fibu, new[] { "weldevia.fibu", "talrolio.FibuGlobal", "talrolio.FibuProject" } },
            { ProjektSachgebiet.Anl, new[] { "weldevia.anl", null, "weldeviaanl.AnlProject" } },
            { ProjektSachgebiet.Lohn, new[] { "weldevialohn", "weldevialohn.LohnGlobal", "weldevialohn.LohnProjekt" } },
            { ProjektSachgebiet.Controlling, new[] { "weldevia.controlling", "weldeviacontrolling.ControllingGlobal", "weldeviacontrolling.ControllingProject" } },
        };

        public BOLibrary()
        {
            this.m_Locked = false;
            this.m_Embedded = false;
            this.m_Disposed = false;
            // Records the call stack at construction in m_StackTrace.
            this.m_StackTrace = Environment.StackTrace;
        }

        /// <summary>Öffnet die Datendatei <see cref="DatabaseInformation.Datenbank"/> und meldet den Benutzer an.</summary>
        public virtual unsafe bool Open(string user, string passwort, DatabaseInformation dataBase)
        {
            // When IsOpen reports true, the given user and database are ignored and nothing is
            // changed.
            if (this.IsOpen())
                return true;
            // The database information is replaced even if the login below fails.
            this.m_DatabaseInformation = dataBase;
            BOManager* manager = Module1.BOManager_Open(dataBase.Datenbank);
            if (!Module1.BOManager_Login(manager, user, passwort))
            {
                Module1.BOManager_Close(manager);
                return false;
            }
            // The manager and user are only stored after a successful login, so a failed login
            // leaves no open manager behind.
            this.m_pManager = manager;
            this.m_User = user;
            return true;
        }

        /// <summary>Gibt den laufenden Kontext frei (schreibt dabei die Daten) und schließt die Datenbank.</summary>
        public virtual void Close()
        {
            // The context is disposed first, while the manager is still open, and only then is the
            // manager closed.
            if (m_CurrentContext != null)
                m_CurrentContext.Dispose();
            this.ReleaseManager();
        }

        /// <summary>Schließt die Datenbank; ein noch laufender Kontext verfällt ungeschrieben.</summary>
        protected unsafe void ReleaseManager()
        {
            // The context is dropped without being disposed, and only while a manager is open.
            if (this.m_pManager != null)
                m_CurrentContext = null;
            Module1.BOManager_Close(this.m_pManager);
            this.m_pManager = null;
        }

        /// <summary>Legt den Kontext an (oder übernimmt den gegebenen); Objekte melden sich bei ihm an.</summary>
        public virtual IContext ReLock(IContext context)
        {
            // A null argument creates a fresh BOContext; a context of another type throws
            // InvalidCastException from the cast; a previous context is replaced without being
            // disposed.
            m_CurrentContext = (BOContext)context ?? new BOContext();
            this.m_Locked = true;
            return m_CurrentContext;
        }

        /// <summary>Gibt den Kontext frei und schreibt die Änderungen in die Datendatei.</summary>
        public virtual unsafe void UnLock()
        {
            // The context is dropped, not disposed, before the commit on the current manager.
            m_CurrentContext = null;
            this.m_Locked = false;
            Module1.BOManager_Commit(this.m_pManager);
        }

        /// <summary>Die geöffneten Daten, auf denen eine eingebettete Library arbeitet.</summary>
        internal unsafe BOManager* Manager => this.m_pManager;

        protected unsafe string GetPfad(string art)
        {
            // Without an open manager the path is empty; otherwise StringConvert turns a null
            // native result into an empty string, so the result is never null.
            if (this.m_pManager == null)
                return "";
            using (StringConvert s = new StringConvert(Module1.BOManager_Pfad(this.m_pManager, art)))
                return s;
        }

        protected virtual string GetRootPath() => this.GetPfad("RootPath");
        protected virtual string GetDataPath() => this.GetPfad("DataPath");
        protected virtual string GetCMSPath() => this.GetPfad("CMSPath");

        public virtual unsafe IKanzlei GetKanzlei(uint Nr, bool copy)
        {
            TKanzlei* p = Module1.GetKanzlei(Nr);
            return p == null ? null : new KanzleiImpl(p);
        }

        public virtual unsafe List<IKanzlei> GetKanzleiListe(bool copy)
        {
            List<IKanzlei> list = new List<IKanzlei>();
            TKanzlei* p;
            // Indexes from 0 and stops at the first null pointer; with entries at 0 and 1 and null
            // at 2, the list holds two Kanzleien.
            for (int i = 0; (p = Module1.GetKanzleiAt(i)) != null; i++)
                list.Add(new KanzleiImpl(p));
            return list;
        }

        public virtual unsafe IMandant GetMandant(uint Nr, bool copy = false)
        {
            TMandant* p = Module1.GetMandant(Nr);
            return p == null ? null : new Mandant(p);
        }

        /// <summary>Alle Mandanten der Datenbank in ihrer Reihenfolge.</summary>
        public virtual unsafe List<IMandant> GetMandantenListe()
        {
            List<IMandant> list = new List<IMandant>();
            TMandant* p;
            // Same scan as for Kanzleien: Mandanten are gathered from index 0 up to the first null
            // pointer.
            for (int i = 0; (p = Module1.GetMandantAt(i)) != null; i++)
                list.Add(new Mandant(p));
            return list;
        }

        /// <summary>Die Projekt-Fabrik des Sachgebiets aus seinem Teil, null wenn es keine hat oder der Teil fehlt.</summary>
        public virtual IGlobalProjectDataFactory GetGlobalProjectData(ProjektSachgebiet prj, int vj)
        {
            // Index 1 selects the factory type; the instance is built with a parameterless
            // constructor, and the cast throws if that type does not implement the factory
            // interface.
            Type type = GetProjektTyp(prj, 1);
            return type == null ? null : (IGlobalProjectDataFactory)Activator.CreateInstance(type);
        }

        internal static Type GetProjektTyp(ProjektSachgebiet prj, int art)
        {
            // An unknown Sachgebiet or a missing name for the requested index yields null before
            // any assembly is loaded.
            if (!s_Projekte.TryGetValue(prj, out string[] namen) || namen[art] == null)
                return null;
            try
            {
                // GetType with throwOnError true throws when the type is missing, but a
                // FileNotFoundException is turned into null; any other exception propagates.
                return BOLibraryConnector.LoadAssembly(namen[0]).GetType(namen[art], true);
            }
            catch (FileNotFoundException)
            {
                return null;
            }
        }

        public virtual unsafe IMitarbeiter GetMitarbeiter(uint KanzleiNr, uint MitarbeiterNr)
        {
            TMitarbeiter* p = Module1.GetMitarbeiter(KanzleiNr, MitarbeiterNr);
            return p == null ? null : new Mitarbeiter(p);
        }

        /// <summary>Der bei Open angemeldete Benutzer, null ohne Anmeldung.</summary>
        public virtual unsafe IUser GetUser()
        {
            // Without a stored user there is no native lookup and the result is null.
            BbsUser* p = this.m_User == null ? null : Module1.GetBbsUser(this.m_User);
            return p == null ? null : new User(p);
        }

        public virtual CPMBusinessUnit GetCPMBusinessUnit(Guid standortGuid)
        {
            // Returns the first Standort of any Kanzlei whose GUID matches, using Item2 as the
            // Standort number and Item1 as the name, with the Kanzlei GUID as group; no match
            // means a full scan and null.
            foreach (IKanzlei kanzlei in this.GetKanzleiListe(false))
                foreach (Tuple<string, uint> standort in kanzlei.GetStandortListe())
                    if (kanzlei.GetStandortGuid(standort.Item2) == standortGuid)
                        return new CPMBusinessUnit { Id = standortGuid, Name = standort.Item1, GroupId = kanzlei.GUID.Value };
            return null;
        }

        public virtual CPMBusinessUnitGroup GetCPMBusinessUnitGroup(Guid kanzleiGuid)
        {
            // Compares the Kanzlei's nullable GUID with the given one, so a Kanzlei without a GUID
            // never matches; the first match wins.
            foreach (IKanzlei kanzlei in this.GetKanzleiListe(false))
                if (kanzlei.GUID == kanzleiGuid)
                    return new CPMBusinessUnitGroup { Id = kanzleiGuid, Name = kanzlei.KanzleiName };
            return null;
        }
    }
}
