/*
 * Exercises OpWriterSql against a live offeneposten table over ODBC, writing one open item per
 * test and reading it back through its kzguid. Each test instance gets its own temp folder holding
 * an OPWriter.ini with the [SQL] keys, and its own guid, so rows and files from other tests never
 * match. Zeile queries the row directly, which lets the tests check insert, delete and rollback
 * independently of the writer. Dispose removes the folder and hands null for DataPath to
 * ImportTests.Einstellung, undoing what MissingIniFileOrKeyThrows sets.
 */
using System;
using System.Data.Odbc;
using System.IO;
using Dorrinex.Business.ReWe.OPWriter;
using Xunit;

namespace Dorrinex.Tests
{
    /// <summary>Schreibt offene Posten in die Tabelle offeneposten der PostgreSQL, die tests/postgres startet.</summary>
    public class OPWriterTests : IDisposable
    {
        private const string ConnString = "Driver={PostgreSQL Unicode};Server=localhost;Port=5432;Database=dorrinex;Uid=dorrinex;Pwd=dorrinex;";

        /// <summary>
        /// The "N" format yields 32 hex digits with no hyphens, so the folder name is unique per
        /// test instance.
        /// </summary>
        private readonly string _ordner = Path.Combine(Path.GetTempPath(), "opwriter-" + Guid.NewGuid().ToString("N"));
        private readonly string _ini;
        /// <summary>
        /// The "B" format wraps the guid in braces; the same string is the InsertOp key, the first
        /// field of the record and the kzguid that Zeile filters on.
        /// </summary>
        private readonly string _guid = Guid.NewGuid().ToString("B");

        public OPWriterTests()
        {
            Directory.CreateDirectory(_ordner);
            _ini = Path.Combine(_ordner, "OPWriter.ini");
            // The file carries both keys the writer needs; MissingIniFileOrKeyThrows shows that
            // leaving out Table makes construction fail.
            File.WriteAllText(_ini, "[SQL]\r\nConnString=" + ConnString + "\r\nTable=offeneposten\r\n");
        }

        public void Dispose()
        {
            ImportTests.Einstellung("DataPath", null);
            Directory.Delete(_ordner, true);
        }

        private object[] Zeile()
        {
            using (var verbindung = new OdbcConnection(ConnString))
            {
                verbindung.Open();
                // ODBC binds ? placeholders by position, so the parameter name below is
                // irrelevant; only the order of added parameters matters.
                var befehl = new OdbcCommand("SELECT kontonr, buchungstext, belegnr, betrag FROM offeneposten WHERE kzguid = ?", verbindung);
                befehl.Parameters.AddWithValue("@kzguid", _guid);
                using (OdbcDataReader reader = befehl.ExecuteReader())
                {
                    if (!reader.Read())
                        return null;
                    var werte = new object[4];
                    // Values arrive in column order, and an SQL NULL comes back as DBNull.Value,
                    // which the first test compares against.
                    reader.GetValues(werte);
                    return werte;
                }
            }
        }

        [Fact]
        public void InsertsAndDeletesAnOpenItem()
        {
            using (var writer = new OpWriterSql(_ini))
            {
                // The record is semicolon-separated with single-quoted text: %3B inside a value is
                // stored as a semicolon, unquoted NULL becomes DB NULL and 1234.56 comes back as a
                // decimal.
                writer.InsertOp(_guid, "'" + _guid + "';'1400';'Rechnung 17%3B Teil 2';NULL;1234.56");
                Assert.Equal(new object[] { "1400", "Rechnung 17; Teil 2", DBNull.Value, 1234.56m }, Zeile());

                writer.DeleteOp(_guid);
                Assert.Null(Zeile());
                // A second delete of the same guid finds no row and throws, naming the guid and
                // the table.
                Exception fehler = Assert.Throws<Exception>(() => writer.DeleteOp(_guid));
                Assert.Equal("Zu löschender OP mit Guid " + _guid + " wurde in der Tabelle offeneposten nicht gefunden!", fehler.Message);
            }
        }

        [Fact]
        public void DoubledQuoteIsWrittenAsOne()
        {
            using (var writer = new OpWriterSql(_ini))
            {
                writer.InsertOp(_guid, "'" + _guid + "';'1400';'O''Brien Ltd';NULL;1");
                Assert.Equal("O'Brien Ltd", Zeile()[1]);
                writer.DeleteOp(_guid);
            }
        }

        [Fact]
        public void InsertReportsMissingDataAndDatabaseErrors()
        {
            using (var writer = new OpWriterSql(_ini))
            {
                Assert.Throws<ArgumentException>(() => writer.InsertOp(_guid, ""));
                // Six fields where five are expected pass the writer's checks but fail in the
                // database, surfacing as a plain Exception that wraps the OdbcException.
                Exception fehler = Assert.Throws<Exception>(() => writer.InsertOp(_guid, "'" + _guid + "';'1400';'Miete';NULL;1;2"));
                Assert.StartsWith("Fehler beim Einfügen des OP in SQL-Datenbank:", fehler.Message);
                Assert.IsAssignableFrom<OdbcException>(fehler.InnerException);
            }
            // This is checked after the writer is disposed, so neither failed insert left a row
            // behind.
            Assert.Null(Zeile());
        }

        [Fact]
        public void MissingIniFileOrKeyThrows()
        {
            ImportTests.Einstellung("DataPath", _ordner);
            File.Delete(_ini);
            // The parameterless constructor looks for OPWriter.ini under DataPath, and the message
            // gives the full path it expected.
            Assert.Equal("OPWriter.ini konnte nicht gefunden werden in " + _ini + ".", Assert.Throws<Exception>(() => new OpWriterSql()).Message);

            File.WriteAllText(_ini, "[SQL]\r\nConnString=" + ConnString + "\r\n");
            Assert.Equal("Sektion SQL in OPWriter.ini fehlerhaft konfiguriert.", Assert.Throws<Exception>(() => new OpWriterSql()).Message);
        }
    }
}
