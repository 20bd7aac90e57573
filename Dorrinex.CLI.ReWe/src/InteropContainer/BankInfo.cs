using System;

namespace Dorrinex.InteropContainer.ReWe
{
    /// <summary>
    /// Herkunft einer Kontoauszugsdatei: aus dem Import oder aus der Sicherung des Buchens.
    /// </summary>
    public enum ImportHerkunft
    {
        IMPORT,
        BUCHEN
    }

    /// <summary>
    /// Ein Bankkonto mit Auszugszeitraum, wie es die Kontierung zur Auswahl anzeigt.
    /// </summary>
    public class BankInfo
    {
        public BankInfo(string blz, string name, string kontoNr, string fibuKontoNr, string auszugNr, int monat, int jahr, string iban, string bic, DateTime? buDatMin, DateTime? buDatMax)
        {
            BLZ = blz;
            Name = name;
            KontoNr = kontoNr;
            FibuKontoNr = fibuKontoNr;
            AuszugNr = auszugNr;
            Monat = monat;
            Jahr = jahr;
            IBAN = iban;
            Bic = bic;
            BuDatMin = buDatMin;
            BuDatMax = buDatMax;
        }

        public string BLZ { get; set; }
        public string Name { get; set; }
        public string KontoNr { get; set; }
        public string FibuKontoNr { get; set; }
        public string AuszugNr { get; set; }
        public int Monat { get; set; }
        public int Jahr { get; set; }
        public string IBAN { get; set; }
        public string Bic { get; set; }
        public DateTime? BuDatMin { get; set; }
        public DateTime? BuDatMax { get; set; }

        /// <summary>
        /// Die Auszugsdatei, aus der der Eintrag stammt.
        /// </summary>
        public string FileName { get; set; }

        public ImportHerkunft Herkunft { get; set; }
    }
}
