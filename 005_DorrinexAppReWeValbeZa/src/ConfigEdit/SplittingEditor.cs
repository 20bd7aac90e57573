/*
 * A dialog for one splitting: it fills four text boxes from the given object and on OK checks the
 * share and builds a new object from the trimmed texts. The object passed in is never changed, so
 * a caller has to take the public Splitting field after ShowDialog returns OK. A share that does
 * not parse keeps the dialog open with nothing changed.
 */
using Dorrinex.App.ReWe.ValbeZa.Config;
using System;
using System.Windows.Forms;

namespace Dorrinex.App.ReWe.ValbeZa.ConfigEdit {
    /// <summary>
    /// One splitting: cost centre, sales channel, cost unit and share. OK puts the entered values
    /// into a new Splitting; without OK, Splitting stays the one given.
    /// </summary>
    public class SplittingEditor : Form {
        /// <summary>
        /// Public field read by the caller after the dialog; on OK it refers to a new object,
        /// otherwise to the one passed to the constructor.
        /// </summary>
        public MarkeSplittingDataItem Splitting;

        private readonly TextBox kstBox = new TextBox { Name = "kstBox", Location = new System.Drawing.Point(110, 12), Width = 120 };
        private readonly TextBox akBox = new TextBox { Name = "akBox", Location = new System.Drawing.Point(110, 40), Width = 120 };
        private readonly TextBox ktrBox = new TextBox { Name = "ktrBox", Location = new System.Drawing.Point(110, 68), Width = 120 };
        private readonly TextBox portionBox = new TextBox { Name = "portionBox", Location = new System.Drawing.Point(110, 96), Width = 120 };
        private readonly Button okButton = new Button { Name = "okButton", Text = "OK", Location = new System.Drawing.Point(74, 132) };
        private readonly Button cancelButton = new Button { Name = "cancelButton", Text = "Abbrechen", Location = new System.Drawing.Point(155, 132) };

        public SplittingEditor(MarkeSplittingDataItem splitting) {
            Splitting = splitting;
            this.Text = "Aufteilung";
            this.ClientSize = new System.Drawing.Size(244, 166);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Controls.AddRange(new Control[] {
                new Label { Text = "Kostenstelle", Location = new System.Drawing.Point(12, 15), Width = 95 }, kstBox,
                new Label { Text = "Absatzkanal", Location = new System.Drawing.Point(12, 43), Width = 95 }, akBox,
                new Label { Text = "Kostenträger", Location = new System.Drawing.Point(12, 71), Width = 95 }, ktrBox,
                new Label { Text = "Anteil", Location = new System.Drawing.Point(12, 99), Width = 95 }, portionBox, okButton, cancelButton });
            kstBox.Text = splitting.KSt;
            akBox.Text = splitting.AK;
            ktrBox.Text = splitting.KTr;
            // Shown with the current culture's default formatting, the same culture okButton_Click
            // parses it with, so an unchanged value reads back as the same number.
            portionBox.Text = splitting.portion.ToString();
            okButton.Click += new EventHandler(okButton_Click);
            // Cancel only closes; ShowDialog then returns Cancel and Splitting is still the
            // original object.
            cancelButton.Click += (s, e) => this.Close();
        }

        private void okButton_Click(object sender, EventArgs e) {
            double portion;
            // A non-number shows an error and returns before Splitting or DialogResult is touched.
            if (!double.TryParse(portionBox.Text, out portion)) {
                MessageBox.Show("Der Anteil muss eine Zahl sein.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The three texts are only trimmed; empty values are accepted.
            Splitting = new MarkeSplittingDataItem { KSt = kstBox.Text.Trim(), AK = akBox.Text.Trim(), KTr = ktrBox.Text.Trim(), portion = portion };
            // Setting DialogResult is what makes ShowDialog return OK; the caller uses it to tell
            // a confirmed edit from a cancelled one.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
