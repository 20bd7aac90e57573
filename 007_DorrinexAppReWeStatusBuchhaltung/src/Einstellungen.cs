/*
 * Shows a fixed-size dialog that lists the checks of the given table, sorted by Reihenfolge, each
 * ticked from its Check column. The rows are sorted once into an array, and the list is filled in
 * that same order, so list index i and array index i name the same row. OK copies the ticks back
 * into those rows of the caller's table, traces how many are active and closes with OK. Cancel
 * closes without touching the table.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Dorrinex.App.ReWe.StatusBuchhaltung
{
    /// <summary>
    /// Which checks run: one line per check of the table, in the order of its Reihenfolge, ticked
    /// when its Check is set. OK writes the ticks back into the table (Check); a check switched off
    /// gets no tile and is not handed to the helper on the next run.
    /// </summary>
    public class Einstellungen : Form
    {
        private readonly DataTable _prueffaelle;
        private readonly DataRow[] _zeilen;
        private readonly CheckedListBox prueffaelleListe = new CheckedListBox { Name = "prueffaelleListe", Location = new Point(12, 40), Size = new Size(400, 200), CheckOnClick = true };
        private readonly Button okButton = new Button { Name = "okButton", Text = "OK", Location = new Point(256, 252) };
        /// <summary>
        /// With DialogResult Cancel and its role as CancelButton, both this button and Escape close
        /// the form as Cancel without writing any tick back.
        /// </summary>
        private readonly Button cancelButton = new Button { Name = "cancelButton", Text = "Abbrechen", Location = new Point(337, 252), DialogResult = DialogResult.Cancel };

        public Einstellungen(ref DataTable prueffaelle)
        {
            _prueffaelle = prueffaelle;
            // Convert.ToInt32 throws on a DBNull Reihenfolge. OrderBy is stable, so rows with
            // equal numbers keep their table order.
            _zeilen = _prueffaelle.Rows.Cast<DataRow>().OrderBy(r => Convert.ToInt32(r["Reihenfolge"])).ToArray();

            this.Text = "Fibu Verarbeitungsstatus - Einstellungen";
            this.ClientSize = new Size(424, 287);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.AcceptButton = okButton;
            this.CancelButton = cancelButton;
            this.Controls.AddRange(new Control[] {
                new PictureBox { Image = Properties.Resources.Einstellungen, Location = new Point(12, 8), Size = new Size(24, 24) },
                new Label { Text = "Folgende Prüffälle ausführen:", Location = new Point(42, 12), AutoSize = true },
                prueffaelleListe, okButton, cancelButton });

            // Items are added in _zeilen order, which okButton_Click relies on to pair list index
            // i with _zeilen[i].
            foreach (DataRow row in _zeilen)
                prueffaelleListe.Items.Add(Convert.ToString(row["Prüffall"]), Convert.ToBoolean(row["Check"]));

            okButton.Click += new EventHandler(okButton_Click);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < _zeilen.Length; i++)
            {
                // Only rows whose tick differs from Check are assigned; unchanged rows get no
                // write.
                if (Convert.ToBoolean(_zeilen[i]["Check"]) != prueffaelleListe.GetItemChecked(i))
                    _zeilen[i]["Check"] = prueffaelleListe.GetItemChecked(i);
            }
            // For example, with 3 of 5 items ticked this traces "3 Prüffälle aktiv".
            Static.Trace.TraceInformation("Einstellungen: {0} Prüffälle aktiv", prueffaelleListe.CheckedItems.Count);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
