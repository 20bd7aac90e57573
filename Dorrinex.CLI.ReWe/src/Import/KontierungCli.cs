/*
 * Reads a semicolon-separated statement file line by line into KontierungDaten rows, one for each
 * line with enough fields. Column positions come from the config file or fall back to defaults.
 * Lines whose Vwz column holds ANFANGSSALDO or ENDSALDO become balance rows with the amount from
 * the balance column; all others become turnover rows. Each call replaces the previous list, and
 * ReadyForDruck tells whether anything was read.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Dorrinex.Business.ReWe.Import;
using Dorrinex.Configuration;
using Dorrinex.InteropContainer.ReWe;

namespace Dorrinex.CLI.ReWe.Import
{
    /// <summary>
    /// Liest eine Kontoauszugsdatei (Importformat, ';'-getrennt, Code page 1252) in die Zeilen des
    /// Kontierungsdrucks. Die Spalten sind die des Bankimports; die Konfigurationsdatei kann sie in
    /// der Sektion [Dateikuerzel] umsetzen.
    /// </summary>
    public class KontierungCli : IKontierungsContainer
    {
        /// <summary>
        /// Marker expected in the Vwz column; it is compared exactly, including case.
        /// </summary>
        private const string ANFANGSSALDO = "ANFANGSSALDO";
        private const string ENDSALDO = "ENDSALDO";

        private readonly List<KontierungDaten> _kontierungDataList = new List<KontierungDaten>();

        public bool ReadyForDruck { get; private set; }

        public List<KontierungDaten> KontierungDataList
        {
            get { return _kontierungDataList; }
        }

        public void FillDataListFromFile(string mdNr, string file, string configFile, string fibuKontoNr, string onlineKonto)
        {
            // Cleared first, so a failed or repeated call never leaves rows from an earlier file.
            _kontierungDataList.Clear();
            ReadyForDruck = false;
            if (String.IsNullOrEmpty(file) || !File.Exists(file))
                return;

            // These are zero-based indexes into the split line; the third argument is used when
            // the config has no integer for the key.
            int auszugNr = Spalte(configFile, "Schecknummer", 2);
            int datum = Spalte(configFile, "Buchungsdatum", 3);
            int vwz = Spalte(configFile, "Vwz1", 5);
            int betrag = Spalte(configFile, "Betrag", 10);
            int absender = Spalte(configFile, "Absender1", 29);
            int saldo = Spalte(configFile, "SaldoFeld", 35);
            // With the defaults this is 35, so a line needs at least 36 fields; headers and short
            // lines are skipped.
            int maxSpalte = Math.Max(Math.Max(Math.Max(auszugNr, datum), Math.Max(vwz, betrag)), Math.Max(absender, saldo));
            CultureInfo culture = new CultureInfo("de-DE");

            foreach (string zeile in File.ReadAllLines(file, Encoding.GetEncoding(1252)))
            {
                string[] felder = zeile.Split(';');
                if (felder.Length <= maxSpalte)
                    continue;

                KontierungDaten daten = new KontierungDaten();
                daten.MandantNr = mdNr;
                daten.Auszugsnummer = felder[auszugNr];
                daten.Verwendungszweck = felder[vwz];
                daten.EmpfaengerOrAbsender = felder[absender];
                DateTime buDatum;
                // Only "dd.MM.yyyy" is accepted; otherwise BuDatum is left unset.
                if (DateTime.TryParseExact(felder[datum], "dd.MM.yyyy", culture, DateTimeStyles.None, out buDatum))
                    daten.BuDatum = buDatum;

                decimal wert;
                if (felder[vwz] == ANFANGSSALDO || felder[vwz] == ENDSALDO)
                {
                    daten.Typ = felder[vwz] == ANFANGSSALDO ? "Anfangssaldo" : "Endsaldo";
                    // A failed parse leaves wert at 0, so the row is kept with Soll 0.
                    decimal.TryParse(felder[saldo], NumberStyles.Number, culture, out wert);
                }
                else
                {
                    daten.Typ = "Umsatz";
                    // With de-DE, "1.234,56" reads as 1234.56 and a leading minus is allowed;
                    // "-50,00" then becomes Haben 50, while 0 goes to Soll.
                    decimal.TryParse(felder[betrag], NumberStyles.Number, culture, out wert);
                }
                // Geldeingang auf der Bank steht im Soll, Ausgang im Haben.
                if (wert >= 0)
                    daten.Soll = wert;
                else
                    daten.Haben = -wert;
                _kontierungDataList.Add(daten);
            }
            ReadyForDruck = _kontierungDataList.Count > 0;
        }

        private static int Spalte(string configFile, string name, int standard)
        {
            int pos;
            // An empty config path, or a missing, empty or non-integer entry, falls back to the
            // default.
            if (!String.IsNullOrEmpty(configFile) && int.TryParse(IniAccess.GetIniEinstellung("Dateikuerzel", name, "", configFile), out pos))
                return pos;
            return standard;
        }
    }
}
