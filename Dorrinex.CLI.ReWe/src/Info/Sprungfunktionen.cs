/*
 * Shows an account's ledger sheet or its master data in a simple list window. Both methods look
 * the account up among all accounts of a Fibu year and build the rows with the shared Datencenter
 * helpers. Fenster builds the window, and the caller decides whether it is shown modeless or
 * modal.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Dorrinex.Business.ReWe.Base;
using Dorrinex.CLI.ReWe.Base;
using WeldeVia.Definitions.Fibu;

namespace Dorrinex.Business.ReWe.Info
{
    /// <summary>
    /// Sprünge in die Fibu: Kontenblatt und Kontenstamm eines Kontos. Die nativen Ansichten fehlen;
    /// ihr Stand-in ist je ein kleines Fenster mit den Daten des Kontos.
    /// </summary>
    public static class Sprungfunktionen
    {
        /// <summary>Öffnet das Kontenblatt des Kontos im aktuellen Wirtschaftsjahr des Mandanten (ansicht -1: Standard, 3: OPs).</summary>
        public static void StarteKontenblattinfo(ulong mandant, string konto, string kzguid, int ansicht)
        {
            // Each call uses its own Fibu, disposed when the method ends; the rows are read before
            // that, because Fenster enumerates them before the window is shown.
            using (var fibu = new Fibu())
            {
                var wj = (Base.IWirtschaftsjahr)fibu.GetAktuellesWirtschaftsjahr((int)mandant);
                // The number is compared as text, so "01200" does not match account 1200; the cast
                // to the CLI Wirtschaftsjahr is needed to reach the talrolio year.
                IKonto k = wj == null ? null : Datencenter.AlleKonten(((CLI.ReWe.Base.Wirtschaftsjahr)wj).WJ).FirstOrDefault(x => x.Nummer.ToString() == konto);
                if (k == null)
                    return;
                // Period 0 returns postings of all periods; amounts carry the account's sign and
                // are formatted with the current culture.
                var zeilen = Datencenter.Kontierungen(k, 0).Select(z => new object[] { z.BelegNr1, k.Nummer == z.KontoNr ? z.GegenKontoNr : z.KontoNr, z.Buchungstext, Datencenter.Betrag(k, z).ToString("n") });
                // Shown modeless, so the method returns at once; a modeless form disposes itself
                // when it is closed.
                Fenster("Kontenblatt " + k.Nummer + " " + k.Langbezeichnung, new[] { "Beleg", "Gegenkonto", "Buchungstext", "Betrag" }, zeilen).Show();
            }
        }

        /// <summary>
        /// Öffnet den Kontenstamm des Kontos; 0, wenn er gezeigt wurde, -1, wenn das Jahr das Konto
        /// nicht führt.
        /// </summary>
        public static int StarteKontenstammConsideringBbsRights(IntPtr hwnd, IFibu fibu, Base.IWirtschaftsjahr wj, double konto, out string message)
        {
            message = "";
            // wj must be the CLI Wirtschaftsjahr, otherwise the cast throws; the account is
            // matched by numeric value.
            IKonto k = Datencenter.AlleKonten(((CLI.ReWe.Base.Wirtschaftsjahr)wj).WJ).FirstOrDefault(x => x.Nummer == konto);
            if (k == null)
                return -1;
            // An account without a Sachkonto is shown as a personal account; its Verdichtungskonto
            // is then null and appears as an empty cell.
            ISachKonto sach = k.GetSachKonto();
            var zeilen = new[]
            {
                new object[] { "Kontonummer", k.Nummer },
                new object[] { "Kontoart", sach != null ? "Sachkonto" : "Personenkonto" },
                new object[] { "Kurzbezeichnung", k.Kurzbezeichnung },
                new object[] { "Langbezeichnung", k.Langbezeichnung },
                new object[] { "Verdichtungskonto", sach?.ReferenzkontoNr },
            };
            // Modal, and disposed by the using once it closes; 0 is returned only after the user
            // has closed it.
            using (Form form = Fenster("Kontenstamm " + k.Nummer, new[] { "Feld", "Wert" }, zeilen))
                form.ShowDialog(Control.FromHandle(hwnd));
            return 0;
        }

        private static Form Fenster(string titel, string[] spalten, System.Collections.Generic.IEnumerable<object[]> zeilen)
        {
            // The caller owns the returned form and must show and dispose it.
            var form = new Form { Text = titel, Width = 520, Height = 300, StartPosition = FormStartPosition.CenterParent, ShowInTaskbar = false };
            var liste = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            foreach (string spalte in spalten)
                liste.Columns.Add(spalte, 120);
            foreach (object[] zeile in zeilen)
                liste.Items.Add(new ListViewItem(zeile.Select(z => Convert.ToString(z)).ToArray()));
            form.Controls.Add(liste);
            return form;
        }
    }
}
