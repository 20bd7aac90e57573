/*
 * Loads every brand key file in the preset folder into one flat list of accounts, shows that list
 * in a read-only grid and rewrites a single brand's file after each add, edit or delete. The grid
 * is always rebuilt from the list in list order, so a grid row index is also the list index, which
 * Selected depends on. Save filters the list by brand name, so one change rewrites only that
 * brand's file and leaves the others as they were read.
 */
using Dorrinex.App.ReWe.ValbeZa.Config;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Dorrinex.App.ReWe.ValbeZa.ConfigEdit {
    /// <summary>
    /// The brand accounts of a preset: the key files MarkenVerteilungen_&lt;Marke&gt;.txt in its
    /// folder, one line "konto;(KSt|AK|KTr):anteil;..." per account after twelve "//" header lines
    /// (the layout EvlelixExport reads). Every change is written back to the brand's file.
    /// </summary>
    public class PresetMarkenList : Form {
        /// <summary>
        /// The brand name is the file name without extension after this prefix:
        /// "MarkenVerteilungen_Nord.txt" gives "Nord".
        /// </summary>
        private const string Prefix = "MarkenVerteilungen_";
        private readonly string _dir;
        /// <summary>
        /// Accounts of all brands, first in file and line order, then in the order they were added;
        /// row i of the grid always shows _marken[i].
        /// </summary>
        private readonly List<MarkeDataItem> _marken = new List<MarkeDataItem>();

        private readonly DataGridView dataGridView1 = new DataGridView { Name = "dataGridView1", Location = new System.Drawing.Point(0, 0), Size = new System.Drawing.Size(480, 400), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, ReadOnly = true, MultiSelect = false, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, RowHeadersVisible = false };
        private readonly TextBox markeBox = new TextBox { Name = "markeBox", Location = new System.Drawing.Point(490, 24), Width = 112 };
        private readonly TextBox kontoBox = new TextBox { Name = "kontoBox", Location = new System.Drawing.Point(490, 66), Width = 112 };
        private readonly Button addButton = new Button { Name = "addButton", Text = "Hinzufügen", Location = new System.Drawing.Point(490, 92), Width = 112 };
        private readonly Button editButton = new Button { Name = "editButton", Text = "Bearbeiten", Location = new System.Drawing.Point(490, 130), Width = 112 };
        private readonly Button deleteButton = new Button { Name = "deleteButton", Text = "Löschen", Location = new System.Drawing.Point(490, 159), Width = 112 };
        private readonly Button closeButton = new Button { Name = "closeButton", Text = "Schließen", Location = new System.Drawing.Point(490, 370), Width = 112, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };

        public PresetMarkenList(string dir) {
            _dir = dir;
            this.Text = "Marken";
            this.ClientSize = new System.Drawing.Size(612, 400);
            this.StartPosition = FormStartPosition.CenterParent;
            markeBox.Anchor = kontoBox.Anchor = addButton.Anchor = editButton.Anchor = deleteButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Controls.AddRange(new Control[] { dataGridView1,
                new Label { Text = "Marke", AutoSize = true, Location = new System.Drawing.Point(490, 8), Anchor = AnchorStyles.Top | AnchorStyles.Right }, markeBox,
                new Label { Text = "Konto", AutoSize = true, Location = new System.Drawing.Point(490, 50), Anchor = AnchorStyles.Top | AnchorStyles.Right }, kontoBox,
                addButton, editButton, deleteButton, closeButton });
            dataGridView1.Columns.Add("Marke", "Marke");
            dataGridView1.Columns.Add("Konto", "Konto");
            dataGridView1.Columns.Add("Aufteilung", "Aufteilung");
            dataGridView1.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            addButton.Click += new EventHandler(addButton_Click);
            editButton.Click += new EventHandler(editButton_Click);
            deleteButton.Click += new EventHandler(deleteButton_Click);
            closeButton.Click += (s, e) => this.Close();
            // A missing folder gives an empty list instead of an exception; Save creates the
            // folder on the first write.
            foreach (string file in Directory.Exists(dir) ? Directory.GetFiles(dir, Prefix + "*.txt") : new string[0]) {
                string marke = Path.GetFileNameWithoutExtension(file).Substring(Prefix.Length);
                // Blank lines and lines starting with "//" are skipped wherever they stand, not
                // only in the twelve header lines.
                foreach (string line in File.ReadAllLines(file).Where(l => l.Trim().Length > 0 && !l.StartsWith("//"))) {
                    string[] columns = line.Split(';');
                    // A line without ";" still becomes an account, with no splittings.
                    MarkeDataItem item = new MarkeDataItem { Marke = marke, Konto = columns[0] };
                    // A share must be "key:portion" with exactly one colon and a key longer than
                    // two characters, so that cutting off its first and last character leaves
                    // something; other shares are dropped without a message.
                    foreach (string[] share in columns.Skip(1).Select(c => c.Split(':')).Where(s => s.Length == 2 && s[0].Length > 2)) {
                        // The outer characters are cut without checking that they are brackets:
                        // "(100|2|7)" gives "100|2|7", then the parts "100", "2" and "7".
                        string[] keyParts = share[0].Substring(1, share[0].Length - 2).Split('|');
                        double portion;
                        // A key without exactly three parts or a portion that does not parse in
                        // the current culture drops only that share; the account is kept even if
                        // all its shares are dropped, and the next Save of its brand writes only
                        // the kept shares.
                        if (keyParts.Length == 3 && double.TryParse(share[1], out portion)) {
                            item.Splittings.Add(new MarkeSplittingDataItem { KSt = keyParts[0], AK = keyParts[1], KTr = keyParts[2], portion = portion });
                        }
                    }
                    _marken.Add(item);
                }
            }
            ShowMarken();
        }

        /// <summary>
        /// Rebuilds every row from _marken so the row-to-list mapping holds; edit and delete are
        /// enabled only while at least one account exists.
        /// </summary>
        private void ShowMarken() {
            dataGridView1.Rows.Clear();
            foreach (MarkeDataItem item in _marken) {
                // The portion uses the current culture's default formatting, e.g. "100|2|7: 50;
                // 200|2|7: 50".
                dataGridView1.Rows.Add(item.Marke, item.Konto, string.Join("; ", item.Splittings.Select(s => s.KSt + "|" + s.AK + "|" + s.KTr + ": " + s.portion)));
            }
            editButton.Enabled = deleteButton.Enabled = _marken.Count > 0;
        }

        private MarkeDataItem Selected() {
            // The row index is used directly as the list index; anything other than ShowMarken
            // that reorders grid rows would make this return the wrong account.
            return dataGridView1.CurrentRow == null ? null : _marken[dataGridView1.CurrentRow.Index];
        }

        private void addButton_Click(object sender, EventArgs e) {
            if (markeBox.Text.Trim().Length == 0 || kontoBox.Text.Trim().Length == 0) {
                MessageBox.Show("Bitte Marke und Konto angeben.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A new account starts without splittings; brand and account are not checked against
            // existing entries, so the same pair can be added twice.
            _marken.Add(new MarkeDataItem { Marke = markeBox.Text.Trim(), Konto = kontoBox.Text.Trim() });
            Save(markeBox.Text.Trim());
            ShowMarken();
            // The new account is the last list entry, so it is also the last grid row.
            dataGridView1.CurrentCell = dataGridView1.Rows[_marken.Count - 1].Cells[0];
        }

        private void editButton_Click(object sender, EventArgs e) {
            MarkeDataItem item = Selected();
            // The editor works on the item itself; the file is rewritten after the dialog closes
            // whatever its result, so it holds whatever state the item has by then.
            using (AccountEditor editor = new AccountEditor(item)) {
                editor.ShowDialog();
            }
            Save(item.Marke);
            ShowMarken();
        }

        private void deleteButton_Click(object sender, EventArgs e) {
            MarkeDataItem item = Selected();
            // After removal Save rewrites the brand's file without the account; removing the
            // brand's last account leaves a file with only its header lines.
            _marken.Remove(item);
            Save(item.Marke);
            ShowMarken();
        }

        /// <summary>
        /// Writes the brand's key file: its twelve header lines as they were (new ones when it had
        /// none), then one line per account.
        /// </summary>
        private void Save(string marke) {
            // The brand name is used as it is inside the file name.
            string file = Path.Combine(_dir, Prefix + marke + ".txt");
            // The header is the leading run of "//" lines; an account line ends it, so later "//"
            // lines are not counted.
            List<string> content = File.Exists(file) ? File.ReadAllLines(file).TakeWhile(l => l.StartsWith("//")).ToList() : new List<string>();
            // Any count other than twelve, including zero for a missing file, replaces the header
            // with the default: four text lines, seven "//" and one closing line, twelve in all.
            if (content.Count != 12) {
                content = new List<string> {
                    "// Hier werden die Aufteilungen Konto auf Einheiten definiert.",
                    "// Eine Einheit besteht aus Kostenstelle, Absatzkanal  und Kostenträger.",
                    "// {konto};{einheit_1}:{anteil_1};{einheit_2}:{anteil_2};...{einheit_n}:{anteil_n}",
                    "// Es wird nach Verhältnis aufgeteilt. Aus Lesbarkeitsgründen können das Prozentwerte sein." };
                content.AddRange(Enumerable.Repeat("//", 7));
                content.Add("// Diese Zeilen nicht löschen.");
            }
            foreach (MarkeDataItem item in _marken.Where(m => m.Marke == marke)) {
                // Mirrors the parsing in the constructor, e.g. "4400;(100|2|7):50;(200|2|7):50";
                // the portion is written in the current culture, the same culture TryParse uses
                // when it is read back.
                content.Add(string.Join(";", new[] { item.Konto }.Concat(item.Splittings.Select(s => "(" + s.KSt + "|" + s.AK + "|" + s.KTr + "):" + s.portion))));
            }
            // Creates the folder when it is missing and does nothing when it exists, so
            // WriteAllLines has a target.
            Directory.CreateDirectory(_dir);
            File.WriteAllLines(file, content);
            Static.Trace.TraceInformation("PresetMarkenList: {0} gespeichert", file);
        }
    }
}
