/*
 * Opens each client's Fibu project once through the loaded library, keeps it cached until Dispose,
 * and passes this instance to the Datencenter and AutoImport it creates.
 * GetAktuellesWirtschaftsjahr stores the current year in _wj. BWAKonsolidiert and both selection
 * dialogs read that field, so it must be called first, otherwise they report false or -1.
 * Wirtschaftsjahr wraps a talrolio year and reads its settings by field name through native calls;
 * Auswahl is the modal list dialog both selections use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Dorrinex.Business.ReWe.Base;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Fibu;
using weldevia;

namespace Dorrinex.CLI.ReWe.Base
{
    /// <summary>
    /// Die Fibu über weldevia.fibu auf den Daten, die das Programm geöffnet hat
    /// (BOLibraryConnector.ReadLibrary).
    /// </summary>
    public class Fibu : IFibu
    {
        /// <summary>
        /// Only projects that exist are stored, so a client without a Fibu is looked up again on
        /// every call; Dispose disposes every stored project.
        /// </summary>
        private readonly Dictionary<int, IProject> _projekte = new Dictionary<int, IProject>();
        /// <summary>
        /// The last year returned by GetAktuellesWirtschaftsjahr; it is null before the first call,
        /// after a client without a current year, and after Dispose.
        /// </summary>
        private Wirtschaftsjahr _wj;

        /// <summary>Das Fibu-Projekt des Mandanten (einmal geöffnet, dann behalten); null, wenn er keine Fibu hat.</summary>
        internal IFibuProject GetProjekt(int mandant)
        {
            IProject projekt;
            if (!_projekte.TryGetValue(mandant, out projekt))
            {
                // A null library or unknown client yields null rather than an exception.
                IMandant m = BOLibraryConnector.ReadLibrary()?.GetMandant((uint)mandant, false);
                projekt = m?.GetProject(ProjektSachgebiet.Fibu);
                if (projekt != null)
                    _projekte[mandant] = projekt;
            }
            return projekt as IFibuProject;
        }

        public virtual bool BWAKonsolidiert
        {
            // Only the text "1" counts as true; any other value, or no current year, gives false.
            get { return _wj != null && _wj.GetText("BWAKonsolidiert") == "1"; }
        }

        public virtual Business.ReWe.Base.IWirtschaftsjahr GetAktuellesWirtschaftsjahr(int mandant)
        {
            IFibuProject projekt = GetProjekt(mandant);
            var wj = projekt?.AktuellesWJ as talrolio.Wirtschaftsjahr;
            // Overwritten on every call, also with null, so later dialogs follow the client of the
            // last call.
            _wj = wj == null ? null : new Wirtschaftsjahr(mandant, wj);
            return _wj;
        }

        public virtual IDatencenter GetDatencenter()
        {
            // Each call gets a new Datencenter that shares this instance, and so its project cache
            // and lifetime.
            return new Datencenter(this);
        }

        public virtual IAutoImport GetAutoImport()
        {
            return new AutoImport(this);
        }

        /// <summary>Die Konten des Wirtschaftsjahres, in dem das Datum liegt, zur Auswahl (Stand-in des nativen Dialogs).</summary>
        public virtual int StarteKontensuchdialog(IntPtr hwnd, DateTime datum, KontenBereich bereich, out double wahl, out string kontenbezeichnung, out double monatsSaldo)
        {
            wahl = 0;
            kontenbezeichnung = "";
            monatsSaldo = 0;
            // The client comes from _wj, but the year is the one containing datum, which may
            // differ from the current year.
            WeldeVia.Definitions.Fibu.IWirtschaftsjahr wj = _wj == null ? null : Datencenter.GetWJ(GetProjekt(_wj.Mandant), datum);
            if (wj == null)
                return -1;
            // Sorted by number; the dialog's row index is used directly as an index into this
            // list, so both must keep the same order.
            List<IKonto> konten = Datencenter.AlleKonten(wj).OrderBy(k => k.Nummer).ToList();
            int pos = Auswahl.Zeige(hwnd, "Kontensuche", new[] { "Konto", "Bezeichnung" },
                konten.Select(k => new object[] { k.Nummer, k.Langbezeichnung }));
            if (pos < 0)
                return -1;
            wahl = konten[pos].Nummer;
            kontenbezeichnung = konten[pos].Langbezeichnung;
            int periode = Datencenter.Periode(wj, datum);
            // Net amount of the period containing datum. Example: postings of +500 and -120 on the
            // account in that month give 380.
            monatsSaldo = Datencenter.Kontierungen(konten[pos], periode).Sum(k => Datencenter.Betrag(konten[pos], k));
            return 0;
        }

        /// <summary>Die abweichenden Sortierschlüssel der Buchungen des Jahres zur Auswahl (Stand-in des nativen Dialogs).</summary>
        public virtual int StarteSortSlDialog(IntPtr hwnd, out int wahl, out string bezeichnung)
        {
            wahl = 0;
            bezeichnung = "";
            if (_wj == null)
                return -1;
            // Reads the postings of the current year only; 0 means no deviating key and is left
            // out, and duplicates collapse into one entry.
            List<int> schluessel = _wj.WJ.GetBuchungen().Cast<IBuchung>().SelectMany(b => b.Cast<IBuchungsDetail>())
                .Select(d => d.AbweichenderSortierschluessel).Where(s => s != 0).Distinct().OrderBy(s => s).ToList();
            int pos = Auswahl.Zeige(hwnd, "Sortierschlüssel", new[] { "Sortierschlüssel", "Bezeichnung" },
                schluessel.Select(s => new object[] { s, "Sortierschlüssel " + s }));
            if (pos < 0)
                return -1;
            wahl = schluessel[pos];
            bezeichnung = "Sortierschlüssel " + wahl;
            return 0;
        }

        /// <summary>Die Fibu-Leisten gehören dem nativen Hauptfenster; das Hauptfenster des Programms hat keine.</summary>
        public virtual void RefreshBars()
        {
        }

        public void Dispose()
        {
            // Clearing after disposal makes GetProjekt reopen a project on a later call; dropping
            // _wj makes the dialogs return -1.
            foreach (IProject projekt in _projekte.Values)
                projekt.Dispose();
            _projekte.Clear();
            _wj = null;
        }
    }

    /// <summary>Das aktuelle Wirtschaftsjahr eines Mandanten über talrolio.Wirtschaftsjahr.</summary>
    public class Wirtschaftsjahr : Business.ReWe.Base.IWirtschaftsjahr
    {
        /// <summary>
        /// The client number the year belongs to; StarteKontensuchdialog uses it to find the
        /// project again.
        /// </summary>
        internal readonly int Mandant;
        internal readonly talrolio.Wirtschaftsjahr WJ;

        internal Wirtschaftsjahr(int mandant, talrolio.Wirtschaftsjahr wj)
        {
            Mandant = mandant;
            WJ = wj;
        }

        /// <summary>
        /// Settings are read by field name from the native year object; GetText backs
        /// BWAKonsolidiert and the lists below.
        /// </summary>
        internal unsafe string GetText(string feld) => NativeMethods.TFibuWJ_GetText(WJ.GetTFibuWJ(), feld);

        private unsafe double Wert(string feld) => NativeMethods.TFibuWJ_GetWert(WJ.GetTFibuWJ(), feld);

        public virtual DateTime Beginn => WJ.Beginn;
        public virtual DateTime Ende => WJ.Ende;

        /// <summary>
        /// PeriodeAlsText gives "MM.yyyy", so the result is the first day of the current booking
        /// month; for example, period 3 of a year starting in July gives "01.09." followed by the
        /// year.
        /// </summary>
        public virtual string BuchungsMonatAsString => "01." + Datencenter.PeriodeAlsText(WJ, WJ.AktuellePeriode);

        public virtual double QuerySachKontenBereichVon() => Wert("SachVon");
        public virtual double QuerySachKontenBereichBis() => Wert("SachBis");
        public virtual double QueryDebitorenBereichVon() => Wert("DebVon");
        public virtual double QueryDebitorenBereichBis() => Wert("DebBis");
        public virtual double QueryKreditorenBereichVon() => Wert("KredVon");
        public virtual double QueryKreditorenBereichBis() => Wert("KredBis");

        public virtual IList<string> QueryFreieFelderBezBuchung() => Liste("FreieFelderBuchung");
        public virtual IList<string> QueryFreieFelderBezDebitor() => Liste("FreieFelderDebitor");

        public virtual unsafe bool ExistDauerbuchungsstapel() => NativeMethods.TFibuWJ_GetAnzahl(WJ.GetTFibuWJ(), "Dauerstapel") > 0;

        private IList<string> Liste(string feld)
        {
            string text = GetText(feld);
            // An empty text gives an empty list; without this check Split would return one empty
            // entry.
            return text.Length == 0 ? new List<string>() : text.Split(';').ToList();
        }

        /// <summary>Das Jahr gehört dem Projekt, das es geliefert hat; es gibt nichts frei.</summary>
        public void Dispose()
        {
        }
    }

    /// <summary>Kleiner Auswahldialog: Stand-in der nativen Such- und Auswahldialoge.</summary>
    internal static class Auswahl
    {
        /// <summary>Zeigt die Zeilen; die Stelle der gewählten Zeile oder -1 bei Abbruch.</summary>
        internal static int Zeige(IntPtr hwnd, string titel, string[] spalten, IEnumerable<object[]> zeilen)
        {
            // The using disposes the form and its controls once the dialog returns.
            using (var form = new Form { Text = titel, Width = 420, Height = 360, StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false })
            {
                var liste = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
                foreach (string spalte in spalten)
                    liste.Columns.Add(spalte, spalte == spalten[0] ? 110 : 270);
                foreach (object[] zeile in zeilen)
                    liste.Items.Add(new ListViewItem(zeile.Select(z => Convert.ToString(z)).ToArray()));
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
                var abbrechen = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
                var unten = new Panel { Dock = DockStyle.Bottom, Height = 28 };
                // Both buttons dock right, and docking runs in reverse z-order, so Abbrechen,
                // added later, sits at the far right with OK to its left.
                unten.Controls.AddRange(new Control[] { ok, abbrechen });
                // The panel is added after the list, so it is docked at the bottom first and the
                // list fills the remaining space.
                form.Controls.AddRange(new Control[] { liste, unten });
                form.AcceptButton = ok;
                form.CancelButton = abbrechen;
                // Setting DialogResult on a modal form closes it, so a double-click confirms the
                // clicked row.
                liste.DoubleClick += (s, e) => form.DialogResult = DialogResult.OK;
                if (liste.Items.Count > 0)
                    liste.Items[0].Selected = true;
                // Control.FromHandle returns null for a handle that is not one of this process's
                // controls, and the dialog then has no owner; closing the dialog without a
                // selection also returns -1.
                if (form.ShowDialog(Control.FromHandle(hwnd)) != DialogResult.OK || liste.SelectedIndices.Count == 0)
                    return -1;
                // The index follows the order of zeilen, which the callers rely on to map the
                // choice back to their own lists.
                return liste.SelectedIndices[0];
            }
        }
    }
}
