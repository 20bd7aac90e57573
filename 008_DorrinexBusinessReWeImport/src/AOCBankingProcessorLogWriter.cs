/*
 * Collects error, warning and information messages in a log file and in memory lists. Each Trace
 * call opens the file in append mode with the Windows-1252 code page, writes one prefixed line and
 * closes it again, so entries reach the file as they happen. The level passed to the constructor
 * decides whether warnings and informations are written; errors are not filtered by it. GetErrors
 * returns the stored error texts.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
namespace Dorrinex.Business.ReWe.Import
{
    /* Logger of errors and informations running through the AOCBankingProcessor */
    public class AOCBankingProcessorLogWriter
    {
        /// <summary>
        /// Levels are checked by equality, not by comparing their numbers: warnings pass at
        /// ERRORSWARNINGS and ERRORSWARNINGSINFORMATIONS, informations only at
        /// ERRORSWARNINGSINFORMATIONS.
        /// </summary>
        public enum LogLevel : int
        {
            ERRORS = 0, ERRORSWARNINGS, ERRORSWARNINGSINFORMATIONS
        };
        LogLevel _logLevel;

        List<string> _warnings = new List<string>();
        List<string> _errors = new List<string>();
        List<string> _infos = new List<string>();
        string _logFilename;

        /// <summary>
        /// With no level given, only errors are written.
        /// </summary>
        public AOCBankingProcessorLogWriter(string logFilename, LogLevel logLevel = LogLevel.ERRORS)
        {
            _logFilename = logFilename;
            _logLevel = logLevel;
        }

        public void TraceError(string errorMessage)
        {
            // Only "\n" is stripped, so a "\r\n" message keeps its "\r"; the list keeps the text
            // without the "Fehler: " prefix.
            using (StreamWriter sw = new StreamWriter(_logFilename, true, Encoding.GetEncoding(1252)))
            {
                string fMessage = "Fehler: "  + errorMessage.Replace("\n", "");
                sw.WriteLine(fMessage);
            }
            _errors.Add(errorMessage.Replace("\n", ""));
        }

        /// <summary>
        /// Does nothing when e is null; otherwise the file gets e.Message unprefixed, while the
        /// list gets errorMessage.
        /// </summary>
        public void TraceError(Exception e, string errorMessage)
        {
            if (e != null)
            {
                _errors.Add(errorMessage);
                using (StreamWriter sw = new StreamWriter(_logFilename, true, Encoding.GetEncoding(1252)))
                {
                    sw.WriteLine(e.Message);
                }
            }
        }

        public void TraceInfo(string infoMessage)
        {
            if (_logLevel.Equals(LogLevel.ERRORSWARNINGSINFORMATIONS))
            {
                using (StreamWriter sw = new StreamWriter(_logFilename, true, Encoding.GetEncoding(1252)))
                {
                    string fMessage = "Information: " + infoMessage.Replace("\n", "");
                    sw.WriteLine(fMessage);
                }
                _infos.Add(infoMessage.Replace("\n", ""));

            }
        }


        public void TraceWarning(string warningMessage)
        {
            if (_logLevel.Equals(LogLevel.ERRORSWARNINGS) || _logLevel.Equals(LogLevel.ERRORSWARNINGSINFORMATIONS))
            {
                using (StreamWriter sw = new StreamWriter(_logFilename, true, Encoding.GetEncoding(1252)))
                {
                    string fMessage = "Warnung: " + warningMessage.Replace("\n", "");
                    sw.WriteLine(fMessage);
                }
                _warnings.Add(warningMessage.Replace("\n", ""));
            }
        }

        /// <summary>
        /// Returns the live list itself, so later TraceError calls also show up in a list already
        /// fetched.
        /// </summary>
        public List<string> GetErrors()
        {
            return _errors;
        }
        public string GetLogFileName()
        {
            return _logFilename;
        }
    }
}
