/*
 * Feeds a semicolon-separated export through EvlelixExport's Read, Convert and Write. The export
 * has five header lines, month rows and a trailer. The test checks the rewritten file, the
 * per-month itpm.csv, the log and the key file created. Cost centre 90 rows are summed per account
 * and brand, then spread over the cost centres named in that brand's MarkenVerteilungen file in
 * the constructor's directory. A short second export without such rows checks Read with false and
 * an idle Convert.
 */
using System;
using System.IO;
using System.Linq;
using Dorrinex.App.ReWe.ValbeZa;
using Xunit;

namespace Dorrinex.Tests
{
    public class EvlelixExportTests
    {
        /// <summary>
        /// Builds one data row: eight fixed fields, then twelve month values in German number
        /// format, with 0 for months not given; Zeile("4900","X","90",60) ends in ;60,00;0;...;0.
        /// </summary>
        private static string Zeile(string konto, string marke, string kst, params double[] monate) =>
            string.Join(";", new[] { "12345", "A", konto, marke, kst, "00", "11", "60" }.Concat(Enumerable.Range(0, 12).Select(i => i < monate.Length ? monate[i].ToString("0.00", new System.Globalization.CultureInfo("de-DE")) : "0")));

        [Fact]
        public void ConverterSpreadsCostCentre90ByKeyFileAndWritesResultTrailerAndItpm()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            string datei = Path.Combine(dir, "export.csv");
            File.WriteAllLines(datei, new[]
            {
                "#K;12345;Export;x;y;2025;3", "K2", "K3", "K4", "K5",
                Zeile("4000", "VW", "11", 100, 0, 50),
                Zeile("4100", "VW", "12", 0, 0, 0, 7),
                Zeile("4900", "VW", "90", 60),
                Zeile("4900", "VW", "90", 40, 0, 30),
                "kaputt;zeile",
                Zeile("4900", "AU", "90", 10),
                "#A;12345;6;#E"
            });
            // Twelve comment lines, then three cost-centre triples with one share each for account
            // 4900. The two summed rows give 100 in month 1, split as 33,34, 33,33 and 33,33 with
            // the extra cent on the first. They give 30 in month 3, which becomes 10,00 each.
            File.WriteAllLines(Path.Combine(dir, "MarkenVerteilungen_VW.txt"), Enumerable.Repeat("//", 12).Concat(new[] { "4900;(11|00|60):1;(12|00|60):1;(13|00|60):1" }));

            var export = new EvlelixExport(dir);
            export.Read(datei, true);
            Assert.Equal(new[] { 3, 2025 }, new[] { export.Monat, export.Jahr });
            // Only one brand has a key file, so one group is split and the other brand's cost
            // centre 90 row stays as it was.
            Assert.Equal(1, export.Convert());
            string ausgabe = Path.Combine(dir, "ergebnis.csv");
            export.Write(ausgabe, 1, 3, true);

            string[] zeilen = File.ReadAllLines(ausgabe);
            Assert.Equal(new[] { "#K;12345;Export;x;y;2025;3", "K2", "K3", "K4", "K5" }, zeilen.Take(5));
            // The trailer count changes from 6 to 5, the number of data rows written.
            Assert.Equal(new[]
            {
                "12345;A;4000;VW;11;00;11;60;100,00;0,00;50,00;0,00;0,00;0,00;0,00;0,00;0,00;0,00;0,00;0,00",
                "12345;A;4900;AU;90;00;11;60;10,00;0,00;0,00;0,00;0,00;0,00;0,00;0,00;0,00;0,00;0,00;0,00",
                "12345;A;4900;VW;11;;00;60;33,34;0,00;10,00;0,00;0,00;0,00;0,00;0,00;0,00;0,00;0,00;0,00",
                "12345;A;4900;VW;12;;00;60;33,33;0,00;10,00;0,00;0,00;0,00;0,00;0,00;0,00;0,00;0,00;0,00",
                "12345;A;4900;VW;13;;00;60;33,33;0,00;10,00;0,00;0,00;0,00;0,00;0,00;0,00;0,00;0,00;0,00",
                "#A;12345;5;#E"
            }, zeilen.Skip(5));
            // One line per non-zero month value, dated the first of that month: two for account
            // 4000, one for the unsplit row and two for each of the three split rows make 9.
            string[] itpm = File.ReadAllLines(Path.Combine(dir, "itpm.csv"));
            Assert.Equal(9, itpm.Length);
            Assert.Equal("01.01.2025;12345;A;4000;VW;11;11;60;100,00", itpm[0]);
            Assert.Equal("01.03.2025;12345;A;4900;VW;13;00;60;10,00", itpm[8]);
            Assert.Equal(new DateTime(2025, 3, 1), EvlelixExport.ReadDate(datei));

            // The malformed row is at zero-based index 9 of the file. The account 4100 row, zero
            // in the first three months, is left out. A key file listing the unsplit account is
            // created for the brand that had none.
            Assert.Contains("Datei nicht korrekt in Zeile 9.", export.LogEntries);
            Assert.Contains("Datensätze ohne Werte entfernt (1)", export.LogEntries);
            Assert.Contains("Die Datei MarkenVerteilungen_AU.txt wurde angelegt.", export.LogEntries);
            string[] neu = File.ReadAllLines(Path.Combine(dir, "MarkenVerteilungen_AU.txt"));
            Assert.Equal(13, neu.Length);
            Assert.Equal("4900", neu[12]);

            // Without cost centre 90 rows and read with false, Monat and Jahr stay 0, Convert
            // finds nothing to split and nothing is logged.
            File.WriteAllLines(datei, new[] { "#K;12345;Export;x;y;2025;3", "K2", "K3", "K4", "K5", Zeile("4000", "VW", "11", 100), "#A;12345;1;#E" });
            var kurz = new EvlelixExport(dir);
            kurz.Read(datei, false);
            Assert.Equal(new[] { 0, 0 }, new[] { kurz.Monat, kurz.Jahr });
            Assert.Equal(0, kurz.Convert());
            Assert.Equal(string.Empty, kurz.LogEntries);
            Directory.Delete(dir, true);
        }
    }
}
