/*
 * Inserts and deletes rows in one database table named in an ini file, and reuses a single
 * connection across calls. Init reads a connection string and a table name from the SQL section,
 * and it throws if the file is missing or either value is empty. InsertOp and DeleteOp each call
 * OpenConnection first. That method creates a SqlConnection or an OdbcConnection on demand and
 * keeps reusing it while it stays open, until Dispose closes it. InsertOp turns a
 * semicolon-separated record into typed parameters through GetColumnValue. Both operations treat
 * zero affected rows as an error and wrap any DbException in a plain Exception.
 */
using Dorrinex.Configuration;
using Dorrinex.Sys.Win32;
using System;
using System.Data.Common;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text;


namespace Dorrinex.Business.ReWe.OPWriter
{
    /// <summary>
    /// Holds one lazily opened connection per instance, so callers should dispose it. After
    /// Dispose, the next call opens a fresh connection.
    /// </summary>
    public class OpWriterSql : IDisposable
    {
        private const string IniFileName = "OPWriter.ini";
        private const string SqlSection = "SQL";
        private const char SingleQuote = '\'';
        /// <summary>
        /// Two single quotes mark one literal quote inside a quoted text column. GetColumnValue
        /// collapses them back to a single quote.
        /// </summary>
        private const string DoubleQuote = "''";

        /// <summary>
        /// The connection string and table name are set only by Init. Once a constructor returns,
        /// both are non-empty.
        /// </summary>
        private string _connString;
        private string _table;

        /// <summary>
        /// This is null until the first InsertOp or DeleteOp. It is reset to null when opening
        /// fails or on Dispose.
        /// </summary>
        private DbConnection _connection;


        #region Constructors

        /// <summary>
        /// Initializes a new instance with the ini file in the configured data path.
        /// </summary>
        public OpWriterSql()
        {
            Static.Trace.TraceInformation("OpWriterSql: ctor().");
            string dataPath = ConfigValues.GetConfigValue(KnownConfigElement.DataPath);
            // For example, a data path of C:\Data gives C:\Data\OPWriter.ini.
            dataPath = System.IO.Path.Combine(dataPath, IniFileName);
            Init(dataPath);
        }

        /// <summary>
        /// Initializes a new instance with a specific file path to the ini file.
        /// </summary>
        public OpWriterSql(string iniPath)
        {
            Static.Trace.TraceInformation("OpWriterSql: ctor(). iniPath=" + iniPath);
            Init(iniPath);
        }

        /// <summary>
        /// Initializes the instance.
        /// </summary>
        /// <param name="iniPath">Pathname of the ini file.</param>
        private void Init(string iniPath)
        {
            Static.Trace.TraceInformation("OpWriterSql: Init(). iniPath=" + iniPath);
            if (System.IO.File.Exists(iniPath))
            {
                var iniFile = new IniFile(iniPath);
                _connString = iniFile.ReadIni(SqlSection, "ConnString", "");
                _table = iniFile.ReadIni(SqlSection, "Table", "");
                // A missing key reads as the "" default, so an absent key and an empty value are
                // rejected alike.
                if (string.IsNullOrEmpty(_connString) || string.IsNullOrEmpty(_table))
                {
                    Static.Trace.TraceEvent(System.Diagnostics.TraceEventType.Error, 0, "OpWriterSql: ctor(). Section SQL in OPWriter.ini not configured correctly.");
                    throw new Exception("Sektion SQL in OPWriter.ini fehlerhaft konfiguriert.");
                }
            }
            else
            {
                Static.Trace.TraceEvent(System.Diagnostics.TraceEventType.Error,0, "OpWriterSql: ctor(). OPWriter.ini not found at " + iniPath + ".");
                throw new Exception("OPWriter.ini konnte nicht gefunden werden in " + iniPath + ".");
            }
        }

