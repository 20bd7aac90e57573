/*
 * A dialog that creates a preset for a client: it fills the client box from the list in the global
 * ini file, and on OK picks the lowest free folder number, creates the folder and its ini file,
 * and adds the client to the list when it is new. The client can be chosen from the list or typed
 * in. Validation failures show a message and keep the dialog open; only a successful creation
 * returns OK.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Dorrinex.App.ReWe.ValbeZa {
    /// <summary>
    /// New preset: client and name. OK makes the folder &lt;config&gt;\&lt;mandant&gt;\Dorrinex.App.ReWe.ValbeZa\P&lt;n&gt;
    /// with P&lt;n&gt;.ini (DisplayName, CreatedOn in seconds since 1970 UTC) and adds the client to the
    /// list in Dorrinex.App.ReWe.ValbeZa.ini.
    /// </summary>
    public class CreatePreset : Form {
        private readonly ComboBox mandantBox = new ComboBox { Name = "mandantBox", Location = new System.Drawing.Point(100, 12), Width = 220 };
        private readonly TextBox nameBox = new TextBox { Name = "nameBox", Location = new System.Drawing.Point(100, 42), Width = 220 };
        private readonly Button okButton = new Button { Name = "okButton", Text = "OK", Location = new System.Drawing.Point(164, 78) };
        private readonly Button cancelButton = new Button { Name = "cancelButton", Text = "Abbrechen", Location = new System.Drawing.Point(245, 78) };
        /// <summary>
        /// One ini object both reads the client list for the box and writes the extended list back.
        /// </summary>
        private readonly IniFile _configIni = new IniFile(Path.Combine(Static.GetConfigDir(), "Dorrinex.App.ReWe.ValbeZa.ini"));

        public CreatePreset() {
            this.Text = "Neue Voreinstellung";
            this.ClientSize = new System.Drawing.Size(334, 112);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Controls.AddRange(new Control[] {
                new Label { Text = "Mandant", Location = new System.Drawing.Point(12, 15), Width = 80 }, mandantBox,
                new Label { Text = "Name", Location = new System.Drawing.Point(12, 45), Width = 80 }, nameBox, okButton, cancelButton });
            // The box is filled once, when the dialog is built; a typed client does not appear in
            // it until the next dialog.
            mandantBox.Items.AddRange(Mandanten());
            okButton.Click += new EventHandler(okButton_Click);
            cancelButton.Click += (s, e) => this.Close();
        }

        private string[] Mandanten() {
            // The list is one semicolon-separated value; empty entries are dropped, so "A;;B;"
            // gives "A" and "B".
            return _configIni.Read("Mandanten", "ValbeZa.Config").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
        }

        private void okButton_Click(object sender, EventArgs e) {
            // Taken from the text of the box, so a typed client counts as well as a chosen one.
            string mandant = mandantBox.Text.Trim();
            if (mandant.Length == 0 || nameBox.Text.Trim().Length == 0) {
                MessageBox.Show("Bitte Mandant und Name angeben.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string presetsDir = Path.Combine(Static.GetConfigDir(), mandant, "Dorrinex.App.ReWe.ValbeZa");
            int nr = 1;
            // Finds the lowest free number: with P1 and P2 present it gives P3; with P1 and P3 it
            // gives P2, so numbers are not always ascending in creation order.
            while (Directory.Exists(Path.Combine(presetsDir, "P" + nr))) {
                nr++;
            }
            string folderName = "P" + nr;
            Directory.CreateDirectory(Path.Combine(presetsDir, folderName));
            IniFile presetIni = new IniFile(Path.Combine(presetsDir, folderName, folderName + ".ini"));
            presetIni.Write("DisplayName", nameBox.Text.Trim(), "ValbeZa");
            // Whole seconds since the Unix epoch in UTC; the long cast drops the fraction, so 90.9
            // seconds become 90.
            presetIni.Write("CreatedOn", ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds).ToString(), "ValbeZa");
            // The list is read again here, so the check and the new value include changes made
            // since the dialog opened; Contains compares case-sensitively, so "abc" and "ABC" both
            // end up in the list.
            if (!Mandanten().Contains(mandant)) {
                _configIni.Write("Mandanten", string.Join(";", Mandanten().Concat(new[] { mandant })), "ValbeZa.Config");
            }
            Static.Trace.TraceInformation("CreatePreset: {0}\\{1}", mandant, folderName);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
