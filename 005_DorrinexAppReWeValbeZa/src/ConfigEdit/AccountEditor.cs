/*
 * Lets the user maintain the splittings of one MarkeDataItem in a read-only grid, writing each
 * add, edit or delete straight into Marke.Splittings through a SplittingEditor dialog. After every
 * change the grid is unbound, rebound to the same list and given its four German headers again,
 * then CalculateError rewrites Error and errorBox. The selection handler fills _selectedRow and
 * SelectedSplitting from the first selected cell, and the edit and delete handlers call it
 * directly before they use those fields. Closing is refused while the list is empty.
 */
using Dorrinex.App.ReWe.ValbeZa.Config;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Dorrinex.App.ReWe.ValbeZa.ConfigEdit {
    public partial class AccountEditor : Form {
        /// <summary>
        /// The caller's object; splittings are added, replaced and removed in its Splittings list,
        /// so changes are visible to the caller without any copy back.
        /// </summary>
        public MarkeDataItem Marke;
        public MarkeSplittingDataItem SelectedSplitting;
        /// <summary>
        /// Index into Marke.Splittings; it matches the grid row because the grid is bound directly
        /// to that list.
        /// </summary>
        private int _selectedRow;
        /// <summary>
        /// Empty when the portions raise no warning, otherwise the last message set by
        /// CalculateError.
        /// </summary>
        public string Error = string.Empty;

        public AccountEditor(MarkeDataItem setMarke) {
            InitializeComponent();
            Marke = setMarke;
            // Mono rebinds the grid when its handle is made, dropping the headers set below: make it first.
            IntPtr gridHandle = dataGridView1.Handle;
            dataGridView1.DataSource = Marke.Splittings;
            dataGridView1.Columns[0].HeaderText = "Kostenstelle";
            dataGridView1.Columns[1].HeaderText = "Absatzkanal";
            dataGridView1.Columns[2].HeaderText = "Kostenträger";
            dataGridView1.Columns[3].HeaderText = "Anteil";
            CalculateError();
            ChangeButtonStatus(Marke.Splittings.Count > 0);
        }

        /// <summary>
        /// A new splitting starts with codes "00" and portion 0 and is appended only when the
        /// dialog returns OK, so cancelling leaves the list unchanged.
        /// </summary>
        private void newButton_Click(object sender, EventArgs e) {
            MarkeSplittingDataItem splitting = new MarkeSplittingDataItem();
            splitting.KSt = "00";
            splitting.AK = "00";
            splitting.KTr = "00";
            splitting.portion = 0;
            using (SplittingEditor editSplitting = new SplittingEditor(splitting)) {
                if (editSplitting.ShowDialog() != DialogResult.OK) {
                    return;
                }
                MarkeSplittingDataItem setSplitting = editSplitting.Splitting;
                Marke.Splittings.Add(setSplitting);
                // Setting the source to null first makes the grid drop its old rows and columns;
                // rebinding regenerates the columns, which is why the headers are set again
                // afterwards.
                dataGridView1.DataSource = null;
                dataGridView1.DataSource = Marke.Splittings;
                dataGridView1.Update();
                dataGridView1.Refresh();
                dataGridView1.Columns[0].HeaderText = "Kostenstelle";
                dataGridView1.Columns[1].HeaderText = "Absatzkanal";
                dataGridView1.Columns[2].HeaderText = "Kostenträger";
                dataGridView1.Columns[3].HeaderText = "Anteil";
                CalculateError();
                ChangeButtonStatus(Marke.Splittings.Count > 0);
            }

        }

        private void ChangeButtonStatus(bool bStatus) {
            editButton.Enabled = bStatus;
            deleteButton.Enabled = bStatus;
        }

        /// <summary>
        /// The splitting returned by the dialog replaces the entry at _selectedRow.
        /// </summary>
        private void editButton_Click(object sender, EventArgs e) {
            dataGridView1_SelectionChanged(null, null);
            using (SplittingEditor editSplitting = new SplittingEditor(SelectedSplitting)) {
                editSplitting.ShowDialog();
                MarkeSplittingDataItem setSplitting = editSplitting.Splitting;
                Marke.Splittings[_selectedRow] = setSplitting;
                dataGridView1.DataSource = null;
                dataGridView1.DataSource = Marke.Splittings;
                dataGridView1.Update();
                dataGridView1.Refresh();
                dataGridView1.Columns[0].HeaderText = "Kostenstelle";
                dataGridView1.Columns[1].HeaderText = "Absatzkanal";
                dataGridView1.Columns[2].HeaderText = "Kostenträger";
                dataGridView1.Columns[3].HeaderText = "Anteil";
                CalculateError();
            }
        }

        /// <summary>
        /// With no cell selected nothing is updated, so _selectedRow and SelectedSplitting keep
        /// their previous values.
        /// </summary>
        private void dataGridView1_SelectionChanged(object sender, EventArgs e) {
            if (dataGridView1.GetCellCount(DataGridViewElementStates.Selected) > 0) {
                _selectedRow = dataGridView1.SelectedCells[0].RowIndex;
                SelectedSplitting = Marke.Splittings[_selectedRow];
            }
        }

        /// <summary>
        /// Removes the entry at _selectedRow, then rebinds; with an empty list the edit and delete
        /// buttons are disabled.
        /// </summary>
        private void deleteButton_Click(object sender, EventArgs e) {
            dataGridView1_SelectionChanged(null, null);
            Marke.Splittings.RemoveAt(_selectedRow);
            dataGridView1.DataSource = null;
            dataGridView1.DataSource = Marke.Splittings;
            dataGridView1.Update();
            dataGridView1.Refresh();
            dataGridView1.Columns[0].HeaderText = "Kostenstelle";
            dataGridView1.Columns[1].HeaderText = "Absatzkanal";
            dataGridView1.Columns[2].HeaderText = "Kostenträger";
            dataGridView1.Columns[3].HeaderText = "Anteil";
            CalculateError();
            ChangeButtonStatus(Marke.Splittings.Count > 0);
        }

        private void closeButton_Click(object sender, EventArgs e) {
            if (Marke.Splittings.Count == 0) {
                MessageBox.Show("Es muss mindestens ein Splitting definiert sein!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.Close();
        }

        /// <summary>
        /// A portion of exactly 1 marks a share entry, any other value a percentage. Portions 50,
        /// 30, 20 sum to 100 and give no message; 1, 1 are all shares, so the sum is not checked;
        /// 60, 30 sum to 90 and warn; 1, 50 mix both kinds, and the mixing message overwrites the
        /// sum warning.
        /// </summary>
        private void CalculateError() {
            Error = string.Empty;
            bool bIsAnteilMFB = Marke.Splittings.Any(x => x.portion == 1);
            if (Marke.Splittings.Sum(x => x.portion) != 100 && !bIsAnteilMFB) {
                Error = "Möglicher Fehler: Die Summe der Prozente ergibt nicht 100%.";
            }
            bool bIsProzent = Marke.Splittings.Any(x => x.portion != 1);
            if (bIsAnteilMFB & bIsProzent) {
                Error = "Es dürfen nicht gleichzeitig Anteile und Prozentwerte verwendet werden!";
            }
            errorBox.Text = Error;
        }
    }
}
