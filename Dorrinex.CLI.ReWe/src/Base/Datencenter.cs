/*
 * Builds an in-memory DataSet of five reports for one fiscal year of a client: posting lines, open
 * items, Sachkonten, personal accounts and account balances. AnalyzeData is the single entry
 * point. It resolves the year through the Fibu's cached project, reads every account once and
 * derives each account's Verdichtungskonto. It then fills each table using the ranges held in
 * Vorlaufdaten. The static helpers (Kontierungen, Betrag, Periode, PeriodeAlsText, AlleKonten,
 * GetWJ) are also used by Fibu and Sprungfunktionen, so changing their sign or period rules
 * changes those callers too.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dorrinex.Business.ReWe.Base;
using Dorrinex.InteropContainer.ReWe;
using WeldeVia.Definitions.Fibu;
using IWirtschaftsjahr = WeldeVia.Definitions.Fibu.IWirtschaftsjahr;

namespace Dorrinex.CLI.ReWe.Base
{
    /// <summary>
    /// Das Datencenter des Auswertungstools über weldevia.fibu: Kontierzeilen (Kontenblätter der
    /// Konten je Periode), OPs, Sachkonten, Personenkonten und Kontensalden eines Wirtschaftsjahres.
    /// </summary>
    public class Datencenter : IDatencenter
    {
        /// <summary>
        /// Number of periods the balance table always reports, whatever the year's month count;
        /// periods past the last month are labelled by PeriodeAlsText as closing periods.
        /// </summary>
        private const int MaxPerioden = 15;
        private readonly Fibu _fibu;

        internal Datencenter(Fibu fibu)
        {
            _fibu = fibu;
        }

        /// <summary>
        /// Ranges read by AnalyzeData; replacing the object between runs only changes the next
        /// result.
        /// </summary>
        public virtual AuswertungsToolDaten Vorlaufdaten { get; set; } = new AuswertungsToolDaten();

        /// <summary>
        /// Replaced only when AnalyzeData returns 0; a run that returns -1 leaves the previous
        /// DataSet in place.
        /// </summary>
        public virtual DataSet Dataset { get; private set; }

        /// <summary>-1, wenn der Mandant keine Fibu oder kein Wirtschaftsjahr mit diesem Beginn hat.</summary>
        public virtual int AnalyzeData(int mandant, DateTime wjBeginn)
        {
            // The date need not be the exact start, since GetWJ picks the year whose Beginn..Ende
            // contains it.
            IWirtschaftsjahr wj = GetWJ(_fibu.GetProjekt(mandant), wjBeginn);
            if (wj == null)
                return -1;
            AuswertungsToolDaten d = Vorlaufdaten;
            // Materialised once because the list is filtered again for every table.
            List<IKonto> konten = AlleKonten(wj).ToList();
            // Keyed by account number across Sachkonten, Debitoren and Kreditoren, so ToDictionary
            // throws ArgumentException if a number occurs twice; accounts without a Sachkonto,
            // such as personal accounts, map to 0.
            var verdichtung = konten.ToDictionary(k => k.Nummer, k => (double)(k.GetSachKonto()?.ReferenzkontoNr ?? 0));
            var ds = new DataSet("MainDataSet");

            // Kontierzeilen: die Zeilen der gewählten Konten (und der in sie verdichteten) in den Perioden
            DataTable kz = Tabelle(ds, "Kontierzeilen", "Buchungsdatum", "Belegnummer 1", "Belegnummer 2", "Konto:d", "Gegenkonto:d", "Betrag:d", "Buchungstext",
                "Währungskurs:d", "Währungsbetrag:d", "Kost 1:d", "Kost 2:d", "Menge:d", "Steuerschlüssel:i", "Unterkonto/Filiale:d", "Kontolangbezeichnung", "Verdichtungskonto:d", "KzGuid");
            // This set decides direct selection and also, on the next line, expansion: an account
            // whose Verdichtungskonto is in this set is pulled in too.
            var gewaehlt = new HashSet<ulong>(konten.Where(k => ImBereich(k.Nummer, d.KZ_KontenBereich, d.KZ_KtoNr_Von, d.KZ_KtoNr_Bis, d.KZ_KtoNr_Auswahl)).Select(k => k.Nummer));
            // && binds tighter than ||, so an account qualifies when it is chosen itself, or when
            // its Verdichtungskonto is chosen and expansion is not switched off. Example: with
            // 1200 chosen and 1210 verdichtet into 1200, both are listed; with
            // KzVerdichtungNichtExpandieren set, only 1200 is.
            foreach (IKonto konto in konten.Where(k => gewaehlt.Contains(k.Nummer) || !d.KzVerdichtungNichtExpandieren && gewaehlt.Contains((ulong)verdichtung[k.Nummer])))
                for (int periode = Math.Max(d.KZ_Periode_Von, 1); periode <= d.KZ_Periode_Bis; periode++)
                    foreach (IBuchungsDetail k in Kontierungen(konto, periode))
                        kz.Rows.Add(Zeile(wj, periode, konto, k, verdichtung[konto.Nummer]));

            // OPs: die offenen Posten der Konten (Auswahl 0: nach Kontonummer) mit der Kontierung, aus der sie stammen; nach
            // Sortierschlüssel (Auswahl 1 bis 3) die Posten, deren Buchung einen Schlüssel im Bereich trägt (die Buchung führt einen)
            DataTable op = Tabelle(ds, "OPs", "Buchungsdatum", "Belegnummer 1", "Belegnummer 2", "Konto:d", "Gegenkonto:d", "Betrag:d", "Buchungstext", "Währungskurs:d",
                "Währungsbetrag:d", "Kost 1:d", "Kost 2:d", "Menge:d", "Steuerschlüssel", "Unterkonto/Filiale:d", "Kontolangbezeichnung", "Verdichtungskonto:d", "Buchungs-Id", "Sortierschlüssel 1:i");
            // The project comes from the Fibu's cache, so it is the same one used above; the using
            // disposes the OP collection after all accounts are read.
            using (IOPs ops = _fibu.GetProjekt(mandant).GetOPs())
                foreach (IKonto konto in konten.Where(k => d.OP_DatenBereich != 0 || ImBereich(k.Nummer, d.OP_KontenBereich, d.OP_KtoNr_Von, d.OP_KtoNr_Bis, "")))
                {
                    // A fresh filter per account restricts the collection to that account's items
                    // that are not cleared.
                    ops.SetFilter(new OPFilter { Ausgeziffert = false, KontoNr = konto.Nummer });
                    foreach (IOP o in ops)
                    {
                        IBuchungsDetail k = o.GetKontierung();
                        // Items without a posting are skipped; with a sort-key selection the
                        // posting's AbweichenderSortierschluessel is tested against the same
                        // Von/Bis range used for account numbers.
                        if (k == null || d.OP_DatenBereich != 0 && !ImBereich(k.AbweichenderSortierschluessel, d.OP_KontenBereich, d.OP_KtoNr_Von, d.OP_KtoNr_Bis, ""))
                            continue;
                        // A failed parse leaves periode 0, which PeriodeAlsText shows as the first
                        // month of the year.
                        int.TryParse(BuchungsFeld(k, "Periode"), out int periode);
                        // Zeile yields the 17 posting columns; the appended sort key makes the 18
                        // columns of this table, and the booking Guid lands in Buchungs-Id.
                        op.Rows.Add(Zeile(wj, periode, konto, k, verdichtung[konto.Nummer]).Concat(new object[] { k.AbweichenderSortierschluessel }).ToArray());
                    }
                }

            DataTable sk = Tabelle(ds, "Sachkonten", "Kontonummer:d", "Kurzbezeichnung", "Langbezeichnung", "Verdichtungskonto:d", "Finanzkonto:b");
            // Only Sachkonten are listed here, so GetSachKonto() is expected to return an account
            // for each one.
            foreach (IKonto konto in Konten(wj.GetSachkonten()).Where(k => ImBereich(k.Nummer, d.SK_KontenBereich, d.SK_KtoNr_Von, d.SK_KtoNr_Bis, "")))
                sk.Rows.Add(konto.Nummer, konto.Kurzbezeichnung, konto.Langbezeichnung, verdichtung[konto.Nummer], konto.GetSachKonto().IsFinanzkonto());

            DataTable pk = Tabelle(ds, "PersKonten", "Kontonummer:d", "Kurzbezeichnung", "Langbezeichnung");
            // Personal accounts are picked out of all three lists by GetPersKonto() rather than
            // being taken from the Debitor and Kreditor lists directly.
            foreach (IKonto konto in konten.Where(k => k.GetPersKonto() != null && ImBereich(k.Nummer, d.PK_KontenBereich, d.PK_KtoNr_Von, d.PK_KtoNr_Bis, "")))
                pk.Rows.Add(konto.Nummer, konto.Kurzbezeichnung, konto.Langbezeichnung);

            // Kontensalden: Anfangsbestand aus den Buchungen der Periode 0, Soll- und Haben-Umsatz je Periode, Saldo kumuliert
            var spalten = new List<string> { "Kontonummer:d", "Kurzbezeichnung", "Langbezeichnung", "Verdichtungskonto:d", "Akt. Buchungsmonat", "Anfangsbestand:d" };
            // The column order is fixed: all Soll/Haben pairs for periods 1 to 15 come first, then
            // the 15 running balances, then the totals.
            for (int p = 1; p <= MaxPerioden; p++)
                spalten.AddRange(new[] { "Soll-Umsatz " + p + ":d", "Haben-Umsatz " + p + ":d" });
            for (int p = 1; p <= MaxPerioden; p++)
                spalten.Add("Saldo " + p + ":d");
            spalten.AddRange(new[] { "Aktueller Saldo:d", "Aktueller Jahresumsatz Soll:d", "Aktueller Jahresumsatz Haben:d" });
            // Tabelle strips the ":d" suffix, so the rows below address columns by the bare name,
            // for example "Saldo 3".
            DataTable ks = Tabelle(ds, "KontenSalden", spalten.ToArray());
            foreach (IKonto konto in konten.Where(k => ImBereich(k.Nummer, d.KS_KontenBereich, d.KS_KtoNr_Von, d.KS_KtoNr_Bis, "")))
            {
                DataRow row = ks.NewRow();
                row["Kontonummer"] = konto.Nummer;
                row["Kurzbezeichnung"] = konto.Kurzbezeichnung;
                row["Langbezeichnung"] = konto.Langbezeichnung;
                row["Verdichtungskonto"] = verdichtung[konto.Nummer];
                row["Akt. Buchungsmonat"] = PeriodeAlsText(wj, wj.AktuellePeriode);
                // The cast requires a talrolio year; the balance starts from the opening value and
                // is then advanced period by period.
                double saldo = BilanzInfo.Saldo((talrolio.Wirtschaftsjahr)wj, konto.Nummer, 0, false, 0), soll = 0, haben = 0;
                row["Anfangsbestand"] = saldo;
                for (int p = 1; p <= MaxPerioden; p++)
                {
                    // Materialised so that the signed amounts can be summed three times without
                    // reading the postings again.
                    List<double> betraege = Kontierungen(konto, p).Select(k => Betrag(konto, k)).ToList();
                    // Example: amounts 100, -30 and 20 give Soll 120 and Haben 30, with Haben
                    // stored as a positive number.
                    double sollPeriode = betraege.Where(b => b > 0).Sum(), habenPeriode = -betraege.Where(b => b < 0).Sum();
                    row["Soll-Umsatz " + p] = sollPeriode;
                    row["Haben-Umsatz " + p] = habenPeriode;
                    soll += sollPeriode;
                    haben += habenPeriode;
                    // Running balance: the period's net amount (90 in the example above) is added
                    // to the previous balance, so Saldo 15 equals Aktueller Saldo.
                    row["Saldo " + p] = saldo += betraege.Sum();
                }
                row["Aktueller Saldo"] = saldo;
                row["Aktueller Jahresumsatz Soll"] = soll;
                row["Aktueller Jahresumsatz Haben"] = haben;
                ks.Rows.Add(row);
            }

            Dataset = ds;
            return 0;
        }

        /// <summary>Legt die Tabelle an; "Name:d" ist eine double-, ":i" eine int-, ":b" eine bool-Spalte, sonst Text.</summary>
        private static DataTable Tabelle(DataSet ds, string name, params string[] spalten)
        {
            // DataSet.Tables.Add throws if the name already exists, so each table name can be used
            // only once per DataSet.
            DataTable table = ds.Tables.Add(name);
            foreach (string spalte in spalten)
            {
                string[] teile = spalte.Split(':');
                // Any suffix other than d or i yields bool; text after a second ':' is ignored
                // because only the first two parts are read.
                Type typ = teile.Length == 1 ? typeof(string) : teile[1] == "d" ? typeof(double) : teile[1] == "i" ? typeof(int) : typeof(bool);
                table.Columns.Add(teile[0], typ);
            }
            return table;
        }

        /// <summary>0 Alle, 1 Von/Bis, 2 Auswahl ("100;200-299").</summary>
        private static bool ImBereich(double nr, int bereich, double von, double bis, string auswahl)
        {
            // Any value other than 1 or 2, including 0, accepts every number.
            switch (bereich)
            {
                case 1:
                    return nr >= von && nr <= bis;
                case 2:
                    // A null or empty selection matches nothing. Example "100;200-299": "100" has
                    // one part, so both bounds are 100, and "200-299" covers 200 to 299; 250
                    // matches and 150 does not.
                    return (auswahl ?? "").Split(';').Where(e => e.Trim().Length > 0).Any(e =>
                    {
                        string[] teile = e.Split('-');
                        return nr >= Convert.ToDouble(teile[0]) && nr <= Convert.ToDouble(teile[teile.Length - 1]);
                    });
                default:
                    return true;
            }
        }

        /// <summary>Die Werte der Kontierung aus Sicht des Kontos in den Spalten der Kontierzeilen; zuletzt die Guid ihrer Buchung.</summary>
        private static object[] Zeile(IWirtschaftsjahr wj, int periode, IKonto konto, IBuchungsDetail k, double verdichtung) => new object[]
        {
            PeriodeAlsText(wj, periode), k.BelegNr1, k.BelegNr2, konto.Nummer, konto.Nummer == k.KontoNr ? k.GegenKontoNr : k.KontoNr, Betrag(konto, k), k.Buchungstext,
            k.Waehrungskurs, k.Waehrungsbetrag, Zahl(k.Kost1), Zahl(k.Kost2), k.KostMenge, k.SteuerschluesselNr, k.UnterKontoNr, konto.Langbezeichnung, verdichtung, BuchungsFeld(k, "Guid")
        };

        /// <summary>Ein Feld der Buchung, zu der die Kontierung gehört (Guid, Periode); "" ohne.</summary>
        private static unsafe string BuchungsFeld(IBuchungsDetail k, string feld) =>
            k is talrolio.Kontierung z ? NativeMethods.TKontierung_GetBuchungText(z.GetTKontierung(), feld) : "";

        /// <summary>
        /// Returns DBNull for text that does not parse, so an empty or non-numeric cost centre
        /// leaves the double column empty instead of failing the row.
        /// </summary>
        private static object Zahl(string text)
        {
            double wert;
            return double.TryParse(text, out wert) ? (object)wert : DBNull.Value;
        }

        /// <summary>Das Wirtschaftsjahr des Projekts, in dem das Datum liegt; null ohne.</summary>
        internal static IWirtschaftsjahr GetWJ(IFibuProject projekt, DateTime datum)
        {
            // Both bounds are inclusive, and the first matching year in the project's enumeration
            // order wins; a null project gives null.
            return projekt?.Cast<IWirtschaftsjahr>().FirstOrDefault(wj => wj.Beginn <= datum && datum <= wj.Ende);
        }

        internal static IEnumerable<IKonto> Konten(IKonten konten) => konten.Cast<IKonto>();

        /// <summary>
        /// Lists Sachkonten first, then Debitoren, then Kreditoren; AnalyzeData relies on this
        /// being the full set when it builds its Verdichtung lookup.
        /// </summary>
        internal static IEnumerable<IKonto> AlleKonten(IWirtschaftsjahr wj) =>
            Konten(wj.GetSachkonten()).Concat(Konten(wj.GetDebitorkonten())).Concat(Konten(wj.GetKreditorkonten()));

        /// <summary>Die Kontierungen des Kontos in der Periode (0: alle Perioden).</summary>
        internal static IEnumerable<IBuchungsDetail> Kontierungen(IKonto konto, int periode)
        {
            // The filter is set before the collection is read, and ToList enumerates it once under
            // that filter, so the caller gets a fixed list.
            IKontierungen kontierungen = konto.GetKontierungen();
            kontierungen.SetFilter(periode);
            return kontierungen.Cast<IBuchungsDetail>().ToList();
        }

        /// <summary>Der Betrag aus Sicht des Kontos: Soll positiv, Haben (Konto ist Gegenkonto) negativ.</summary>
        internal static double Betrag(IKonto konto, IBuchungsDetail k) => (double)(konto.Nummer == k.KontoNr ? k.Betrag : -k.Betrag);

        /// <summary>
        /// Example: Beginn in July and Ende in June of the following year gives 12.
        /// </summary>
        internal static int AnzahlMonate(IWirtschaftsjahr wj) => Periode(wj, wj.Ende);

        /// <summary>Die Periode des Datums im Jahr (1 = erster Monat).</summary>
        internal static int Periode(IWirtschaftsjahr wj, DateTime datum) => (datum.Year - wj.Beginn.Year) * 12 + datum.Month - wj.Beginn.Month + 1;

        /// <summary>"MM.jjjj" des Monats der Periode; Abschlussperioden als "13.jjjj"/"14.jjjj" des letzten Monats.</summary>
        internal static string PeriodeAlsText(IWirtschaftsjahr wj, int periode)
        {
            // Example with 12 months: period 13 gives "13." plus the year of Ende; period 3 gives
            // the month two after Beginn; 0 or less falls back to the first month.
            if (periode > AnzahlMonate(wj))
                return periode.ToString("00") + "." + wj.Ende.Year;
            return wj.Beginn.AddMonths(Math.Max(periode, 1) - 1).ToString("MM.yyyy");
        }
    }
}
