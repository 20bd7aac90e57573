/*
 * Merges bank turnover downloads into semicolon-separated import files, one per IBAN and month,
 * and then moves the processed downloads to a backup folder. Convert runs the steps in order.
 * AnalyzeNewFiles deserializes each download and groups it under an "IBAN_MMyyyy" key in
 * _bankKontoUmsaetze. AnalyzeExistingFiles rebuilds the fetches already stored in the Import
 * folder into the same lists. WriteFiles sorts each list by fetch number, rewrites every import
 * file and, if all writes succeed, CreateBackup moves the downloads. The dictionary,
 * _originalFiles and the field configuration are instance state shared by all steps and never
 * reset, so one instance is meant for one Convert run.
 */
using System;
using System.IO;
using System.Linq;
using Common.Business.Rechnungswesen.AOCBankingTools;
using ProtoBuf;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.Globalization;



namespace Dorrinex.Business.ReWe.Import
{
    /// <summary>
    /// Reads downloads from "Orgabrufe V2", reads and rewrites files in "Import", and backs up to
    /// "Sicherung V2", all under the root path passed to the constructor. The column layout for
    /// both reading and writing comes from _fieldConfiguration, so a written file can be read back
    /// with the same positions.
    /// </summary>
    public class AOCBankingTurnoverProcessor
    {

  

        /// <summary>
        /// One pattern is used for dates parsed from downloads and for dates rebuilt from import
        /// files. This lets the writer parse both kinds with a single ParseExact. A date read from
        /// a CSV column becomes this pattern with the time set to 00:00:00.
        /// </summary>
        public const string TIMESTAMPFORMAT = "yyyy-MM-ddTHH:mm:ssZ[UTC]";
        /// <summary>
        /// Date format of every date column in the import files; the reader and the writer both use
        /// it.
        /// </summary>
        public const string GERMANDATEFORMAT = @"dd.MM.yyyy";
        public const string FIELDSEPARATOR = @";";
        public const string GERMANCULTURE = "de-DE";
        /// <summary>
        /// Folder names under the root. WriteFiles and CreateBackup build their paths from string
        /// literals that equal these values, so a change here must be made there too.
        /// </summary>
        public const string IMPORT = "Import";
        public const string ORIGINALABRUFE = "Orgabrufe V2";
        public const string SICHERUNG = "Sicherung V2";
        /// <summary>
        /// Purpose texts that mark a balance row. The reader matches them exactly and
        /// case-sensitively against the Vwz1 column.
        /// </summary>
        public const string ANFANGSSALDO = "ANFANGSSALDO";
        public const string ENDSALDO = "ENDSALDO";
        /// <summary>
        /// Assigned as fixed text to source and organizationId of fetches rebuilt from import
        /// files, because neither value is stored in the file.
        /// </summary>
        public const string HERKUNFT = "HERKUNFT";
        public const string ORGAID = "OrganizationId";
        /// <summary>
        /// Month-year suffix of the grouping key. For example, a booking in March yields "03"
        /// followed by the four-digit year.
        /// </summary>
        public const string MMYYYY = "MMyyyy";
        private AOCBankingProcessorLogWriter _tracer = null;
        /// <summary>
        /// After the constructor this always ends with a directory separator, which the plain
        /// string concatenations in WriteFiles and CreateBackup depend on.
        /// </summary>
        private String _kontoauszugRootPath = "";
        /// <summary>
        /// Full paths of downloads that deserialized successfully. CreateBackup moves exactly these
        /// files.
        /// </summary>
        private List<String> _originalFiles = new List<String>();
        /// <summary>
        /// Maps "IBAN_MMyyyy" to every fetch for that account and month, from new downloads and
        /// from the existing import file alike. Each key becomes one output file
        /// Import/&lt;key&gt;.txt.
        /// </summary>
        private Dictionary<String,List<BankTurnovers>> _bankKontoUmsaetze = new Dictionary<String,List<BankTurnovers>>();
        /// <summary>
        /// Supplies the column positions (GetFieldPosition), the minimum column count (MaxField)
        /// and the write order (GetFieldAt) used by both the reader and the writer.
        /// </summary>
        private AOCBankingUmsatzFieldConfiguration _fieldConfiguration = new AOCBankingUmsatzFieldConfiguration(false);
        /// <summary>
        /// Chooses the log level once: with tracing enabled in the field configuration, information
        /// and warnings are logged as well as errors; otherwise only errors are logged.
        /// </summary>
        public AOCBankingTurnoverProcessor(String kontoAuszugRootPath,String logFile)
        {
           this._kontoauszugRootPath = kontoAuszugRootPath;
            if (_fieldConfiguration.isTracingEnabled())
            {
                this._tracer = new AOCBankingProcessorLogWriter(logFile, AOCBankingProcessorLogWriter.LogLevel.ERRORSWARNINGSINFORMATIONS);

            }
            else
            {
                this._tracer = new AOCBankingProcessorLogWriter(logFile, AOCBankingProcessorLogWriter.LogLevel.ERRORS);

            }
            //fals der Ordnerpfad zum Kontoauszug nicht mit einem Backslash endet, diesen hinzufügen
            if (!_kontoauszugRootPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                // For example, a root of "C:\K" becomes "C:\K\"; a root that already ends with the
                // separator is left as is.
                this._kontoauszugRootPath += Path.DirectorySeparatorChar;
            }
        }

