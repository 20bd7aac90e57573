using System;

namespace WeldeVia.Definitions.Controlling
{
    /// <summary>
    /// Payment pattern: sofort is paid immediately and M01 to M12 in the following months. Summe
    /// should normally reach the full share.
    /// </summary>
    public class Zahlweise
    {
        public String Bezeichnung { get; set; }
        public Boolean Monatefix { get; set; }
        public Int32 sofort { get; set; }
        public Int32 M01 { get; set; }
        public Int32 M02 { get; set; }
        public Int32 M03 { get; set; }
        public Int32 M04 { get; set; }
        public Int32 M05 { get; set; }
        public Int32 M06 { get; set; }
        public Int32 M07 { get; set; }
        public Int32 M08 { get; set; }
        public Int32 M09 { get; set; }
        public Int32 M10 { get; set; }
        public Int32 M11 { get; set; }
        public Int32 M12 { get; set; }

        public Int32 Summe
        {
            get
            {
                return
                    this.sofort +
                    this.M01 +
                    this.M02 +
                    this.M03 +
                    this.M04 +
                    this.M05 +
                    this.M06 +
                    this.M07 +
                    this.M08 +
                    this.M09 +
                    this.M10 +
                    this.M11 +
                    this.M12;
            }
        }

        /// <summary>
        /// Index 0 is sofort and 1 to 12 are M01 to M12. Any other index throws an
        /// IndexOutOfRangeException.
        /// </summary>
        public Int32 this[Int32 monat]
        {
            get
            {
                switch (monat)
                {
                    case 0:
                        return this.sofort;
                    case 1:
                        return this.M01;
                    case 2:
                        return this.M02;
                    case 3:
                        return this.M03;
                    case 4:
                        return this.M04;
                    case 5:
                        return this.M05;
                    case 6:
                        return this.M06;
                    case 7:
                        return this.M07;
                    case 8:
                        return this.M08;
                    case 9:
                        return this.M09;
                    case 10:
                        return this.M10;
                    case 11:
                        return this.M11;
                    case 12:
                        return this.M12;
                    default:
                        throw new IndexOutOfRangeException();
                }
            }
            set
            {
                switch (monat)
                {
                    case 0:
                        this.sofort = value;
                        break;
                    case 1:
                        this.M01 = value;
                        break;
                    case 2:
                        this.M02 = value;
                        break;
                    case 3:
                        this.M03 = value;
                        break;
                    case 4:
                        this.M04 = value;
                        break;
                    case 5:
                        this.M05 = value;
                        break;
                    case 6:
                        this.M06 = value;
                        break;
                    case 7:
                        this.M07 = value;
                        break;
                    case 8:
                        this.M08 = value;
                        break;
                    case 9:
                        this.M09 = value;
                        break;
                    case 10:
                        this.M10 = value;
                        break;
                    case 11:
                        this.M11 = value;
                        break;
                    case 12:
                        this.M12 = value;
                        break;
                    default:
                        throw new IndexOutOfRangeException();
                }
            }
        }
    }
}
