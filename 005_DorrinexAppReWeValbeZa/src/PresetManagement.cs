/*
 * Lists the presets found under the configuration directory and lets the user create, edit, delete
 * or open their folders. ReadPresets rebuilds _presetDataItems from the client list in the main
 * ini and from each preset folder's own ini, sorted by display name. The grid's hidden second
 * column carries the key "mandant\folder", which the selection handler copies into
 * _selectedPresetPath; open, delete and edit all split that key to rebuild the same folder path.
 * After a create or delete the list is reread and the grid is bound again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.IO;

namespace Dorrinex.App.ReWe.ValbeZa {
    public partial class PresetManagement : Form {
        /// <summary>
        /// Replaced by a new sorted list on every ReadPresets call, so the grid must be bound again
        /// after each reread.
        /// </summary>
        private List<PresetDataItem> _presetDataItems = new List<PresetDataItem>();
        /// <summary>
        /// Holds the hidden key "mandant\folder". Splitting at the backslash rebuilds the preset
        /// folder, e.g. "M1\P2" gives &lt;config&gt;\M1\Dorrinex.App.ReWe.ValbeZa\P2.
        /// </summary>
        private string _selectedPresetPath = string.Empty;

        /// <summary>
        /// Presets are read before binding; column 0 shows the name, column 1 holds the hidden key
        /// and column 2 the creation time.
        /// </summary>
        public PresetManagement() {
            InitializeComponent();
            ReadPresets();
            // Mono rebinds the grid when its handle is made, dropping the headers set below: make it first.
            IntPtr gridHandle = dataGridView1.Handle;
            dataGridView1.DataSource = _presetDataItems;
            dataGridView1.Columns[0].HeaderText = "Name";
            dataGridView1.Columns[0].Width = 200;
            dataGridView1.Columns[1].Visible = false;
            dataGridView1.Columns[2].HeaderText = "Erstellt am";
            dataGridView1.Columns[2].Width = 150;
            ChangeButtonStatus(_presetDataItems.Count > 0);
        }
        private void PresetManagement_Load(object sender, EventArgs e) {

        }

        private void closeButton_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void ChangeButtonStatus(bool bStatus) {
            openDirectory.Enabled = bStatus;
            removeButton.Enabled = bStatus;
            editButton.Enabled = bStatus;
        }

        /// <summary>
        /// Reads the key from the hidden column 1 of the first selected row; without a selection
        /// the previous key stays.
        /// </summary>
        private void dataGridView1_SelectionChanged(object sender, EventArgs e) {
            if (dataGridView1.GetCellCount(DataGridViewElementStates.Selected) > 0) {
                int rowIndex = dataGridView1.SelectedCells[0].RowIndex;
                string sFileName = dataGridView1.Rows[rowIndex].Cells[1].Value.ToString();
                _selectedPresetPath = sFileName;
            }
        }

        private void openDirectory_Click(object sender, EventArgs e) {
            try {
                System.Diagnostics.Process.Start("explorer.exe",Path.Combine(Static.GetConfigDir(),_selectedPresetPath.Split('\\')[0], "Dorrinex.App.ReWe.ValbeZa", _selectedPresetPath.Split('\\')[1]));
            } catch (System.ComponentModel.Win32Exception) {
                // Without explorer.exe (Mono) the folder is named instead.
                MessageBox.Show(Path.Combine(Static.GetConfigDir(), _selectedPresetPath.Split('\\')[0], "Dorrinex.App.ReWe.ValbeZa", _selectedPresetPath.Split('\\')[1]), "Ordner öffnen");
            }
        }

        /// <summary>
        /// Answering No keeps the preset; otherwise the whole preset folder is deleted recursively,
        /// including its ini file.
        /// </summary>
        private void removeButton_Click(object sender, EventArgs e) {
            if (MessageBox.Show("Möchten Sie die Voreinstellung wirklich löschen?", "Bestätigen", MessageBoxButtons.YesNo) == DialogResult.No) {
                return;
            }

            Directory.Delete(Path.Combine(Static.GetConfigDir(), _selectedPresetPath.Split('\\')[0], "Dorrinex.App.ReWe.ValbeZa", _selectedPresetPath.Split('\\')[1]),true);
            Thread.Sleep(500);
            ReadPresets();
            dataGridView1.DataSource = _presetDataItems;
            ChangeButtonStatus(_presetDataItems.Count > 0);
        }

        /// <summary>
        /// The list is reread however the dialog closes, and the selection handler then takes the
        /// key of whatever row is selected after rebinding.
        /// </summary>
        private void addButton_Click(object sender, EventArgs e) {
            CreatePreset createPresetForm = new CreatePreset();
            createPresetForm.ShowDialog();
            Thread.Sleep(500);
            ReadPresets();
            dataGridView1.DataSource = _presetDataItems;
            dataGridView1_SelectionChanged(null, null);
            ChangeButtonStatus(_presetDataItems.Count > 0);
        }

        /// <summary>
        /// Clears and refills the list, then sorts it and turns CreatedOn into local time text.
        /// </summary>
        private void ReadPresets() {
            _presetDataItems.Clear();
            IniFile configIni = new IniFile(Path.Combine(Static.GetConfigDir(), "Dorrinex.App.ReWe.ValbeZa.ini"));
            // The value is a semicolon-separated list of clients. A client without an ValbeZa
            // folder is skipped.
            string[] mandanten = configIni.Read("Mandanten", "ValbeZa.Config").Split(';');
            foreach (string mandant in mandanten) {
                if (!Directory.Exists(Path.Combine(Static.GetConfigDir(), mandant, "Dorrinex.App.ReWe.ValbeZa"))) {
                    continue;
                }
                string[] curDirs = Directory.GetDirectories(Path.Combine(Static.GetConfigDir(), mandant, "Dorrinex.App.ReWe.ValbeZa"));
                foreach (string curDir in curDirs) {
                    string folderName = Path.GetFileName(curDir);
                    // Each preset's ini is named after its folder, e.g. folder P2 is read from
                    // P2\P2.ini.
                    IniFile presetIni = new IniFile(Path.Combine(Static.GetConfigDir(), mandant, "Dorrinex.App.ReWe.ValbeZa", folderName, folderName + ".ini"));
                    // The key joins client and folder with a backslash, the form the other
                    // handlers split on.
                    _presetDataItems.Add(new PresetDataItem(presetIni.Read("DisplayName", "ValbeZa"), mandant + "\\" + folderName, presetIni.Read("CreatedOn", "ValbeZa")));
                }
            }

            _presetDataItems = _presetDataItems.OrderBy(x => x.DisplayName).ToList();

            // CreatedOn is read as seconds since 1970-01-01 UTC, e.g. "86400" gives 1970-01-02
            // 00:00 UTC, then converted to local time and formatted; values that do not parse as a
            // number stay as read.
            foreach (PresetDataItem x in _presetDataItems) {
                DateTime dCreatedOn = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                double dSeconds;
                if (!double.TryParse(x.CreatedOn, out dSeconds)) {
                    continue;
                }
                dCreatedOn = dCreatedOn.AddSeconds(dSeconds);
                dCreatedOn = dCreatedOn.ToLocalTime();
                x.CreatedOn = dCreatedOn.ToString();
            }
        }

        /// <summary>
        /// Opens the marke list editor for the selected preset folder as a modal dialog; the grid
        /// is not reread afterwards.
        /// </summary>
        private void editButton_Click(object sender, EventArgs e) {
            dataGridView1_SelectionChanged(null, null);
            ConfigEdit.PresetMarkenList editPresetForm = new ConfigEdit.PresetMarkenList(Path.Combine(Static.GetConfigDir(), _selectedPresetPath.Split('\\')[0], "Dorrinex.App.ReWe.ValbeZa", _selectedPresetPath.Split('\\')[1]));
            editPresetForm.ShowDialog();
        }
    }
}
