using System;

namespace WeldeVia.Definitions.Controlling
{
    public class InvestitionsRate
    {
        public InvestitionsRate(DateTime datum, Decimal buchwert, Decimal delta, Decimal afa)
        {
            this.Datum = datum;
            this.Buchwert = buchwert;
            this.Delta = delta;
            this.Afa = afa;
        }

        public DateTime Datum { get; private set; }
        public Decimal Buchwert { get; private set; }
        public Decimal Delta { get; private set; }
        public Decimal Afa { get; private set; }
        /// <summary>
        /// Book value after this instalment's depreciation: Buchwert minus Afa.
        /// </summary>
        public Decimal RestBuchwert { get { return this.Buchwert - this.Afa; } }
    }
}
