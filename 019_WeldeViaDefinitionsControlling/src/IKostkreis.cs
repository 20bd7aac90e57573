using System;
using System.Collections.Generic;

namespace WeldeVia.Definitions.Controlling
{
    /// <summary>
    /// The Int32 results of the Calculate methods are status codes; the computed numbers come back
    /// through the out parameters. CalculateFullRange takes ipsValues as plain Int32 codes such as
    /// IPS values, and takes alternativplaene before betragMenge. In CalculateValuesRange,
    /// alternativplan comes after periode, so positional calls must follow each signature. The
    /// schema containers and the cost-centre and line managers are IDisposable and should be
    /// disposed when done.
    /// </summary>
    public interface IKostkreis
    {
        /// <summary>
        /// Gibt die Nummer des Kostenkreises an
        /// </summary>
        Int32 KostKreisNr
        {
            // The number is read-only.
            get;
        }

        /// <summary>
        /// Gibt die Bezeichnung des Kostenkreises in der gegebenen Sprache zurück
        /// </summary>
        /// <param name="Sprache"></param>
        /// <returns></returns>
        String GetBezeichnung(Fremdsprache Sprache);

        /// <summary>
        /// Gibt die Bezeichnung des Kostenkreises in der Hauptsprache zurück
        /// </summary>
        /// <returns></returns>
        String GetBezeichnung();

        /// <summary>
        /// Setzt die Bezeichnung des Kostenkreises in der gegebenen Sprache.
        /// </summary>
        void SetBezeichnung(Fremdsprache Sprache, String bez);

        /// <summary>
        /// Setzt die Bezeichnung des Kostenkreises in der Hauptsprache.
        /// Die Bezeichnung sollte weniger als 200 Zeichen haben, da sonst der Rest verworfen wird.
        /// </summary>
        /// <param name="bez"></param>
        void SetBezeichnung(String bez);

        /// <summary>
        /// Gibt die Anzahl der Kostenstellen im Kreis zurück
        /// </summary>
        Int32 GesamtKSt
        {
            // This count takes no wj argument, unlike GetKostenstellen(wj).
            get;
        }

        /// <summary>
        /// Gibt die Kostenstellen eines Kostenkreises zurück
        /// Mehrere Versionen mit alten und neuen Überläufen
        /// </summary>
        /// <returns></returns>
        IKostenstellenVerwaltung GetKostenstellen(DateTime? wj);

        /// <summary>
        /// Gibt eine Verwaltung der Zeilen für den Kostenkreis an
        /// </summary>
        /// <param name="wj"></param>
        /// <returns></returns>
        IZeilenVerwaltung GetZeilen(DateTime? wj);
        /// <summary>
        /// extraZeileType is numbered 0 to 2, not by the matching Zeilentyp values 6 to 8. Pass the
        /// enum, not a cast Zeilentyp.
        /// </summary>
        IZeilenVerwaltung GetExtraZeilen(ExtraZeileType extraZeileType, DateTime? wj);

        /// <summary>
        /// Berechnet einen Wert für die angegebene Kostenstelle/Kostenart/Datum, Periode/IPS
        /// </summary>
        /// <param name="zeilennummer">Nummer der Kostenart</param>
        /// <param name="kostenstellennummer">Nummer der Kostenstelle</param>
        /// <param name="ips">IPS</param>
        /// <param name="betragMenge">Betrag oder Menge</param>
        /// <param name="date">Datum</param>
        /// <param name="periode">Periode</param>
        /// <param name="alternativplan">Alternativplan</param>
        /// <returns></returns>
        Int32 CalculateValue(out Double value, Int32 zeilennummer, Int32 kostenstellennummer, IPS ips, BetragMenge betragMenge, DateTime date, Periode periode, Int32 alternativplan);

        /// <summary>
        /// Berechnet Werte für jeden Monat im Geschäftsjahr beginnend mit startDate
        /// </summary>
        /// <param name="zeilennummer">Nummer der Kostenart</param>
        /// <param name="kostenstellennummer">Nummer der Kostenstelle</param>
        /// <param name="ips">IPS</param>
        /// <param name="betragMenge">Betrag oder Menge</param>
        /// <param name="startDate">Datum</param>
        /// <param name="periode">Periode</param>
        /// <param name="alternativplan">Alternativplan</param>
        /// <returns></returns>
        Int32 CalculateAnnualValues(out Double[] values, Int32 zeilennummer, Int32 kostenstellennummer, IPS ips, BetragMenge betragMenge, DateTime startDate, Periode periode, Int32 alternativplan);

