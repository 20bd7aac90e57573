/*
 * Represents the database library connection behind a native manager pointer and hands out the
 * helper objects and data lists built on it. Objects are registered into one static context shared
 * by every instance; Lock obtains it through ReLock, and registering while no context exists
 * throws. Whether the library is open depends only on whether the manager pointer is set. Disposal
 * releases the manager once, guarded by m_Disposed, and clears the stack-trace state.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using WeldeVia.Definitions;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace weldevia
{
    /*!
    * <summary>Die Datenbankanbindung wird genutzt für das View der Datenbank
    * in den verschiedensten Formaten</summary>
    */
    public partial class BOLibrary : WeldeVia.Definitions.IBOLibrary
    {
        /// <summary>
        /// IsOpen reports true whenever this pointer is non-null and checks nothing else.
        /// </summary>
        protected unsafe BOManager* m_pManager;
        protected bool m_Locked;
        //! True, wenn die Library embedded ist
        protected bool m_Embedded;
        protected DatabaseInformation m_DatabaseInformation;
        protected IGlobalDataFactory _globalDataFactory = null;
        protected string m_DumpObjectsFile = null;
        protected bool m_Disposed;
        /// <summary>
        /// Text handed out by GetStackTrace. m_IsRecorded marks whether a caller asking only for
        /// the first copy has already received it.
        /// </summary>
        protected string m_StackTrace;
        protected bool m_IsRecorded;

        /// <summary>
        /// Static, so one context is shared by all library instances, embedded ones included.
        /// Register and UnRegister throw while it is null.
        /// </summary>
        protected static BOContext m_CurrentContext = null;

        private WeldeVia.Definitions.Enums.OpenMode m_OpenMode;

        private void DisposeLibrary()
        {
            // The guard turns every disposal after the first complete run into a no-op.
            if (!m_Disposed)
            {
                m_StackTrace = string.Empty;
                m_IsRecorded = false;
                ReleaseManager();
                m_Disposed = true;
            }
        }

        public void Register(DorrinexConnectObject obj)
        {
            // Throws a plain Exception instead of silently dropping the object.
            if (m_CurrentContext == null)
                throw new Exception("Kein Kontext angelegt!!.");
            m_CurrentContext.Register(obj);
            GC.KeepAlive(this);
        }

        public void UnRegister(DorrinexConnectObject obj)
        {
            if (m_CurrentContext == null)
                throw new Exception("Kein Kontext angelegt!!.");
            m_CurrentContext.UnRegister(obj);
            GC.KeepAlive(this);
        }

        public virtual string RootPath
        {
            get
            {
                return this.GetRootPath();
            }
        }

        public virtual string DataPath
        {
            get
            {
                return this.GetDataPath();
            }
        }

        public virtual string CMSPath
        {
            get
            {
                return this.GetCMSPath();
            }
        }

        public virtual IGlobalDataFactory GetGlobalDataFactory()
        {
            // Created on the first call and returned unchanged afterwards, once per instance.
            if (this._globalDataFactory == null)
            {
                this._globalDataFactory = new weldevia.GlobalDataFactory();
            }
            return this._globalDataFactory;
        }

        //----------------------------------------------------------
        /**
        * <summary>Liefert das BOLibrary-Kontext Objekt</summary>
        * <returns>Die aktuell in BOLibrary enthaltene aktuelle Kontext</returns>
        */
        //----------------------------------------------------------
        public virtual IContext Lock()
        {
            return this.ReLock(null);
        }

        //----------------------------------------------------------
        /**
        * <summary>Liefert das Context-Objekt zurück</summary>
        * <returns>Der aktuell laufende Laufcontext, oder null</returns>
        */ 
        public static BOContext GetCurrentContext()
        {
            return m_CurrentContext;
        }

        //----------------------------------------------------------
        /**
        * <summary>Gibt true wenn die Verbindung geöffnet ist</summary>
        * <returns>Returns true, wenn die Verbindung geöffnet ist</returns>
        */
        //----------------------------------------------------------
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool IsOpen()
        {
            int result;
            // Only the pointer is tested; the native manager itself is not queried.
            if ((void*)this.m_pManager == null)
            {
                result = 0;
            }
            else
            {
                result = 1;
            }
            return result != 0;
        }

        //----------------------------------------------------------
        /**
        * <summary>Liefert den Embedded-Status</summary>
        * <returns>Gibt true, wenn die Library als Embedded-System läuft</returns>
        */
        //----------------------------------------------------------
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsEmbedded()
        {
            return this.m_Embedded;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Open(DatabaseInformation dataBase)
        {
            // Passes the same empty string as both user and password.
            string user = "";
            return this.Open(user, user, dataBase);
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Open(string user, string passwort)
        {
            // Passes a default-constructed DatabaseInformation, so only the credentials are
            // supplied by the caller.
            return this.Open(user, passwort, new DatabaseInformation());
        }

        public virtual WeldeVia.Definitions.Enums.OpenMode OpenMode
        {
            get
            {
                return this.m_OpenMode;
            }
        }

        public virtual IKanzleistempelContainer KanzleistempelContainer { 
            get
            {
                // Builds a new container on every property read, so callers never share one
                // instance.
                return new weldevia.KanzleistempelContainer();
            }
        }

        public virtual ISystemMessages GetSystemMessages()
        {
            // Each call returns a new MessHelper, which owns native protocol memory and releases
            // it when disposed.
            return new MessHelper();
        }

        public virtual Implementierung SourceType
        {
	        get
	        {
		        return Implementierung.Dorrinex;
	        }
        }

        public virtual string SourceName
        {
	        get
	        {
		        return "DORRINEX";
	        }
        }

        public virtual bool IsStacktraceRecorded
        {
	        [return: MarshalAs(UnmanagedType.U1)]
	        get
	        {
		        return this.m_IsRecorded;
	        }
	        [param: MarshalAs(UnmanagedType.U1)]
	        set
	        {
		        this.m_IsRecorded = value;
	        }
        }

        /// <summary>
        /// With onlyFirst, the trace is handed out once. The first such call while the flag is
        /// false sets m_IsRecorded and returns the trace, and later calls get an empty string until
        /// the setter or disposal clears the flag. Without onlyFirst, the trace is returned
        /// whatever the flag says, as when the connector logs a second registration.
        /// </summary>
        public virtual string GetStackTrace([MarshalAs(UnmanagedType.U1)]bool onlyFirst)
        {
            if (onlyFirst)
            {
                if (this.m_IsRecorded)
                {
                    return string.Empty;
                }
                this.m_IsRecorded = true;
            }
            return this.m_StackTrace;
        }

        public virtual IKanzlei GetKanzlei(uint Nr)
        {
            // Passes true as the second argument, as GetKanzleiListe() does; the CPM methods below
            // pass false instead.
            return this.GetKanzlei(Nr, true);
        }

        public virtual List<CPMBusinessUnit> GetCPMBusinessUnits()
        {
            List<CPMBusinessUnit> list = new List<CPMBusinessUnit>();
            // Offices whose GUID is null are skipped. For each other office, every location number
            // (Item2) from GetStandortListe is mapped to its location GUID and then to a business
            // unit, and null lookups are dropped. For example, an office with a GUID and three
            // locations, one of them without a unit, adds two entries.
            foreach (IKanzlei kanzlei in this.GetKanzleiListe(false))
            {
                Guid? guid = kanzlei.GUID;
                if (guid != null)
                {
                    foreach (Tuple<string, uint> tuple in kanzlei.GetStandortListe())
                    {
                        Guid standortGuid = kanzlei.GetStandortGuid(tuple.Item2);
                        CPMBusinessUnit cpmbusinessUnit = this.GetCPMBusinessUnit(standortGuid);
                        if (cpmbusinessUnit != null)
                        {
                            list.Add(cpmbusinessUnit);
                        }
                    }
                }
            }
            GC.KeepAlive(this);
            return list;
        }

        public virtual List<CPMBusinessUnitGroup> GetCPMBusinessUnitGroups()
        {
            List<CPMBusinessUnitGroup> list = new List<CPMBusinessUnitGroup>();
            // Adds one group per office with a non-null GUID, looked up by that GUID. Offices
            // without a GUID or without a group add nothing.
            foreach (IKanzlei kanzlei in this.GetKanzleiListe(false))
            {
                Guid? guid = kanzlei.GUID;
                if (guid != null)
                {
                    Guid value = kanzlei.GUID.Value;
                    CPMBusinessUnitGroup cpmbusinessUnitGroup = this.GetCPMBusinessUnitGroup(value);
                    if (cpmbusinessUnitGroup != null)
                    {
                        list.Add(cpmbusinessUnitGroup);
                    }
                }
            }
            GC.KeepAlive(this);
            return list;
        }

        public virtual IMitarbeiter GetMitarbeiterOrAspMandantUser(uint KanzleiNr, uint MitarbeiterNr)
        {
            // Only the employee lookup runs here; no ASP client user is searched.
            return GetMitarbeiter(KanzleiNr, MitarbeiterNr);
        }

        public virtual IPortalMessageProcessing GetPortalMessageProcessing()
        {
            return new PortalMessageProcessing();
        }

        public virtual IPortalNachrichtenVerwaltung GetPortalNachrichtenVerwaltung()
        {
            return new PortalNachrichtenVerwaltung();
        }

        public virtual IPortalInformation GetPortalInformation()
        {
            return new PortalInformation();
        }

        public virtual IPortalSettingsManager GetPortalSettingsManager()
        {
            return new PortalSettingsManager();
        }

        public virtual IPostkorb GetPostkorb()
        {
            return new OfficeManager();
        }

        public virtual List<IKanzlei> GetKanzleiListe()
        {
            return this.GetKanzleiListe(true);
        }

        public virtual IBetaFeatures GetBetaFeatures()
        {
            return new weldevia.DorrinexBetaFeatures();
        }

        public virtual List<IMitarbeiter> GetAspMandantenUserListe(uint KandleiNr)
        {
            // Always returns an empty list; the office number is not consulted.
            return new List<IMitarbeiter>();
        }

        public virtual IDatabaseAnalysis GetDatabaseAnalysis()
        {
            return new DatabaseAnalysis();
        }

        public void SetDumpObjectsFile(string filePath)
        {
            this.m_DumpObjectsFile = filePath;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The disposing path goes through DisposeLibrary, with its guard and its state reset.
            // The other path calls ReleaseManager directly, without the guard and without
            // resetting the trace.
            if (disposing)
            {
                this.DisposeLibrary();
            }
            else
            {
                this.ReleaseManager();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
