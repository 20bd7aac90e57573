/*
 * Holds the report settings that Datencenter.AnalyzeData reads, and stores them as XML in a
 * profile file. XmlSerializer creates the object through the parameterless constructor, so the
 * initial values below apply to every element missing from a saved file.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace Dorrinex.InteropContainer.ReWe
{
    /// <summary>
    /// Die Vorlaufdaten des Auswertungstools: aktive Funktion (0 KZ, 1 OP, 2 SK, 3 PK, 4 KS), je
    /// Funktion Kontenbereich (0 Alle, 1 Von/Bis, KZ auch 2 Auswahl), Kontonummern und Ansicht.
    /// </summary>
    [Serializable]
    public class AuswertungsToolDaten
    {
        /// <summary>
        /// A const is not serialised, so this value is only ever a default.
        /// </summary>
        public const string StandardAnsicht = "Standard";

        public int AktiveFunktion { get; set; }
        public bool BWAKonsolidierung { get; set; }
        public bool KzVerdichtungNichtExpandieren { get; set; }

        public int KZ_KontenBereich { get; set; }
        public double KZ_KtoNr_Von { get; set; }
        public double KZ_KtoNr_Bis { get; set; }
        public string KZ_KtoNr_Auswahl { get; set; } = "";
        /// <summary>
        /// Datencenter raises Von to at least 1; with the default Bis of 0, the posting lines table
        /// stays empty.
        /// </summary>
        public int KZ_Periode_Von { get; set; }
        public int KZ_Periode_Bis { get; set; }
        public string KZ_Ansicht { get; set; } = StandardAnsicht;

        /// <summary>Auswahl nach 0 Kontonummer, 1 bis 3 Sortierschlüssel 1 bis 3.</summary>
        public int OP_DatenBereich { get; set; }
        /// <summary>
        /// Together with OP_KtoNr_Von and OP_KtoNr_Bis, this also bounds the sort key when
        /// OP_DatenBereich is not 0.
        /// </summary>
        public int OP_KontenBereich { get; set; }
        public double OP_KtoNr_Von { get; set; }
        public double OP_KtoNr_Bis { get; set; }
        public string OP_Ansicht { get; set; } = StandardAnsicht;

        public int SK_KontenBereich { get; set; }
        public double SK_KtoNr_Von { get; set; }
        public double SK_KtoNr_Bis { get; set; }
        public string SK_Ansicht { get; set; } = StandardAnsicht;

        public int PK_KontenBereich { get; set; }
        public double PK_KtoNr_Von { get; set; }
        public double PK_KtoNr_Bis { get; set; }
        public string PK_Ansicht { get; set; } = StandardAnsicht;

        public int KS_KontenBereich { get; set; }
        public double KS_KtoNr_Von { get; set; }
        public double KS_KtoNr_Bis { get; set; }
        public string KS_Ansicht { get; set; } = StandardAnsicht;

        /// <summary>Die gespeicherten Daten; neue, wenn die Datei fehlt.</summary>
        public static AuswertungsToolDaten LoadDataFromProfile(string path)
        {
            // Malformed XML makes Deserialize throw InvalidOperationException.
            if (!File.Exists(path))
                return new AuswertungsToolDaten();
            using (var stream = File.OpenRead(path))
                return (AuswertungsToolDaten)new XmlSerializer(typeof(AuswertungsToolDaten)).Deserialize(stream);
        }

        public static void SaveDataToProfile(string path, AuswertungsToolDaten daten)
        {
            // File.Create overwrites an existing profile.
            using (var stream = File.Create(path))
                new XmlSerializer(typeof(AuswertungsToolDaten)).Serialize(stream, daten);
        }
    }
}