        /// <summary>
        /// Garantiert monthCount Spalten, beginnend mit startDate
        /// </summary>
        /// <param name="values">IPS-2D</param>
        /// <param name="zeilennummern">Nummer der Kostenart</param>
        /// <param name="kostenstellennummern">Nummer der Kostenstelle</param>
        /// <param name="ips">IPS</param>
        /// <param name="betragMenge">Betrag oder Menge</param>
        /// <param name="startDate">Datum</param>
        /// <param name="periode">Periode</param>
        /// <param name="alternativplan">Alternativplan</param>
        /// <param name="monthCount">Anzahl Monate</param>
        /// <returns></returns>
        Int32 CalculateValuesRange(out Double[,] values, Int32[] zeilennummern, Int32[] kostenstellennummern, IPS ips,
            BetragMenge betragMenge, DateTime startDate, Periode periode, Int32 alternativplan, Int32 monthCount);


        /// <summary>
        /// Garantiert monthCount Spalten, beginnend mit startDate
        /// </summary>
        /// <param name="values">3D Werte</param>
        /// <param name="zeilennummern">Nummer der Kostenart</param>
        /// <param name="kostenstellennummern">Nummer der Kostenstelle</param>
        /// <param name="ipsValues">IPS</param>
        /// <param name="betragMenge">Betrag oder Menge</param>
        /// <param name="startDate">Datum</param>
        /// <param name="periode">Periode</param>
        /// <param name="alternativplaene">Alternativplan</param>
        /// <param name="monthCount">Anzahl Monate</param>
        /// <returns></returns>
        Int32 CalculateFullRange(out Double[,,] values, Int32[] zeilennummern, Int32[] kostenstellennummern, Int32[] ipsValues,
            Int32[] alternativplaene, BetragMenge betragMenge, DateTime startDate, Periode periode, Int32 monthCount);

        /// <summary>
        /// Liefert die Hauswährung des Kreises.
        /// 0 = wenn Projektwährung (Standardeinstellung)
        /// 1 = Zieleinheit
        /// </summary>
        /// <returns>Error</returns>
        Int32 GetHausWaehrung(out String value);

        /// <summary>
        /// Read-only; it cannot be switched through this interface.
        /// </summary>
        Boolean IsLiquiditaet
        {
            get;
        }

        /// <summary>
        /// Gibt die Auswertung zurück
        /// </summary>
        /// <param name="typ"></param>
        /// <param name="definition"></param>
        /// <returns></returns>
        IAuswertung GetAuswertung(AuswertungsTyp typ, AuswertungsDefinition definition);


        /// <summary>
        /// Fuer: Anzeige im Controlling.CwPlan
        /// </summary>
        Kontenzuordnungen GetKontenZuordnungen(Int32 kostenart, DateTime? wj);

        /// <summary>
        /// Gibt die Liste von Finanzierungen für Finanzierungsplan an
        /// </summary>
        /// <param name="start">Datum ab dem die Finanzierung gilt</param>
        /// <param name="alternativPlanIdx"></param>
        /// <returns></returns>
        List<IFinanzierung> GetFinanzierungen(DateTime start, Int32 alternativPlanIdx);

        /// <summary>
        /// Gibt die Liste von Investitionen für Investitionsplan an
        /// </summary>
        /// <param name="start">Datum ab dem die Investition gilt</param>
        /// <param name="alternativPlanIdx"></param>
        /// <returns></returns>
        List<IInvestition> GetInvestitionen(DateTime start, Int32 alternativPlanIdx);

        /// <summary>
        /// Kostenstellenschemenverwaltung abholen
        /// </summary>
        /// <returns></returns>
        IKostenStellenSchemenContainer GetKostenStellenSchemenContainer();

        /// <summary>
        /// Zeilenschemenverwaltung abholen
        /// </summary>
        /// <returns></returns>
        IZeilenSchemenContainer GetZeilenSchemenContainer();

        /// <summary>
        /// Spaltenschemenverwaltung abholen
        /// </summary>
        /// <returns></returns>
        ISpaltenSchemenContainer GetSpaltenSchemenContainer();

        /// <summary>
        /// Gibt Kommunemodus an
        /// </summary>
        bool IsKommune
        {
            // Municipal mode is when IKostenstelle.Bereich and Vortrag apply and when
            // IZeile.GetBezeichnung translates names.
            get;
        }
    }
}
