/*
 * A settings page that lists the keys of one section from a local and a global Fibu.ini side by
 * side, in the columns "Lokal" and "Global". ShowNode fills the grid for the section named by the
 * node; every edit to a value cell is recorded in _aenderungen under column, section and key, and
 * SaveSettings writes the recorded values to the file that belongs to the column. Because Wert
 * prefers a recorded value to the file, unsaved edits survive switching between nodes. _section
 * stays null while rows are being filled, so filling the grid is never recorded as an edit.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Dorrinex.App.Global.IniSettings;
using Dorrinex.Configuration;

[assembly: InternalsVisibleTo("Dorrinex.Tests")]

namespace Dorrinex.App.ReWe.IniSettings
{
    /// <summary>
    /// The Fibu page of the settings dialog: the keys of the selected node's section of the Fibu
    /// settings file, the local value and/or the global one as the flags say. Changes are kept per
    /// section until SaveSettings writes them.
    /// </summary>
    public class UserControlFibu : SettingsUserControlTemplate
    {
        /// <summary>
        /// The local file lies in the user's local application data folder under "Dorrinex".
        /// </summary>
        internal static string LokaleDatei = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Dorrinex", "Fibu.ini");
        /// <summary>
        /// The global file lies in the configured data path or, when that is empty, in the launch
        /// path; both paths are computed once when the type is first used, and the fields are
        /// internal and writable, so the Dorrinex.Tests assembly, given access by the attribute
        /// above, can point them elsewhere.
        /// </summary>
        internal static string GlobaleDatei = Path.Combine(ConfigValues.GetConfigValue(KnownConfigElement.DataPath).Length > 0 ? ConfigValues.GetConfigValue(KnownConfigElement.DataPath) : ConfigValues.GetConfigValue(KnownConfigElement.LaunchPath), "Fibu.ini");

        private readonly DataGridView _grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        /// <summary>
        /// Key is (column name "Lokal" or "Global", section, key); tuples compare by value and
        /// case-sensitively, and a later edit of the same cell overwrites the earlier one.
        /// </summary>
        private readonly Dictionary<Tuple<string, string, string>, string> _aenderungen = new Dictionary<Tuple<string, string, string>, string>();
        /// <summary>
        /// Null while the grid is being refilled, which disables recording in the CellValueChanged
        /// handler.
        /// </summary>
        private string _section;

        public UserControlFibu(bool showLocal, bool showGlobal)
        {
            _grid.Columns.Add("Schluessel", "Schlüssel");
            _grid.Columns.Add("Lokal", "Lokal");
            _grid.Columns.Add("Global", "Global");
            _grid.Columns[0].ReadOnly = true;
            _grid.Columns[1].Visible = showLocal;
            _grid.Columns[2].Visible = showGlobal;
            _grid.CellValueChanged += (s, e) =>
            {
                // Ignores changes during a refill, changes to the header row (index -1) and
                // changes to the read-only key column 0.
                if (_section != null && e.RowIndex >= 0 && e.ColumnIndex > 0)
                    _aenderungen[Tuple.Create(_grid.Columns[e.ColumnIndex].Name, _section, (string)_grid[0, e.RowIndex].Value)] = Convert.ToString(_grid[e.ColumnIndex, e.RowIndex].Value);
            };
            Controls.Add(_grid);
        }

        public override void ShowNode(TreeNodeCategory node)
        {
            Static.Trace.TraceInformation("UserControlFibu.ShowNode(): {0}", node.Text);
            // Commits a cell still being edited, so its value is recorded under the old section
            // before _section is cleared.
            _grid.EndEdit();
            _section = null;
            _grid.Rows.Clear();
            // The union ignores case: "Konto" locally and "KONTO" globally give one row with the
            // local spelling first, and Wert and later edits use that spelling.
            foreach (string key in IniAccess.GetIniSchluessel(node.Text, LokaleDatei).Union(IniAccess.GetIniSchluessel(node.Text, GlobaleDatei), StringComparer.OrdinalIgnoreCase))
                _grid.Rows.Add(key, Wert("Lokal", node.Text, key, LokaleDatei), Wert("Global", node.Text, key, GlobaleDatei));
            _section = node.Text;
        }

        public override void SaveSettings()
        {
            _grid.EndEdit();
            foreach (var aenderung in _aenderungen)
                IniAccess.SetIniEinstellung(aenderung.Key.Item2, aenderung.Key.Item3, aenderung.Value, aenderung.Key.Item1 == "Lokal" ? LokaleDatei : GlobaleDatei);
            // Cleared so each change is written once; after this Wert reads the values from the
            // files again.
            _aenderungen.Clear();
        }

        private string Wert(string spalte, string section, string key, string datei)
        {
            string wert;
            // A pending edit wins over the file, and a key missing from the file shows as an empty
            // string.
            return _aenderungen.TryGetValue(Tuple.Create(spalte, section, key), out wert) ? wert : IniAccess.GetIniEinstellung(section, key, string.Empty, datei);
        }
    }
}
