/*
 * Maps each known import field name to a column position in the imported rows, and each position
 * back to its field names. The constructor builds the config file path from the ZMISDATA value,
 * reads the Debug/Tracing flag and then registers every field with its default position, which the
 * Dateikuerzel section of that file may override. GetFieldPosition looks up by name, and
 * GetFieldAt looks up by position up to MaxField.
 */
using Dorrinex.Configuration;
using System.IO;
using System.Collections.Generic;
using System.Text;

namespace Dorrinex.Business.ReWe.Import
{
    public class AOCBankingUmsatzFieldConfiguration
    {
        /// <summary>
        /// Keys used both as INI entry names in the Dateikuerzel section and as lookup names for
        /// GetFieldPosition.
        /// </summary>
        public class WellknownAOCBankingImportFields
        {
            public const string KONTOINHABERIBAN = "IBAN";
            public const string KONTOINHABERBLZ = "Bankleitzahl";
            public const string KONTOINHABERKONTO = "Bankkonto";
            public const string EMPFAENGERNAME = "Absender1";
            public const string GEGENPARTEIIBAN = "AbsenderBankkonto";
            public const string KONTOAUSZUGSNUMMER = "Schecknummer";
            public const string BUCHUNGSDATUM = "Buchungsdatum";
            public const string WERTSTELLUNGSDATUM = "Wertstellung";
            public const string BELEGDATUM = "Belegdatum";
            public const string VWZ = "Vwz1"; // Verwendungszweck
            public const string BETRAG = "Betrag";
            public const string SALDO = "SaldoFeld";
            public const string WAEHRUNGSKUERZEL = "Waehrungskuerzel";
            public const string UMSATZREFERENZ = "Umsatzreferenz";
            public const string ABRUFREFERENZ = "Abrufreferenz";
            public const string GVCSCHLUESSEL = "GVTextSL";
            public const string GVCTEXT = "GVTextSLText"; // GVC-Text
        }

        public const string CONFIGFILEPATH = "Import\\Fibu\\aocbanking.cfg";
        private string _configPath;

        private Dictionary<string, int> _importFields = new Dictionary<string, int>();
        /// <summary>
        /// Holds one entry per position; names sharing a position are joined with "|".
        /// </summary>
        private Dictionary<int, string> _nrToField = new Dictionary<int, string>();

        /// <summary>
        /// Starts at 0 and is raised by AddField to the highest position seen; with the defaults it
        /// ends at 39. Setting it from outside changes the index range that GetFieldAt accepts.
        /// </summary>
        private int _maxField;
        public int MaxField { get { return _maxField; } set { _maxField = value; } }

        private const string SECTIONNAME = "Dateikuerzel";
        private const string SECTIONDEBUG = "Debug";
        private const string ZMISDATA = "ZMISDATA";

        private bool _useConfigurationFile;
        private bool _enableTracing;

        public AOCBankingUmsatzFieldConfiguration(bool useConfigurationFile)
        {
            _useConfigurationFile = useConfigurationFile;

            StringBuilder dir = new StringBuilder(1024);
            ConfigValues.DestinationManagerGetValue(ZMISDATA, dir, 1024);
            // Backslashes are swapped for the platform separator so the relative path also
            // combines correctly off Windows.
            _configPath = Path.Combine(dir.ToString(), CONFIGFILEPATH.Replace('\\', Path.DirectorySeparatorChar));

            // Read even when useConfigurationFile is false; a missing, empty or non-boolean entry
            // leaves tracing off.
            bool.TryParse(IniAccess.GetIniEinstellung(SECTIONDEBUG, "Tracing", "", _configPath), out _enableTracing);
            LoadFields();
        }

        public bool isTracingEnabled()
        {
            return _enableTracing;
        }

        private void LoadFields()
        {
            AddField(WellknownAOCBankingImportFields.BELEGDATUM , 3);
            AddField(WellknownAOCBankingImportFields.BETRAG, 10);
            AddField(WellknownAOCBankingImportFields.BUCHUNGSDATUM, 3);
            AddField(WellknownAOCBankingImportFields.EMPFAENGERNAME, 29);
            AddField(WellknownAOCBankingImportFields.KONTOAUSZUGSNUMMER, 2);
            AddField(WellknownAOCBankingImportFields.KONTOINHABERBLZ, 0);
            AddField(WellknownAOCBankingImportFields.KONTOINHABERIBAN, 36);
            AddField(WellknownAOCBankingImportFields.KONTOINHABERKONTO, 1);
            AddField(WellknownAOCBankingImportFields.SALDO, 35);
            AddField(WellknownAOCBankingImportFields.VWZ, 5);
            AddField(WellknownAOCBankingImportFields.WAEHRUNGSKUERZEL, 37);
            AddField(WellknownAOCBankingImportFields.WERTSTELLUNGSDATUM, 13);
            AddField(WellknownAOCBankingImportFields.UMSATZREFERENZ, 39);
            AddField(WellknownAOCBankingImportFields.ABRUFREFERENZ, 38);
            AddField(WellknownAOCBankingImportFields.GVCSCHLUESSEL, 8);
            AddField(WellknownAOCBankingImportFields.GVCTEXT, 6);
            AddField(WellknownAOCBankingImportFields.GEGENPARTEIIBAN, 32);
        }

        private void AddField(string name, int defaultPos)
        {
            int pos = defaultPos;

            // is there a value in the config
            if (_useConfigurationFile && File.Exists(_configPath))
            {
                string position = IniAccess.GetIniEinstellung(SECTIONNAME, name, "", _configPath);
                // An empty or non-integer entry falls back to the default, so a broken entry
                // cannot disable a field.
                if (position.Equals("") || !int.TryParse(position, out pos))
                {
                    pos = defaultPos;
                }
            }

            if (pos > MaxField)
            {
                MaxField = pos;
            }

            // Throws on a duplicate name, so each field may be added only once.
            _importFields.Add(name, pos);

            string field;
            // if there are more than one wellknown field mapped to this position
            if (_nrToField.TryGetValue(pos, out field))
            {
                // With the defaults, Belegdatum and Buchungsdatum both map to 3, so position 3
                // ends up as "Belegdatum|Buchungsdatum".
                field = field + "|" + name;
                _nrToField.Remove(pos);
                _nrToField.Add(pos, field);
            }
            else
            {
                _nrToField.Add(pos, name);
            }
        }

        /// <summary>
        /// Returns -1 for null or unknown names.
        /// </summary>
        public int GetFieldPosition(string key)
        {
            int pos = -1;
            if (key == null || !_importFields.TryGetValue(key, out pos))
            {
                pos = -1;
            }
            return pos;
        }

        /// <summary>
        /// Returns true for any index up to MaxField, even where no field is mapped; then name
        /// stays empty. With the defaults, index 4 gives true with an empty name, and 40 gives
        /// false.
        /// </summary>
        public bool GetFieldAt(int index, out string name)
        {
            bool isFieldAt = false;
            name = string.Empty;

            if (index <= MaxField)
            {
                isFieldAt = true;
                string field;
                if (_nrToField.TryGetValue(index, out field))
                {
                    name = field;
                }
            }

            return isFieldAt;
        }
    }
}
