/*
 * Exercises the bank statement import. Each test writes downloads as serialized files into folders
 * under a temporary root: V1 (Bankkontoumsaetze) through Abruf, V2 (BankTurnovers) and PayData
 * (PayPalTurnovers) inline. It then runs the matching processor's Convert, which returns success
 * and reports problems through its ref string, and reads the monthly semicolon-separated files
 * under Import and the backup folders. The constructor switches to de-DE and enables tracing
 * through aocbanking.cfg under ZMISDATA, so warnings reach the log. Einstellung changes
 * configuration values by reflection and is also used by the evaluation tests. Dispose restores
 * culture and settings and deletes the root.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml.Serialization;
using Common.Business.Rechnungswesen.AOCBankingTools;
using Dorrinex.Business.ReWe.Import;
using Dorrinex.Configuration;
using Dorrinex.InteropContainer.ReWe;
using Xunit;

namespace Dorrinex.Tests
{
    /// <summary>Je Test ein eigener Kontoauszugsordner mit Abrufen, die der Test schreibt; Kultur de-DE wie beim Anwender.</summary>
    public class ImportTests : IDisposable
    {
        /// <summary>
        /// Output files are named &lt;IBAN&gt;_&lt;MMYYYY&gt;.txt, so these two accounts keep their
        /// files apart. Sorted by name, the DE02 account comes first.
        /// </summary>
        private const string Iban1 = "DE89370400440532013000";
        private const string Iban2 = "DE02120300000000202051";

        /// <summary>
        /// A fresh root per test instance, removed with all its contents in Dispose.
        /// </summary>
        private readonly string _root = Path.Combine(Path.GetTempPath(), "import-" + Guid.NewGuid().ToString("N"));
        private readonly string _log;
        /// <summary>
        /// Captured in the field initializer, before the constructor changes the culture, so
        /// Dispose can restore it.
        /// </summary>
        private readonly CultureInfo _kultur = Thread.CurrentThread.CurrentCulture;

        public ImportTests()
        {
            Directory.CreateDirectory(_root);
            _log = Path.Combine(_root, "import.log");
            // Under this culture the tests expect amounts in the files with a decimal comma.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            // Tracing an (aocbanking.cfg unter ZMISDATA), damit Warnungen ins Protokoll gehen.
            Directory.CreateDirectory(Path.Combine(_root, "zmis", "Import", "Fibu"));
            File.WriteAllText(Path.Combine(_root, "zmis", "Import", "Fibu", "aocbanking.cfg"), "[Debug]\nTracing=true\n");
            // Set only once the config file exists below it.
            Einstellung("ZMISDATA", Path.Combine(_root, "zmis"));
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = _kultur;
            Einstellung("ZMISDATA", null);
            Einstellung("SRZIMPORT", null);
            Directory.Delete(_root, true);
        }

        internal static void Einstellung(string name, string wert)
        {
            // Reaches ConfigValues' non-public static dictionary. Null removes the entry, and any
            // other value adds or replaces it. The method is internal static so
            // AuswertungstoolTests can redirect DataPath the same way.
            var werte = (Dictionary<string, string>)typeof(ConfigValues).GetProperty("Values", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            if (wert == null)
                werte.Remove(name);
            else
                werte[name] = wert;
        }

        private static string Zeit(string tag)
        {
            // Example: "15.01.2024" becomes "2024-01-15T00:00:00Z[UTC]". T, Z and [UTC] are not
            // format specifiers and are copied literally.
            return DateTime.ParseExact(tag, "dd.MM.yyyy", CultureInfo.InvariantCulture).ToString("yyyy-MM-ddTHH:mm:ssZ[UTC]");
        }

        private string Abruf(string ordner, string iban, int nr, string tag, params double[] betraege)
        {
            var abruf = new Bankkontoumsaetze();
            abruf.bankkonto = new Bankkonto { blz = "37040044", konto = "532013000", iban = iban, bic = "COBADEFFXXX" };
            // The start balance is always 1000 and the end balance is 1000 plus all amounts.
            abruf.bankkontoAbruf = new Bankkontoumsaetze.BankkontoAbruf { lfdAbrufNr = nr, herkunft = "AOC", organizationId = "4711", referenzId = "R" + nr, anfangssaldo = 1000, hasAnfangssaldo = true, endsaldo = 1000 + betraege.Sum(), hasEndsaldo = true, datumVonUtc = Zeit(tag), datumBisUtc = Zeit(tag) };
            double saldo = 1000;
            foreach (double betrag in betraege)
            {
                saldo += betrag;
                // Each turnover carries the running balance, so amounts -20 and 30 give 980 and
                // 1010. The payee name holds a semicolon, the output's field separator, which the
                // tests expect to be dropped.
                abruf.bankkontoUmsaetze.Add(new Bankkontoumsaetze.BankkontoUmsatz { betrag = betrag, saldo = saldo, hasSaldo = true, datumBuchungUtc = Zeit(tag), datumWerterstellungUtc = Zeit(tag), name = "Müller; GmbH", referenzId = "U" + nr, waehrungskuerzel = "EUR", verwendungszweck = "Rechnung " + nr, GeschaeftsvorfallcodeSchluessel = "166", GeschaeftsvorfallcodeText = "Gutschrift" });
            }
            Directory.CreateDirectory(Path.Combine(_root, ordner));
            // Named <IBAN>_<nr>.proto. The path is returned so a test can check or shadow the file
            // later.
            string datei = Path.Combine(_root, ordner, iban + "_" + nr + ".proto");
            BankingUmsatzSerializer.Serialize(abruf, datei);
            return datei;
        }

        private string[][] Zeilen(string datei)
        {
            // Import files are code page 1252 text, and each line is split on semicolons into its
            // fields.
            return File.ReadAllLines(Path.Combine(_root, "Import", datei), Encoding.GetEncoding(1252)).Select(z => z.Split(';')).ToArray();
        }

        [Fact]
        public void V1MergesDownloadsPerAccountAndMonth()
        {
            string fehler = null;
            // First run: download 2 alone creates the January file that the second run merges
            // into.
            Abruf("Orgabrufe", Iban1, 2, "15.01.2024", 1234.5);
            Assert.True(new AOCBankingUmsatzProcessor(_root, _log).Convert(ref fehler));
            Assert.True(File.Exists(Path.Combine(_root, "Import", Iban1 + "_012024.txt")));

            Abruf("Orgabrufe", Iban1, 1, "05.01.2024", -20, 30);
            Abruf("Orgabrufe", Iban1, 3, "03.02.2024", 5);
            Abruf("Orgabrufe", Iban2, 7, "10.01.2024", 7);
            Abruf("Orgabrufe", Iban2, 8, "10.02.2024", 8);
            // A file that cannot be read as a download. The run must still succeed, leave it in
            // place and log a warning.
            File.WriteAllBytes(Path.Combine(_root, "Orgabrufe", "kaputt.proto"), new byte[] { 0xFF, 0xFF, 0xFF, 0xFF }.Concat(Encoding.ASCII.GetBytes(" kein Abruf")).ToArray());
            Assert.True(new AOCBankingUmsatzProcessor(_root, _log).Convert(ref fehler));
            // A successful run leaves the error text empty rather than null.
            Assert.Equal("", fehler);

            // Downloads are grouped per account and month by their dates: one file each for
            // January and February of both accounts.
            Assert.Equal(new[] { Iban2 + "_012024.txt", Iban2 + "_022024.txt", Iban1 + "_012024.txt", Iban1 + "_022024.txt" },
                Directory.GetFiles(Path.Combine(_root, "Import")).Select(Path.GetFileName).OrderBy(n => n));
            // Abruf 1 (neu) vor Abruf 2 (aus der bestehenden Datei), je zwischen Anfangs- und Endsaldo
            string[][] januar = Zeilen(Iban1 + "_012024.txt");
            // Every row has 40 fields.
            Assert.All(januar, z => Assert.Equal(40, z.Length));
            // Download 1, though converted later, comes before download 2, which was already in
            // the file. Each download is framed by ANFANGSSALDO and ENDSALDO rows.
            Assert.Equal(new[] { "1", "1", "1", "1", "2", "2", "2" }, januar.Select(z => z[2]));
            Assert.Equal(new[] { "ANFANGSSALDO", "Rechnung 1", "Rechnung 1", "ENDSALDO", "ANFANGSSALDO", "Rechnung 2", "ENDSALDO" }, januar.Select(z => z[5]));
            // First turnover of download 1: date, amount -20, the payee name without its
            // semicolon, running balance 1000 - 20 = 980, IBAN and currency.
            Assert.Equal(new[] { "05.01.2024", "-20", "Müller GmbH", "980", Iban1, "EUR" }, new[] { januar[1][3], januar[1][10], januar[1][29], januar[1][35], januar[1][36], januar[1][37] });
            // Download 2: amount 1234,5 with a decimal comma and end balance 1000 + 1234,5 =
            // 2234,5.
            Assert.Equal(new[] { "1234,5", "2234,5" }, new[] { januar[5][10], januar[6][35] });
            Assert.Contains((byte)0xFC, File.ReadAllBytes(Path.Combine(_root, "Import", Iban1 + "_012024.txt")));

            // Only the unreadable file stays behind. The five valid downloads, one from the first
            // run and four from the second, move to Sicherung.
            Assert.Equal(new[] { "kaputt.proto" }, Directory.GetFiles(Path.Combine(_root, "Orgabrufe")).Select(Path.GetFileName));
            Assert.Equal(5, Directory.GetFiles(Path.Combine(_root, "Sicherung")).Length);
            Assert.Contains(File.ReadAllLines(_log, Encoding.GetEncoding(1252)), z => z.StartsWith("Warnung: Die Datei") && z.Contains("kaputt.proto"));
        }

        [Fact]
        public void MergingTwiceKeepsTheAmountsUnderAnotherCulture()
        {
            string fehler = null;
            // Invariant culture while converting: the merge must still read and write amounts with
            // a decimal comma.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            Abruf("Orgabrufe", Iban1, 2, "15.01.2024", 1234.5, -483.95);
            new AOCBankingUmsatzProcessor(_root, _log).Convert(ref fehler);
            Abruf("Orgabrufe", Iban1, 1, "05.01.2024", 10);
            Assert.True(new AOCBankingUmsatzProcessor(_root, _log).Convert(ref fehler));
            // A V2 fetch for the same account and month joins the same file.
            var abruf = new BankTurnovers { bankaccount = new BankAccount { iban = Iban1 }, fetch = new Fetch { fetchNumber = 3, startBalance = 1750.55, endBalance = 1751.05, fromDateUtc = Zeit("20.01.2024"), toDateUtc = Zeit("20.01.2024") } };
            abruf.turnover.Add(new Turnover { amount = 0.5, balance = 1751.05, bookingDateUtc = Zeit("20.01.2024"), valueDateUtc = Zeit("20.01.2024"), name = "Schmidt", referenceId = "T3", currency = "EUR", purpose = "Rechnung 3", transactionCode = "166", transactionCodeText = "Gutschrift", otherPartyAccount = Iban2 });
            Directory.CreateDirectory(Path.Combine(_root, "Orgabrufe V2"));
            BankingUmsatzSerializer.Serialize(abruf, Path.Combine(_root, "Orgabrufe V2", "abruf.proto"));
            Assert.True(new AOCBankingTurnoverProcessor(_root, _log).Convert(ref fehler));

            string[][] zeilen = Zeilen(Iban1 + "_012024.txt");
            // Amounts in file order: 10 from download 1, then 1234,5 and -483,95 from download 2,
            // then 0,5 from fetch 3.
            Assert.Equal(new[] { "10", "1234,5", "-483,95", "0,5" }, zeilen.Where(z => z[5].StartsWith("Rechnung")).Select(z => z[10]));
            // Balances: download 1 gives 1000, 1010, 1010. Download 2 gives 1000, then 1000 +
            // 1234,5 = 2234,5, then 2234,5 - 483,95 = 1750,55, ending at 1750,55. Fetch 3 gives
            // 1750,55, 1751,05, 1751,05.
            Assert.Equal(new[] { "1000", "1010", "1010", "1000", "2234,5", "1750,55", "1750,55", "1750,55", "1751,05", "1751,05" }, zeilen.Select(z => z[35]));
        }

        [Fact]
        public void V1KeepsDownloadsWhenAnImportFileCannotBeRead()
        {
            string fehler = null;
            Abruf("Orgabrufe", Iban1, 1, "05.01.2024", 10);
            Directory.CreateDirectory(Path.Combine(_root, "Import"));
            string bestehend = Path.Combine(_root, "Import", Iban1 + "_012024.txt");
            // The existing file has 2 + 1 + 36 = 39 separators, so 40 fields, all empty except a
            // date that does not exist in field 3. Reading it fails: Convert returns false, names
            // the file, leaves the download and never creates Sicherung.
            File.WriteAllText(bestehend, string.Join(";", Enumerable.Repeat("", 3)) + ";31.02.2024" + new string(';', 36), Encoding.GetEncoding(1252));
            Assert.False(new AOCBankingUmsatzProcessor(_root, _log).Convert(ref fehler));
            Assert.Contains(bestehend, fehler);
            Assert.Single(Directory.GetFiles(Path.Combine(_root, "Orgabrufe")));
            Assert.False(Directory.Exists(Path.Combine(_root, "Sicherung")));
        }

        [Fact]
        public void ADownloadWhoseBackupCannotBeWrittenStaysInPlace()
        {
            // die Sicherung gleichen Namens aus einem früheren Lauf lässt sich nicht überschreiben (Platte voll)
            void Sicherung(string ordner, string abruf)
            {
                Directory.CreateDirectory(Path.Combine(_root, ordner));
                // Puts a symbolic link named like the download into the backup folder, pointing at
                // /dev/full, where every write fails for lack of space. This needs the ln tool.
                System.Diagnostics.Process.Start("ln", "-s /dev/full \"" + Path.Combine(_root, ordner, Path.GetFileName(abruf)) + "\"").WaitForExit();
            }
            string fehler = null;
            string v1 = Abruf("Orgabrufe", Iban1, 1, "05.01.2024", 10);
            Sicherung("Sicherung", v1);
            // V1 still reports success, but the download stays in place and its path appears in
            // the error text.
            Assert.True(new AOCBankingUmsatzProcessor(_root, _log).Convert(ref fehler));
            Assert.True(File.Exists(v1));
            Assert.Contains(v1, fehler);

            var bank = new BankTurnovers { bankaccount = new BankAccount { iban = Iban2 }, fetch = new Fetch { fetchNumber = 2, referenceId = "F2", fromDateUtc = Zeit("01.03.2024"), toDateUtc = Zeit("31.03.2024") } };
            bank.turnover.Add(new Turnover { amount = 5, bookingDateUtc = Zeit("12.03.2024"), valueDateUtc = Zeit("12.03.2024"), name = "Schmidt", referenceId = "T1", currency = "EUR", purpose = "Miete", transactionCode = "166", transactionCodeText = "Gutschrift", otherPartyAccount = Iban1 });
            string v2 = Path.Combine(_root, "Orgabrufe V2", "abruf.proto");
            Directory.CreateDirectory(Path.GetDirectoryName(v2));
            BankingUmsatzSerializer.Serialize(bank, v2);
            Sicherung("Sicherung V2", v2);
            // V2 and PayData behave alike; only the kept file and the error text are checked.
            new AOCBankingTurnoverProcessor(_root, _log).Convert(ref fehler);
            Assert.True(File.Exists(v2));
            Assert.Contains(v2, fehler);

            var paypal = new PayPalTurnovers { bankaccount = new BankAccount { accountNumber = "shop@example.org", iban = "PP-1" }, fetch = new Fetch { fetchNumber = 3, source = "AOC", referenceId = "P3", fromDateUtc = Zeit("01.05.2024") } };
            paypal.turnover.Add(new PayPalTurnover { amount = 100, bookingDateUtc = Zeit("02.05.2024"), valueDateUtc = Zeit("02.05.2024"), name = "Kunde", referenceId = "T1", currency = "EUR", purpose = "art: transfer Bestellung 1", transactionCode = "T0006", transactionCodeText = "Zahlung", otherPartyAccount = "kunde@example.org" });
            string payData = Path.Combine(_root, "PayPal", "Orgabrufe PayData", "paypal.proto");
            Directory.CreateDirectory(Path.GetDirectoryName(payData));
            PayPalTurnoverSerializer.Serialize(paypal, payData);
            Sicherung(Path.Combine("PayPal", "Sicherung"), payData);
            // PayData gets the PayPal folder as its root, so its backup folder is
            // PayPal/Sicherung.
            new AOCPayDataTurnoversProcessor(Path.Combine(_root, "PayPal"), _log, "0").Convert(ref fehler);
            Assert.True(File.Exists(payData));
            Assert.Contains(payData, fehler);
        }

        [Fact]
        public void V2WritesTheSenderAccount()
        {
            string fehler = null;
            var abruf = new BankTurnovers();
            abruf.bankaccount = new BankAccount { bankCode = "37040044", accountNumber = "532013000", iban = Iban1 };
            abruf.fetch = new Fetch { fetchNumber = 4, referenceId = "F4", startBalance = 100, endBalance = 150.25, fromDateUtc = Zeit("01.03.2024"), toDateUtc = Zeit("31.03.2024") };
            abruf.turnover.Add(new Turnover { amount = 50.25, balance = 150.25, bookingDateUtc = Zeit("12.03.2024"), valueDateUtc = Zeit("12.03.2024"), name = "Schmidt", referenceId = "T1", currency = "EUR", purpose = "Miete", transactionCode = "166", transactionCodeText = "Gutschrift", otherPartyAccount = Iban2 });
            Directory.CreateDirectory(Path.Combine(_root, "Orgabrufe V2"));
            BankingUmsatzSerializer.Serialize(abruf, Path.Combine(_root, "Orgabrufe V2", "abruf.proto"));

            Assert.True(new AOCBankingTurnoverProcessor(_root, _log).Convert(ref fehler));
            // The month comes from the March dates, giving _032024.
            string[][] zeilen = Zeilen(Iban1 + "_032024.txt");
            Assert.Equal(new[] { "ANFANGSSALDO", "Miete", "ENDSALDO" }, zeilen.Select(z => z[5]));
            // In the start row, field 35 holds the start balance 100 and field 32 stays empty.
            Assert.Equal(new[] { "01.03.2024", "100", "" }, new[] { zeilen[0][3], zeilen[0][35], zeilen[0][32] });
            // Turnover row: fetch number, amount 50,25, the other party's account in field 32, and
            // the fetch and turnover reference ids in the last two fields.
            Assert.Equal(new[] { "4", "50,25", Iban2, "F4", "T1" }, new[] { zeilen[1][2], zeilen[1][10], zeilen[1][32], zeilen[1][38], zeilen[1][39] });
            // The V2 download is backed up in Sicherung V2.
            Assert.Equal(new[] { "abruf.proto" }, Directory.GetFiles(Path.Combine(_root, "Sicherung V2")).Select(Path.GetFileName));
        }

        [Fact]
        public void PayDataWritesAFeeRowExceptForRefunds()
        {
            string fehler = null;
            var abruf = new PayPalTurnovers();
            abruf.bankaccount = new BankAccount { accountNumber = "shop@example.org", iban = "PP-1" };
            // ohne Enddatum: die Zeile ENDSALDO behält ihre leeren Datumsspalten
            abruf.fetch = new Fetch { fetchNumber = 2, source = "AOC", referenceId = "P2", startBalance = 10, endBalance = 104.5, fromDateUtc = Zeit("01.05.2024") };
            abruf.turnover.Add(new PayPalTurnover { amount = 100, amountFee = -2.5, bookingDateUtc = Zeit("02.05.2024"), valueDateUtc = Zeit("02.05.2024"), name = "Kunde", referenceId = "T1", currency = "EUR", purpose = "art: transfer Bestellung 1", transactionCode = "T0006", transactionCodeText = "Zahlung", otherPartyAccount = "kunde@example.org" });
            abruf.turnover.Add(new PayPalTurnover { amount = -3, amountFee = 0.1, bookingDateUtc = Zeit("03.05.2024"), valueDateUtc = Zeit("03.05.2024"), name = "Kunde", referenceId = "T2", currency = "EUR", purpose = "art: refund Bestellung 1", transactionCode = "T1107", transactionCodeText = "Erstattung", otherPartyAccount = "kunde@example.org" });
            Directory.CreateDirectory(Path.Combine(_root, "Orgabrufe PayData"));
            PayPalTurnoverSerializer.Serialize(abruf, Path.Combine(_root, "Orgabrufe PayData", "paypal.proto"));

            Assert.True(new AOCPayDataTurnoversProcessor(_root, _log, "0").Convert(ref fehler));
            // The file is named after the account number, not the IBAN.
            string[][] zeilen = Zeilen("shop@example.org_052024.txt");
            // PayData rows have 15 fields.
            Assert.All(zeilen, z => Assert.Equal(15, z.Length));
            // The transfer is followed by a fee row carrying its fee of -2,5. The refund gets no
            // fee row although it has a fee of 0.1.
            Assert.Equal(new[] { "ANFANGSSALDO", "art: transfer Bestellung 1", "Paypalgebuehr", "art: refund Bestellung 1", "ENDSALDO" }, zeilen.Select(z => z[7]));
            Assert.Equal(new[] { "", "100", "-2,5", "-3", "" }, zeilen.Select(z => z[5]));
            // Balances appear only in the start and end rows: 10 + 100 - 2,5 - 3 = 104,5.
            Assert.Equal(new[] { "10", "", "", "", "104,5" }, zeilen.Select(z => z[13]));
            // The turnover row carries the account's IBAN in field 14, and field 1 of the end row
            // stays empty.
            Assert.Equal(new[] { "PP-1", "" }, new[] { zeilen[1][14], zeilen[4][1] });
            // Backed up in Sicherung, not Sicherung V2.
            Assert.True(File.Exists(Path.Combine(_root, "Sicherung", "paypal.proto")));
        }

        [Fact]
        public void RzConverterWritesStatementFilesFromTheCsv()
        {
            string fehler = null;
            Abruf("Orgabrufe", Iban1, 6, "20.01.2024", 99.95, -10);
            // The V1 run produces the January CSV that the converter reads back.
            new AOCBankingUmsatzProcessor(_root, _log).Convert(ref fehler);
            string ziel = Path.Combine(_root, "rz");
            Directory.CreateDirectory(ziel);

            // Reads the import file and writes into ziel one download per fetch, named
            // <IBAN>_<MMYYYY>_<nr>, in both proto and XML form.
            new AOCRZUmsatzConverter(Path.Combine(_root, "Import", Iban1 + "_012024.txt"), ziel, _log).Convert();

            Bankkontoumsaetze umsaetze = null;
            Assert.True(BankingUmsatzSerializer.Deserialize(Path.Combine(ziel, Iban1 + "_012024_6.proto"), ref umsaetze));
            Assert.True(umsaetze.bankkonto.test);
            // The rebuilt download has origin TEST, keeps reference id R6 and has balances 1000
            // and 1000 + 99.95 - 10 = 1089.95.
            Assert.Equal(new object[] { 6, "TEST", "R6", 1000d, 1089.95 }, new object[] { umsaetze.bankkontoAbruf.lfdAbrufNr, umsaetze.bankkontoAbruf.herkunft, umsaetze.bankkontoAbruf.referenzId, umsaetze.bankkontoAbruf.anfangssaldo, umsaetze.bankkontoAbruf.endsaldo });
            Assert.Equal(new[] { 99.95, -10 }, umsaetze.bankkontoUmsaetze.Select(u => u.betrag));
            // The name comes back as written in the CSV, without the semicolon.
            Assert.Equal(new[] { "Müller GmbH", "Müller GmbH" }, umsaetze.bankkontoUmsaetze.Select(u => u.name));
            using (var xml = File.OpenRead(Path.Combine(ziel, Iban1 + "_012024_6.xml")))
                Assert.Equal(2, ((Bankkontoumsaetze)new XmlSerializer(typeof(Bankkontoumsaetze)).Deserialize(xml)).bankkontoUmsaetze.Count);
        }

        [Fact]
        public void KontierungReadsTheChosenStatement()
        {
            string fehler = null;
            Abruf("Orgabrufe", Iban1, 1, "05.01.2024", 120, -30.5);
            new AOCBankingUmsatzProcessor(_root, _log).Convert(ref fehler);
            var bo = new KontierungsBO();
            // Options are key=value pairs separated by '?', passed in three strings.
            bo.SetOptions("MdNr=10001?File=" + Path.Combine(_root, "Import", Iban1 + "_012024.txt") + "?Ursprung=ImportView?BuDatMin=01.01.2024?BuDatMax=31.01.2024",
                "BLZ=37040044?KontoNr=532013000?IBAN=" + Iban1 + "?AuszugNr=1?FibuKontoNr=1800?AuszugNr=2", "OnlineSachkonto=1200");

            BankInfo info = bo.GetBankInfo().Single();
            // The single bank entry takes its Fibu account from OnlineSachkonto (1200), not from
            // FibuKontoNr=1800, and its month and year from the January statement.
            Assert.Equal(new object[] { "37040044", "532013000", Iban1, "1200", 1, 2024 }, new object[] { info.BLZ, info.KontoNr, info.IBAN, info.FibuKontoNr, info.Monat, info.Jahr });

            KontoAuszugDS.AuszugTableDataTable tabelle = bo.GetAuszugDataSet().AuszugTable;
            // The statement table frames the turnovers with start and end balance rows.
            Assert.Equal(new[] { "Anfangssaldo", "Umsatz", "Umsatz", "Endsaldo" }, tabelle.Rows.Cast<KontoAuszugDS.AuszugTableRow>().Select(r => r.Typ));
            var umsatz = tabelle[2];
            // The -30.5 turnover shows up in Haben as 30.5 with Soll 0, while the 120 turnover
            // fills Soll.
            Assert.Equal(new object[] { 10001u, new DateTime(2024, 1, 5), "1", "Rechnung 1", 0m, 30.5m, "Müller GmbH" },
                new object[] { umsatz.MandantenNr, umsatz.Datum, umsatz.Auszugsnummer, umsatz.Verwendungszweck, umsatz.Soll, umsatz.Haben, umsatz.EmpfaengerOrAbsender });
            Assert.Equal(120m, tabelle[1].Soll);
        }

        [Fact]
        public void KontierungFindsTheSavedStatementsOfTheAccount()
        {
            // The value includes a trailing directory separator.
            string rz = Path.Combine(_root, "srz") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(Path.Combine(rz, "backuprz"));
            // Saved statement names: one by IBAN and month, one by zero-padded bank code and
            // account with a month, one of the other account, and an unrelated ini file.
            foreach (string name in new[] { Iban1 + "_032024.txt", "037040044_0532013000_72024.txt", "12030000_202051_082024.txt", "imp_stat.ini" })
                File.WriteAllText(Path.Combine(rz, "backuprz", name), "");
            Einstellung("SRZIMPORT", rz);
            var bo = new KontierungsBO();
            bo.SetOptions("MdNr=10001?Ursprung=BuchenView", "BLZ=37040044?KontoNr=532013000?IBAN=" + Iban1 + "?AuszugNr=1", "");

            var infos = bo.GetBankInfo().OrderBy(i => i.Monat).ToArray();
            // Only the two files of this account are found: March by IBAN, July by bank code and
            // account number.
            Assert.Equal(new[] { "3/2024 " + Iban1, "7/2024 37040044 532013000" }, infos.Select(i => i.Monat + "/" + i.Jahr + " " + (i.IBAN.Length > 0 ? i.IBAN : i.BLZ + " " + i.KontoNr)));
            // With Ursprung=BuchenView each entry has origin BUCHEN.
            Assert.All(infos, i => Assert.Equal(ImportHerkunft.BUCHEN, i.Herkunft));
        }
    }
}
