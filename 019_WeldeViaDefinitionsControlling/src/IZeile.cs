using System;

namespace WeldeVia.Definitions.Controlling
{
    /// <summary>
    /// Lock, UnLock and Save return Int32 status codes. IsLocked reports the current lock state
    /// without changing it.
    /// </summary>
    public interface IZeile
    {
        /// <summary>
        /// Gibt die Nummer der Zeile an.
        /// Die Nummer wird nie verändert, so dass nur lesender Zugriff erlaubt ist
        /// </summary>
        int Nummer
        {
            get;
        }

        /// <summary>
        /// Read-only and separate from Nummer.
        /// </summary>
        int NummerOrig { get; }

        /// <summary>
        /// Gibt die Bezeichnung der Zeile in der aktuellen Fremdsprache zurück.
        ///
        /// Bei Kommunen wird die Bezeichnung in Kameralistik übersetzt zurückgegeben.
        /// </summary>
        /// <returns></returns>
        string GetBezeichnung(Fremdsprache sprache);

        /// <summary>
        /// The overloads without Fremdsprache work on the main language.
        /// </summary>
        string GetBezeichnung();

        /// <summary>
        /// Gibt die Kurzbezeichnung der Zeile in der aktuellen Fremdsprache zurück
        /// </summary>
        /// <returns></returns>
        string GetKurzBezeichnung(Fremdsprache sprache);

        string GetKurzBezeichnung();

        /// <summary>
        /// Setzt die Bezeichnung der Zeile in einer bestimmten Sprache
        /// </summary>
        void SetBezeichnung(Fremdsprache sprache, String bez);

        void SetBezeichnung(String bez);

        /// <summary>
        /// Setzt die Kurzbezeichnung der Zeile in einer bestimmten Sprache
        /// </summary>
        /// <param name="kurzBez"></param>
        void SetKurzBezeichnung(Fremdsprache sprache, String kurzBez);

        void SetKurzBezeichnung(String kurzBez);

        /// <summary>
        /// Gibt an, ob bei der Abfrage zu dieser Zeile das Vorzeichen umgekehrt wird.
        /// </summary>
        Boolean VorzeichenUmkehr
        {
            get;
            set;
        }

        /// <summary>
        /// Gibt den Typ dieser Zeile an
        /// </summary>
        Zeilentyp Typ
        {
            // Read-only; a line keeps the Typ it got from IZeilenVerwaltung.CreateZeile.
            get;
        }

        /// <summary>
        /// Gibt die Nummer der Vergleichszeile an
        /// </summary>
        Int32 Vergleichszeile
        {
            // Int32 here, but UInt32 in ISpaltenSchema.VergleichsZeile, so a cast is needed
            // between them.
            get;
            set;
        }

        /// <summary>
        /// Bearbeitet von
        /// </summary>
        String BearbeitetVon
        {
            get;
        }

        /// <summary>
        /// Bearbeitet am
        /// </summary>
        DateTime Bearbeitet
        {
            get;
        }

        /// <summary>
        /// Erstellt am
        /// </summary>
        DateTime Erstellt
        {
            get;
        }

        /// <summary>
        /// Taxonomische Kontonummer am Konto
        /// </summary>
        String KontoTaxonomie { get; set; }

        /// <summary>
        /// Sperrsituation der Datensätze 
        /// </summary>
        bool IsLocked
        {
            get;
        }

        /// <summary>
        /// Locken
        /// </summary>
        /// <returns></returns>
        Int32 Lock();

        /// <summary>
        /// UnLocken
        /// </summary>
        /// <returns></returns>
        Int32 UnLock();

        /// <summary>
        /// Speichern
        /// </summary>
        /// <returns></returns>
        Int32 Save();

        /// <summary>
        /// Zahlungen
        /// </summary>
        String Zahlung
        {
            get;
            set;
        }

        /// <summary>
        /// Bank um die es bei der Zahlung geht
        /// </summary>
        UInt32 BankId
        {
            // UInt32, while ICashBankverbindung.Nummer is int, so a cast is needed between them.
            get;
            set;
        }
    }
}
