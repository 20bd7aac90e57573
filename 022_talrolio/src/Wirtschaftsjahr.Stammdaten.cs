/*
 * Reads the dates, numbers and schema lists of a fiscal year from its native object. Each getter
 * returns a neutral value (DateTime.MinValue, 0, false, an empty list or null) when no native year
 * is attached. Each also keeps the object reachable with GC.KeepAlive until the native call is
 * done.
 */
namespace talrolio
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Xml.Linq;
    using WeldeVia.Definitions.Fibu;

    public partial class Wirtschaftsjahr
    {
        protected unsafe DateTime GetBeginn()
        {
            DateTime result = DateTime.MinValue;
            var pWJ = this.m_pWJ;
            if (null != pWJ)
            {
                result = Module1.TFibuWJ_GetDatum(pWJ, "Beginn");
            }
            GC.KeepAlive(this);
            return result;
        }

        protected unsafe DateTime GetEnde()
        {
            DateTime result = DateTime.MinValue;
            var pWJ = this.m_pWJ;
            if (null != pWJ)
            {
                result = Module1.TFibuWJ_GetDatum(pWJ, "Ende");
            }
            GC.KeepAlive(this);
            return result;
        }

        protected unsafe int GetBilanzSchema()
        {
            int result = 0;
            var pWJ = this.m_pWJ;
            if (null != pWJ)
            {
                result = Module1.TFibuWJ_GetZahl(pWJ, "Bilanzschema");
            }
            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        protected unsafe bool GetMandantSpezifisch()
        {
            bool result = false;
            var pWJ = this.m_pWJ;
            if (null != pWJ)
            {
                // Any nonzero value of MandantSpezifisch counts as true.
                result = Module1.TFibuWJ_GetZahl(pWJ, "MandantSpezifisch") != 0;
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Die BWA-Schemata des Jahres; mit mitStandard auch der Standardrahmen 10, wenn das Jahr
        /// ihn nicht selbst führt.
        /// </summary>
        protected unsafe List<AuswSchemaInfos> BwaSchemen([MarshalAs(UnmanagedType.U1)] bool mitStandard)
        {
            var result = new List<AuswSchemaInfos>();
            var pWJ = this.m_pWJ;
            if (null != pWJ)
            {
                // Each schema element supplies its Rahmen value as the number and its Bezeichnung
                // attribute as the name; the name is an empty string when the attribute is absent.
                foreach (XElement schema in Module1.TFibuWJ_GetBwaSchemen(pWJ))
                {
                    result.Add(new AuswSchemaInfos { RahmenNr = (int)Module1.Wert(schema, "Rahmen"), Bezeichnung = (string)schema.Attribute("Bezeichnung") ?? "" });
                }
            }
            // Example: with schemas 3 and 7 and mitStandard set, the result is 3, 7 and 10
            // "Standard"; if the year already has 10, nothing is added. The standard entry is
            // added even when no native year is attached.
            if (mitStandard && !result.Exists(schema => schema.RahmenNr == 10))
            {
                result.Add(new AuswSchemaInfos { RahmenNr = 10, Bezeichnung = "Standard" });
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>Der Kontenrahmen des Jahres (Nummer KRNummer); null, wenn es ihn nicht gibt.</summary>
        virtual public unsafe IKontenrahmen GetKontenrahmen()
        {
            // Null both when the year has no native object and when it has no chart of accounts.
            KontenRahmen result = null;
            var pWJ = this.m_pWJ;
            if (null != pWJ)
            {
                TKontenRahmen* pKR = Module1.TFibuWJ_GetKontenRahmen(pWJ);
                if (null != pKR)
                {
                    result = new KontenRahmen(pKR);
                }
            }
            GC.KeepAlive(this);
            return result;
        }
    }
}
