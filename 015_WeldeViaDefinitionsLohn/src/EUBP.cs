/*
 * Plain data holders used by the payroll interfaces. Each EUBPLohnart reaches callers as a value
 * in the dictionary that IPersonalAbrechnung.GetEUBPLohnarten returns. The other classes carry a
 * version description, a pension-payment period and a capital-forming savings contract.
 */
using System;

namespace WeldeVia.Definitions.Lohn
{
    /// <summary>
    /// Its string fields start as String.Empty, so they are never null unless a caller assigns
    /// null. Its double amounts start at 0.
    /// </summary>
    public class EUBPLohnart
    {
        public String Nummer = String.Empty;
        public String Name = String.Empty;
        public double dBezahlteMenge;
        public double dFaktor;
        public double dZuschlag;
        public double dGesamtbetrag;

        public double dSteuerbetrag;
        public double dSVBetrag;

        public String Herkunft = String.Empty;
        public String Verwendung = String.Empty;

        public String KennzeichenBrutto = String.Empty;
        public String KennzeichenSV = String.Empty;
        public String KennzeichenUV = String.Empty;
        public String KennzeichenSteuer = String.Empty;
        public String KennzeichenSteuerPflicht = String.Empty;
        public String KennzeichenPauschalsteuer = String.Empty;
    }

    public class PersonalVersionBeschreibung
    {
        /// <summary>
        /// The backing fields start as "", so both getters return an empty string until set. The
        /// setters still accept null.
        /// </summary>
        public String Name { get { return _Name; } set { _Name = value; } }
        public String Beschreibung { get { return _Beschreibung; } set { _Beschreibung = value; } }

        private String _Name = "";
        private String _Beschreibung = "";
    }

    public class Versorgungsbezug
    {
        /// <summary>
        /// Dates that are never assigned stay DateTime.MinValue. An unset Abfuehrungspflicht reads
        /// as Keine, because that member is 0.
        /// </summary>
        public DateTime BeginnVersorgungsbezug { get; set; }
        public DateTime EndeVersorgungsbezug { get; set; }

        public DateTime BeginnBeitragsabfuehrungspflicht { get; set; }
        public DateTime EndeBeitragsabfuehrungspflicht { get; set; }

        public ArtBeitragsabfuehrungspflicht Abfuehrungspflicht { get; set; }
    }

    public class VWLVertrag
    {
        /// <summary>
        /// Position numbers the contract among the others of one person. The amount is a double, so
        /// sums of several contracts can carry binary rounding.
        /// </summary>
        public int Position { get; set; }
        public DateTime Beginn { get; set; }
        public DateTime Ende { get; set; }
        public ZahlungsIntervallVWL ZahlungsIntervall { get; set; }
        public String Empfaenger { get; set; }
        public String Iban { get; set; }
        public String Bic { get; set; }
        public String Vertragsnummer { get; set; }
        public double Betrag { get; set; }
    }
}
