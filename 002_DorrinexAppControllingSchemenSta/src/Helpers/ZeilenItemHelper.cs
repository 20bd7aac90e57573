/*
 * Opens a connection for one client and cost circle and exposes its line-scheme container through
 * static properties. It follows the same sequence as the cost-center helper but uses the extended
 * connection, so callers can read its license flag. Initialize must succeed before the properties
 * are used; DeInitialize disposes the connection.
 */
using System;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Controlling;
using WeldeVia.Definitions.ResourceConnection;

namespace Dorrinex.App.Controlling.SchemenStamm.Helpers
{
    public static class ZeilenItemHelper
    {
        #region [ Properties ]
        public static BoLibraryConnectionHelperEx Connection { get; private set; }
        public static IKostkreis Kostkreis { get; private set; }
        public static IZeilenSchemenContainer ZeilenSchemenContainer { get; private set; }
        #endregion

        #region [ Functions ]
        public static void Initialize(ConnectionType connectionType, string user, string password, string mandantNr, string kostKreisNr)
        {
            // Any failure, including a FormatException from parsing the numbers, disposes the
            // connection and rethrows the original exception; properties assigned before the
            // failure keep their values.
            try
            {
                Connection = new BoLibraryConnectionHelperEx(connectionType, user, password);

                var mandant = Connection.BoLibrary.GetMandant(uint.Parse(mandantNr), false);

                if (mandant == null)
                {
                    throw new Exception($"Der angegebene Mandant Nr. {mandantNr} wurde nicht gefunden.");
                }

                var controllingProject = mandant.GetProject(ProjektSachgebiet.Controlling, 0) as IControllingProject;

                // A missing controlling project and a missing cost circle both lead to the same
                // message.
                Kostkreis = controllingProject?.GetKostkreisAt(int.Parse(kostKreisNr));

                if (Kostkreis == null)
                {
                    throw new Exception("Kein Kostkreis oder Controlling-Projekt vorhanden.");
                }

                ZeilenSchemenContainer = Kostkreis.GetZeilenSchemenContainer();

                if (ZeilenSchemenContainer == null)
                {
                    throw new Exception("Keine Zeilenschemen vorhanden.");
                }
            }
            catch (Exception)
            {
                DeInitialize();

                throw;
            }
        }

        public static void DeInitialize()
        {
            Connection?.Dispose();
        }
        #endregion
    }
}