        /// <summary>
        /// Creates a new connection to the SQL server defined in the ini file. The connection is kept alive until <see cref="Dispose()"/> is called.
        /// </summary>
        private void OpenConnection()
        {
            Static.Trace.TraceInformation("OpWriterSql: OpenConnection().");
            try
            {
                // An existing open connection is reused. A connection that was never created, or
                // is now closed or broken, is replaced.
                if (_connection == null || _connection.State != System.Data.ConnectionState.Open)
                {
                    Static.Trace.TraceInformation("OpWriterSql: OpenConnection(). Opening connection.");
                    // The prefix check is case-sensitive and must start the string. "Data
                    // Source=..." selects SqlClient, and anything else, such as "DSN=...", goes to
                    // ODBC.
                    if (_connString.StartsWith("Data Source="))
                    {
                        Static.Trace.TraceInformation("OpWriterSql: OpenConnection(). Creating SqlConnection.");
                        _connection = new SqlConnection(_connString);
                    }
                    else
                    {
                        Static.Trace.TraceInformation("OpWriterSql: OpenConnection(). Creating OdbcConnection.");
                        _connection = new OdbcConnection(_connString);
                    }
                    _connection.Open();
                }
            }
            catch (DbException ex)
            {
                // Clearing the field makes the next call try a fresh connection instead of reusing
                // a failed one.
                _connection = null;
                Static.Trace.TraceEvent(System.Diagnostics.TraceEventType.Error, 0, string.Format("OpWriterSql: OpenConnection(). Error connecting to database:\n{0}", ex));
                throw new Exception("Fehler beim Verbinden zur SQL-Datenbank:\n" + ex.Message, ex);
            }
        }

        #endregion


        #region Public methods

        /// <summary>
        /// Inserts the open payment in the SQL server.
        /// </summary>
        public void InsertOp(string kzGuid, string data)
        {
            Static.Trace.TraceInformation("OpWriterSql: InsertOp(). kzGuid=" + kzGuid);
            if (!string.IsNullOrEmpty(data))
            {
                // The split happens before unescaping. A value containing a semicolon must
                // therefore arrive as %3B to stay in one column.
                string[] columns = data.Split(';');
                var values = new object[columns.Length];
                for (int i = 0; i < columns.Length; i++)
                {
                    string column = columns[i];
                    column = System.Uri.UnescapeDataString(column);   // column may be URL escaped
                    values[i] = GetColumnValue(column);
                }
                // This interim text is what the catch block logs if a DbException is raised before
                // the real statement is built below.
                string command = "INSERT INTO " + _table + " VALUES (...);";
                try
                {
                    OpenConnection();
                    DbCommand c = _connection.CreateCommand();
                    // ODBC binds parameters by position with ? markers, while SqlClient binds by
                    // name. Three columns give "VALUES (@p0, @p1, @p2)" or "VALUES (?, ?, ?)".
                    bool isOdbc = _connection is OdbcConnection;
                    var placeholders = new string[values.Length];
                    for (int i = 0; i < values.Length; i++)
                    {
                        DbParameter p = c.CreateParameter();
                        p.ParameterName = "@p" + i.ToString(CultureInfo.InvariantCulture);
                        p.Value = values[i];
                        c.Parameters.Add(p);
                        placeholders[i] = isOdbc ? "?" : p.ParameterName;
                    }
                    // No column list is given, so the number and order of fields in data must
                    // match the table's columns exactly.
                    command = "INSERT INTO " + _table + " VALUES (" + string.Join(", ", placeholders) + ");";    // "INSERT INTO ... VALUES (@p0, @p1, ...);
                    c.CommandText = command;
                    int rowAffected = c.ExecuteNonQuery();
                    // A zero row count is reported as a failure even though the database raised no
                    // error.
                    if (rowAffected == 0)
                    {
                        Static.Trace.TraceEvent(System.Diagnostics.TraceEventType.Error, 0, "OpWriterSql: InsertOp(). INSERT affected no rows.");
                        throw new Exception("Einfügen des OP mit Guid "+kzGuid+" in Tabelle "+_table+" nicht möglich!");
                    }
                    else
                    {
                        Static.Trace.TraceInformation(string.Format("OpWriterSql: InsertOp(). rows affected={0}", rowAffected));
                    }
                }
                catch (DbException ex)
                {
                    Static.Trace.TraceEvent(System.Diagnostics.TraceEventType.Error, 0, string.Format("OpWriterSql: InsertOp(). Error performing INSERT:\n{0}", ex));
                    Static.Trace.TraceEvent(System.Diagnostics.TraceEventType.Error, 0, "OpWriterSql: InsertOp(). Faulting statement:\n" + command);
                    throw new Exception("Fehler beim Einfügen des OP in SQL-Datenbank:\n" + ex.Message, ex);
                }
            }
            else
            {
                Static.Trace.TraceEvent(System.Diagnostics.TraceEventType.Error, 0, "OpWriterSql: InsertOP(). data null or empty.");
                throw new ArgumentException("Fehler beim Einfügen des OP in SQL-Datenbank: OP-Daten nicht übergeben.");
            }
        }

