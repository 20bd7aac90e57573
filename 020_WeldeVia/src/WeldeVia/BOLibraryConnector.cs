using System;
using System.Reflection;
using WeldeVia.Definitions;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace weldevia
{
    /*!
    * <summary>Klasse zur Verwaltung der Datenbankverbindung</summary>
    * <remarks>Die Klasse ist eine singleton-Klasse, d.H. es kann zu jedem Zeitpunkt nur
    * eine aktive Verbindung geben.
    * Entweder wird die aktuelle Verbindung von einem Server angefordert, oder von dieser
    * Klasse angelegt.
    * Sobald diese Klasse disposed wird, oder eine Verbindung geschlossen wird,
    * ist die Verbindung für den Server nicht mehr verfügbar.</remarks>
    */
    public class BOLibraryConnector : IDisposable
    {
        /*!
        * <summary>Halten die Verbindung für den Server</summary>
        */
        protected static BOLibrary m_pConnect = null;

        public BOLibraryConnector()
        {
        }

        private void CloseConnection()
        {
            if (m_pConnect != null)
            {
                m_pConnect.Close();
                BOLibrary tobject = m_pConnect;
                if (tobject != null)
                {
                    tobject.Dispose();
                }
            }
        }

        //----------------------------------------------------------
        /*!
        * <summary>
        *  Liefert einen neues BOLibrary-Object für die Library</summary>
        * <remarks>Liefert die Datenbankverbindung zu diesem Server,
        * also ein ggf. aktiv gemachtes Libaray-Object.
        * Sollte noch keine Datenbankverbindung bestehen, wird eine
        * neue Verbindung mit den mitgegebenen Parametern aufgebaut.
        * </remarks>
        * <param name="user">Zu benutzender Name</param>
        * <param name="password">Bentutztes Passwort</param>
        * <param name="databaseInformation">Informationen über die zu benutzende Datenbank</param>
        * <returns>Gibt die aktuelle Datenbankverbindung</returns>
        */
        public BOLibrary GetLibrary(string user, string password, DatabaseInformation databaseInformation)
        {
            if (m_pConnect == null)
            {
                m_pConnect = new BOLibrary();
                if (m_pConnect.Open(user, password, databaseInformation))
                    return m_pConnect;
                else
                {
                    // an unopened library is no connection; the next call opens a new one
                    CloseLibrary();
                    return null;
                }
            }
            else
            {
                return m_pConnect;
            }
        }

        //----------------------------------------------------------
        /*!
        * <summary>
        *  Liefert einen neues BOLibrary-Object für einen Mandanten</summary>
        * <remarks>Liefert die Datenbankverbindung zu diesem Server,
        * also ein ggf. aktiv gemachtes Libaray-Object.
        * Sollte noch keine Datenbankverbindung bestehen, wird eine
        * neue Verbindung mit den mitgegebenen Parametern aufgebaut.
        *</remarks>
        * <param name="user">Zu benutzender Name</param>
        * <param name="password">Bentutztes Passwort</param>
        * <returns>Gibt die aktuelle Datenbankverbindung</returns>
        */
        public BOLibrary GetLibrary(string user, string password)
        {
            if (m_pConnect == null)
            {
                m_pConnect = new BOLibrary();
                if (m_pConnect.Open(user, password))
                    return m_pConnect;
                else
                {
                    // an unopened library is no connection; the next call opens a new one
                    CloseLibrary();
                    return null;
                }
            }
            else
            {
                return m_pConnect;
            }
        }

        //----------------------------------------------------------
        /**
        * <summary>Liefert die aktuelle Verbindung</summary>
        * <remarks>Liefert die Datenbankverbindung zu diesem Server,
        * also ein ggf. aktiv gemachtes Libaray-Object.
        * </remarks>
        * <returns>Gibt die aktuell vorhandene Verbindung zurück, oder null</returns>
        */
        public static BOLibrary ReadLibrary()
        {
            return m_pConnect;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool RegisterLibrary(BOLibrary newLibrary)
        {
            if (m_pConnect == null)
            {
                m_pConnect = newLibrary;
                return true;
            }
            else
            {
                string strOriginaLibrary = m_pConnect.GetStackTrace(false);
                if (!string.IsNullOrEmpty(strOriginaLibrary))
                { 
                    string strNewConnection = "Der Connector wurde bereits geladen über:\r\n" + strOriginaLibrary;
                    NativeMethods.LogMessage("", strNewConnection);
                }
                throw new Exception("Library Connector ist bereits verbunden.");
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool UnRegisterLibrary(BOLibrary theLibrary)
        {
            if (m_pConnect == theLibrary)
            {
                m_pConnect = null;
                return true;
            }
            else
            {
                throw new Exception("Falscher Unregister-Aufruf: Library Connector war nicht verbunden.");
            }
        }
        //----------------------------------------------------------
        /**
        * <summary>Wechselt die Verbindung</summary>
        * <remarks>Die alte Verbindung wird nicht geschlossen,
        * die neue Verbindung wird gesetzt.
        * 
        * </remarks>
        * <param name="newLibrary">Neue Verbindung</param>
        * <returns>Falls nicht null, die Alte Verbindung</returns>
        */
        public static BOLibrary SwitchLibrary(BOLibrary newLibrary)
        {
            BOLibrary result = m_pConnect;
            if (m_pConnect != newLibrary)
            {
                m_pConnect = newLibrary;
            }
            return result;
        }
        
        //----------------------------------------------------------
        /**
        * <summary>
        * Schließt die <see cref="BOLibrary">BOLibrary</see>, die hier aktiv ist</summary>
        * <returns>Ist true, falls das Objekt vorhanden war
        * und entsprechend released werden konnte, sonst false</returns>
        */
        [return: MarshalAs(UnmanagedType.U1)]
        public bool CloseLibrary()
        {
            if (m_pConnect != null)
            {
                BOLibrary tobject = m_pConnect;
                if (tobject != null)
                {
                    tobject.Dispose();
                }
                m_pConnect = null;
                return true;
            }
            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsConnected()
        {
            int num;
            if (m_pConnect == null)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            return (byte)num != 0;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.CloseConnection();
            }
            else
            {
                this.CloseConnection();
            }
        }

        //----------------------------------------------------------
        /*!
        * <summary>Lädt zur Ausführung ein Assembly</summary>
        * <remarks>Laden dynamisch ein .Net-Assembly</remarks>
        * <param name="assemblyName">Name des zu ladenden Assemblies</param>
        * <returns>Das geladene Assembly</returns>
        */
        public static Assembly LoadAssembly(string assemblyName)
        {
            assemblyName = assemblyName.Replace(".dll", "");
            Assembly result = Assembly.Load(assemblyName);
            return result;
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
