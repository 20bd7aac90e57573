using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace WeldeVia.Definitions.Controlling
{
    /// <summary>
    /// A seven-day week with the share of each touched month's days that fall in it. anteil1 is for
    /// the start month and anteil2 for the end month; anteil2 stays 0 when both lie in the same
    /// month.
    /// </summary>
    public class Kalenderwoche
    {
        public Kalenderwoche(DateTime start, DateTime end, Int32 nummer)
        {
            this.Start = start;
            this.End = end;
            this.Nummer = nummer;
            if(this.Start.Month == this.End.Month)
            {
                var d = new DateTime(this.Start.Year, this.Start.Month, 1);
                var dn = d.AddMonths(1);
                var de = dn.AddDays(-1);
                // Dividing an int by this double gives a real fraction. Example: days 3 to 9 of a
                // 31-day month give 7 / 31 ≈ 0.226.
                this.anteil1 = (de.Day - d.Day) + 1;
                this.anteil1 = ((this.End.Day - this.Start.Day) + 1) / this.anteil1;
            }
            else
            {
                var d = new DateTime(this.Start.Year, this.Start.Month, 1);
                var dn = d.AddMonths(1);
                var de = dn.AddDays(-1);
                this.anteil1 = (de.Day - d.Day) + 1;
                // Days from Start to the end of its month, divided by that month's length.
                // Example: 29th to 31st of a 31-day month gives 3 / 31.
                this.anteil1 = ((de.Day - this.Start.Day) + 1) / this.anteil1;
                d = de.AddDays(1);
                dn = d.AddMonths(1);
                de = dn.AddDays(-1);
                this.anteil2 = (de.Day - d.Day) + 1;
                this.anteil2 = ((this.End.Day - d.Day) + 1) / this.anteil2;
            }
        }
        public Kalenderwoche(DateTime start, Int32 nummer)
            : this(start, start.AddDays(6), nummer)
        {
        }

        /// <summary>
        /// Sums the cash that falls into this week from the monthly values under the given pay-day
        /// split, rounded to 2 decimals. Tag 0 spreads each month by the day share. Tag 33 pays on
        /// the fourth-last day of the month. Other Tags pay on that day of the month, capped at
        /// month end.
        /// </summary>
        public double GetAnteilVonMonat(List<Tuple<DateTime, Double>> monatswerte, TagesAufteilungen tagesAufteilungen)
        {
            double wert = 0.0;
            foreach (var tage in tagesAufteilungen)
            {
                double monatswert = 0.0;
                if (tage.Tag == 0)
                {
                    foreach (var item in monatswerte)
                    {
                        if (item.Item1.Year == this.Start.Year && item.Item1.Month == this.Start.Month)
                        {
                            monatswert += item.Item2 * this.anteil1;
                        }
                        if (item.Item1.Year == this.End.Year && item.Item1.Month == this.End.Month)
                        {
                            monatswert += item.Item2 * this.anteil2;
                        }
                    }
                }
                else if (tage.Tag == 33)
                {
                    foreach (var item in monatswerte)
                    {
                        // This is the fourth-last day only if Item1 is the first of its month.
                        // Example: a 31-day month gives the 28th.
                        var zahldatum = item.Item1.AddMonths(1).AddDays(-4);
                        if (item.Item1.Month != zahldatum.Month)
                        {
                            zahldatum = item.Item1.AddMonths(1).AddDays(-1);
                        }
                        if (this.Start <= zahldatum && zahldatum <= this.End)
                        {
                            monatswert = item.Item2;
                            break;
                        }
                    }
                }
                else
                {
                    foreach (var item in monatswerte)
                    {
                        // Tag 32 and any day beyond the month length roll into the next month.
                        // They are then pulled back to the last day, which makes 32 mean "ultimo".
                        var zahldatum = item.Item1.AddDays(tage.Tag - 1);
                        if (item.Item1.Month != zahldatum.Month)
                        {
                            zahldatum = item.Item1.AddMonths(1).AddDays(-1);
                        }
                        if (this.Start <= zahldatum && zahldatum <= this.End)
                        {
                            monatswert = item.Item2;
                            break;
                        }
                    }
                }
                // Each pay-day entry adds its percentage of the month value. The shares should sum
                // to 100 to pass the full amount through.
                wert += monatswert * tage.Prozent / 100.0;
            }
            return Math.Round(wert, 2);
        }


        private Double anteil1;
        private Double anteil2;
        /// <summary>
        /// ISO Nummer der Kalenderwoche.
        /// </summary>
        public Int32 Nummer { get; private set; }
        /// <summary>
        /// Kombination aus KW und Jahreszahl
        /// </summary>
        public Int32 Id
        {
            // Example: week 5 ending in year 2024 gives 52024. The year comes from End, so a week
            // spanning a year change counts under the later year.
            get { return (Nummer * 10000) + End.Year; }
        }
        public DateTime Start { get; private set; }
        public DateTime End { get; private set; }

        public Boolean IsDateInWeek(DateTime date)
        {
            return this.Start <= date && date <= this.End;
        }

        public List<CashKwBankAnteil> Zahlungsanteile { get; set; }

        public List<CashKontoTransaktion> Transaktionen { get; set; }
    }

    public class TagesAnteil : ICloneable
    {
        public Int32 Tag { get; set; }

        public Double Prozent { get; set; }

        public override bool Equals(Object obj)
        {
            if (obj == null)
                return false;

            var item = (obj as TagesAnteil);
            if (item == null)
                return false;

            return this.Tag == item.Tag && this.Prozent == item.Prozent;
        }

        public object Clone()
        {
            return new TagesAnteil() { Tag = this.Tag, Prozent = this.Prozent };
        }
    }

    /// <summary>
    /// Pay-day shares. Tag 0 means daily, 32 ultimo, 33 ultimo minus 3, and any other value that
    /// day of the month. The internal constructor with true starts as daily at 100 %.
    /// </summary>
    public class TagesAufteilungen : BindingList<TagesAnteil>, IDisposable
    {
        public TagesAufteilungen()
        {
        }
        internal TagesAufteilungen(Boolean init)
        {
            if (init)
            {
                base.Add(new TagesAnteil() { Tag = 0, Prozent = 100 });
            }
        }

        private void TagesAufteilungen_ListChanged(Object sender, ListChangedEventArgs e)
        {
            switch (e.ListChangedType)
            {
                case ListChangedType.Reset:
                    break;
                case ListChangedType.ItemAdded:
                    break;
                case ListChangedType.ItemDeleted:
                    break;
                case ListChangedType.ItemMoved:
                    break;
                case ListChangedType.ItemChanged:
                    break;
                case ListChangedType.PropertyDescriptorAdded:
                    break;
                case ListChangedType.PropertyDescriptorDeleted:
                    break;
                case ListChangedType.PropertyDescriptorChanged:
                    break;
                default:
                    break;
            }
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Format "Tag:Prozent;Tag:Prozent". Entries that are malformed or not numeric are dropped.
        /// Parsing uses the current culture.
        /// </summary>
        public void Decode(String str)
        {
            base.Clear();
            if (String.IsNullOrEmpty(str))
            {
                base.Add(new TagesAnteil() { Tag = 0, Prozent = 100 });
                return;
            }
            foreach (var anteil in str.Split(new Char[] { ';' }))
            {
                var el = anteil.Split(':');
                if (el.Length == 2)
                {
                    Int32 tage = 0;
                    Double prozent = 0;
                    if (Int32.TryParse(el[0], out tage) && Double.TryParse(el[1], out prozent))
                    {
                        base.Add(new TagesAnteil() { Tag = tage, Prozent = prozent });
                    }
                }
            }
            // If nothing parsed, the whole string is read as a single Tag at 100 %. Example: "32"
            // becomes ultimo at 100 %. Unparsable text becomes Tag 0 (daily).
            if (0 == Count)
            {
                Int32 tage = 0;
                Int32.TryParse(str, out tage);
                base.Add(new TagesAnteil() { Tag = tage, Prozent = 100 });
            }
        }

        public String Encode()
        {
            var retval = new StringBuilder();

            foreach (var item in this)
            {
                if (0 < retval.Length)
                {
                    retval.Append(";");
                }
                // N0 rounds the percentage to a whole number and uses the current culture's group
                // separator, so fractional shares do not survive a round trip.
                retval.Append(String.Format("{0}:{1:N0}", item.Tag, item.Prozent));
            }
            return retval.ToString();
        }

        public override String ToString()
        {
            StringBuilder str = new StringBuilder();

            if (1 < base.Count)
            {
                foreach (var item in this)
                {
                    if (0 < str.Length)
                    {
                        str.Append(", ");
                    }
                    if (item.Tag == 0)
                    {
                        str.Append(String.Format("tgl. {0:N0}%", item.Prozent));
                    }
                    else if (item.Tag == 32)
                    {
                        str.Append(String.Format("ult. {0:N0}%", item.Prozent));
                    }
                    else if (item.Tag == 33)
                    {
                        str.Append(String.Format("u-3 {0:N0}%", item.Prozent));
                    }
                    else
                    {
                        str.Append(String.Format("{0}. {1:N0}%", item.Tag, item.Prozent));
                    }
                }
            }
            else if (1 == base.Count)
            {
                switch (base[0].Tag)
                {
                    case 0:
                        {
                            str.Append("täglich");
                            break;
                        }
                    case 32:
                        {
                            str.Append("Ultimo");
                            break;
                        }
                    case 33:
                        {
                            str.Append("Ultimo - 3");
                            break;
                        }
                    default:
                        {
                            str.Append(String.Format("{0}. des Monats", base[0].Tag));
                            break;
                        }
                }
            }
            else
            {
                return String.Empty;
            }
            return str.ToString();
        }

        public override System.Boolean Equals(Object obj)
        {
            if (obj == null)
                return false;

            var item = (obj as TagesAufteilungen);
            if (item == null)
                return false;

            // Equal when the items match pairwise in the same order, using TagesAnteil.Equals.
            return this.SequenceEqual(item);
        }

        public object Clone()
        {
            var clone = new TagesAufteilungen();
            foreach (var item in this)
            {
                clone.Add(item.Clone() as TagesAnteil);
            }
            return clone;
        }
    }

    /// <summary>
    /// Twelve integer week shares, indexed 0 to 11. The indexer throws outside that range.
    /// </summary>
    public class WochenVerteilung : ICloneable
    {
        private Int32[] wochenAnteile = new Int32[12];

        String _bezeichnung;
        public String Bezeichnung
        {
            get { return _bezeichnung; }
            set { _bezeichnung = value; }
        }
        public Int32 W00
        {
            get { return this.wochenAnteile[0]; }
            set { this.wochenAnteile[0] = value; }
        }
        public Int32 W01
        {
            get { return this.wochenAnteile[1]; }
            set { this.wochenAnteile[1] = value; }
        }
        public Int32 W02
        {
            get { return this.wochenAnteile[2]; }
            set { this.wochenAnteile[2] = value; }
        }
        public Int32 W03
        {
            get { return this.wochenAnteile[3]; }
            set { this.wochenAnteile[3] = value; }
        }
        public Int32 W04
        {
            get { return this.wochenAnteile[4]; }
            set { this.wochenAnteile[4] = value; }
        }
        public Int32 W05
        {
            get { return this.wochenAnteile[5]; }
            set { this.wochenAnteile[5] = value; }
        }
        public Int32 W06
        {
            get { return this.wochenAnteile[6]; }
            set { this.wochenAnteile[6] = value; }
        }
        public Int32 W07
        {
            get { return this.wochenAnteile[7]; }
            set { this.wochenAnteile[7] = value; }
        }
        public Int32 W08
        {
            get { return this.wochenAnteile[8]; }
            set { this.wochenAnteile[8] = value; }
        }
        public Int32 W09
        {
            get { return this.wochenAnteile[9]; }
            set { this.wochenAnteile[9] = value; }
        }
        public Int32 W10
        {
            get { return this.wochenAnteile[10]; }
            set { this.wochenAnteile[10] = value; }
        }
        public Int32 W11
        {
            get { return this.wochenAnteile[11]; }
            set { this.wochenAnteile[11] = value; }
        }

        public Int32 Summe
        {
            get { return this.wochenAnteile.Sum(); }
        }

        public int this[int woche]
        {
            get { return wochenAnteile[woche]; }
            set { wochenAnteile[woche] = value; }
        }

        /// <summary>
        /// Applies only when exactly 12 comma-separated values are present. Otherwise nothing
        /// changes, and an unparsable single value keeps its old share.
        /// </summary>
        public void Decode(String str)
        {
            var retvall = str.Split(new Char[] { ',' });
            if (12 == retvall.Length)
            {
                for (int i = 0; i < 12; i++)
                {
                    int woche;
                    if (int.TryParse(retvall[i], out woche))
                    {
                        this[i] = woche;
                    }
                }
            }
        }

        public string Encode()
        {
            StringBuilder retvall = new StringBuilder();
            Int32 index = 0;

            retvall.Append(this[index++]);
            while (index < 12)
            {
                retvall.Append(',');
                retvall.Append(this[index++]);
            }
            return retvall.ToString();
        }

        #region ICloneable Members

        /// <summary>
        /// The clone gets its own copy of the wochenAnteile array.
        /// </summary>
        public object Clone()
        {
            var clone = (WochenVerteilung)this.MemberwiseClone();
            clone.wochenAnteile = (Int32[])this.wochenAnteile.Clone();
            return clone;
        }

        #endregion
    }

    /// <summary>
    /// Wraps one value with its type code. Only the listed conversions succeed; every other
    /// conversion throws an InvalidCastException.
    /// </summary>
    public class EinzelWert : IConvertible
    {
        public EinzelWert()
        {
            this._typeCode = TypeCode.Empty;
            this._wert = null;
        }
        public EinzelWert(Double wert)
        {
            this._typeCode = TypeCode.Double;
            this._wert = wert;
        }
        public EinzelWert(Int32 wert)
        {
            this._typeCode = TypeCode.Int32;
            this._wert = wert;
        }
        public EinzelWert(UInt32 wert)
        {
            this._typeCode = TypeCode.UInt32;
            this._wert = wert;
        }
        public EinzelWert(Int64 wert)
        {
            this._typeCode = TypeCode.Int64;
            this._wert = wert;
        }
        public EinzelWert(String wert)
        {
            this._typeCode = TypeCode.String;
            this._wert = wert;
        }

        private TypeCode _typeCode;
        private object _wert;

        #region IConvertible Members

        public TypeCode GetTypeCode()
        {
            return _typeCode;
        }

        public bool ToBoolean(IFormatProvider provider)
        {
            throw new InvalidCastException("Es ist keine Konvertierung definiert.");
        }

        public char ToChar(IFormatProvider provider)
        {
            throw new InvalidCastException("Es ist keine Konvertierung definiert.");
        }

        public sbyte ToSByte(IFormatProvider provider)
        {
            throw new InvalidCastException("Es ist keine Konvertierung definiert.");
        }

        public byte ToByte(IFormatProvider provider)
        {
            throw new InvalidCastException("Es ist keine Konvertierung definiert.");
        }

        public short ToInt16(IFormatProvider provider)
        {
            throw new InvalidCastException("Es ist keine Konvertierung definiert.");
        }

        public ushort ToUInt16(IFormatProvider provider)
        {
            throw new InvalidCastException("Es ist keine Konvertierung definiert.");
        }

        public int ToInt32(IFormatProvider provider)
        {
            if (_typeCode == TypeCode.Int32 || _typeCode == TypeCode.UInt32)
                return Convert.ToInt32(_wert, provider);
            throw new InvalidCastException("Es ist keine Konvertierung definiert.");
        }

        public uint ToUInt32(IFormatProvider provider)
        {
            if (_typeCode == TypeCode.Int32 || _typeCode == TypeCode.UInt32)
                return Convert.ToUInt32(_wert, provider);
            throw new InvalidCastException("Es ist keine Konvertierung definiert.");
        }

        public long ToInt64(IFormatProvider provider)
        {
            if (_typeCode == TypeCode.Int64 || _typeCode == TypeCode.Int32 || _typeCode == TypeCode.UInt32)
                return Convert.ToInt64(_wert, provider);
            throw new InvalidCastException("Es ist keine Konvertierung definiert.");
        }

        public ulong ToUInt64(IFormatProvider provider)
        {
            if (_typeCode == TypeCode.Int64 || _typeCode == TypeCode.Int32 || _typeCode == TypeCode.UInt32)
                return Convert.ToUInt64(_wert, provider);
            throw new InvalidCastException("Es ist keine Konvertierung definiert.");
        }

        public float ToSingle(IFormatProvider provider)
        {
            throw new InvalidCastException("Es ist keine Konvertierung definiert.");
        }

        public double ToDouble(IFormatProvider provider)
        {
            if (_typeCode == TypeCode.Double)
                return Convert.ToDouble(_wert, provider);
            throw new InvalidCastException("Es ist keine Konvertierung definiert.");
        }

        public decimal ToDecimal(IFormatProvider provider)
        {
            if (_typeCode == TypeCode.Double)
                return Convert.ToDecimal(_wert, provider);
            throw new InvalidCastException("Es ist keine Konvertierung definiert.");
        }

        public DateTime ToDateTime(IFormatProvider provider)
        {
            throw new InvalidCastException("Es ist keine Konvertierung definiert.");
        }

        /// <summary>
        /// Succeeds only for the String, Int64, UInt64, Decimal and Object codes. A value built
        /// from Int32, UInt32 or Double throws here.
        /// </summary>
        public string ToString(IFormatProvider provider)
        {
            switch (_typeCode)
            {
                case TypeCode.Empty:
                    throw new InvalidCastException("Es ist keine Konvertierung definiert.");
                case TypeCode.Object:
                    return Convert.ToString(_wert, provider);
                case TypeCode.DBNull:
                    throw new InvalidCastException("Es ist keine Konvertierung definiert.");
                case TypeCode.Boolean:
                    throw new InvalidCastException("Es ist keine Konvertierung definiert.");
                case TypeCode.Char:
                    throw new InvalidCastException("Es ist keine Konvertierung definiert.");
                case TypeCode.SByte:
                    throw new InvalidCastException("Es ist keine Konvertierung definiert.");
                case TypeCode.Byte:
                    throw new InvalidCastException("Es ist keine Konvertierung definiert.");
                case TypeCode.Int16:
                    throw new InvalidCastException("Es ist keine Konvertierung definiert.");
                case TypeCode.UInt16:
                    throw new InvalidCastException("Es ist keine Konvertierung definiert.");
                case TypeCode.Int32:
                    throw new InvalidCastException("Es ist keine Konvertierung definiert.");
                case TypeCode.UInt32:
                    throw new InvalidCastException("Es ist keine Konvertierung definiert.");
                case TypeCode.Int64:
                    return Convert.ToString(_wert, provider);
                case TypeCode.UInt64:
                    return Convert.ToString(_wert, provider);
                case TypeCode.Single:
                    throw new InvalidCastException("Es ist keine Konvertierung definiert.");
                case TypeCode.Double:
                    throw new InvalidCastException("Es ist keine Konvertierung definiert.");
                case TypeCode.Decimal:
                    return Convert.ToString(_wert, provider);
                case TypeCode.DateTime:
                    throw new InvalidCastException("Es ist keine Konvertierung definiert.");
                case TypeCode.String:
                    return (String)_wert;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public object ToType(Type conversionType, IFormatProvider provider)
        {
            throw new InvalidCastException("Es ist keine Konvertierung definiert.");
        }

        #endregion
    }
}