        /// <summary>
        /// Deletes the open payment from the SQL server.
        /// </summary>
        public void DeleteOp(string kzGuid)
        {
            Static.Trace.TraceInformation("OpWriterSql: DeleteOp(). kzGuid=" + kzGuid);
            // The row is matched on the kzguid column. The named marker is swapped for ? below
            // when the connection is ODBC.
            string command = "DELETE FROM " + _table + " WHERE kzguid=@kzGuid;";
            try
            {
                OpenConnection();
                DbCommand c = _connection.CreateCommand();
                c.CommandText = _connection is OdbcConnection ? command.Replace("@kzGuid", "?") : command;
                DbParameter p = c.CreateParameter();
                p.ParameterName = "@kzGuid";
                // A null guid is sent as an empty string, so it matches only rows whose kzguid is
                // empty.
                p.Value = kzGuid ?? string.Empty;
                c.Parameters.Add(p);
                // Several rows sharing the guid are all deleted. Only the case of none found
                // raises an error.
                int rowAffected = c.ExecuteNonQuery();
                if (rowAffected == 0)
                {
                    Static.Trace.TraceEvent(System.Diagnostics.TraceEventType.Error, 0, "OpWriterSql: DeleteOp(). DELETE affected no rows.");
                    throw new Exception("Zu löschender OP mit Guid " + kzGuid + " wurde in der Tabelle " + _table + " nicht gefunden!");
                }
                else
                {
                    Static.Trace.TraceInformation(string.Format("OpWriterSql: DeleteOp(). rows affected={0}", rowAffected));
                }
            }
            catch (DbException ex)
            {
                Static.Trace.TraceEvent(System.Diagnostics.TraceEventType.Error, 0, string.Format("OpWriterSql: DeleteOp(). Error performing DELETE:\n{0}", ex));
                Static.Trace.TraceEvent(System.Diagnostics.TraceEventType.Error, 0, "OpWriterSql: InsertOp(). Faulting statement:\n" + command.Replace("@kzGuid", kzGuid));
                throw new Exception("Fehler beim Löschen des OP in SQL-Datenbank:\n" + ex.Message, ex);
            }
        }

        #endregion


        /// <summary>
        /// Converts a column of the OP data ('text', number or NULL) into a parameter value.
        /// </summary>
        private static object GetColumnValue(string column)
        {
            // "'O''Brien'" becomes O'Brien, and " null " becomes DBNull. "1.5e2" parses to the
            // decimal 150. Invariant culture without thousands separators leaves "1,5" and "1,000"
            // as text.
            string trimmed = column.Trim();
            if (trimmed.Length >= 2 && trimmed[0] == SingleQuote && trimmed[trimmed.Length - 1] == SingleQuote)
                return trimmed.Substring(1, trimmed.Length - 2).Replace(DoubleQuote, SingleQuote.ToString());
            if (string.Equals(trimmed, "NULL", StringComparison.OrdinalIgnoreCase))
                return DBNull.Value;
            decimal number;
            if (decimal.TryParse(trimmed, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                return number;
            // Unrecognised input is returned untrimmed as the original text. This includes a lone
            // quote character, which is too short to count as quoted.
            return column;
        }


        #region IDisposable

        /// <summary>
        /// This is the standard dispose pattern. Suppressing finalization is harmless because the
        /// class declares no finalizer.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// When disposing is false, only the trace line runs and the connection is left alone.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            Static.Trace.TraceInformation("OpWriterSql: Dispose().");
            if (disposing)
            {
                if (_connection != null && _connection.State == System.Data.ConnectionState.Open)
                {
                    Static.Trace.TraceInformation("OpWriterSql: Dispose(). Closing connection.");
                    _connection.Close();
                }
                // Nulling the field even when the connection was not open ensures that a later
                // call builds a new connection instead of reusing this one.
                _connection = null;
            }
        }

        #endregion
    }
}