        /// <summary>Methode die den Vorgang Dorrinex Bank Import ausführt.  </summary>
        /// <remarks>
        /// Beim Analysieren der Daten tritt ein Fehler auf falls <c>false</c> zurückgegeben wird.<br/> 
        /// Die aufgetretenen Fehler werden in <paramref name="errorMessages"/> zurückgegeben. </remarks>
        public bool Convert(ref String errorMessages)
        {
            // Starts false; it becomes true only after AnalyzeNewFiles succeeds.
            bool retVal = false;
            _tracer.TraceInfo("Schritt 1: Neue Umsatz - Dateien (Abrufdateien) analysieren.");
            // AnalyzeNewFiles returns true unless an exception escapes it. The condition below
            // therefore depends mainly on whether at least one download produced a key.
            retVal= AnalyzeNewFiles();
            // If no download could be grouped, existing import files are not read or rewritten and
            // no download is moved.
            if (retVal && _bankKontoUmsaetze.Count > 0)
            {
                _tracer.TraceInfo("Schritt 2: Bereits bestehende Import - Dateien analysieren.");
                // Runs after the new downloads are grouped, so rows from an existing file are
                // appended to a list that may already hold new fetches with the same key.
                // SortUmsaetze puts them into order later.
                retVal=AnalyzeExistingFiles();

                if (retVal)
                {
                    _tracer.TraceInfo("Schritt 3: Schreiben der Import - Dateien.");
                    // The result of WriteFiles is not assigned to retVal, so the return value
                    // reflects only the two analysis steps.
                    WriteFiles();


                }
              

            }
            else
            {
                _tracer.TraceInfo("Keine neuen Umsatzdateien vorhanden, es findet keine Zusammenführung statt.");
            }
           
            List<string> l = new();
            // Collects the errors the tracer recorded in every step of this run.
            l = _tracer.GetErrors();

            StringBuilder sb = new StringBuilder();

            foreach (string s in l)
            {
                
                // Removes line feeds inside each message so that each error takes exactly one line
                // of the result. Carriage returns are kept.
                sb.AppendLine(s.Replace("\n",""));

            }

            // Overwrites whatever the caller passed in. When no errors were recorded, the result
            // is an empty string.
            errorMessages = sb.ToString();

            return retVal;
        }

