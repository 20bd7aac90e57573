/*
 * Reads and writes the fields of one payroll result by name on m_pAbr through Module1. The
 * constructor ties the wrapper to that native object and raises its use count.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using Dorrinex.CLI.Base;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Lohn;

namespace weldevialohn
{
    /// <summary>Die Glieder von PersonalAbrechnungImpl, die der Commit nicht enthält: über das native Objekt (die Felder des Elements in den Daten).</summary>
    public unsafe partial class PersonalAbrechnungImpl
    {
        public virtual double GetBetrag(String feldname) => Module1.Wert<double>(m_pAbr, feldname);
        public virtual Dictionary<String, EUBPLohnart> GetEUBPLohnarten(out List<String> errors, out List<String> warnings)
        {
            errors = new List<string>();
            warnings = new List<string>();
            // errors and warnings always come back empty. Entries are keyed by their Nummer
            // attribute, so two entries with the same Nummer make ToDictionary throw.
            return Module1.Kinder(m_pAbr, "EUBPLohnart").ToDictionary(e => (string)e.Attribute("Nummer"), e => Module1.Objekt<EUBPLohnart>(e));

        }
        public virtual double GetKVZusatzSatz() => Module1.Wert<double>(m_pAbr, "KVZusatzSatz");
        public virtual double GetU1Prozentsatz() => Module1.Wert<double>(m_pAbr, "U1Prozentsatz");
        public virtual bool GetWertguthabenOst() => Module1.Wert<bool>(m_pAbr, "WertguthabenOst");
        public virtual bool GetWertguthabenWest() => Module1.Wert<bool>(m_pAbr, "WertguthabenWest");
        /// <summary>
        /// Always returns 0 after writing the amount.
        /// </summary>
        public virtual int SetBetrag(String feldname, double betrag) { Module1.Setze(m_pAbr, feldname, betrag); return 0; }

        public PersonalAbrechnungImpl(PersonalAbrechnung* pAbr)
        {
            m_pAbr = pAbr;
            if (pAbr != null)
            {
                // Increments the native use count only for a non-null pointer.
                pAbr->BaseObject.IncUse();
            }
            // m_AenderungsDatum is a snapshot taken here; later SetBetrag calls do not update it.
            m_AenderungsDatum = Module1.Wert<DateTime>(pAbr, "AenderungsDatum");
        }
    }
}
