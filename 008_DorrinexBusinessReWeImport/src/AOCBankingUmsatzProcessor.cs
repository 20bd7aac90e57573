/*
 * Merges bank account transactions into monthly semicolon-separated text files, one per account
 * and month. Convert runs three steps in a fixed order. AnalyzeNewFiles deserializes retrieval
 * files from the Orgabrufe folder and groups them under a key of IBAN and month.
 * AnalyzeExistingFiles reads the text files already in the Import folder back into the same
 * groups. WriteFiles sorts each group by running retrieval number, rewrites one file per key and
 * then moves the deserialized originals into the Sicherung folder. The steps share
 * _bankKontoUmsaetze, _originalFiles and _fieldConfiguration, so they only give a consistent
 * result when called in this order on one instance.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Common.Business.Rechnungswesen.AOCBankingTools;
using ProtoBuf;

namespace Dorrinex.Business.ReWe.Import
{       // Stellt die Methoden zur Verfügung, um AOCBanking - Umsätze aus einem definierten 
        // Verzeichnis einzulesen, verfeinern und wieder auszuschreiben
        public class AOCBankingUmsatzProcessor
        {
                /// <summary>
                /// Custom format for the timestamp strings kept in the transaction objects. Reading
                /// an Import file turns a German date into this form, and AnalyzeNewFiles and the
                /// writer parse it back with ParseExact, so both directions must use exactly this
                /// pattern. The trailing Z and bracketed letters are copied literally, so no time
                /// zone conversion takes place. Where the time separator is a colon, 05.03.2024
                /// becomes 2024-03-05T00:00:00Z[UTC].
                /// </summary>
                public  const String TIMESTAMPFORMAT = "yyyy-MM-ddTHH:mm:ssZ[UTC]";
                /// <summary>
                /// Date layout of the date columns in the Import files, used by ParseExact when
                /// reading and by ToString when writing.
                /// </summary>
                public  const String GERMANDATEFORMAT = "dd.MM.yyyy";
                /// <summary>
                /// Column separator for writing. The reader splits on the same character, and name
                /// and Vwz1 text have it removed before writing so that it cannot shift the
                /// columns.
                /// </summary>
                public  const String FIELDSEPARATOR = ";";
                /// <summary>
                /// Culture for amounts, balances and dates. With it "1.234,56" parses to 1234.56
                /// when AllowThousands is set, and 1234.5 is written as "1234,5".
                /// </summary>
                public  const String GERMANCULTURE = "de-DE";
                /// <summary>
                /// Name of the output folder under the root path, which is also read back as the
                /// existing files. WriteFiles spells this name as a literal, so a change here must
                /// be made there too.
                /// </summary>
                public  const String IMPORT = "Import";
                /// <summary>
                /// Folder under the root path that holds the new retrieval files. CreateBackup
                /// builds the same folder name from a literal when it strips the source folder from
                /// backup paths.
                /// </summary>
                public  const String ORIGINALABRUFE = "Orgabrufe";
                /// <summary>
                /// Backup folder under the root path, which CreateBackup also spells as a literal.
                /// </summary>
                public  const String SICHERUNG = "Sicherung";
                /// <summary>
                /// This marker in Vwz1 identifies an opening-balance row. Such rows are written by
                /// WriteDORRINEXUmsaetze and, on reading, become Abruf fields rather than
                /// transactions.
                /// </summary>
                public  const String ANFANGSSALDO = "ANFANGSSALDO";
                /// <summary>
                /// Marker in Vwz1 for a closing-balance row. Like the opening marker, it is written
                /// by WriteDORRINEXUmsaetze and read back as an Abruf field rather than as a
                /// transaction.
                /// </summary>
                public  const String ENDSALDO = "ENDSALDO";
                /// <summary>
                /// The text itself, not a looked-up value, is stored as herkunft of every Abruf
                /// rebuilt from an Import file.
                /// </summary>
                public  const String HERKUNFT ="HERKUNFT";
                /// <summary>
                /// The text itself is stored as organizationId of every Abruf rebuilt from an
                /// Import file.
                /// </summary>
                public  const String ORGAID = "OrganizationId";
                /// <summary>
                /// Month and year part of a dictionary key. March 2024 gives "032024", so the key
                /// becomes IBAN_032024.
                /// </summary>
                public  const String MMYYYY = "MMyyyy";

                // Instanz der LogWriter - Klasse
                private AOCBankingProcessorLogWriter _tracer = null;

                // RootPath zum Kontoauszug - Ordner
                private String  _kontoauszugRootPath = "";
                // Liste mit den unter dem Rootpath gefundenen Orginalabrufen
                private List<String>  _originalFiles = new List<String>();
                // Dicitonary, dass die Schlüssel auf die "aggregierten" Umsätze mappt
                private Dictionary<String, List<Bankkontoumsaetze>> _bankKontoUmsaetze = new Dictionary<String, List<Bankkontoumsaetze>>();

                //Feldkonfiguration
                private AOCBankingUmsatzFieldConfiguration _fieldConfiguration = new AOCBankingUmsatzFieldConfiguration(false);

                // Constructor
                // Parameter kontoAuszugRootPath: Root - Ordner zum Kontoauszug
                // Parameter logFile: Logfile zu Protokollierung des Vorgangs
                public AOCBankingUmsatzProcessor(String kontoAuszugRootPath, String logFile)
                {       // Attribut belegen
                        // The path is stored as given and only completed with a separator below.
                        // Whether the folders below it exist is checked later, step by step.
                        _kontoauszugRootPath = kontoAuszugRootPath;

                        // Attribut belegen
                        if (_fieldConfiguration.isTracingEnabled())
                        {
                                // With tracing enabled the log takes errors, warnings and
                                // information.
                                _tracer = new AOCBankingProcessorLogWriter(logFile, AOCBankingProcessorLogWriter.LogLevel.ERRORSWARNINGSINFORMATIONS);
                        }
                        else
                        {
                                // Otherwise only errors are logged, and those errors are still
                                // what Convert returns.
                                _tracer = new AOCBankingProcessorLogWriter(logFile, AOCBankingProcessorLogWriter.LogLevel.ERRORS);
                        }

                        // Prüfen, ob der RootPath ein Backslash besitzt, ist dies nicht der Fall, 
                        // einen anhängen
                        if (!_kontoauszugRootPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                        {
                                // Without this, a root of C:\Auszug plus "Import" would become
                                // C:\AuszugImport, because several paths are joined by plain
                                // string concatenation.
                                _kontoauszugRootPath += Path.DirectorySeparatorChar;
                        }
                }

                // Methode zum Starten des Konvertierungsvorgangs
                // Parameter errorMessages: Feld für Fehlerausgabe
                // Ergebnis: True: Vorgang erfolgreich, False: Vorgang nicht erfolgreich
                public Boolean Convert(ref String errorMessages)
                {       // Attribut vorbelegen
                        // Holds the result of the latest analysis step and becomes the return
                        // value.
                        Boolean res = false;

                        // Einlesen der neuen Umsatzdateien
                        _tracer.TraceInfo("Schritt 1: Neue Umsatz - Dateien (Abrufdateien) analysieren.");
                        // Fills _bankKontoUmsaetze with the keys of the new retrievals. As shown,
                        // AnalyzeNewFiles returns true, so whether the merge goes ahead depends on
                        // whether any key was produced.
                        res = AnalyzeNewFiles();

                        // Without new data nothing is merged or rewritten, the Import folder stays
                        // unchanged and no original is moved.
                        if (res && _bankKontoUmsaetze.Count > 0)
                        {
                                // Einlesen der bereits vorhandenen Umsatzdateien
                                _tracer.TraceInfo("Schritt 2: Bereits bestehende Import - Dateien analysieren.");
                                // This must run after the new files are read. It appends to the
                                // lists that already exist for a key and adds lists for Import
                                // files that have no new data, so every valid Import file is
                                // rewritten in step 3.
                                res = AnalyzeExistingFiles();

                                // A read error in any existing file stops the write. This keeps
                                // Import files whose old content could not be loaded from being
                                // overwritten.
                                if (res)
                                {
                                        // Schreiben der neuen Umsatzdateien
                                        _tracer.TraceInfo("Schritt 3: Schreiben der Import - Dateien.");
                                        // The result of WriteFiles does not change res. A write
                                        // failure reaches the caller only through the error text
                                        // collected below.
                                        WriteFiles();
                                }                        
                        } // if (res)
                        else
                        {
                                // Es liegen keine neuen Dateien vor
                                _tracer.TraceInfo("Keine neuen Umsatzdateien vorhanden, es findet keine Zusammenführung statt.");
                        }

                        // Fehlerbehandlung
                        List<String> errors = new List<string>();
                        
                        // Errors that the tracer logged during all the steps above.
                        errors = _tracer.GetErrors();
                        StringBuilder formattedError = new StringBuilder();

                        foreach (String s in errors)
                        {
                            // Line breaks inside a message are removed, so each error takes
                            // exactly one line of the returned text.
                            formattedError.AppendLine(s.Replace("\n", ""));
                        }

                        // Assigned on every call, so the caller's earlier content is replaced even
                        // when no error occurred.
                        errorMessages = formattedError.ToString();

                        // Rückgabewert auf dem Ergebnis der Methode zuweisen
                        return res;
                }

                // Methode zum einlesen der bereits vorhandenen Import - Dateien
                // Ergebnis: True: Die Datei konnte ausgelesen werden, False: Die Datei konnte nicht ausgelesen
                private Boolean AnalyzeExistingFiles()
                {       // Attribut vorbelegen
                        // Becomes false only when reading an Import file throws. Skipped files do
                        // not change it.
                        Boolean res = true;

                        // Pfad auf dem die bereits existierenden Importdateien zu finden sind
                        String importPath = _kontoauszugRootPath;
                        // The root already ends with a separator, so Path.Combine simply appends
                        // the folder name.
                        importPath = Path.Combine(importPath, IMPORT);

                        _tracer.TraceInfo("Bereits bestehende Merge Files im Ordner " + importPath + " werden eingelesen.");

                        // Prüfen, ob der Ordner existiert
                        if (Directory.Exists(importPath))
                        { // Der Ordner existiert, es werden alle vorhandenen Dateien ausgelesen und zusammengefasst
                                // Alle vorhandenen Dateien durchlaufen
                                foreach (String file in Directory.EnumerateFiles(importPath))
                                {
                                        String fileName = file;
                                        // EnumerateFiles yields paths made of importPath, a
                                        // separator and the name, so removing that prefix leaves
                                        // the bare file name. For example,
                                        // ...\Import\DE01_032024.txt becomes DE01_032024.txt.
                                        fileName = fileName.Replace(importPath + Path.DirectorySeparatorChar, "");
                                        _tracer.TraceInfo("Datei gefunden: " + fileName);

                                        // Prüfen, ob die gefundene Datei per Definition eine Import - Datei ist
                                        if (fileName.StartsWith("DE", true, null) || (fileName.StartsWith("AT", true, null)))
                                        {       // Prüfen, ob die gefundene Datei auf .txt endet 
                                                // The extension is also compared without regard to
                                                // case.
                                                if (fileName.EndsWith(".txt", true, null))
                                                { // Die gefundene Datei ist wie definiert eine Importdatei 
                                                        // Prüfen, ob ein Key generiert werden kann
                                                        string key = "";
                                                        // GenerateKey accepts only names with exactly one
                                                        // underscore. It logs a warning itself when it
                                                        // rejects a name.
                                                        if (!GenerateKey(fileName, out key))
                                                        {       // Der Schlüssel ist nicht generierbar, die Datei wird ignoriert
                                                                // A rejected file is neither read nor rewritten.
                                                                continue;
                                                        }

                                                        // Abrufen der Liste in die die gefundenen Umsätze geschrieben werden
                                                        List<Bankkontoumsaetze> umsaetzeList = null;

                                                        // Prüfen, ob eine Liste zum Key vorhanden ist, ist das nicht der Fall, wird die 
                                                        // Liste neu angelegt
                                                        _tracer.TraceInfo("Suchen einer passenden Liste für Schlüssel: " + key);
                                                        // The list already exists when a new retrieval for
                                                        // the same IBAN and month was found in step 1. The
                                                        // old rows are then merged with the new ones.
                                                        if (!FindMatchingList(key, out umsaetzeList))
                                                        {
                                                                umsaetzeList = new List<Bankkontoumsaetze>();
                                                                // An Import file without new data gets its own list
                                                                // here, and WriteFiles rewrites it from what is read
                                                                // below.
                                                                _bankKontoUmsaetze.Add(key, umsaetzeList);

                                                                _tracer.TraceInfo("Keine Liste gefunden, Neuanlage für den Schlüssel: " + key);
                                                        }

                                                        // Prüfen, ob eine passende Liste vorhanden ist
                                                        if (umsaetzeList != null)
                                                        { // Die Liste ist vorhanden, die Datei wird eingelesen
                                                                // The log shows the full path here, while the
                                                                // messages above show only the name.
                                                                _tracer.TraceInfo("Versuch, die Datei " + file + " zum Lesen zu öffnen.");

                                                                // A single try covers the whole file. If an
                                                                // exception occurs, rows read before it stay in the
                                                                // list, res becomes false and the remaining files
                                                                // are still read.
                                                                try
                                                                {
                                                                        // Einlesen der Importdatei
                                                                        using (StreamReader sr = new StreamReader(file, Encoding.GetEncoding(1252)))
                                                                        {
                                                                                // The retrieval number read from the current row. It
                                                                                // is compared with lfbNrBefore to tell where one
                                                                                // Abruf ends and the next begins.
                                                                                int lfbNr = 0;                        // fortlaufende Abrufnummer
                                                                                // Starts at 0, so the first row starts a new Abruf
                                                                                // whenever its number differs from 0.
                                                                                int lfbNrBefore = 0;                // Variable, um den letzten Wert von lfnNR zu speichern
                                                                                // Read from every valid row. For a transaction it
                                                                                // becomes its balance, and for a marker row it
                                                                                // becomes the opening or closing balance.
                                                                                Double saldo = 0;                // aktueller Saldo
                                                                                // Counts only ordinary transactions within the
                                                                                // current Abruf.
                                                                                int orderNr = 0;                // Umsatznummer innerhalb des Abrufs
                                                                                // The Abruf that receives the following rows until
                                                                                // the retrieval number changes.
                                                                                Bankkontoumsaetze abruf = null; // Abruf
                                                                                // Counts every physical line, including skipped
                                                                                // ones, so warnings name the line as it stands in
                                                                                // the file.
                                                                                int lineNo = 1;             // Aktuelle Zeile der Datei

                                                                                // Datei bis zum Ende durchlaufen
                                                                                while (!sr.EndOfStream)
                                                                                {
                                                                                        // Aktuelle Zeile abrufen
                                                                                        string splitter = ";";
                                                                                        // A plain split with no quoting. Because of this the
                                                                                        // writer removes semicolons and line breaks from
                                                                                        // free text.
                                                                                        string[] zeilenStrings = sr.ReadLine().Split(splitter.ToCharArray());

                                                                                        // Die Zeile muss mindestens unsere definierten Felder enthalten
                                                                                        if (zeilenStrings.Length >= _fieldConfiguration.MaxField)
                                                                                        {
                                                                                                // Umsatzverarbeitung
                                                                                                Double.TryParse(zeilenStrings[_fieldConfiguration.GetFieldPosition("SaldoFeld")], System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, new System.Globalization.CultureInfo(GERMANCULTURE), out saldo);
                                                                                                // The writer puts lfdAbrufNr into the Schecknummer
                                                                                                // column, so this column groups the rows back into
                                                                                                // their Abrufe. Text that does not parse yields 0.
                                                                                                int.TryParse(zeilenStrings[_fieldConfiguration.GetFieldPosition("Schecknummer")], out lfbNr);

                                                                                                // Prüfen, ob eine neue Abrufnummer vorliegt, dann beginnt ein neuer Abruf
                                                                                                if (lfbNr != lfbNrBefore)
                                                                                                {       // Neuer Abruf angefangen
                                                                                                        // A new Abruf object is added to the list
                                                                                                        // immediately, so it appears in the output even if
                                                                                                        // all its rows turn out to be balance rows.
                                                                                                        abruf = new Bankkontoumsaetze();

                                                                                                        // Banddaten je Abruf schreiben
                                                                                                        abruf.bankkonto = new Bankkonto();
                                                                                                        // Bank data is taken only from the first row of each
                                                                                                        // Abruf. The same columns in later rows are not
                                                                                                        // read.
                                                                                                        abruf.bankkonto.blz = zeilenStrings[_fieldConfiguration.GetFieldPosition("Bankleitzahl")];
                                                                                                        abruf.bankkonto.iban = zeilenStrings[_fieldConfiguration.GetFieldPosition("IBAN")];
                                                                                                        abruf.bankkonto.konto = zeilenStrings[_fieldConfiguration.GetFieldPosition("Bankkonto")];

                                                                                                        abruf.bankkontoAbruf = new Bankkontoumsaetze.BankkontoAbruf();
                                                                                                        // The number that SortUmsaetze later orders the list
                                                                                                        // by.
                                                                                                        abruf.bankkontoAbruf.lfdAbrufNr = lfbNr;
                                                                                                        // Constant text is stored here, because the origin
                                                                                                        // of a row is not kept in the text format.
                                                                                                        abruf.bankkontoAbruf.herkunft = HERKUNFT;
                                                                                                        abruf.bankkontoAbruf.organizationId = ORGAID;
                                                                                                        // The Abrufreferenz column is written once per row
                                                                                                        // but read only from the first row of an Abruf.
                                                                                                        abruf.bankkontoAbruf.referenzId = zeilenStrings[_fieldConfiguration.GetFieldPosition("Abrufreferenz")];

                                                                                                        // Remembered so that the following rows with the
                                                                                                        // same number join this Abruf.
                                                                                                        lfbNrBefore = lfbNr;

                                                                                                        // Restarts the numbering of ordinary transactions
                                                                                                        // for each Abruf.
                                                                                                        orderNr = 0;

                                                                                                        // Abruf in die Liste eintragen
                                                                                                        umsaetzeList.Add(abruf);
                                                                                                } // if (lfbNr != lfbNrBefore ...

                                                                                                // Beider Felder Anfangssaldo und Endsaldo wird die Information
                                                                                                // in Vwz1 eingetragen
                                                                                                string vwz1 = zeilenStrings[_fieldConfiguration.GetFieldPosition("Vwz1")];

                                                                                                // Balance rows are not kept as transactions.
                                                                                                // WriteDORRINEXUmsaetze adds them again on writing,
                                                                                                // so rewriting a file does not duplicate them.
                                                                                                if (!vwz1.Equals(ANFANGSSALDO) && !vwz1.Equals(ENDSALDO))
                                                                                                { // Es liegt ein "normaler" Umsatz vor
                                                                                                        // An ordinary transaction row. Rows whose Vwz1 is
                                                                                                        // exactly one of the two markers never reach this
                                                                                                        // point, including a real transaction with that
                                                                                                        // text.
                                                                                                        Bankkontoumsaetze.BankkontoUmsatz b = new Bankkontoumsaetze.BankkontoUmsatz();

                                                                                                        Double betrag = 0;
                                                                                                        // Parsed with the German culture, so "-1.234,56"
                                                                                                        // gives -1234.56. If parsing fails, the amount
                                                                                                        // becomes 0.
                                                                                                        Double.TryParse(zeilenStrings[_fieldConfiguration.GetFieldPosition("Betrag")], System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, new System.Globalization.CultureInfo(GERMANCULTURE), out betrag);
                                                                                                        b.betrag = betrag;

                                                                                                        // An empty date column leaves the timestamp unset. A
                                                                                                        // date in any other form than dd.MM.yyyy makes
                                                                                                        // ParseExact throw, which ends reading of the whole
                                                                                                        // file through the catch below.
                                                                                                        if (zeilenStrings[_fieldConfiguration.GetFieldPosition("Buchungsdatum")].Length > 0)
                                                                                                        {
                                                                                                                var buchungsDatum = DateTime.ParseExact(zeilenStrings[_fieldConfiguration.GetFieldPosition("Buchungsdatum")], GERMANDATEFORMAT, new System.Globalization.CultureInfo(GERMANCULTURE));
                                                                                                                // Stored as a timestamp string so that the writer
                                                                                                                // and the rest of the model see the same format as
                                                                                                                // for deserialized retrievals.
                                                                                                                b.datumBuchungUtc = buchungsDatum.ToString(TIMESTAMPFORMAT);
                                                                                                        }
                                                                                                        if (zeilenStrings[_fieldConfiguration.GetFieldPosition("Wertstellung")].Length > 0)
                                                                                                        {
                                                                                                                var wertstellung = DateTime.ParseExact(zeilenStrings[_fieldConfiguration.GetFieldPosition("Wertstellung")], GERMANDATEFORMAT, new System.Globalization.CultureInfo(GERMANCULTURE));
                                                                                                                // The value date follows the same rule as the
                                                                                                                // booking date: empty stays unset, and a malformed
                                                                                                                // value aborts the file.
                                                                                                                b.datumWerterstellungUtc = wertstellung.ToString(TIMESTAMPFORMAT);
                                                                                                        }

                                                                                                        // Only the first sender column is read. The writer
                                                                                                        // likewise fills only this column from name.
                                                                                                        b.name = zeilenStrings[_fieldConfiguration.GetFieldPosition("Absender1")];
                                                                                                        // Post-increment, so the first ordinary row of an
                                                                                                        // Abruf gets 0. For the rows ANFANGSSALDO, t1, t2,
                                                                                                        // ENDSALDO, t1 gets 0 and t2 gets 1.
                                                                                                        b.orderNr = orderNr++;
                                                                                                        b.referenzId = zeilenStrings[_fieldConfiguration.GetFieldPosition("Umsatzreferenz")];
                                                                                                        b.waehrungskuerzel = zeilenStrings[_fieldConfiguration.GetFieldPosition("Waehrungskuerzel")];
                                                                                                        // Only the first purpose column is kept as the whole
                                                                                                        // verwendungszweck.
                                                                                                        b.verwendungszweck = vwz1;
                                                                                                        // The running balance from the SaldoFeld column of
                                                                                                        // this row.
                                                                                                        b.saldo = saldo;
                                                                                                        // Set for every row read, even when the balance text
                                                                                                        // did not parse and saldo is 0.
                                                                                                        b.hasSaldo = true;
                                                                                                        // Text and key of the business transaction code are
                                                                                                        // read from two separate columns and written back to
                                                                                                        // the same two.
                                                                                                        b.GeschaeftsvorfallcodeText = zeilenStrings[_fieldConfiguration.GetFieldPosition("GVTextSLText")];
                                                                                                        b.GeschaeftsvorfallcodeSchluessel = zeilenStrings[_fieldConfiguration.GetFieldPosition("GVTextSL")];
                                                                                                        // Umsatz in die Liste aufnehmen
                                                                                                        abruf.bankkontoUmsaetze.Add(b);
                                                                                                } // if (!vwz1.Equals( ...
                                                                                                else
                                                                                                {
                                                                                                        // An empty booking date leaves an empty string, and
                                                                                                        // the writer then writes empty date columns for the
                                                                                                        // balance row.
                                                                                                        string bookedAtString = "";
                                                                                                        if (zeilenStrings[_fieldConfiguration.GetFieldPosition("Buchungsdatum")].Length > 0)
                                                                                                        {
                                                                                                                var buchungsDatum = DateTime.ParseExact(zeilenStrings[_fieldConfiguration.GetFieldPosition("Buchungsdatum")], GERMANDATEFORMAT, new System.Globalization.CultureInfo(GERMANCULTURE));
                                                                                                                bookedAtString = buchungsDatum.ToString(TIMESTAMPFORMAT);
                                                                                                        }

                                                                                                        // Anfangs - oder Endsaldo setzen
                                                                                                        if (vwz1.Equals(ANFANGSSALDO))
                                                                                                        {
                                                                                                                // The opening balance and its date come from the
                                                                                                                // marker row. WriteDORRINEXUmsaetze turns them back
                                                                                                                // into an ANFANGSSALDO row, so these values survive
                                                                                                                // a rewrite.
                                                                                                                abruf.bankkontoAbruf.anfangssaldo = saldo;
                                                                                                                abruf.bankkontoAbruf.hasAnfangssaldo = true;
                                                                                                                // The marker row's booking date becomes the start of
                                                                                                                // the retrieval period.
                                                                                                                abruf.bankkontoAbruf.datumVonUtc = bookedAtString;
                                                                                                        } // if (vwz1.Equals( ...
                                                                                                        else
                                                                                                        if (vwz1.Equals(ENDSALDO))
                                                                                                        {
                                                                                                                // The closing balance is stored the same way, with
                                                                                                                // the marker row's date as the end of the period.
                                                                                                                abruf.bankkontoAbruf.endsaldo = saldo;
                                                                                                                abruf.bankkontoAbruf.hasEndsaldo = true;
                                                                                                                abruf.bankkontoAbruf.datumBisUtc = bookedAtString;
                                                                                                        } // else
                                                                                                }
                                                                                        } // if (zeilenStrings.Length >= ...
                                                                                        else
                                                                                        {
                                                                                                // Skipped lines are only warned about, so the file
                                                                                                // still counts as read successfully.
                                                                                                _tracer.TraceWarning("Zeile " + lineNo.ToString() + ": Die Zeile wird ignoriert. Grund: Die Zeile muss " + _fieldConfiguration.MaxField.ToString() + " Felder aufweisen.");
                                                                                        }

                                                                                        // Incremented for skipped lines as well.
                                                                                        lineNo++;
                                                                                } // while (!sr.EndOfStream)
                                                                        } // using
                                                                }
                                                                catch (Exception ex)
                                                                { // Ausnahme ausgelöst, die Datei konnte nicht gelesen werden
                                                                        // Logged as an error, so the message also appears in
                                                                        // Convert's errorMessages.
                                                                        _tracer.TraceError(ex, "Beim Lesen der bereits vorhandenen Import - Datei " + file + " ist ein Fehler aufgetreten. Details finden Sie in der Datei " + _tracer.GetLogFileName());
                                                                        // Makes Convert skip writing altogether, so no
                                                                        // Import file is overwritten after a failed read.
                                                                        res = false;
                                                                }
                                                        } // if (umsaetzeList != ...
                                                } // if (fileName.EndsWith( ...
                                                else
                                                { // Die gefundene Datei ist keine Importdatei, diese wird ignoriert
                                                        // The name starts with DE or AT but has a different
                                                        // extension.
                                                        _tracer.TraceInfo("Datei wird ignoriert. (Die Datei beginnt nicht mit \"DE\" bzw. \"AT\" und / oder endet nicht mit .txt)");
                                                } // else
                                        } // if (FileName.StartsWith( ...
                                        else
                                        { // Die gefundene Datei ist keine Importdatei, diese wird ignoriert
                                                // The name has neither prefix.
                                                _tracer.TraceInfo("Datei wird ignoriert. (Die Datei beginnt nicht mit \"DE\" bzw. \"AT\" und / oder endet nicht mit .txt)");
                                        } // else
                                } // foreach (string file in ...
                        } // if (Directory.Exists ...
                        else
                        { // Das Importverzeichnis ist nicht vorhanden, es sind keine bestehenden Dateien zum Lesen vorhanden
                                // A missing Import folder is not an error, because WriteFiles
                                // creates it.
                                _tracer.TraceInfo("Das Import - Verzeichnis ist nicht vorhanden, es liegen daher keine bestehenden Dateien vor.");
                        } // if (Directory.Exists ...

                        // Rückgabewert
                        return res;
                } // AnalyzeExistingFiles

                // Methode zum Generieren des Schlüssels aus dem übergebenen Dateinamen
                // Die Syntax des Schlüssels lautet: IBAN_MMYYYY
                // Parameter file: Dateiname
                // Parameter key: Erzeugter Schlüssel
                // Ergebnis: True: Methode erfolgreich, False: Methode nicht erfolreich
                // Schlüsselausgabe: zusammengesetzter Schlüssel, null: Der übergebene Dateiname entspricht nicht der Konvention
                private Boolean GenerateKey(String file, out String key)
                {
                        // Attribute vorbelegen
                        Boolean res = false;
                        // Stays null unless a valid key is built.
                        key = null;

                        // A null name is rejected without a warning.
                        if (file != null)
                        { // Datei sollte nicht null sein
                                // Extension der Datei abschneiden
                                file = file.Replace(".txt", "");
                                // Only the exact spellings .txt and .TXT are removed, wherever
                                // they occur in the name.
                                file = file.Replace(".TXT", "");

                                // Dateiname an den Underlines splitten
                                // Die Datei sollte sinnhaft aufgebaut sein. Dies bedeutet, die Datei besteht aus
                                // 2 Teile (IBAN_MMYYYY.txt). Wird an den Unterlines gespalten, entsteht ein Array, 
                                // dass 2 Stellen umfasst
                                string[] splitterArray = file.Split("_".ToCharArray());

                                // Prüfen, ob das Array die korrekte Anzahl an Elementen enthält
                                if (splitterArray.Length == 2)
                                { // Anzahl an Elementen stimmt
                                        // Key zusammensetzen
                                        key = splitterArray[0] + "_" + splitterArray[1];
                                        // The key equals the name without its extension. It
                                        // matches the keys from AnalyzeNewFiles, IBAN plus
                                        // underscore plus MMyyyy, only when the file was written
                                        // under such a key.
                                        res = true;
                                } // if (splitterArray.length ...
                                else
                                {
                                        // Der Aufbau des Dateinamens ist nicht valide, die Datei wird ignoriert
                                        _tracer.TraceWarning("Der Aufbau des Dateinamens " + file + " ist nicht korrekt, die Datei wird ignoriert.");
                                }
                        } // if ( == null ...

                        // Rückgabewert
                        return res;
                } // GenerateKey

                // Methode zum Prüfen, ob bereits am Key eine Liste vorhanden ist
                // Parameter key: Zugriffsschlüssel zur Transaktionsliste
                // Parameter transaktionList: gefundene Transaktionsliste zum Schlüssel, falls nichts existiert, liegt transaktionList = null vor
                // Ergebnis: True: Liste wurde gefunden, False: Liste wurde nicht gefunden
                private Boolean FindMatchingList(String key, out List<Bankkontoumsaetze> umsaetze)
                {
                        // Attribute vorbelegen
                        Boolean res = false;
                        // Set to null first, so callers see null whenever false is returned.
                        umsaetze = null;

                        // A null key would make TryGetValue throw, so it is answered with false
                        // here.
                        if (key != null)
                        {
                                // On a miss TryGetValue also sets umsaetze to null.
                                if (_bankKontoUmsaetze.TryGetValue(key, out umsaetze))
                                {       // Wert gefunden
                                        res = true;
                                } // if (_bankKontoUmsaetze.TryGetValue( ...
                        } // if (key != null ...

                        // Rückgabewert
                        return res;
                } // FindMatchingList

                // Methode zum Einlesen der vorhandenen Umsatzdateien
                // Returnwert: True: Methode erfolgreich, False: Methode nicht erfolgreich
                private Boolean AnalyzeNewFiles()
                {
                        // Variablen vorbelegen
                        Boolean res = true;

                        // Pfad auf dem die neuen Umbuchungen zu finden sind
                        String originalAbrufPath = _kontoauszugRootPath;
                        // The root already ends with a separator, so the combined path equals the
                        // string that CreateBackup later removes from each file path.
                        originalAbrufPath = Path.Combine(originalAbrufPath, ORIGINALABRUFE);

                        // Instanz der AOCBankingumsaetze - Klasse
                        Bankkontoumsaetze umsaetze = null;

                        // Prüfen, ob der Ordner existiert
                        if (Directory.Exists(originalAbrufPath))
                        { // Der Ordner existiert, es werden alle vorhandenen Dateien ausgelesen und zusammengefasst
                                // Alle im Ordner vorhandenen Dateien durchlaufen
                                foreach (string file in Directory.EnumerateFiles(originalAbrufPath))
                                {       // Versuch einer Deserialisierung
                                        // Only ProtoException is caught. Any other exception, such
                                        // as from ParseExact below, leaves this method and
                                        // Convert, and the remaining files are then not read.
                                        try
                                        { // Die Deserialisierung gelingt, die Datei wird in den Umsatz geschrieben
                                                // Every file in the folder is tried, whatever its
                                                // name or extension.
                                                _tracer.TraceInfo("Datei " + file + " wird deserialisiert.");

                                                //Feldkonfiguration aktualisieren
                                                _fieldConfiguration = new AOCBankingUmsatzFieldConfiguration(false);

                                                // The same variable is passed by ref for every file,
                                                // so what it holds on entry is whatever the previous
                                                // file left in it.
                                                if (BankingUmsatzSerializer.Deserialize(file, ref umsaetze))
                                                { // Deserialisierung hatte Erfolg
                                                        // Datei in die Liste aufnehmen
                                                        _originalFiles.Add(file);

                                                        if (umsaetze != null)
                                                        { // Umsatz ist valide
                                                                // Der erste Umsatz des Abrufs wird entnommen
                                                                IEnumerator<Bankkontoumsaetze.BankkontoUmsatz> umsatzEnumerator = umsaetze.bankkontoUmsaetze.GetEnumerator();
                                                                Bankkontoumsaetze.BankkontoUmsatz umsatz = null;

                                                                // An empty transaction list leaves umsatz null, and
                                                                // the retrieval is skipped.
                                                                if (umsatzEnumerator.MoveNext())
                                                                {
                                                                        umsatz = umsatzEnumerator.Current;
                                                                }

                                                                // Without a first transaction no month can be
                                                                // determined, so nothing from this file is merged.
                                                                if (umsatz != null)
                                                                {
                        
                                                                        // Key generieren, der aktuell gelesene Abruf entspricht dem vorliegenden Schlüsselschema
                                                                        // Schlüssel besteht aus: IBAN - Datum (MMYYYY) des ersten Abrufs
                                                                        string key = umsaetze.bankkonto.iban + "_";
                                                                        // datumBuchungUtc must match TIMESTAMPFORMAT
                                                                        // exactly, otherwise ParseExact throws a
                                                                        // FormatException that is not caught here. A
                                                                        // retrieval spanning two months is filed entirely
                                                                        // under the month of its first transaction.
                                                                        DateTime dt = DateTime.ParseExact(umsatz.datumBuchungUtc, TIMESTAMPFORMAT, new System.Globalization.CultureInfo(GERMANCULTURE));
                                                                        // For IBAN DE01 and a first booking on 2024-03-05
                                                                        // the key is DE01_032024, which is the same key
                                                                        // GenerateKey produces from the file
                                                                        // DE01_032024.txt.
                                                                        key += dt.ToString(MMYYYY);

                                                                        _tracer.TraceInfo("Suchen einer passenden Liste für Schlüssel: " + key);
                                                                        List<Bankkontoumsaetze> umsaetzeList;

                                                                        // Prüfen, ob zum Schlüssel bereits eine Liste besteht, liegt 
                                                                        // keine Liste vor, wird eine angelegt
                                                                        if (!FindMatchingList(key, out umsaetzeList))
                                                                        {
                                                                                umsaetzeList = new List<Bankkontoumsaetze>();
                                                                                // The first retrieval of a new key creates its list.
                                                                                // Later retrievals of the same account and month are
                                                                                // appended to it.
                                                                                _bankKontoUmsaetze.Add(key, umsaetzeList);

                                                                                _tracer.TraceInfo("Keine Liste gefunden, Neuanlage für den Schlüssel: " + key);
                                                                        }

                                                                        // Aktuellen Umsatz in die Gesamtliste aufnehmen
                                                                        umsaetzeList.Add(umsaetze);
                    
                                                                        // Logged only when the retrieval was actually added
                                                                        // to a list.
                                                                        _tracer.TraceInfo("Datei " + file + " wurde erfolgreich analysiert.");
                                                                } // if (umsatz != null ...
                                                        } // if (umsaetze != null ...
                                                } // if (BankingUmsatzSerializer.Deserialize ...
                                        } // try
                                        catch (ProtoException)
                                        {       // Protobuffermethoden liegen eine Exception ist aufgetreten,
                                                // die Datei wird ignoriert
                                                _tracer.TraceWarning("Die Datei " + file + " wird ignoriert, da es sich nicht um eine valide Abrufdatei handelt.");
                                        } // catch
                                } // foreach (string file ...
                        } // if (Directory.Exists ...
                        else
                        { // Das Verzeichnis ist nicht vorhanden
                                // A missing source folder leaves the dictionary empty, and Convert
                                // then stops after this step.
                                _tracer.TraceInfo("Der Originalabrufordner " + originalAbrufPath + " ist nicht vorhanden.");
                        }

                        // Rückgabewert
                        return res;
                } // AnalyzeNewFiles

                // Methode zum Sortieren der "aggregierten" Listen
                private void SortUmsaetze()
                {

                        // Runs before writing, so each output file lists its retrievals in
                        // ascending running number, whichever folder or file they came from.
                        _tracer.TraceInfo("Sortieren der Listen nach Kontoauszugsnummer");
                        // Each list is sorted in place, so the order also changes inside the
                        // dictionary.
                        foreach (KeyValuePair<string, List<Bankkontoumsaetze>> item in _bankKontoUmsaetze)
                        {
                                _tracer.TraceInfo("Sortiere Liste für Schlüssel " + item.Key);
                                var list = item.Value;

                                // Lists are never stored as null here, and the check only protects
                                // the Sort call.
                                if (list != null)
                                {
                                        // List.Sort is not stable, so two retrievals with the same
                                        // running number may end up in either order.
                                        list.Sort(delegate (Bankkontoumsaetze x1, Bankkontoumsaetze x2)
                                        {
                                                // Ascending order by lfdAbrufNr, so the numbers 7,
                                                // 3, 5 are written as 3, 5, 7.
                                                return x1.bankkontoAbruf.lfdAbrufNr.CompareTo(x2.bankkontoAbruf.lfdAbrufNr);                                                
                                        });
                                }
                        }
                } // SortUmsaetze
        
                // Methode zum Schreiben der aggregierten Importdateien
                // Return: True: Methode erfolgreich, False: Methode nicht erfolgreich
                private Boolean WriteFiles()
                {
                        // Attribute vorbelegen
                        Boolean res = true;        // Rückgabewert

                        // Ggf. müssen die Ausgabelisten nach der fortlaufenden Abrufnummer (lfbNr) sortiert werden, um mögliche Inkonsistenzen,
                        // die durch vorliegende Dateinamen entstehen, zu vermeiden
                        SortUmsaetze();

                        // Werden Dateien geschrieben, liegt die Vermutung nahe, dass neue Dateien zusammen geführt werden. Es wird der 
                        // Import - Ordner angelegt, falls dieser noch nicht existiert
                        if (!Directory.Exists(_kontoauszugRootPath + "Import" + Path.DirectorySeparatorChar))
                        {
                                // The check and the creation use the literal folder name, which
                                // matches IMPORT.
                                _tracer.TraceInfo("Der Ordner " + _kontoauszugRootPath + "Import\\ existiert noch nicht und wird angelegt.");
                                // CreateDirectory also creates missing parent folders and does
                                // nothing if the folder already exists.
                                Directory.CreateDirectory(_kontoauszugRootPath + "Import" + Path.DirectorySeparatorChar);
                        }

                        // Liste durchlaufen, Datei je Liste erstellen
                        foreach (KeyValuePair<string, List<Bankkontoumsaetze>> item in _bankKontoUmsaetze)
                        {       // Inhalt der aktuellen Liste priorisieren
                                // One output file is written per dictionary key, including keys
                                // that came only from existing Import files.
                                var list = item.Value;

                                // Lists are never stored as null, and the check only guards the
                                // write.
                                if (list != null)
                                { // Datei schreiben
                                        // Filepath generieren 
                                        _tracer.TraceInfo("Schreibe Datei " + _kontoauszugRootPath + "Import\\" + item.Key + ".txt");

                                        // For key DE01_032024 the output is
                                        // Import\DE01_032024.txt, the same name that was read in
                                        // step 2, so the old file is replaced. Because res is
                                        // placed on the right of &&, every list is still written
                                        // after an earlier one has failed.
                                        string outputFileName = _kontoauszugRootPath + "Import" + Path.DirectorySeparatorChar + item.Key + ".txt";

                                        // Datei schreiben
                                        res = WriteDORRINEXUmsaetze(list, outputFileName) && res;
                                } // if (list != null ...
                        } // foreach (KeyValuePair<string, List ...

                        // Prüfen, ob die Dateien erfolgreich geschrieben wurden, wenn das der Fall ist, sind die Originalabruffe
                        // in das Sicherungsverzeichnis zu verschieben
                        if (res)
                        {
                                // Originals are moved only when every file was written. Otherwise
                                // they stay in Orgabrufe and are read again on the next run.
                                CreateBackup();
                        } // if (res ...

                        // Rückgabewert
                        return res;
                } // WriteFiles

                // Methode zum Erstellen der Sicherung der Originalfiles
                private void CreateBackup()
                {
                        // The log text hard-codes a backslash, while the real path uses the
                        // platform separator.
                        _tracer.TraceInfo("Verschieben der Originalabrufe in das Verzeichnis " + _kontoauszugRootPath + "Sicherung\\");

                        // Ziel...
                        String  backupPath = _kontoauszugRootPath + "Sicherung" + Path.DirectorySeparatorChar;

                        // Prüfen, ob der Sicherungspfad existiert
                        if (!Directory.Exists(backupPath))
                        {
                            // Created on demand, because it may not exist yet on the first run.
                            Directory.CreateDirectory(backupPath);
                        } // if (!Directory.Exists(backupPath ...

                        // Sicherung der Quelldateien starten
                        foreach (String origPath in _originalFiles)
                        {
                                // Zielpfad generieren
                                string targetPath = backupPath + origPath;
                                // targetPath starts as the backup folder followed by the full
                                // original path.
                                String origRootPath = _kontoauszugRootPath;
                                origRootPath += "Orgabrufe" + Path.DirectorySeparatorChar;
                                                // With root C:\Ausz\ and a backslash separator,
                                                // C:\Ausz\Sicherung\C:\Ausz\Orgabrufe\a.bin becomes
                                                // C:\Ausz\Sicherung\a.bin. This works because the
                                                // original paths were built from the same root and
                                                // folder name.
                                                targetPath = targetPath.Replace(origRootPath, "");

                                // The copy overwrites an earlier backup of the same name. A
                                // failed copy is reported below and the next original follows.
                                bool kopiert = false;
                                // Only IOException is caught. Any other exception still runs the
                                // finally block, which logs the error, and then leaves
                                // CreateBackup, WriteFiles and Convert, so later originals are not
                                // processed.
                                try
                                {
                                    // Sicherung erstellen
                                    File.Copy(origPath, targetPath, true);
                                    // Set only after the copy has succeeded, so a backup file
                                    // already in place from an earlier run is not taken as proof
                                    // of a copy.
                                    kopiert = true;
                                }
                                catch (IOException)
                                {
                                }
                                finally
                                { // Prüfen, ob die Zieldatei vorhanden ist
                                        // The original is deleted only when it was copied; an
                                        // older backup of the same name does not count.
                                        if (kopiert && File.Exists(targetPath))
                                        { // Verschieben ist erfolgreich, öriginal löschen
                                                // Copying and then deleting acts as a move that
                                                // overwrites an existing backup of the same name.
                                                File.Delete(origPath);
                                        }
                                        else
                                        { // Zieldatei ist nicht vorhanden, der Datei wurde nicht erfolgreich verschoben
                                                // Logged as an error, so the caller learns through
                                                // errorMessages that this original is still in the
                                                // source folder.
                                                _tracer.TraceError("Die Abrufdatei " + origPath + " konnte nicht nach " + targetPath + " verschoben werden, stellen Sie sicher, dass die Datei vor dem erneuten Aufruf des Banking - Imports verschoben wird!");
                                        }
                                }
                        } // foreach (String
                } // CreateBackup


                // Methode zum Schreiben des DORRINEX - Importformats
                // Parameter listUmsaetze: Liste mit den Umsätzen zum schreiben
                // Parameter outputPath: AUsgabepfad
                // Ergebnis: True: Methode erfolgreich, False: Methode nicht erfolgreich
                private Boolean WriteDORRINEXUmsaetze(List<Bankkontoumsaetze> listUmsaetze, String outputPath)
                {
                        // Attribut vorbelegen
                        Boolean res = true;

                        // Any exception while creating or writing the file is turned into a false
                        // result and a logged error.
                        try
                        {       // Datei erstellen
                                // append is false, so an existing file is replaced. Code page 1252
                                // matches the reader.
                                using (StreamWriter sw = new StreamWriter(outputPath, false, Encoding.GetEncoding(1252)))
                                {
                                        //Für Datumsumwandlung
                                        System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo(GERMANCULTURE);

                                    // Liste der Umsätze durchlaufen
                                    foreach (Bankkontoumsaetze item in listUmsaetze)
                                        {
                                            //Anfangssaldo anlegen
                                            Bankkontoumsaetze.BankkontoUmsatz anfangsUmsatz = new Bankkontoumsaetze.BankkontoUmsatz();
                                                // Each Abruf in the output starts with a row built
                                                // from its opening balance, whether it came from a
                                                // deserialized retrieval or from an ANFANGSSALDO row
                                                // read back.
                                                anfangsUmsatz.betrag = 0;
                                                // If datumVonUtc is null or empty, the date columns
                                                // of this row stay empty, because the date cases
                                                // check for that.
                                                anfangsUmsatz.datumBuchungUtc = item.bankkontoAbruf.datumVonUtc;
                                                anfangsUmsatz.datumWerterstellungUtc = item.bankkontoAbruf.datumVonUtc;
                                                anfangsUmsatz.name = "";
                                                // Balance rows all get orderNr 0, which the text
                                                // format does not write.
                                                anfangsUmsatz.orderNr = 0;
                                                // For an Abruf read back from an Import file, this
                                                // is the value taken from its ANFANGSSALDO row, so
                                                // the balance survives a rewrite.
                                                anfangsUmsatz.saldo = item.bankkontoAbruf.anfangssaldo;
                                                anfangsUmsatz.hasSaldo = true;
                                                anfangsUmsatz.referenzId = "";
                                                // This marker in Vwz1 is what turns the row back
                                                // into Abruf fields on the next read.
                                                anfangsUmsatz.verwendungszweck = ANFANGSSALDO;
                                                anfangsUmsatz.waehrungskuerzel = "";
                                                anfangsUmsatz.GeschaeftsvorfallcodeSchluessel = "";
                                                // The row is inserted at index 0 of the Abruf's own
                                                // transaction list, which changes the object in
                                                // memory. Writing the same list a second time would
                                                // add these rows again.
                                                anfangsUmsatz.GeschaeftsvorfallcodeText = "";
                                            //In die erste Stelle der Liste einfügen
                                            item.bankkontoUmsaetze.Insert(0, anfangsUmsatz);

                                            //Endsaldo anlegen

                                            Bankkontoumsaetze.BankkontoUmsatz endsaldoUmsatz = new Bankkontoumsaetze.BankkontoUmsatz();
                                                // The closing-balance row is built the same way from
                                                // datumBisUtc and endsaldo, and is appended after
                                                // the last transaction.
                                                endsaldoUmsatz.betrag = 0;
                                                endsaldoUmsatz.datumBuchungUtc = item.bankkontoAbruf.datumBisUtc;
                                                endsaldoUmsatz.datumWerterstellungUtc = item.bankkontoAbruf.datumBisUtc;
                                                endsaldoUmsatz.name = "";
                                                endsaldoUmsatz.orderNr = 0;
                                                // For an Abruf read back from an Import file, this
                                                // is the value from its ENDSALDO row.
                                                endsaldoUmsatz.saldo = item.bankkontoAbruf.endsaldo;
                                                endsaldoUmsatz.hasSaldo = true;
                                                endsaldoUmsatz.referenzId = "";
                                                // Marks the row so that the reader stores its
                                                // balance as endsaldo and its date as datumBisUtc.
                                                endsaldoUmsatz.verwendungszweck = ENDSALDO;
                                                endsaldoUmsatz.waehrungskuerzel = "";
                                                endsaldoUmsatz.GeschaeftsvorfallcodeSchluessel = "";
                                                endsaldoUmsatz.GeschaeftsvorfallcodeText = "";

                                            //Am Ende der Liste anhängen
                                            item.bankkontoUmsaetze.Add(endsaldoUmsatz);

                                            // Umsätze durchlaufen
                                            foreach (Bankkontoumsaetze.BankkontoUmsatz umsatz in item.bankkontoUmsaetze)
                                            {
                                                // Origin als StringBuilder aufsetzen
                                                StringBuilder rowString = new StringBuilder();

                                                //Schleife über alle konfigurierten Felder
                                                string fieldName = "";
                                                // Index into the configured field list. GetFieldAt
                                                // returns false once the index is beyond the last
                                                // field, which ends the row.
                                                int fieldScanner = 0;
                                                // When true, the field is written without a trailing
                                                // separator.
                                                bool isLastField = false;

                                                while (_fieldConfiguration.GetFieldAt(fieldScanner, out fieldName))
                                                {
                                                    //Hat das Feld einen Abschlusstrenner
                                                    isLastField = _fieldConfiguration.MaxField == fieldScanner; 

                                                    string feldFullName = "";

                                                    // A field definition may carry further parts after
                                                    // '|', and only the part before the first '|' is
                                                    // matched below.
                                                    string[] feldDef = fieldName.Split(new char[] { '|' });
                                                    if (feldDef != null && feldDef.Length > 0)
                                                    {
                                                        feldFullName = feldDef[0];
                                                    }

                                                    // The case labels must match the configured names
                                                    // exactly, including case. Any other name produces
                                                    // an empty column through default.
                                                    switch (feldFullName)
                                                    {
                                                        // There is no separate document date, so this column
                                                        // takes the booking date, the same as Buchungsdatum.
                                                        case "Belegdatum":
                                                            if (umsatz.datumBuchungUtc != null && umsatz.datumBuchungUtc.Length > 0)
                                                            {
                                                                // A timestamp that does not match TIMESTAMPFORMAT
                                                                // throws here, and the catch below stops this file
                                                                // with a false result.
                                                                var localDate = DateTime.ParseExact(umsatz.datumBuchungUtc, TIMESTAMPFORMAT, culture);
                                                                rowString.Append(localDate.ToString(GERMANDATEFORMAT));
                                                            }

                                                            if (!isLastField)
                                                                rowString.Append(FIELDSEPARATOR);
                                                            break;

                                                        case "Betrag":
                                                            // Written with the German culture and no group
                                                            // separators, so -1234.56 becomes "-1234,56". The
                                                            // reader's AllowThousands also accepts "-1.234,56".
                                                            rowString.Append(umsatz.betrag.ToString(new System.Globalization.CultureInfo(GERMANCULTURE)));

                                                            if (!isLastField)
                                                                rowString.Append(FIELDSEPARATOR);
                                                            break;

                                                        // The booking date in dd.MM.yyyy. The reader takes
                                                        // it back from this column and, for marker rows, as
                                                        // the period start or end.
                                                        case "Buchungsdatum":
                                                            if (umsatz.datumBuchungUtc != null && umsatz.datumBuchungUtc.Length > 0)
                                                            {
                                                                // Parsed back from the stored timestamp, so the time
                                                                // of day and the literal suffix are dropped again.
                                                                var localDate = DateTime.ParseExact(umsatz.datumBuchungUtc, TIMESTAMPFORMAT, culture);
                                                                rowString.Append(localDate.ToString(GERMANDATEFORMAT));
                                                            }

                                                            if (!isLastField)
                                                                rowString.Append(FIELDSEPARATOR);
                                                            break;


                                                        case "Absender1":
                                                            // A null name would throw on Replace and fail the
                                                            // whole file, which is why the balance rows set it
                                                            // to an empty string.
                                                            string absender1 = umsatz.name;
                                                            // Semicolons are removed because the reader splits
                                                            // on them without quoting.
                                                            absender1 = absender1.Replace(FIELDSEPARATOR, "");
                                                            absender1 = absender1.Replace("\r\n", " ");
                                                            // Line breaks are turned into spaces because the
                                                            // reader takes one row per ReadLine. CRLF is
                                                            // replaced first, so it becomes a single space
                                                            // rather than two.
                                                            absender1 = absender1.Replace("\n", " ");

                                                            rowString.Append(absender1);

                                                            if (!isLastField)
                                                                rowString.Append(FIELDSEPARATOR);
                                                            break;

                                                        // The running retrieval number repeats on every row
                                                        // of an Abruf. It is the value the reader uses to
                                                        // group rows back into Abrufe.
                                                        case "Schecknummer":
                                                            rowString.Append(item.bankkontoAbruf.lfdAbrufNr);

                                                            if (!isLastField)
                                                                rowString.Append(FIELDSEPARATOR);
                                                            break;

                                                        // Bank data is repeated on every row, while the
                                                        // reader takes it only from the first row of each
                                                        // Abruf.
                                                        case "Bankleitzahl":
                                                            rowString.Append(item.bankkonto.blz);

                                                            if (!isLastField)
                                                                rowString.Append(FIELDSEPARATOR);
                                                            break;

                                                        // The IBAN appears both in this column and in the
                                                        // file name key.
                                                        case "IBAN":
                                                            rowString.Append(item.bankkonto.iban);

                                                            if (!isLastField)
                                                                rowString.Append(FIELDSEPARATOR);
                                                            break;

                                                        // The account number from the bank account data.
                                                        case "Bankkonto":
                                                            rowString.Append(item.bankkonto.konto);

                                                            if (!isLastField)
                                                                rowString.Append(FIELDSEPARATOR);
                                                            break;

                                                        // The balance of each row. For marker rows it is the
                                                        // opening or closing balance, which the reader
                                                        // stores back into the Abruf.
                                                        case "SaldoFeld":
                                                            // Written with the German culture, like the amount,
                                                            // and parsed back the same way on the next read.
                                                            rowString.Append(umsatz.saldo.ToString(new System.Globalization.CultureInfo(GERMANCULTURE)));

                                                            if (!isLastField)
                                                                rowString.Append(FIELDSEPARATOR);
                                                            break;

                                                        case "Vwz1":
                                                            // Holds ANFANGSSALDO or ENDSALDO for the balance
                                                            // rows, so cleaning it leaves the markers intact.
                                                            string vwz1 = umsatz.verwendungszweck;
                                                            // The same cleanup as for the sender keeps the
                                                            // purpose text within one column and one line.
                                                            vwz1 = vwz1.Replace(FIELDSEPARATOR, "");
                                                            vwz1 = vwz1.Replace("\r\n", " ");
                                                            vwz1 = vwz1.Replace("\n", " ");

                                                            rowString.Append(vwz1);

                                                            if (!isLastField)
                                                                rowString.Append(FIELDSEPARATOR);
                                                            break;

                                                        // Written unchanged and without cleanup.
                                                        case "Waehrungskuerzel":
                                                            rowString.Append(umsatz.waehrungskuerzel);

                                                            if (!isLastField)
                                                                rowString.Append(FIELDSEPARATOR);
                                                            break;

                                                        // The value date follows the same rules as the
                                                        // booking date.
                                                        case "Wertstellung":
                                                            if (umsatz.datumWerterstellungUtc != null && umsatz.datumWerterstellungUtc.Length > 0)
                                                            {
                                                                // A value date that does not match TIMESTAMPFORMAT
                                                                // throws here and ends this file through the catch.
                                                                var localDate = DateTime.ParseExact(umsatz.datumWerterstellungUtc, TIMESTAMPFORMAT, culture);
                                                                rowString.Append(localDate.ToString(GERMANDATEFORMAT));
                                                            }

                                                            if (!isLastField)
                                                                rowString.Append(FIELDSEPARATOR);
                                                            break;

                                                        // Per-transaction reference, empty for the balance
                                                        // rows.
                                                        case "Umsatzreferenz":
                                                            rowString.Append(umsatz.referenzId);

                                                            if (!isLastField)
                                                                rowString.Append(FIELDSEPARATOR);
                                                            break;

                                                        // Per-Abruf reference repeated on every row. The
                                                        // reader takes it from the first row only.
                                                        case "Abrufreferenz":
                                                            rowString.Append(item.bankkontoAbruf.referenzId);

                                                            if (!isLastField)
                                                                rowString.Append(FIELDSEPARATOR);
                                                            break;

                                                        // Key of the business transaction code, written
                                                        // without cleanup.
                                                        case "GVTextSL":
                                                            rowString.Append(umsatz.GeschaeftsvorfallcodeSchluessel);

                                                            if (!isLastField)
                                                                rowString.Append(FIELDSEPARATOR);
                                                            break;


                                                        // Text of the business transaction code, also
                                                        // written without cleanup, so a semicolon inside it
                                                        // would shift the following columns on reading.
                                                        case "GVTextSLText":
                                                            rowString.Append(umsatz.GeschaeftsvorfallcodeText);

                                                            if (!isLastField)
                                                                rowString.Append(FIELDSEPARATOR);
                                                            break;


                                                        // Unknown field names still add a separator, so the
                                                        // positions of the following columns stay as
                                                        // configured.
                                                        default:
                                                            if (!isLastField)
                                                                rowString.Append(FIELDSEPARATOR);
                                                            break;
                                                    }

                                                    // Advances to the next configured field. The row
                                                    // ends when GetFieldAt reports no further field.
                                                    fieldScanner++;
                                                }



                                                // Datei an aktuelle extrahierte Bandposition schreiben
                                                sw.WriteLine(rowString);
                                            } // foreach
                                        } // foreach (Bankkontoumsaetze item ...
                                } // using
                        }
                        catch (Exception ex)
                        { // Ausnahme ausgelöst, Methode war nicht erfolgreich
                                // Disposing the writer keeps whatever rows were written before the
                                // exception. The file is then incomplete, but the original
                                // retrievals are not moved.
                                res = false;
                                // Logged as an error, so the failure appears in Convert's
                                // errorMessages even though WriteFiles' result is not returned.
                                _tracer.TraceError(ex, "Beim Schreiben der Import - Datei " + outputPath + " ist ein Fehler aufgetreten. Details finden Sie in der Datei " + _tracer.GetLogFileName());
                        }

                        // Rückgabewert
                        return res;
                } // WriteDORRINEXUmsaetze
        
        
        } // class
} // namespace