        /// <summary>Methode zum Einlesen der bestehenden Import Datei (falls vorhanden). </summary>
        /// <remarks>Mehrere neue Abrufdateien können für den Konto-IBAN aber die gleiche Kontoauszugsnummer aufweisen. Diese müssen mit den vorhandenen zusammengeführt werden. Daher müssen zuerst die bestehenden Dateien eingelesen werden.</remarks>
        private bool AnalyzeExistingFiles()
        {
            // Set to false when any file fails to read. The loop still continues with the
            // remaining files.
            bool retVal = true;
            String importPath = _kontoauszugRootPath;
            importPath = Path.Combine(importPath,IMPORT);
            _tracer.TraceInfo("Bereits bestehende Merge Files im Ordner " +importPath+ " werden eingelesen.");
            if (Directory.Exists(importPath))
            {
                // EnumerateFiles without a search option lists only the top level of the Import
                // folder. Subfolders are not read.
                String[] importFiles = Directory.EnumerateFiles(importPath).ToArray();
                foreach (String importFile in importFiles)
                {
                    String fileName = importFile;
                    // Leaves only the file name. For example, "C:\K\Import\DE1_2.txt" becomes
                    // "DE1_2.txt" for a root of "C:\K\".
                    fileName = fileName.Replace(importPath+Path.DirectorySeparatorChar, "");
                    _tracer.TraceInfo("Datei gefunden: " + fileName);
                    // Both the prefix and the extension are compared case-insensitively, so
                    // "de1_2.TXT" is accepted too.
                    if ((fileName.StartsWith("DE",true,null) || fileName.StartsWith("AT",true,null)) && fileName.EndsWith(".txt",true,null))
                    {
                        String? key;
                        // Names that do not split into exactly two parts at '_' are skipped.
                        // GenerateKey has already logged a warning for them.
                        if (!GenerateKey(fileName, out key)) {
                            continue;                        
                        }
                       
                        List<BankTurnovers>? umsatzliste = null;
                        _tracer.TraceInfo("Suchen einer passenden Liste für Schlüssel: " + key);
                        // A key created by AnalyzeNewFiles is reused here, so the old and new
                        // fetches of one month end up in the same output file.
                        if (!FindMatchingList(key, out umsatzliste))
                        {
                            umsatzliste = new();
                            this._bankKontoUmsaetze.Add(key, umsatzliste);
                            _tracer.TraceInfo("Keine Liste gefunden, Neuanlage für den Schlüssel: " + key);

                        }

                        
                        if (umsatzliste == null) { 
                            continue;
                        }
                        _tracer.TraceInfo("Versuch, die Datei " + importFile + " zum Lesen zu öffnen.");
                        try
                        {
                              // Code page 1252 must match the encoding WriteDORRINEXUmsaetze uses,
                              // or umlauts will not read back correctly.
                              using (StreamReader sr = new StreamReader(importFile, Encoding.GetEncoding(1252)))
                                {//Datei korrekt geöffnet

                                // A new BankTurnovers starts whenever the Schecknummer column
                                // changes from one row to the next. Rows of one fetch must
                                // therefore be adjacent: the sequence 7,7,8,8 yields two fetches,
                                // while 7,8,7 yields three.
                                int fetchNumber = 0;
                                int lastFetchNumber = 0;
                                // TryParse here uses de-DE, the culture the writer formats the
                                // balance with, so "1234,5" reads back as 1234.5 on any system.
                                // An unparsable balance becomes 0.
                                Double saldo = 0.0;
                                // Restarts at 0 for each fetch, so orderNumber is renumbered in
                                // file order.
                                int umsatzsortierung = 0;
                                BankTurnovers? umsatz = null;
                                // 1-based line counter, used only in the warning for short rows.
                                int lines = 1;
                                    while (!sr.EndOfStream)
                                    { //für jede Zeile
                                       String[] singleValue;
                                       // The writer removes ';' only from the name and purpose
                                       // columns. A ';' inside any other value would shift the
                                       // columns of that row.
                                       singleValue = sr.ReadLine().Split(';'); //Split the line

                                         //Die Zeile enthält die notwendigen Felder
                                         if (singleValue.Length >= _fieldConfiguration.MaxField)
                                        {
                                       
                                            Double.TryParse(singleValue[_fieldConfiguration.GetFieldPosition("SaldoFeld")], NumberStyles.Float | NumberStyles.AllowThousands, new CultureInfo(GERMANCULTURE), out saldo);
                                            // A Schecknummer that does not parse becomes 0.
                                            Int32.TryParse(singleValue[_fieldConfiguration.GetFieldPosition("Schecknummer")],out fetchNumber);
                                            if (fetchNumber != lastFetchNumber)
                                            {
                                                // The account data and the fetch reference are taken
                                                // from the first row of each fetch. Later rows of
                                                // the same fetch do not change them.
                                                umsatz = new();
                                                umsatz.bankaccount = new();
                                                umsatz.bankaccount.bankCode = singleValue[_fieldConfiguration.GetFieldPosition("Bankleitzahl")];
                                                umsatz.bankaccount.iban = singleValue[_fieldConfiguration.GetFieldPosition("IBAN")];
                                                umsatz.bankaccount.accountNumber = singleValue[_fieldConfiguration.GetFieldPosition("Bankkonto")];
                                                umsatz.fetch = new();
                                                umsatz.fetch.fetchNumber = fetchNumber;
                                                umsatz.fetch.source = HERKUNFT;
                                                umsatz.fetch.organizationId = ORGAID;
                                                umsatz.fetch.referenceId = singleValue[_fieldConfiguration.GetFieldPosition("Abrufreferenz")];
                                                lastFetchNumber = fetchNumber;

                                                umsatzsortierung = 0;
                                                umsatzliste.Add(umsatz);
                                            }
                                            //Salden unterscheiden
                                            String verwendungszweck = singleValue[_fieldConfiguration.GetFieldPosition("Vwz1")];
                                        // Any other purpose makes this a turnover row, including
                                        // an empty one.
                                        if (!verwendungszweck.Equals(ANFANGSSALDO) && !verwendungszweck.Equals(ENDSALDO))
                                        {//Umsatzzeile, kein Saldo
                                           //Umsatzzeile
                                           Turnover turnover = new();


                                            Double value = 0.0;
                                            // An amount that does not parse becomes 0. The
                                            // writer's de-DE output such as "1234,5" reads back as
                                            // 1234.5.
                                            Double.TryParse(singleValue[_fieldConfiguration.GetFieldPosition("Betrag")], NumberStyles.Float | NumberStyles.AllowThousands, new CultureInfo(GERMANCULTURE), out value);
                                                turnover.amount = value;
                                           // An empty date column leaves bookingDateUtc unset.
                                           // Text that is not in dd.MM.yyyy makes ParseExact
                                           // throw, and the catch below marks the whole file as
                                           // failed.
                                           if (singleValue[_fieldConfiguration.GetFieldPosition("Buchungsdatum")].Length > 0)
                                            {
                                                DateTime buchungsdatum = DateTime.ParseExact(singleValue[_fieldConfiguration.GetFieldPosition("Buchungsdatum")], GERMANDATEFORMAT, new CultureInfo(GERMANCULTURE));
                                                turnover.bookingDateUtc = buchungsdatum.ToString(TIMESTAMPFORMAT);
                                            }
                                            if (singleValue[_fieldConfiguration.GetFieldPosition("Wertstellung")].Length > 0)
                                            {
                                                DateTime wertstellung = DateTime.ParseExact(singleValue[_fieldConfiguration.GetFieldPosition("Wertstellung")], GERMANDATEFORMAT, new CultureInfo(GERMANCULTURE));
                                                turnover.valueDateUtc = wertstellung.ToString(TIMESTAMPFORMAT);
                                            }
                                            
                                            turnover.name = singleValue[_fieldConfiguration.GetFieldPosition("Absender1")];
                                            // Post-increment: the first turnover of a fetch gets
                                            // 0, the next 1, and so on.
                                            turnover.orderNumber = umsatzsortierung++;
                                            turnover.referenceId = singleValue[_fieldConfiguration.GetFieldPosition("Umsatzreferenz")];
                                            turnover.currency = singleValue[_fieldConfiguration.GetFieldPosition("Waehrungskuerzel")];
                                            turnover.purpose = verwendungszweck;
                                            // Every turnover read back carries the balance of its
                                            // own row and is flagged as having one.
                                            turnover.balance = saldo;
                                            turnover.hasBalance = true;
                                            turnover.transactionCodeText = singleValue[_fieldConfiguration.GetFieldPosition("GVTextSLText")];
                                            turnover.transactionCode= singleValue[_fieldConfiguration.GetFieldPosition("GVTextSL")];
                                            turnover.otherPartyAccount = singleValue[_fieldConfiguration.GetFieldPosition("AbsenderBankkonto")];
                                            umsatz.turnover.Add(turnover);
                                        }
                                        else
                                        {
                                            //Saldenzeile
                                            String saldoDatum = "";
                                            if (singleValue[_fieldConfiguration.GetFieldPosition("Buchungsdatum")].Length > 0)
                                            {
                                                DateTime buchungsdatum = DateTime.ParseExact(singleValue[_fieldConfiguration.GetFieldPosition("Buchungsdatum")], GERMANDATEFORMAT, new CultureInfo(GERMANCULTURE));
                                                saldoDatum = buchungsdatum.ToString(TIMESTAMPFORMAT);
                                            }
                                            // Balance rows only fill the fetch's start or end
                                            // fields and are not added to the turnover list. The
                                            // writer inserts exactly one row of each kind again,
                                            // so a read-and-write cycle does not duplicate them.
                                            if (verwendungszweck.Equals(ANFANGSSALDO))
                                            {
                                                umsatz.fetch.startBalance = saldo;
                                                umsatz.fetch.hasStartBalance = true;
                                                umsatz.fetch.fromDateUtc = saldoDatum;
                                            }
                                            else if (verwendungszweck.Equals(ENDSALDO))
                                            {
                                                umsatz.fetch.endBalance = saldo;
                                                umsatz.fetch.hasEndBalance = true;
                                                umsatz.fetch.toDateUtc = saldoDatum;
                                            }
                                        }
                                     }
                                        else
                                        {
                                            // Rows with fewer than MaxField columns are skipped
                                            // with a warning and do not stop the file.
                                            _tracer.TraceWarning("Zeile " + lines+ ": Die Zeile wird ignoriert. Grund: Die Zeile muss " + _fieldConfiguration.MaxField + " Felder aufweisen.");

                                        }
                                        lines++;

                                    }//while end
                                }//Datei korrekt geöffnet
                            
                            
                        }
                        catch (Exception e)
                        {
                            // Any exception, such as a date parse or an I/O error, stops reading
                            // this file only. Fetches and turnovers already added from it stay in
                            // the list and are written out later.
                            _tracer.TraceError(e, "Beim Lesen der bereits vorhandenen Import - Datei " + importFile + " ist ein Fehler aufgetreten. Details finden Sie in der Datei " + _tracer.GetLogFileName());
                            retVal = false;
                        }//End of try-catch
                        
                    } else
                    {//keine valide Datei
                        // Files that fail the name check are only logged. They stay in place and
                        // are overwritten only if a key with the same name is written.
                        _tracer.TraceInfo("Datei wird ignoriert. (Die Datei beginnt nicht mit \"DE\" bzw. \"AT\" und / oder endet nicht mit .txt)");
                    }





                }//Foreach end
            }//DirecttoryExists
            else
            {
                // With no Import folder, only the new downloads are written; WriteFiles creates
                // the folder.
                _tracer.TraceInfo("Das Import - Verzeichnis ist nicht vorhanden, es liegen daher keine bestehenden Dateien vor.");
            }
                
              
            
            // True only if every matching file was read without an exception.
            return retVal;
        }

