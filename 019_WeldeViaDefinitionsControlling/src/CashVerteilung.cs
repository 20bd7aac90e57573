using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace WeldeVia.Definitions.Controlling
{
    /// <summary>
    /// A key figure with its own payment split and optional per-detail splits. The constructor
    /// fills both, so neither starts out null.
    /// </summary>
    public class CashKennzahl
    {
        public CashKennzahl()
        {
            WertAufteilung = new CashWertAufteilung();
            DetailVerteilungen = new List<CashDetailVerteilung>();
        }
        public CubeIdent Kennzahl { get; set; }
        public bool Forderung { get; set; }
        public CashWertAufteilung WertAufteilung { get; set; }
        public List<CashDetailVerteilung> DetailVerteilungen { get; private set; }

    }

    /// <summary>
    /// MemberwiseClone is shallow, so the clone and the original share the same WertAufteilung
    /// instance.
    /// </summary>
    public class CashDetailVerteilung : ICloneable
    {
        public CashDetailVerteilung()
        {
            WertAufteilung = new CashWertAufteilung();
        }
        public CubeIdent Kennzahl { get; set; }
        public CashWertAufteilung WertAufteilung { get; set; }
        #region ICloneable Members

        public object Clone()
        {
            return MemberwiseClone();
        }

        #endregion
    }

    /// <summary>
    /// Describes how an amount is spread into cash flows: by pay days (Zahltag), by open-item
    /// tolerance plus weekly shares (Op), or by weekly shares only (Wochenanteil).
    /// </summary>
    public class CashWertAufteilung : ICloneable
    {
        public CashWertAufteilung()
        {
            WochenVerteilung = new WochenVerteilung();
            Zahltag = new TagesAufteilungen(true);
        }
        public CashVerteilungsSchluessel Schluessel { get; set; }
        public WochenVerteilung WochenVerteilung { get; set; }
        public TagesAufteilungen Zahltag { get; set; }
        public int OpToleranz { get; set; }

        #region ICloneable Members

        /// <summary>
        /// Still a shallow copy: WochenVerteilung and Zahltag stay shared with the original.
        /// </summary>
        public object Clone()
        {
            var item = MemberwiseClone() as CashWertAufteilung;
            item.Schluessel = Schluessel;
            return item;
        }

        #endregion

        /// <summary>
        /// Reads the format written by Encode. A missing or unknown key leaves Schluessel
        /// unchanged. A missing or unterminated section passes an empty string on, so Zahltag
        /// resets to daily at 100 %.
        /// </summary>
        public void Decode(string str)
        {
            var key = "Schluessel:";
            int pos = 0;
            string work = string.Empty;

            // Key
            pos = str.IndexOf(key);
            if (0 <= pos)
            {
                var start = pos + key.Length;
                // The search for ';' starts at the key itself. Without a terminator the rest of
                // the string is the value.
                var end = str.IndexOf(';', pos);
                if (0 < end)
                {
                    work = str.Substring(start, (end - start));
                }
                else
                {
                    work = str.Substring(start);
                }
            }
            switch (work)
            {
                case "Zahltag":
                    Schluessel = CashVerteilungsSchluessel.Zahltag;
                    break;
                case "Op":
                    Schluessel = CashVerteilungsSchluessel.Op;
                    break;
                case "Wochenanteil":
                    Schluessel = CashVerteilungsSchluessel.Wochenanteil;
                    break;
            }
            work = string.Empty;

            // Anteile Zahltag
            key = "Anteile:{";
            pos = str.IndexOf(key);
            if (0 <= pos)
            {
                var end = str.IndexOf('}', pos);
                if (0 < end)
                {
                    var start = pos + key.Length;
                    work = str.Substring(start, (end - start));
                }
            }
            Zahltag.Decode(work);
            work = string.Empty;

            // Tolarenz
            key = "OpToleranz:";
            pos = str.IndexOf(key);
            if (0 <= pos)
            {
                var start = pos + key.Length;
                var end = str.IndexOf(';', pos);
                if (0 < end)
                {
                    work = str.Substring(start, (end - start));
                }
                else
                {
                    work = str.Substring(start);
                }
                // Convert.ToInt32 throws a FormatException on a non-numeric tolerance.
                OpToleranz = Convert.ToInt32(work);
            }
            work = string.Empty;

            // Anteile Wochenanteil
            key = "Wochenanteil:{";
            pos = str.IndexOf(key);
            if (0 <= pos)
            {
                var end = str.IndexOf('}', pos);
                if (0 < end)
                {
                    var start = pos + key.Length;
                    work = str.Substring(start, (end - start));
                }
            }
            WochenVerteilung.Decode(work);
        }

        /// <summary>
        /// Writes only the sections that belong to the selected key. Example for Op:
        /// "Schluessel:Op;OpToleranz:5;Wochenanteil:{10,20,...}".
        /// </summary>
        public string Encode()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("Schluessel:");
            switch (Schluessel)
            {
                case CashVerteilungsSchluessel.Zahltag:
                    sb.Append("Zahltag");
                    sb.Append(';');
                    sb.Append("Anteile:{");
                    sb.Append(Zahltag.Encode());
                    sb.Append('}');
                    break;
                case CashVerteilungsSchluessel.Op:
                    sb.Append("Op");
                    sb.Append(';');
                    sb.Append(String.Format("OpToleranz:{0}", OpToleranz));
                    sb.Append(';');
                    sb.Append("Wochenanteil:{");
                    sb.Append(WochenVerteilung.Encode());
                    sb.Append('}');
                    break;
                case CashVerteilungsSchluessel.Wochenanteil:
                    sb.Append("Wochenanteil");
                    sb.Append(';');
                    sb.Append("Wochenanteil:{");
                    sb.Append(WochenVerteilung.Encode());
                    sb.Append('}');
                    break;
            }
            return sb.ToString();
        }
    }
}
