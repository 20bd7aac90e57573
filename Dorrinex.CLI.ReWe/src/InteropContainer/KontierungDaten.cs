using System;

namespace Dorrinex.InteropContainer.ReWe
{
    /// <summary>
    /// Eine Zeile des Kontierungsdrucks: ein Umsatz oder ein Saldo eines Kontoauszugs.
    /// </summary>
    public class KontierungDaten
    {
        public string Typ { get; set; }
        public string MandantNr { get; set; }
        public DateTime BuDatum { get; set; }
        public string Auszugsnummer { get; set; }
        public string Verwendungszweck { get; set; }
        public decimal Soll { get; set; }
        public decimal Haben { get; set; }
        public string EmpfaengerOrAbsender { get; set; }
    }
}