        /// <summary>
        /// Turns an import file name into its dictionary key by removing the extension and
        /// requiring exactly one '_'. For example, "DE1_2.txt" gives "DE1_2", while "DE1_2_3.txt"
        /// and "DE1.txt" are rejected. A null name returns false without a warning, and key stays
        /// null whenever false is returned.
        /// </summary>
        private bool GenerateKey(String? file, out String key)
        {
            bool retVal = false;
            key = null;
            if (file != null)
            {
                // Replace removes every occurrence, but only in these two casings; a name ending
                // in ".Txt" keeps its extension.
                file = file.Replace(".txt", "");
                file = file.Replace(".TXT", "");
                String[] keyParts=file.Split('_');
                if (keyParts.Length == 2)
                {
                    // Rejoining the two parts gives the name without its extension, which matches
                    // the key format "IBAN_MMyyyy" that AnalyzeNewFiles builds.
                    key = keyParts[0] + "_" + keyParts[1];
                    retVal=true;
                }
                else
                {
                    //Warning key nicht vollständig
                    _tracer.TraceWarning("Der Aufbau des Dateinamens " + file + " ist nicht korrekt, die Datei wird ignoriert.");
                }
            }
            return retVal;
        }

        /// <summary>
        /// Looks up the list for a key. It returns false with umsaetze null when the key is null or
        /// unknown, and callers then create and add a new list.
        /// </summary>
        private bool FindMatchingList(String? key, out List<BankTurnovers>? umsaetze)
        {
            //Ergebnis vorbelegen
            bool retVal = false;
            umsaetze = null;
            if (key != null)
            {

                if (_bankKontoUmsaetze.TryGetValue(key, out umsaetze))
                {
                    retVal = true;
                }
            }

            return retVal;
        }

    
    /// <summary>
    /// Deserializes every file in the download folder and files each fetch under a key made from
    /// its IBAN and the month and year of its first turnover.
    /// </summary>
    private bool AnalyzeNewFiles()
        {
            bool retVal = true;
            String abrufPath = _kontoauszugRootPath;
            abrufPath = Path.Combine(abrufPath, ORIGINALABRUFE);
            //Parameter Listen vorbelegen
            BankTurnovers umsaetze = null;
            // With no download folder, the dictionary stays empty and Convert skips the later
            // steps.
            if (Directory.Exists(abrufPath))
            {
                // Every top-level file is tried, whatever its extension. Files that are not valid
                // downloads are filtered out by the ProtoException handler below.
                String[] xdcFiles = Directory.EnumerateFiles(abrufPath).ToArray<String>();
                foreach (String fetchFile in xdcFiles)
                {
                    try
                    {
                        _tracer.TraceInfo("Datei " + fetchFile + " wird deserialisiert.");

                        // The same umsaetze variable is passed by ref on every iteration.
                        if (BankingUmsatzSerializer.Deserialize(fetchFile, ref umsaetze))
                        {

                            //Datei als erfolgreich verarbeitet markieren
                            this._originalFiles.Add(fetchFile);
                            // The file is already listed for the backup move before its content is
                            // checked. A download without turnovers is therefore moved with the
                            // others but never written to an import file.
                            if (umsaetze != null)
                            {
                                //Den Schlüssel bestehend aus IBAN + Monat / Jahr bilden
                                IEnumerator<Turnover> tmp = umsaetze.turnover.GetEnumerator();
                                // Only the first turnover decides the key. A fetch whose turnovers
                                // span two months is filed entirely under the month of its first
                                // turnover.
                                if (tmp.MoveNext())
                                {
                                    Turnover turnover = tmp.Current;
                                    if (turnover != null)
                                    {
                                        // The key has the form "<iban>_<MMyyyy>", the same as an
                                        // import file name without ".txt".
                                        String key = umsaetze.bankaccount.iban + "_";
                                        // bookingDateUtc must match TIMESTAMPFORMAT exactly. A
                                        // FormatException here is not a ProtoException, so it
                                        // leaves this method and Convert.
                                        DateTime buchungsDatum = DateTime.ParseExact(turnover.bookingDateUtc, TIMESTAMPFORMAT, new CultureInfo(GERMANCULTURE));
                                        key += buchungsDatum.ToString(MMYYYY);
                                        _tracer.TraceInfo("Suchen einer passenden Liste für Schlüssel: " + key);
                                        //Liste suchen
                                        List<BankTurnovers>? umsatzliste = null;
                                        if (!FindMatchingList(key, out umsatzliste))
                                        {
                                            umsatzliste = new();
                                            _bankKontoUmsaetze.Add(key, umsatzliste);
                                            _tracer.TraceInfo("Keine Liste gefunden, Neuanlage für den Schlüssel: " + key);

                                        }


                                        // Several downloads with the same key are appended in
                                        // enumeration order. SortUmsaetze orders them before
                                        // writing.
                                        umsatzliste.Add(umsaetze);
                                        _tracer.TraceInfo("Datei " + fetchFile + " wurde erfolgreich analysiert.");

                                    }

                                }

                            }

                        }
                    }
                    catch (ProtoException)
                    {
                        // The skipped file is not added to _originalFiles, so it stays in the
                        // download folder and is tried again on the next run.
                        _tracer.TraceWarning("Die Datei " + fetchFile + " wird ignoriert, da es sich nicht um eine valide Abrufdatei handelt.");
                    }




                }




            }
            else
            {
                _tracer.TraceInfo("Der Originalabrufordner " + abrufPath + " ist nicht vorhanden.");
            }
            // retVal is never changed, so the method returns true unless an exception escapes.
            return retVal;
        }

