using System;
using System.Xml.Serialization;

namespace WeldeVia.Definitions.Controlling
{
    public class FinanzierungsRate
    {
        public FinanzierungsRate(DateTime datum, Decimal schuld, Decimal zins, Decimal tilgung)
        {
            this.Datum = datum;
            this.Schuld = schuld;
            this.Zins = zins;
            this.Tilgung = tilgung;
        }

        public DateTime Datum { get; private set; }
        public Decimal Schuld { get; private set; }
        public Decimal Zins { get; private set; }
        public Decimal Tilgung { get; private set; }
        /// <summary>
        /// Derived from Schuld minus Tilgung, so it is not serialized.
        /// </summary>
        [XmlIgnore]
        public Decimal RestSchuld { get { return this.Schuld - this.Tilgung; } }
    }
}
