using System;

namespace WeldeVia.Definitions.Controlling
{
    /// <summary>
    /// Percentage of a calendar week's payment assigned to one bank and row.
    /// </summary>
    public class CashKwBankAnteil
    {
        public CashKwBankAnteil(Int32 kw, Int32 bankId, Int64 zeileNr, Double prozent)
        {
            this.Kw = kw;
            this.BankId = bankId;
            this.ZeileNr = zeileNr;
            this.Prozent = prozent;
        }
        public Int32 Kw { get; set; }
        public Int32 BankId { get; set; }
        public Int64 ZeileNr { get; set; }
        public Double Prozent { get; set; }
    }

    public class CashKontoTransaktion : ICloneable
    {
        public Double        Betrag { get; set; }
        public Int32      SourceBankId { get; set; }
        public Int32      TargetBankId { get; set; }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    public class KurzfristKorrektur : ICloneable
    {
        public KurzfristKorrektur(DateTime datum, String bezeichnung, Double betrag)
        {
            this.Datum = datum;
            this.Bezeichnung = bezeichnung;
            this.Betrag = betrag;
        }

        public DateTime Datum { get; set; }
        public String Bezeichnung { get; set; }
        public Double Betrag { get; set; }

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public string KwString { get { return KurzfristKorrektur.Kw(Datum, true); } }

        /// <summary>
        /// Moves the date back to its Monday. The week number is taken from the Sunday under the
        /// first-four-day rule. The year comes from the Sunday when the week is 1, so a week-1 week
        /// starting in December gets the new year. Example of the long format: "KW 05/2024
        /// (29.01.-04.02.)".
        /// </summary>
        public static String Kw(DateTime date, Boolean shortFormat)
        {
            String retval;
            var mon = date;
            switch (date.DayOfWeek)
            {
                case DayOfWeek.Sunday:
                    mon = mon.AddDays(-6);
                    break;
                case DayOfWeek.Tuesday:
                    mon = mon.AddDays(-1);
                    break;
                case DayOfWeek.Wednesday:
                    mon = mon.AddDays(-2);
                    break;
                case DayOfWeek.Thursday:
                    mon = mon.AddDays(-3);
                    break;
                case DayOfWeek.Friday:
                    mon = mon.AddDays(-4);
                    break;
                case DayOfWeek.Saturday:
                    mon = mon.AddDays(-5);
                    break;
                default:
                    break;
            }
            var sun = mon.AddDays(6);
            var kw = System.Globalization.CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(sun, System.Globalization.CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
            if (1 == kw)
            {
                retval = String.Format("KW {0:00}/{1}", kw, sun.Year);
            }
            else
            {
                retval = String.Format("KW {0:00}/{1}", kw, mon.Year);
            }
            if (!shortFormat)
            {
                retval += " (" + mon.ToString("dd.MM.") + "-" + sun.ToString("dd.MM.") + ")";
            }
            return retval;
        }
    }
}
