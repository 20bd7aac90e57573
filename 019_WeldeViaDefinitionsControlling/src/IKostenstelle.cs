using System;
using System.Collections.Generic;

namespace WeldeVia.Definitions.Controlling
{
    /// <summary>
    /// Nummer is Int64, but IKostkreis.CalculateValue takes an Int32 cost-centre number. Numbers
    /// above 2147483647 cannot be passed there. IsAbgerechnet returns the settlement date through
    /// its out parameter, and SetAbgerechnet sets the flag and the date together.
    /// </summary>
    public interface IKostenstelle
    {
        /// <summary>
        /// Gibt die Nummer der Kostenstelle an.
        /// </summary>
        Int64 Nummer
        {
            get;
        }

        /// <summary>
        /// Gibt die Bezeichnung der Kostenstelle zurück.
        /// </summary>
        /// <returns></returns>
        String GetBezeichnung(Fremdsprache sprache);
        /// <summary>
        /// This overload has no language argument. The overload taking Fremdsprache picks a
        /// specific language; Standard is -1.
        /// </summary>
        String GetBezeichnung();

        /// <summary>
        /// Gibt die Kurzbezeichnung der Kostenstelle zurück.
        /// </summary>
        /// <returns></returns>
        String GetKurzBezeichnung(Fremdsprache sprache);
        String GetKurzBezeichnung();

        /// <summary>
        /// Setzt die Bezeichnung der Kostenstelle.
        /// </summary>
        /// <param name="bez"></param>
        void SetBezeichnung(Fremdsprache sprache, String bez);
        void SetBezeichnung(String bez);

        /// <summary>
        /// Setzt die Kurzbezeichnung der Kostenstelle.
        /// </summary>
        /// <param name="kurzBez"></param>
        void SetKurzBezeichnung(Fremdsprache sprache, String kurzBez);
        void SetKurzBezeichnung(String kurzBez);

        /// <summary>
        /// Gibt den Verantwortlichen dieser Kostenstelle wieder.
        /// </summary>
        String Verantwortlicher
        {
            get;
            set;
        }

        /// <summary>
        /// Gibt die Notiz der Kostenstelle an.
        /// </summary>
        String Notiz
        {
            get;
            set;
        }

        /// <summary>
        /// Gibt ein ob die Kostenste ein Sammelkonto an.
        /// Gilt nur für Kommune.
        /// </summary>
        Boolean Bereich
        {
            // According to its comment, this applies only in municipal mode; see
            // IKostkreis.IsKommune.
            get;
            set;
        }

        /// <summary>
        /// Gibt ein ob die Stelle vorgetragen wird.
        /// Gilt nur für Kommune.
        /// </summary>
        Boolean Vortrag
        {
            // According to its comment, this also applies only in municipal mode.
            get;
            set;
        }

        /// <summary>
        /// Gibt ein ob die Kostenstelle abgerechnet ist und das Datum an.
        /// </summary>
        /// <returns></returns>
        Boolean IsAbgerechnet(out DateTime date);

        /// <summary>
        /// Setzt die Kostenstelle auf Abgerechnet und stellt das Datum ein.
        /// </summary>
        void SetAbgerechnet(Boolean abgerechnet, DateTime date);

        /// <summary>
        /// Gibt eine Liste von Unterkoststellen im angegebenen Kreis an.
        /// </summary>
        /// <param name="kostkreis"></param>
        /// <returns></returns>
        List<Int64> GetUnterkostenstellen(IKostkreis kostkreis);

        /// <summary>
        /// Gibt TRUE, wenn das System auf Intervallmodus umgestellt ist
        /// </summary>
        bool Intervall
        {
            // GetUnterkostenstellen returns numbers only. Turn them into objects with
            // IKostenstellenVerwaltung.Get.
            get;
            set;
        }

        /// <summary>
        /// Gibt den Typ der Kostenstelle im aktuellen Kreis zurück.
        /// 0 = Keine KST oder NULL
        /// 1 = Unterste KST, hier dürfen Buchungen stattfinden
        /// 2 = Besonderer Bereich, hier dürfen keine Buchungen stattfinden
        /// 3 = Überstellende KST
        /// </summary>
        /// <returns></returns>
        Int16 Typ
        {
            // IsKostenstelleInBereich needs an activated circle, according to its comment.
            get;
        }

        /// <summary>
        /// Gibt die KSt im angegebenen Kreis an.
        /// Kreis muss aktiviert sein.
        /// </summary>
        /// <param name="kostkreis"></param>
        /// <param name="kostenStelle"></param>
        /// <returns></returns>
        Boolean IsKostenstelleInBereich(IKostkreis kostkreis, Int64 kostenStelle);

        /// <summary>
        /// Gibt den Namen des Benutzers, welche die KST zuletzt geändert hat.
        /// </summary>
        String BearbeitetVon
        {
            // BearbeitetVon, Bearbeitet and Erstellt are read-only and cannot be set from outside.
            get;
        }

        DateTime Bearbeitet
        {
            get;
        }

        DateTime Erstellt
        {
            get;
        }

        /// <summary>
        /// Gibt die Nummer der Leitkostenstelle an.
        /// </summary>
        Int64 LeitKostenstelle
        {
            // Int64, the same as KostenStellenItem.LeitKostenStelle.
            get;
            set;
        }
    }
}
