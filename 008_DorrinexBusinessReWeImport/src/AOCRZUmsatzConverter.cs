/*
 * Converts a semicolon-separated bank turnover export into one file set per statement. Convert
 * reads the source line by line and looks up each column through the field configuration. It
 * groups consecutive rows into one Bankkontoumsaetze per account, statement number and booking
 * month. When a group closes, its closing balance and end date are set, and SerializeUmsaetze
 * writes it both as a .proto file and as XML into the destination folder. The constructor sets the
 * destination path and creates the log writer that every later step reports to.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using Common.Business.Rechnungswesen.AOCBankingTools;

namespace Dorrinex.Business.ReWe.Import
{
    public class AOCRZUmsatzConverter
    {
        public const string GERMANDATEFORMAT = @"dd.MM.yyyy";
        /// <summary>
        /// Only the date and time parts are specifiers: 'T', 'Z' and '[UTC]' are copied literally.
        /// The value is formatted without any time-zone conversion, so a booking date parsed as
        /// local midnight comes out ending in T00:00:00Z[UTC].
        /// </summary>
        public const string TIMESTAMPFORMAT = @"yyyy-MM-ddTHH:mm:ssZ[UTC]";
        public const string GERMANCULTURE = @"de-DE";
        public const string ANFANGSSALDO = @"ANFANGSSALDO";
        public const string ENDSALDO = @"ENDSALDO";
        /// <summary>
        /// Written unchanged into every fetch header, as is ORGAID below; neither value is read
        /// from the input.
        /// </summary>
        public const string HERKUNFT = @"TEST";
        public const string ORGAID = @"OrganizationId";

        private string _srcFile;
        private string _dstFolder;
        /// <summary>
        /// Maps logical column names such as "IBAN" to positions in a split row, and supplies
        /// MaxField, the minimum column count a row needs; its isTracingEnabled decides the log
        /// level.
        /// </summary>
        private AOCBankingUmsatzFieldConfiguration _fieldConfiguration;
        private AOCBankingProcessorLogWriter _tracer;

        public AOCRZUmsatzConverter(string srcFile, string dstFolder, string logFile)
        {
            this._srcFile = srcFile;
            this._dstFolder = dstFolder;
            // Appending a separator here lets SerializeUmsaetze build the .proto path by plain
            // concatenation of folder and file name.
            if (!_dstFolder.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                _dstFolder += Path.DirectorySeparatorChar;
            }
            this._fieldConfiguration = new AOCBankingUmsatzFieldConfiguration(false);
            // With tracing on, an existing log file is removed first and info lines are logged;
            // otherwise the writer is set to errors only and the old file is not deleted here.
            if (_fieldConfiguration.isTracingEnabled())
            {
                if (File.Exists(logFile))
                {
                    File.Delete(logFile);
                }
                _tracer = new AOCBankingProcessorLogWriter(logFile,
                    AOCBankingProcessorLogWriter.LogLevel.ERRORSWARNINGSINFORMATIONS);
            }
            else
            {
                _tracer =
                    new AOCBankingProcessorLogWriter(logFile, AOCBankingProcessorLogWriter.LogLevel.ERRORS);
            }
        }

        /// <summary>
        /// Does nothing, and logs nothing, when the source file is missing. A DateTime.ParseExact
        /// failure on a booking or value date throws out of the loop and leaves the current group
        /// unwritten.
        /// </summary>
        public void Convert()
        {
            if (File.Exists(_srcFile))
            {
                _tracer.TraceInfo("Datei " + _srcFile + " wird verarbeitet.");
                // Read as Windows code page 1252, so umlauts in names and purposes decode
                // correctly; the reader is disposed when the loop ends.
                using (StreamReader sr = new StreamReader(_srcFile, Encoding.GetEncoding(1252)))
                {
                    // Each pair holds the current row's value and the previous accepted row's
                    // value; comparing them decides where one statement group ends.
                    int auszugNr = 0;
                    int lfdAuszugNr = 0;
                    int orderNr = 0;

                    string IBAN = @"";
                    string lastIBAN = @"";

                    // Both start at the current time, so the first row is compared against the
                    // month and year in which the import runs.
                    DateTime buchDatum = DateTime.Now;
                    DateTime lastBuchDatum = DateTime.Now;
                    
                    // endSaldoString is this row's balance text; endSaldo keeps the previous row's
                    // balance until it is overwritten after the group check.
                    string endSaldoString = @"";
                    string endSaldo = @"";

                    Bankkontoumsaetze bkUmsaetze = null;

                    // One-based counter of physical lines, raised for skipped lines too, so log
                    // messages match line positions in the file.
                    int iLine = 1;

                    while (!sr.EndOfStream)
                    {
                        var line = sr.ReadLine().Split(';');

                        // Rows with fewer columns than MaxField are logged as errors and skipped
                        // without touching any group state.
                        if (line.Length >= _fieldConfiguration.MaxField)
                        {
                            _tracer.TraceInfo("Zeile: " + iLine + " wird gelesen.");
                            // Never filled from the input, so every Bankkonto gets an empty BIC.
                            string BIC = @"";

                            IBAN = line[_fieldConfiguration.GetFieldPosition("IBAN")];
                            _tracer.TraceInfo("Kontoinhaber IBAN wurde von Stelle " +
                                              _fieldConfiguration.GetFieldPosition("IBAN") + " gelesen.");

                            string konto = line[_fieldConfiguration.GetFieldPosition("Bankkonto")];
                            _tracer.TraceInfo("Kontoinhaber Konto wurde von Stelle " +
                                              _fieldConfiguration.GetFieldPosition("Bankkonto") + " gelesen.");

                            string blz = line[_fieldConfiguration.GetFieldPosition("Bankleitzahl")];
                            _tracer.TraceInfo("Kontoinhaber BLZ wurde von Stelle " +
                                              _fieldConfiguration.GetFieldPosition("Bankleitzahl") + " gelesen.");

                            string betragString = line[_fieldConfiguration.GetFieldPosition("Betrag")];
                            _tracer.TraceInfo("Betrag wurde von Stelle " +
                                              _fieldConfiguration.GetFieldPosition("Betrag") + " gelesen.");
                            double betrag = 0.0;
                            // An unparsable amount leaves betrag at 0 and is not reported. Parsing
                            // uses de-DE, the culture the Import files are written in.
                            Double.TryParse(betragString, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, new System.Globalization.CultureInfo(GERMANCULTURE), out betrag);

                            string buchDatumString = line[_fieldConfiguration.GetFieldPosition("Buchungsdatum")];
                            _tracer.TraceInfo("Buchungsdatum wurde von Stelle " +
                                              _fieldConfiguration.GetFieldPosition("Buchungsdatum") + " gelesen.");
                            // An empty booking date keeps the previous row's buchDatum, so such a
                            // row stays in the current month's group.
                            if (buchDatumString.Length > 0)
                            {
                                buchDatum = DateTime.ParseExact(buchDatumString, GERMANDATEFORMAT,
                                    new System.Globalization.CultureInfo(GERMANCULTURE));
                            }

                            string valutaDatumString = @"";
                            valutaDatumString = line[_fieldConfiguration.GetFieldPosition("Wertstellung")];
                            _tracer.TraceInfo("Wertstellungsdatum wurde von Stelle " +
                                              _fieldConfiguration.GetFieldPosition("Wertstellung") + " gelesen.");


                            string name = line[_fieldConfiguration.GetFieldPosition("Absender1")];
                            _tracer.TraceInfo("Name wurde von Stelle " +
                                              _fieldConfiguration.GetFieldPosition("Absender1") + " gelesen.");

                            string verwednungszweck = line[_fieldConfiguration.GetFieldPosition("Vwz1")];
                            _tracer.TraceInfo("Verwendungszweck wurde von Stelle " +
                                              _fieldConfiguration.GetFieldPosition("Vwz1") + " gelesen.");

                            string waehrungskuerzel = line[_fieldConfiguration.GetFieldPosition("Waehrungskuerzel")];
                            _tracer.TraceInfo("Währungskürzel wurde von Stelle " +
                                              _fieldConfiguration.GetFieldPosition("Waehrungskuerzel") + " gelesen.");

                            string referenzId = line[_fieldConfiguration.GetFieldPosition("Umsatzreferenz")];
                            _tracer.TraceInfo("Umsatzreferenz wurde von Stelle " +
                                              _fieldConfiguration.GetFieldPosition("Umsatzreferenz") + " gelesen.");

                            string abrufreferenz = line[_fieldConfiguration.GetFieldPosition("Abrufreferenz")];
                            _tracer.TraceInfo("Abrufreferenz wurde von Stelle " +
                                              _fieldConfiguration.GetFieldPosition("Abrufreferenz") + " gelesen.");

                            string geschVorfallSL = line[_fieldConfiguration.GetFieldPosition("GVTextSL")];
                            _tracer.TraceInfo("GVC Schlüssel wurde von Stelle " +
                                              _fieldConfiguration.GetFieldPosition("GVTextSL") + " gelesen.");

                            string geschVorfallSLText = line[_fieldConfiguration.GetFieldPosition("GVTextSLText")];
                            _tracer.TraceInfo("GVC Text wurde von Stelle " +
                                              _fieldConfiguration.GetFieldPosition("GVTextSLText") + " gelesen.");

                            // The statement number comes from the Schecknummer column; if it does
                            // not parse, TryParse sets auszugNr to 0.
                            Int32.TryParse(line[_fieldConfiguration.GetFieldPosition("Schecknummer")], out auszugNr);

                            _tracer.TraceInfo("Kontoauszugnummer wurde von Stelle " +
                                              _fieldConfiguration.GetFieldPosition("Schecknummer") + " gelesen.");

                            endSaldoString = line[_fieldConfiguration.GetFieldPosition("SaldoFeld")];

                            _tracer.TraceInfo("Saldo wurde von Stelle " +
                                              _fieldConfiguration.GetFieldPosition("SaldoFeld") + " gelesen.");

                            _tracer.TraceInfo("Einlesen der Datei wurde fehlerfrei beendet.");

                            bool isValidForTransformation = false;
                            // Only month and year are compared, so any two booking days in the
                            // same calendar month count as one period.
                            if (buchDatum.Month == lastBuchDatum.Month && buchDatum.Year == lastBuchDatum.Year)
                            {
                                isValidForTransformation = true;
                            }

                            // A new group starts when the statement number, the IBAN or the
                            // booking month changes. Example: rows numbered 5, 5, 6 for one IBAN
                            // in one month give two groups. At the third row, the first group is
                            // closed with the second row's balance and date and is written under
                            // number 5.
                            if (auszugNr != lfdAuszugNr || IBAN != lastIBAN || !isValidForTransformation)
                            {
                                // The previous group must be closed here, before endSaldo and
                                // lastBuchDatum are overwritten with this row's values.
                                if (bkUmsaetze != null)
                                {
                                    Double endsaldoDouble = 0.0;
                                    Double.TryParse(endSaldo, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, new System.Globalization.CultureInfo(GERMANCULTURE), out endsaldoDouble);

                                    bkUmsaetze.bankkontoAbruf.endsaldo = endsaldoDouble;
                                    bkUmsaetze.bankkontoAbruf.hasEndsaldo = true;
                                    bkUmsaetze.bankkontoAbruf.datumBisUtc = lastBuchDatum.ToString(TIMESTAMPFORMAT);

                                    SerializeUmsaetze(bkUmsaetze, lfdAuszugNr, lastBuchDatum);
                                }

                                bkUmsaetze = new Bankkontoumsaetze();

                                Bankkontoumsaetze.BankkontoAbruf bkAbruf = new Bankkontoumsaetze.BankkontoAbruf();

                                bkAbruf.herkunft = HERKUNFT;
                                bkAbruf.organizationId = ORGAID;
                                // The fetch reference of the row that opens the group is kept;
                                // later rows' fetch references are ignored.
                                bkAbruf.referenzId = abrufreferenz;

                                // The opening balance is the balance field of the group's first
                                // row, which can be an ANFANGSSALDO row.
                                Double anfangssaldoDouble = 0.0;
                                Double.TryParse(endSaldoString, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, new System.Globalization.CultureInfo(GERMANCULTURE), out anfangssaldoDouble);
                                bkAbruf.anfangssaldo = anfangssaldoDouble;

                                bkAbruf.datumVonUtc = buchDatum.ToString(TIMESTAMPFORMAT);
                                bkAbruf.hasAnfangssaldo = true;
                                bkAbruf.lfdAbrufNr = auszugNr;

                                bkUmsaetze.bankkontoAbruf = bkAbruf;

                                Bankkonto bkBankkonto = new Bankkonto();
                                bkBankkonto.bic = BIC;
                                bkBankkonto.iban = IBAN;
                                bkBankkonto.konto = konto;
                                bkBankkonto.blz = blz;
                                bkBankkonto.test = true;
                                bkUmsaetze.bankkonto = bkBankkonto;
                                // Order numbers restart at 0 in each group and count only
                                // transaction rows.
                                orderNr = 0;
                            }

                            // These updates run for every accepted row, balance marker rows
                            // included, so the group's last row supplies the closing balance and
                            // end date.
                            lastBuchDatum = buchDatum;
                            lastIBAN = IBAN;
                            endSaldo = endSaldoString;
                            lfdAuszugNr = auszugNr;

                            // Rows whose purpose is exactly ANFANGSSALDO or ENDSALDO carry only a
                            // balance and add no transaction.
                            if (!verwednungszweck.Equals(ANFANGSSALDO) && !verwednungszweck.Equals(ENDSALDO))
                            {
                                Bankkontoumsaetze.BankkontoUmsatz bkUmsatz =
                                    new Bankkontoumsaetze.BankkontoUmsatz();
                                bkUmsatz.betrag = betrag;
                                if (buchDatumString.Length > 0)
                                {
                                    DateTime buchungsdatum = DateTime.ParseExact(buchDatumString,
                                        GERMANDATEFORMAT, new System.Globalization.CultureInfo(GERMANCULTURE));
                                    bkUmsatz.datumBuchungUtc = buchungsdatum.ToString(TIMESTAMPFORMAT);
                                }
                                if (valutaDatumString.Length > 0)
                                {
                                    DateTime valutadatum = DateTime.ParseExact(valutaDatumString, GERMANDATEFORMAT,
                                        new System.Globalization.CultureInfo(GERMANCULTURE));
                                    bkUmsatz.datumWerterstellungUtc = valutadatum.ToString(TIMESTAMPFORMAT);
                                }

                                bkUmsatz.name = name;
                                // Post-increment: the first transaction of a group gets 0, the
                                // next 1, and so on.
                                bkUmsatz.orderNr = orderNr++;
                                bkUmsatz.verwendungszweck = verwednungszweck;
                                bkUmsatz.waehrungskuerzel = waehrungskuerzel;
                                Double saldo = 0.0;
                                // endSaldo was just set from this row, so each transaction's saldo
                                // is the balance field of its own row.
                                Double.TryParse(endSaldo, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, new System.Globalization.CultureInfo(GERMANCULTURE), out saldo);
                                bkUmsatz.saldo = saldo;
                                bkUmsatz.hasSaldo = true;

                                //referenz
                                bkUmsatz.referenzId = referenzId;

                                //geschVorfallSL
                                bkUmsatz.GeschaeftsvorfallcodeSchluessel = geschVorfallSL;

                                //geschVorfallSLText
                                bkUmsatz.GeschaeftsvorfallcodeText = geschVorfallSLText;

                                bkUmsaetze.bankkontoUmsaetze.Add(bkUmsatz);
                            }
                        }
                        else
                        {
                            _tracer.TraceError("Zeile wird ignoriert, es wurden " + line.Length +
                                               " Spalten gefunden, erwartet werden " + _fieldConfiguration.MaxField + " Spalten.");
                        }

                        iLine++;
                    }

                    // Writes the last open group. buchDatum and auszugNr change only on accepted
                    // rows, so here they equal the last accepted row's values, just as
                    // lastBuchDatum and lfdAuszugNr would.
                    if (bkUmsaetze != null)
                    {
                        Double endsaldoDouble = 0.0;
                        Double.TryParse(endSaldo, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, new System.Globalization.CultureInfo(GERMANCULTURE), out endsaldoDouble);

                        bkUmsaetze.bankkontoAbruf.endsaldo = endsaldoDouble;
                        bkUmsaetze.bankkontoAbruf.hasEndsaldo = true;
                        bkUmsaetze.bankkontoAbruf.datumBisUtc = buchDatum.ToString(TIMESTAMPFORMAT);

                        SerializeUmsaetze(bkUmsaetze, auszugNr, buchDatum);
                    }
                }
            }
        }

        /// <summary>
        /// Writes one group twice under the same base name, IBAN_MMyyyy_statementNumber: once as
        /// .proto through BankingUmsatzSerializer and once as .xml. Example: month 3 and statement
        /// 7 give &lt;IBAN&gt;_03&lt;year&gt;_7. bankkonto must be set, which Convert does whenever
        /// it creates a group.
        /// </summary>
        private void SerializeUmsaetze(Bankkontoumsaetze umsaetze, int auszugNr, DateTime buchDat)
        {
            if (umsaetze != null)
            {
                string dstFile = _dstFolder;
                // D2 pads the month to two digits and is followed directly by the full year, with
                // no separator between them.
                dstFile += umsaetze.bankkonto.iban + "_" + $"{buchDat.Month:D2}" +
                           buchDat.Year.ToString() + "_" + auszugNr.ToString() + ".proto";

                BankingUmsatzSerializer.Serialize(umsaetze, dstFile);

                XmlSerializer umsatzSerializer = new XmlSerializer(umsaetze.GetType());

                // FileMode.Create replaces an existing XML file, so a later group with the same
                // IBAN, month and statement number overwrites an earlier one.
                FileStream fs = new FileStream(
                    _dstFolder + Path.DirectorySeparatorChar + umsaetze.bankkonto.iban + "_" + $"{buchDat.Month:D2}" +
                    buchDat.Year.ToString() + "_" + auszugNr.ToString() + ".xml",
                    FileMode.Create);

                if (fs != null)
                {
                    umsatzSerializer.Serialize(fs, umsaetze);
                    fs.Close();
                }
            }
        }
    }
}