        /// <summary>
        /// Sorts every list in place by fetch number before writing, so the fetches in an output
        /// file appear in ascending fetch-number order whether they came from a download or from
        /// the existing file.
        /// </summary>
        private void SortUmsaetze()
        {
            _tracer.TraceInfo("Sortieren der Listen nach Kontoauszugsnummer");
            foreach (KeyValuePair<String, List<BankTurnovers>> e in _bankKontoUmsaetze)
            {
                _tracer.TraceInfo("Sortiere Liste für Schlüssel " + e.Key);
                List<BankTurnovers> values = e.Value;
                if (values != null)
                {
                    values.Sort((x1,x2)=> 
                    {
                        // Ascending order. List.Sort is not stable, so fetches with equal fetch
                        // numbers, such as the same fetch from a download and from the import
                        // file, can end up in either order.
                        return x1.fetch.fetchNumber.CompareTo(x2.fetch.fetchNumber);                      
                    });
                }
            }
        }

        /// <summary>
        /// Writes one file per dictionary key and triggers the backup only when all writes
        /// succeeded.
        /// </summary>
        private bool WriteFiles()
        {
            bool retVal = true;
            //Die Liste nach den Kontoauszugsnummern sortieren
            SortUmsaetze();
            //Prüfen, ob der Ordner existiert
            if (!Directory.Exists(_kontoauszugRootPath + "Import" + Path.DirectorySeparatorChar))
            {
                _tracer.TraceInfo("Der Ordner " + _kontoauszugRootPath + "Import\\ existiert noch nicht und wird angelegt.");
                // CreateDirectory also creates any missing parent folders.
                Directory.CreateDirectory(_kontoauszugRootPath + "Import" + Path.DirectorySeparatorChar);

            }
            //Für jedes Konto eine Datei schreiben
            foreach (KeyValuePair<String, List<BankTurnovers>> e in _bankKontoUmsaetze)
            {
                //Wert aus dem Key-> Value Pair auslesen
                List<BankTurnovers> values = e.Value;
                //Ist ein Wert geliefert worden?

                if (values != null)
                {
                    // The log text uses a literal backslash, while the real path below uses the
                    // platform's directory separator.
                    _tracer.TraceInfo("Schreibe Datei " + _kontoauszugRootPath + "Import\\" + e.Key + ".txt");
                    // For example, the key "DE1_2" under root "C:\K\" gives
                    // "C:\K\Import\DE1_2.txt".
                    String outputFile = _kontoauszugRootPath + "Import" + Path.DirectorySeparatorChar + e.Key + ".txt";
                    // The write call comes before "&& retVal", so every file is still attempted
                    // after an earlier one failed.
                    retVal=WriteDORRINEXUmsaetze(values, outputFile) && retVal;

                }//End of if Werte vorhanden

            }//End of foreach-loop über Key-Value Pairs
            // If any write failed, the downloads stay in their folder and are read again on the
            // next run.
            if (retVal)
            {
                //Verschieben der Abrufdateien in das Sicherungsverzeichnis
                CreateBackup();
            }
            return retVal;
        }

