/*
 * Opens one of two schema dialogs for the controlling menu group and reports whether the user
 * confirmed it. The short ShowDialog overload forwards to the full one with a Win32Host connection
 * and empty user and password. The full overload chooses the dialog from the type string and calls
 * Initialize, ShowDialog and DeInitialize in that order. A DialogResult of OK becomes 1 and every
 * other outcome becomes 2, and exceptions are shown in a message box rather than passed to the
 * caller.
 */
using System;

using WeldeVia.Definitions;

using Dorrinex;
using Dorrinex.App.Controlling.SchemenStamm.Dialogs;

using WeldeVia.Definitions.ResourceConnection;

namespace Dorrinex.App.Controlling.SchemenStamm
{
    /// <summary>
    /// Hier befindet sich die externe Schnittstelle der Schamenstamme für die Controlling-Menügruppe
    /// </summary>
    public class ExternalCall
    {

        /// <summary>
        /// Hier befindet sich die Schnittstelle zum Starten der Anwendung.
        /// </summary>
        /// <returns>Int - 1 für Speicern/ OK, 2 für Abbruch.</returns>
        public int ShowDialog(string mandantNr, string kostKreisNr, string type, string schemenNr, string selectedNr, string newMode, string helpNamespaceXml, string settingsPath)
        {
            return ShowDialog(ConnectionType.Win32Host, string.Empty, string.Empty, mandantNr, kostKreisNr, type, schemenNr, selectedNr, newMode, helpNamespaceXml, settingsPath);
        }

        /// <summary>
        /// Hier befindet sich die Schnittstelle zum Starten der Anwendung.
        /// </summary>
        /// <returns>Int - 1 für Speicern/ OK, 2 für Abbruch.</returns>
        public int ShowDialog(ConnectionType connectionType, string user, string password, string mandantNr, string kostKreisNr, string type, string schemenNr, string selectedNr, string newMode, string helpNamespaceXml, string settingsPath)
        {
            // Starts at 2 (cancel), so it stays 2 when type is neither "0" nor "1", when the
            // dialog is not confirmed, or when an exception is caught.
            int Antwort = 2;
            try
            {
                switch (type)
                {
                    case "0":
                        ZeilenSchema _ZeilenSchema = new ZeilenSchema(connectionType, user, password, mandantNr, kostKreisNr, schemenNr, selectedNr, newMode, helpNamespaceXml, settingsPath);
                        _ZeilenSchema.Initialize();
                        // Only OK counts as success; for example, closing with Cancel leaves
                        // Antwort at 2.
                        if (_ZeilenSchema.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            Antwort = 1;
                        }
                        // Runs after the dialog has closed, whether or not it was confirmed.
                        _ZeilenSchema.DeInitialize();
                        break;
                    case "1":
                        KostenStellenSchema _KstSchema = new KostenStellenSchema(connectionType, user, password, mandantNr, kostKreisNr, schemenNr, selectedNr, newMode, helpNamespaceXml, settingsPath);
                        _KstSchema.Initialize();
                        if (_KstSchema.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            Antwort = 1;
                        }
                        _KstSchema.DeInitialize();
                        break;
                }
            }
            catch (Exception ex)
            {
                // Resets the cursor before the error box so the box shows with the normal pointer.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.MessageBox.Show(ex.Message, "DORRINEX", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }

            return Antwort;
        }
    }

}
