/*
 * Collects the bank and file parameters that an IKontierungsContainer needs and turns that
 * container's result list into the AuszugTable of a KontoAuszugDS. SetOptions fills most
 * properties from '?'-separated key=value strings, builds a bank list and derives Monat and Jahr
 * from the File name or a BuDatum value. GetBankInfo builds selectable BankInfo entries, either
 * one from those properties or one per backup file whose name matches them. GetAuszugDataSet
 * passes MdNr, File, ConfigFile and the account values to the container from KontierungFactory
 * and, once it reports ReadyForDruck, copies its rows into the table.
 */
using Dorrinex.Configuration;
using Dorrinex.InteropContainer.ReWe;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Dorrinex.Business.ReWe.Import
{
    /// <summary>
    /// Hilfsklasse f체r die Bankbewegungskontierung
    /// </summary>
    public class KontierungsBO
    {
        /// <summary>
        /// Created on the first read of KontierungsContainer; it stays null while the factory
        /// yields no instance, so each read tries again.
        /// </summary>
        IKontierungsContainer _kC;

        /// <summary>
        /// MdntNr
        /// </summary>
        public string MdNr { get; set; }

        /// <summary>
        /// Bankleitzahl
        /// </summary>
        public string BLZ { get; set; }

        /// <summary>
        /// BankKontoNr
        /// </summary>
        public string KontoNr { get; set; }

        /// <summary>
        /// IBAN
        /// </summary>
        public string IBAN { get; set; }

        /// <summary>
        /// Bic
        /// </summary>
        public string Bic { get; set; }

        /// <summary>
        /// Name der Bank
        /// </summary>
        public string BankName { get; set; }

        /// <summary>
        /// Kontonummer aus FiBu
        /// </summary>
        public string FibuKontoNr { get; set; }

        /// <summary>
        /// OnlineKonto
        /// </summary>
        public string OnlineKonto { get; set; }

        /// <summary>
        /// OnlineSachkonto
        /// </summary>
        public string OnlineSachKonto { get; set; }

        /// <summary>
        /// eingelesene Datei
        /// </summary>
        public string File { get; set; }

        /// <summary>
        /// Konfigurationsdatei
        /// </summary>
        public string ConfigFile { get; set; }

        /// <summary>
        /// Aufrufer der Import CLI Methode (Import / Buchen)
        /// </summary>
        public string Ursprung { get; set; }

        public int Monat { get; set; }

        public int Jahr { get; set; }

        /// <summary>
        /// Minimales Buchungsdatum
        /// </summary>
        public DateTime BuDatMin { get; set; }

        /// <summary>
        /// Maximales Buchungsdatum
        /// </summary>
        public DateTime BuDatMax { get; set; }

        /// <summary>
        /// One data set for the object's lifetime; GetAuszugDataSet always returns this instance,
        /// refilled in place.
        /// </summary>
        readonly KontoAuszugDS _resultDataSet;
        /// <summary>
        /// Filled by SetOptions and never cleared, so repeated calls append, and the properties
        /// taken from element 0 keep coming from the first bank ever added.
        /// </summary>
        readonly List<BankInfo> _bankList = new List<BankInfo>();
        /// <summary>
        /// Konstruktor
        /// </summary>
        public KontierungsBO()
        {
            _resultDataSet = new KontoAuszugDS();
        }

        public IKontierungsContainer KontierungsContainer
        {
            get
            {
                if (_kC == null)
                {
                    // The factory's return code is ignored; a failed creation leaves _kC null and
                    // this property then returns null.
                    KontierungFactory.GetKontierung(out _kC);
                }
                return _kC;
            }
        }

        /// <summary>
        /// Ermitteln der Parameter f체r die Kontierung und Anzeige auf der Oberfl채che
        /// Auswahl eines Eintrages und Aufruf des Druckes, wird wiederum ber die Schnittstelle aufgerufen
        /// </summary>
        /// <returns></returns>
        public BankInfo[] GetBankInfo()
        {
            // Ursprung values other than the two below, including null, fall through both branches
            // and give an empty array.
            List<BankInfo> bankInfo = new List<BankInfo>();

            if (Ursprung == "ImportView")
            {
                string sachKto = "";
                // FibuKontoNr takes precedence over OnlineSachKonto; if both are empty the entry
                // gets an empty account.
                if (String.IsNullOrEmpty(FibuKontoNr) == false)
                {
                    sachKto = FibuKontoNr;
                }
                else if (String.IsNullOrEmpty(OnlineSachKonto) == false)
                {
                    sachKto = OnlineSachKonto;
                }
                // Month and year come from Monat and Jahr, which SetOptions sets from the File
                // name or from BuDatum.
                bankInfo.Add(new BankInfo(BLZ, "", KontoNr, sachKto, "", Monat, Jahr, IBAN, Bic, BuDatMin, BuDatMax));
            }
            else if (Ursprung == "BuchenView")
            {
                try
                {
                    StringBuilder sbPath = new StringBuilder(1024);
                    // Reads the directory configured under SRZIMPORT into sbPath with a buffer
                    // size of 1024; the backuprz subfolder is then appended directly to that text.
                    ConfigValues.DestinationManagerGetValue("SRZIMPORT", sbPath, 1024);
                    sbPath.Append("backuprz" + Path.DirectorySeparatorChar);
                    DirectoryInfo di = new DirectoryInfo(sbPath.ToString());
                    if (di.Exists)
                    {
                        foreach (FileInfo fileInfo in di.GetFiles())
                        {
                            // Every file except imp_stat.ini is checked; FillBankInfoFromFileName
                            // adds only those whose name matches this object's IBAN, or its BLZ
                            // and KontoNr.
                            if (fileInfo.Name != "imp_stat.ini")
                                FillBankInfoFromFileName(bankInfo, fileInfo.FullName, ImportHerkunft.BUCHEN);
                        }
                    }
                    else
                    {
                        Static.Trace.TraceInformation("Directory not found: " + sbPath);
                    }
                }
                catch (Exception ex)
                {
                    // The exception is logged, and the entries collected before it are still
                    // returned.
                    Static.Trace.TraceInformation("Could GetBankInfo.\n" + ex.ToString());
                }
            }
            return bankInfo.ToArray();
        }
        /// <summary>
        /// Ermitteln der Bankbewegungen f체r den ausgew채hlten Eintrag
        /// </summary>
        /// <returns></returns>
        public KontoAuszugDS GetAuszugDataSet()
        {
            try
            {
                // The container loads the movements itself from File using ConfigFile; OnlineKonto
                // is the whole raw onlineKonto string given to SetOptions.
                KontierungsContainer.FillDataListFromFile(MdNr, File, ConfigFile, FibuKontoNr, OnlineKonto);

                // Only when the container reports ReadyForDruck is the table replaced; otherwise,
                // or after a logged exception, the rows from the previous fill are returned
                // unchanged.
                if (KontierungsContainer.ReadyForDruck)
                {
                    FillAuszugsDataSetFromKontierungsInfo();
                }
            }
            catch (Exception ex)
            {
                Static.Trace.TraceInformation("Could not GetAuszugDataSet.\n" + ex.ToString());
            }
            return _resultDataSet;
        }
        /// <summary>
        /// Aufbereiten der Optionsdaten der Schnittstelle
        /// </summary>
        /// <param name="options"></param>
        /// <param name="banken"></param>
        /// <param name="onlineKonto"></param>
        public void SetOptions(string options, string banken, string onlineKonto)
        {
            // options is a '?'-separated list of key=value pairs, e.g.
            // 'MdNr=12?File=100_200_32024.txt?Ursprung=ImportView'. Each recognized key, matched
            // case-sensitively with its '=', overwrites its property, so a later duplicate wins;
            // unknown keys are ignored.
            string[] paStrings = options.Split('?');
            foreach (string par in paStrings)
            {
                int index = par.IndexOf('=');
                if (par.StartsWith("MdNr="))
                    MdNr = par.Substring(index + 1);

                if (par.StartsWith("File="))
                {
                    File = par.Substring(index + 1);
                    // Sets Monat and Jahr from the file name at once; a BuDatum key of valid
                    // length later in the string overrides them, while one placed earlier is
                    // overridden.
                    GetMonatJahrFromFileName();
                }

                if (par.StartsWith("ConfigFile="))
                    ConfigFile = par.Substring(index + 1);

                if (par.StartsWith("BuDatum="))
                    GetBuchungsMonatJahr(par.Substring(index + 1));

                // BuDatMin and BuDatMax are read in this loop before the bank list below is built,
                // since every BankInfo created there copies them.
                if (par.StartsWith("BuDatMin="))
                    BuDatMin = GetDateTime(par.Substring(index + 1));

                if (par.StartsWith("BuDatMax="))
                    BuDatMax = GetDateTime(par.Substring(index + 1));

                if (par.StartsWith("Ursprung="))
                    Ursprung = par.Substring(index + 1);
            }

            string bLZ = "";
            string name = "";
            string kontoNr = "";
            string fiBuKontoNr = "";
            string auszugNr = "";
            string iban = "";
            string bic = "";

            // banken holds bank records in the same '?' format, each closed by an AuszugNr key,
            // e.g. 'BLZ=100?KontoNr=200?IBAN=?AuszugNr=5?FibuKontoNr=4711?AuszugNr=6'. Fields
            // accumulate until AuszugNr, and anything after the last AuszugNr is dropped.
            string[] ibanStrings = banken.Split('?');
            foreach (string iban1 in ibanStrings)
            {
                int index1 = iban1.IndexOf('=');
                if (iban1.StartsWith("BLZ="))
                {
                    bLZ = iban1.Substring(index1 + 1);
                }
                if (iban1.StartsWith("Name="))
                {
                    name = iban1.Substring(index1 + 1);
                }
                if (iban1.StartsWith("KontoNr="))
                {
                    kontoNr = iban1.Substring(index1 + 1);
                }
                if (iban1.StartsWith("FibuKontoNr"))
                {
                    fiBuKontoNr = iban1.Substring(index1 + 1);
                }
                if (iban1.StartsWith("IBAN="))
                {
                    iban = iban1.Substring(index1 + 1);
                }

                if (iban1.StartsWith("Bic="))
                {
                    bic = iban1.Substring(index1 + 1);
                }

                if (iban1.StartsWith("FibuKontoNr="))
                {
                    fiBuKontoNr = iban1.Substring(index1 + 1);
                }
                if (iban1.StartsWith("AuszugNr="))
                {
                    auszugNr = iban1.Substring(index1 + 1);

                    // A record counts as a bank when it has an IBAN, or both KontoNr and BLZ;
                    // otherwise a FibuKontoNr alone gives an entry named Fibukonto, and a record
                    // with neither is dropped. In the example, record one becomes a bank with BLZ
                    // 100 and KontoNr 200, and record two a Fibukonto entry for 4711.
                    if (iban.Length > 0 || ((kontoNr.Length) > 0 && bLZ.Length > 0))
                        _bankList.Add(new BankInfo(bLZ, name, kontoNr, "", auszugNr, 0, 0, iban, bic, BuDatMin, BuDatMax));
                    else if (fiBuKontoNr.Length > 0)
                        _bankList.Add(new BankInfo("", "Fibukonto", "", fiBuKontoNr, "", 0, 0, "", "", BuDatMin, BuDatMax));

                    // Reset here so that no field carries over into the next record.
                    bLZ = "";
                    name = "";
                    kontoNr = "";
                    fiBuKontoNr = "";
                    auszugNr = "";
                    iban = "";
                    bic = "";
                }
            }
            // Only the first list entry feeds BLZ, KontoNr, IBAN and FibuKontoNr, overwriting what
            // was there; with an empty list they keep their previous values.
            if (_bankList.Count > 0)
            {
                BLZ = _bankList[0].BLZ;
                KontoNr = _bankList[0].KontoNr;
                IBAN = _bankList[0].IBAN;
                FibuKontoNr = _bankList[0].FibuKontoNr;
            }

            // OnlineKonto is reset on every call and, when given, holds the whole raw string; only
            // OnlineSachkonto is extracted from it, and OnlineSachKonto keeps its old value when
            // onlineKonto is empty or lacks that key.
            OnlineKonto = "";
            if (String.IsNullOrEmpty(onlineKonto) == false)
            {
                OnlineKonto = onlineKonto;
                string[] onlineKontoStrings = onlineKonto.Split('?');
                foreach (string okonto in onlineKontoStrings)
                {
                    int index2 = okonto.IndexOf('=');
                    if (okonto.StartsWith("OnlineSachkonto="))
                    {
                        OnlineSachKonto = okonto.Substring(index2 + 1);
                    }
                }
            }
        }

        /// <summary>
        /// Reads by position without checking separators: 10 characters as 'dd.MM.yyyy' (e.g.
        /// '15.03.2024' gives Monat 3, Jahr 2024), 7 as 'MM.yyyy' (e.g. '03.2024'). Lengths 8 and 9
        /// set both to 0, unparsable parts become 0, and any other length leaves Monat and Jahr
        /// unchanged.
        /// </summary>
        private void GetBuchungsMonatJahr(string buMonatJahr)
        {
            int monat = 0;
            int jahr = 0;

            if (buMonatJahr.Length > 6 && buMonatJahr.Length < 11)
            {
                if (buMonatJahr.Length == 10)
                {
                    int.TryParse(buMonatJahr.Substring(3, 2), out monat);
                    int.TryParse(buMonatJahr.Substring(6, 4), out jahr);
                }
                else if (buMonatJahr.Length == 7)
                {
                    int.TryParse(buMonatJahr.Substring(0, 2), out monat);
                    int.TryParse(buMonatJahr.Substring(3, 4), out jahr);
                }
                Monat = monat;
                Jahr = jahr;
            }
        }
        /// <summary>
        /// Only 10-character strings are parsed, using the current culture; empty input, any other
        /// length or unparsable text gives the default DateTime, which equals DateTime.MinValue.
        /// </summary>
        private static DateTime GetDateTime(string datum)
        {
            if (String.IsNullOrEmpty(datum))
                return new DateTime();
            if (datum.Length != 10)
                return new DateTime();
            DateTime presult;
            if (DateTime.TryParse(datum, out presult))
                return presult;
            return new DateTime();
        }

        /// <summary>
        /// Splits the file name without extension at '_'. Three or more parts are BLZ, account
        /// number and a date part, e.g. '100_200_32024' gives blz '100', kontoNummer '200' and, for
        /// BUCHEN, monat '3' and jahr '2024'; for IMPORT the date part is returned as monat
        /// untouched and jahr comes from Jahr, and any other herkunft leaves both empty. Two parts
        /// are IBAN and date part; fewer leave every output empty.
        /// </summary>
        private void GetAllFromFileName(string fileName, ImportHerkunft herkunft, out string blz, out string kontoNummer, out string monat, out string jahr, out string iban)
        {
            blz = "";
            kontoNummer = "";
            monat = "";
            jahr = "";
            iban = "";
            string[] filenameArray = Path.GetFileNameWithoutExtension(fileName)?.Split('_');
            if (filenameArray != null)
            {
                if (filenameArray.Length > 2)
                {
                    blz = filenameArray[0];
                    kontoNummer = filenameArray[1];
                    string buDat = filenameArray[2];
                    if (herkunft == ImportHerkunft.BUCHEN)
                    {
                        //Ok, Monat und Jahr aus Buchungsdatum
                        int getMonat, getJahr;
                        ParseBuDatFromString(buDat, out getMonat, out getJahr);
                        monat = getMonat.ToString();
                        jahr = getJahr.ToString();
                    }
                    else if (herkunft == ImportHerkunft.IMPORT)
                    {
                        //Monat und Jahr aus Filename
                        monat = buDat;
                        jahr = Jahr.ToString();
                    }
                }
                else if (filenameArray.Length > 1)
                {
                    //IBAN und monat in filename
                    iban = filenameArray[0];
                    int getMonat;
                    int getJahr;
                    ParseBuDatFromString(filenameArray[1], out getMonat, out getJahr);
                    monat = getMonat.ToString();
                    jahr = getJahr.ToString();
                }
            }
        }

        /// <summary>
        /// Uses the same splitting as GetAllFromFileName but on File and writes Monat and Jahr; a
        /// name with fewer than two parts leaves them unchanged, and a date part that does not
        /// parse sets both to 0.
        /// </summary>
        private void GetMonatJahrFromFileName()
        {
            string[] filenameArray = Path.GetFileNameWithoutExtension(File)?.Split('_');
            if (filenameArray != null)
            {
                if (filenameArray.Length > 2)
                {
                    int getMonat;
                    int getJahr;
                    ParseBuDatFromString(filenameArray[2], out getMonat, out getJahr);
                    Jahr = getJahr;
                    Monat = getMonat;
                }
                else if (filenameArray.Length > 1)
                {
                    int getMonat;
                    int getJahr;
                    ParseBuDatFromString(filenameArray[1], out getMonat, out getJahr);
                    Jahr = getJahr;
                    Monat = getMonat;
                }
            }
        }
        /// <summary>
        /// Takes the leading run of digits and stops at the first other character: five digits are
        /// one month digit plus a four-digit year, six are two plus four, e.g. '032024abc' gives 3
        /// and 2024. Any other count of digits, including none, gives 0 for both.
        /// </summary>
        private static void ParseBuDatFromString(string buDat, out int monat, out int jahr)
        {
            bool done = false;
            string number = "";
            for (int i = 0; i < buDat.Length && !done; i++)
            {
                char c = buDat[i];
                if (char.IsNumber(c))
                {
                    number += c;
                }
                else
                {
                    done = true;
                }
            }
            string monatStr = "";
            string jahrStr = "";
            if (number.Length == 5)
            {
                monatStr = number.Substring(0, 1);
                jahrStr = number.Substring(1, 4);
            }
            if (number.Length == 6)
            {
                monatStr = number.Substring(0, 2);
                jahrStr = number.Substring(2, 4);
            }
            int.TryParse(monatStr, out monat);
            int.TryParse(jahrStr, out jahr);
        }
        private void FillBankInfoFromFileName(List<BankInfo> result, string strFileName, ImportHerkunft herkunft)
        {
            string monat = "";
            string jahr = "";
            string blz;
            string kontoNummer;
            string iban;
            GetAllFromFileName(strFileName, herkunft, out blz, out kontoNummer, out monat, out jahr, out iban);
            long lbuf; int iMonat, iJahr;
            // Parsing through long drops leading zeros, e.g. '000200' becomes '200', and turns an
            // empty or non-numeric part into '0'; BLZ and KontoNr are compared as stored, so they
            // must already be in that form to match.
            long.TryParse(blz, out lbuf);
            blz = lbuf.ToString();
            long.TryParse(kontoNummer, out lbuf);
            kontoNummer = lbuf.ToString();
            // A file matches on a non-empty IBAN equal to IBAN, or on both BLZ and account number;
            // files that do not match are skipped without a log entry.
            if ((String.IsNullOrEmpty(iban) == false && iban == IBAN) || (blz == BLZ && kontoNummer == KontoNr))
            {
                int.TryParse(monat, out iMonat);
                int.TryParse(jahr, out iJahr);
                // Month and year that fail to parse become 0; FileName and Herkunft keep the
                // source file and the call origin on the entry.
                BankInfo bi = new BankInfo(blz, "", kontoNummer, "", "", iMonat, iJahr, iban, "", null, null)
                {
                    FileName = strFileName,
                    Herkunft = herkunft
                };
                result.Add(bi);
            }
        }
        /// <summary>
        /// Aufbereiten der Daten der Bankbewegungen f체r die Aufbereitung
        /// </summary>
        private void FillAuszugsDataSetFromKontierungsInfo()
        {
            // Cleared first so the table holds only the container's current list, one row per
            // KontierungDaten in list order.
            _resultDataSet.AuszugTable.Clear();
            List<KontierungDaten> daten = KontierungsContainer.KontierungDataList;

            if (daten.Count > 0)
            {
                foreach (KontierungDaten da in daten)
                {
                    KontoAuszugDS.AuszugTableRow row = _resultDataSet.AuszugTable.NewAuszugTableRow();
                    row.Typ = da.Typ;
                    uint mdTNr = 0;
                    // A MandantNr that is not a valid unsigned number is stored as 0.
                    uint.TryParse(da.MandantNr, out mdTNr);
                    row.MandantenNr = mdTNr;
                    row.Datum = da.BuDatum;
                    row.Auszugsnummer = da.Auszugsnummer;
                    row.Verwendungszweck = da.Verwendungszweck;
                    row.Soll = da.Soll;
                    row.Haben = da.Haben;
                    row.EmpfaengerOrAbsender = da.EmpfaengerOrAbsender;
                    _resultDataSet.AuszugTable.AddAuszugTableRow(row);
                }
            }
        }
    }
}