        /// <summary>
        /// Moves each download in _originalFiles into the backup folder by copying it and then
        /// deleting the source.
        /// </summary>
        private void CreateBackup()
        {
            _tracer.TraceInfo("Verschieben der Originalabrufe in das Verzeichnis " + _kontoauszugRootPath + "Sicherung V2\\");
            // The folder name equals SICHERUNG; the root already ends with a separator.
            String backUpPath = _kontoauszugRootPath + "Sicherung V2" + Path.DirectorySeparatorChar;
            //prüfen, ob das Backup-Verzeichnis existiert, falls nicht, anlegen.
            if (!Directory.Exists(backUpPath))
            {
                Directory.CreateDirectory(backUpPath);
            }

            //Quellpfad: _kontoauszugRootPath + "Orgabrufe V2\\"
            //Zielpfad: backUpPath
            //eingelesene Files kopieren
            foreach (String file in _originalFiles)
            {
                // The target is built by prefixing the full source path and then removing the
                // download folder part. For root "C:\K\" and file "C:\K\Orgabrufe V2\a.xdc", the
                // target first becomes "C:\K\Sicherung V2\C:\K\Orgabrufe V2\a.xdc" and then
                // "C:\K\Sicherung V2\a.xdc".
                String target = backUpPath + file;
                String source = _kontoauszugRootPath;
                source += "Orgabrufe V2" + Path.DirectorySeparatorChar;
                target = target.Replace(source, "");
                bool kopiert = false;
                try
                {
                    // Overwrites a backup of the same name.
                    File.Copy(file, target, true);
                    kopiert = true;
                }
                catch (IOException)
                {
                    // The error below names the file; the other downloads are still moved.
                }
                finally
                {
                    // The source is deleted only if it was copied; an older backup of the same
                    // name does not count.
                    if(kopiert && File.Exists(target))
                    {
                        // The delete happens only after a successful copy, so a download is never
                        // lost without a copy in the backup folder.
                        File.Delete(file);
                    } 
                    else
                    {
                        // Exceptions other than IOException also pass through this finally block.
                        // They reach this branch first and then leave the method, so the remaining
                        // downloads are not processed.
                        _tracer.TraceError("Die Abrufdatei " + file + " konnte nicht nach " + target + " verschoben werden, stellen Sie sicher, dass die Datei vor dem erneuten Aufruf des Banking - Imports verschoben wird!");
                    }

                    

                }


            }






        }


