using System;
using System.Collections.Generic;
using Dorrinex.Business.Abschluss.Base.EBilanz;

namespace Dorrinex.Business.Abschluss.Base
{
    /// <summary>
    /// IBilanzInfo.
    /// </summary>
    public interface IBilanzInfo : Dorrinex.Business.Base.IBusinessObject, System.IDisposable
	{
		/// <summary>
		/// Must succeed before any other member is used; BilanzFactory disposes the object when it
		/// returns false.
		/// </summary>
		bool Initialize(BilanzConfiguration bilConfig);


		/// <summary>
		/// Gibt die Bilanzposition an einer bestimmten Stelle (PositionsNummer) im Bilanzbaum zurück.
		/// </summary>
		/// <param name="posNr">Positionsnummer im Bilanzschema</param>
		bool GetBilanzPosition(Int64 posNr, out IBilanzPosition bilPos);


        bool GetBilanzPosition(string xbrl, out IBilanzPosition bilPos);


		/// <summary>
		/// GetBilanzpositionen. Retourniert alle Bilanzpositionen im angegebenen Bereich als Bilanzpositionsliste.
		/// </summary>
		/// <param name="bereich">Bereich</param>
		/// <param name="listPositionen">Liste der IBilanzpositionen</param>
		/// <returns>Bool, True=OK, False = Fehler</returns>
		bool GetBilanz(BilanzConfiguration.Bereich bereich, ref List<IBilanzPosition> listPositionen);


		/// <summary>
		/// Auskunft, ob für eine bestimmte Vor-Wirtschaftjahr-Periode eine Bilanz mit definiertem Bilanzschema hinterlegt ist
		/// </summary>
		bool HasVorjahr(out bool hasVorjahr);


        /// <summary>
        /// Retourniert die Konten der Zahlenposition nummer inkl. Umsätzen. Anzahl Wirtschaftsjahre kann dazu angegeben werden.
        /// </summary>
        /// <param name="posNr">Nummer der Zahlenposition (ParentNummer vorhanden)</param>
        /// <param name="nurKonten">Kontenumsätze oder nur Konten</param>
        /// <param name="anzahlJahre">Anzahl dargestellter Wirtschaftsjahre</param>
        /// <param name="konten">Liste der Konten und Umsätze</param>
        bool GetKontenAuflistung(long posNr, bool nurKonten, int anzahlJahre, out List<KontoAuflistungEintrag> konten);
        

        /// <summary>
        /// One inner list of positions per client; the dictionary carries the client labels.
        /// </summary>
        bool GetKonsolidierung(bool bOhneToechter, ref List<List<IBilanzPosition>> listsPositionen, ref Dictionary<string, string> listMandantenbezeichnungen);


        bool StartBilanzPositionSuchDlg(out IBilanzPosition bilPos);

        /// <summary>
        /// Prüft, ob der Mandant für eine Konsolidierung dem Unternehmen ein wirtschaftliches Eigentum am Mandantenverbund zuweist,
        /// welches einem anderen Unternehmen zugewiesen ist.
        /// </summary>
        bool HasBuchungskreisConflict();

        /// <summary>
        /// Counterpart to HasBuchungskreisConflict for consolidation checks.
        /// </summary>
        bool NoKonsolidierungsbuchungskreisAssigned();

        /// <summary>
        /// Retourniert die Mandantenstruktur für eine Konsolidierung.
        /// </summary>
        /// <returns>true, wenn kein Fehler bei der Bestimmung der Struktur auftritt</returns>
        bool GetKonsolidierungsMandanten(out Konsolidierungsmandant Konsolidierungsmandanten);

        /// <summary>
        /// Fills the passed list with clients whose evaluation circle is undefined.
        /// </summary>
        bool IsKonsolidierungsAWKUndefined(ref List<string> listMandantenWithUndefinedAWKs);

        /// <summary>
        /// Retourniert für den gesetzten Bilanzbereich die Gliederungsnummern, in die die Werte eingeordnet worden sind.
        /// </summary>
        /// <param name="positionsWerte">Positions-Nummern und deren Werte, für die die Gliederung bestimmt werden soll</param>
        /// <param name="positionsGliederung">Die Positions-Nummern und deren zugehörige Gliederungen</param>
        /// <returns>true, falls kein Fehler auftrat</returns>
        bool GetGliederung(ref Dictionary<long, double> positionsWerte, out Dictionary<long, string> positionsGliederung);

        /// <summary>
        /// Retourniert den Fehlbetrag des Bilanzschemas, welches zur Werteberechnung verwendet wird.
        /// </summary>
        bool GetFehlbetrag(out double fehlbetrag);

        /// <summary>
        /// Equity summed from child clients only, as opposed to GetSummeEigenkapital.
        /// </summary>
        bool GetSummeEigenkapitalFromToechter(out double summeEigenkapital);

        bool GetSummeEigenkapital(out double summeEigenkapital);

        bool GetSummeAktiva(out double summeAktiva);

        bool GetBilanzGewinn(out double bilanzGewinn);

    }
}