        /// <summary>Methode zum Schreiben einer CSV Datei im DORRINEX Format. </summary>
        private bool WriteDORRINEXUmsaetze(List<BankTurnovers> listUmsaetze,String outputPath)
        {
            // False when any exception occurs while the file is written.
            bool retVal = true;
            try
            {
                // Opens with append false, so an existing import file is replaced in full. Code
                // page 1252 must match the reader in AnalyzeExistingFiles.
                using (StreamWriter sw = new StreamWriter(outputPath, false, Encoding.GetEncoding(1252)))
                {
                    //Festlegen der kulturspezifischen Einstellungen für die Ausgabe / Konvertierung der Daten
                    CultureInfo germanCulture = new(GERMANCULTURE);

                    //Iterate through List and create a line with Dorrinex Fields
                    foreach (BankTurnovers umsatz in listUmsaetze)
                    {
                        //Saldo von Datum Sa.
                        Turnover saldoanfang = new();
                        // Balance rows carry amount 0. Only their purpose and balance columns tell
                        // them apart from turnovers.
                        saldoanfang.amount = 0.0;
                        // When the fetch has no start date, the date columns of this row are
                        // written empty because of the null and length checks below.
                        saldoanfang.bookingDateUtc = umsatz.fetch.fromDateUtc;
                        saldoanfang.valueDateUtc = umsatz.fetch.fromDateUtc;
                        saldoanfang.name = "";
                        saldoanfang.orderNumber = 0;
                        saldoanfang.balance = umsatz.fetch.startBalance;
                        saldoanfang.hasBalance = true;
                        saldoanfang.referenceId = "";
                        saldoanfang.purpose = ANFANGSSALDO;
                        saldoanfang.currency = "";
                        saldoanfang.transactionCode = "";
                        saldoanfang.transactionCodeText = "";
                        saldoanfang.otherPartyAccount = "";
                
                        Turnover saldoende = new();
                        saldoende.amount = 0.0;
                        saldoende.bookingDateUtc = umsatz.fetch.toDateUtc;
                        saldoende.valueDateUtc = umsatz.fetch.toDateUtc;
                        saldoende.name = "";
                        saldoende.orderNumber = 0;
                        saldoende.balance = umsatz.fetch.endBalance;
                        saldoende.hasBalance = true;
                        saldoende.referenceId = "";
                        saldoende.purpose = ENDSALDO;
                        saldoende.currency = "";
                        saldoende.transactionCode = "";
                        saldoende.transactionCodeText = "";
                        saldoende.otherPartyAccount = "";

                        //Anfangs- und Endsalden an der 1. bzw. letzten Stelle hinzufügen
                        umsatz.turnover.Insert(0, saldoanfang);
                        // The two rows are inserted into umsatz.turnover itself. After writing,
                        // the in-memory fetches contain the balance rows, and writing the same
                        // objects again would add two more.
                        umsatz.turnover.Add(saldoende);

                        foreach (Turnover verbuchung in umsatz.turnover)
                        {
                            // Each turnover gets its own line. Columns follow the configured
                            // order, and every field is followed by a separator except the one at
                            // index MaxField.
                            StringBuilder umsatzZeile = new();
                            String outEntry;
                            int i = 0;
                            Boolean lastIteration = false;
                            // GetFieldAt drives the column order. The loop visits indices from 0
                            // upward until it returns false.
                            while (_fieldConfiguration.GetFieldAt(i,out outEntry))
                            {
                                // No separator is appended after the field at index MaxField, so
                                // that column ends the line.
                                lastIteration = (_fieldConfiguration.MaxField== i);
                                String fieldType = "";
                                // A configuration entry may have several '|' parts; only the first
                                // part, the field type, chooses the column.
                                string[] configEntry = outEntry.Split('|');
                                if (configEntry != null && configEntry.Length > 0)
                                {
                                    fieldType = configEntry[0];
                                }

                                // A field type not listed below produces an empty column, so the
                                // number of columns stays the same.
                                switch (fieldType)
                                {
                                    // Belegdatum and Buchungsdatum are both taken from
                                    // bookingDateUtc, converted back to dd.MM.yyyy.
                                    case "Belegdatum":
                                        if (verbuchung.bookingDateUtc != null && verbuchung.bookingDateUtc.Length > 0)
                                        {
                                            DateTime tmp = DateTime.ParseExact(verbuchung.bookingDateUtc, TIMESTAMPFORMAT, germanCulture);
                                            umsatzZeile.Append(tmp.ToString(GERMANDATEFORMAT));
                                        }
                                        if (!lastIteration)
                                        {
                                            umsatzZeile.Append(FIELDSEPARATOR);
                                        }
                                        break;
                                    case "Betrag":
                                        // de-DE formatting with the default format writes no
                                        // thousands separator. For example, 1234.5 becomes
                                        // "1234,5" and -12.3 becomes "-12,3".
                                        umsatzZeile.Append(verbuchung.amount.ToString(new CultureInfo(GERMANCULTURE)));
                                        if (!lastIteration)
                                        {
                                            umsatzZeile.Append(FIELDSEPARATOR);
                                        }

                                        break;
                                    case "Buchungsdatum":
                                        if (verbuchung.bookingDateUtc != null && verbuchung.bookingDateUtc.Length > 0)
                                        {
                                            DateTime tmp = DateTime.ParseExact(verbuchung.bookingDateUtc, TIMESTAMPFORMAT, germanCulture);
                                            umsatzZeile.Append(tmp.ToString(GERMANDATEFORMAT));
                                        }
                                        if (!lastIteration)
                                        {
                                            umsatzZeile.Append(FIELDSEPARATOR);
                                        }

                                        break;
                                    case "Absender1":
                                        String absender = verbuchung.name;
                                        // Removing ';' keeps the name from creating extra columns,
                                        // and line breaks become spaces so the record stays on one
                                        // line.
                                        absender = absender.Replace(";", "");
                                        absender = absender.Replace("\r\n", " ");
                                        absender = absender.Replace("\n", " ");


                                        umsatzZeile.Append(absender);
                                        if (!lastIteration)
                                        {
                                            umsatzZeile.Append(FIELDSEPARATOR);
                                        }

                                        break;
                                    case "AbsenderBankkonto":
                                        umsatzZeile.Append(verbuchung.otherPartyAccount);
                                        if (!lastIteration)
                                        {
                                            umsatzZeile.Append(FIELDSEPARATOR);
                                        }

                                        break;

                                    case "Schecknummer":
                                        // The fetch number, not a cheque number, goes into this
                                        // column. The reader uses it to split rows back into
                                        // fetches.
                                        umsatzZeile.Append(umsatz.fetch.fetchNumber);
                                        if (!lastIteration)
                                        {
                                            umsatzZeile.Append(FIELDSEPARATOR);
                                        }
                                        break;
                                    case "Bankleitzahl":
                                        umsatzZeile.Append(umsatz.bankaccount.bankCode);
                                        if (!lastIteration)
                                        {
                                            umsatzZeile.Append(FIELDSEPARATOR);
                                        }

                                        break;
                                    case "IBAN":
                                        umsatzZeile.Append(umsatz.bankaccount.iban);
                                        if (!lastIteration)
                                        {
                                            umsatzZeile.Append(FIELDSEPARATOR);
                                        }

                                        break;
                                    case "Bankkonto":
                                        umsatzZeile.Append(umsatz.bankaccount.accountNumber);
                                        if (!lastIteration)
                                        {
                                            umsatzZeile.Append(FIELDSEPARATOR);
                                        }

                                        break;
                                    case "SaldoFeld":
                                        // Every row, including turnovers, carries a balance here.
                                        // The reader restores start and end balances from it on
                                        // the balance rows.
                                        umsatzZeile.Append(verbuchung.balance.ToString(new CultureInfo(GERMANCULTURE)));
                                        if (!lastIteration)
                                        {
                                            umsatzZeile.Append(FIELDSEPARATOR);
                                        }

                                        break;
                                    case "Vwz1":
                                        String purpose = verbuchung.purpose;
                                        // The purpose is cleaned like the name. Because the
                                        // purpose also marks balance rows, a turnover whose
                                        // purpose is exactly ANFANGSSALDO or ENDSALDO would be
                                        // read back as a balance row.
                                        purpose = purpose.Replace(";", "");
                                        purpose = purpose.Replace("\r\n", " ");
                                        purpose = purpose.Replace("\n", " ");
                                        umsatzZeile.Append(purpose);
                                        if (!lastIteration)
                                        {
                                            umsatzZeile.Append(FIELDSEPARATOR);
                                        }

                                        break;
                                    case "Waehrungskuerzel":
                                        umsatzZeile.Append(verbuchung.currency);
                                        if (!lastIteration)
                                        {
                                            umsatzZeile.Append(FIELDSEPARATOR);
                                        }

                                        break;
                                    case "Wertstellung":
                                        if (verbuchung.valueDateUtc != null && verbuchung.valueDateUtc.Length > 0)
                                        {
                                            DateTime tmp = DateTime.ParseExact(verbuchung.valueDateUtc, TIMESTAMPFORMAT, germanCulture);
                                            umsatzZeile.Append(tmp.ToString(GERMANDATEFORMAT));
                                        }
                                        if (!lastIteration)
                                        {
                                            umsatzZeile.Append(FIELDSEPARATOR);
                                        }

                                        break;
                                    case "Umsatzreferenz":
                                        umsatzZeile.Append(verbuchung.referenceId);
                                        if (!lastIteration)
                                        {
                                            umsatzZeile.Append(FIELDSEPARATOR);
                                        }

                                        break;
                                    case "Abrufreferenz":
                                        umsatzZeile.Append(umsatz.fetch.referenceId);
                                        if (!lastIteration)
                                        {
                                            umsatzZeile.Append(FIELDSEPARATOR);
                                        }

                                        break;
                                    case "GVTextSL":
                                        umsatzZeile.Append(verbuchung.transactionCode);
                                        if (!lastIteration)
                                        {
                                            umsatzZeile.Append(FIELDSEPARATOR);
                                        }

                                        break;
                                    case "GVTextSLText":
                                        umsatzZeile.Append(verbuchung.transactionCodeText);
                                        if (!lastIteration)
                                        {
                                            umsatzZeile.Append(FIELDSEPARATOR);
                                        }

                                        break;
                                    // Keeps the column positions aligned for entries this writer
                                    // does not fill.
                                    default:
                                        if (!lastIteration)
                                        {
                                            umsatzZeile.Append(FIELDSEPARATOR);
                                        }

                                        break;

                                }//End of switch
                                // Advances to the next configured field; the loop ends when
                                // GetFieldAt returns false.
                                i++;
                            }//End of while


                            // WriteLine ends each record with the platform's newline.
                            sw.WriteLine(umsatzZeile.ToString());
                      
                        }//End of for-each
                    }

                }
            }//End of try
            catch (Exception e)
            {
                // The file was already truncated when it was opened, so after an error it may be
                // left partly written. WriteFiles then skips the backup.
                retVal = false;
                _tracer.TraceError(e,"Beim Schreiben der Import - Datei " + outputPath + " ist ein Fehler aufgetreten. Details finden Sie in der Datei " + _tracer.GetLogFileName());
            }
            return retVal;
        }

     
    }

    /// <summary>
    /// Fifteen int constants from 0 to 14 without gaps, one per name. A new entry needs either the
    /// next number or a renumbering of the others.
    /// </summary>
    public class WellknownAOCPayDataTurnoverFields
    {
        public const int PAYDATAACCOUNTKEY = 0;
        public const int BOOKINGDATEUTC = 1;
        public const int VALUEDATEUTC = 2;
        public const int FETCHNUMBER = 3;
        public const int NAME = 4;
        public const int AMOUNT = 5;
        public const int CURRENCY = 6;
        public const int PURPOSE = 7;
        public const int TURNOVERREFERENCEID = 8;
        public const int FETCHREFERENCEID = 9;
        public const int TRANSACTIONCODE = 10;
        public const int TRANSACTIONCODETEXT = 11;
        public const int OTHERPARTYACCOUNT = 12;
        public const int BALANCE = 13;
        public const int PAYDATAACCOUNT = 14;

    




    }
}
