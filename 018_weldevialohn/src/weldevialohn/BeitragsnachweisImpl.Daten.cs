/*
 * Reads the fields of a contribution statement from the native object m_pNW by name through
 * Module1. It can also wrap the statement's business object in a BetriebImpl. The constructor
 * keeps both native pointers, raises the reference count of each one that is not null, and reads
 * the Schaetzung flag once.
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
    /// <summary>Die Glieder von BeitragsnachweisImpl, die der Commit nicht enthält: über das native Objekt (die Felder des Elements in den Daten).</summary>
    public unsafe partial class BeitragsnachweisImpl
    {
        /// <summary>
        /// Null when the statement was built without a business; otherwise each call hands out a
        /// new BetriebImpl around the same pointer.
        /// </summary>
        public virtual ILohnBetrieb GetBetrieb() => _betrieb != null ? new BetriebImpl(_betrieb) : null;
        public virtual string GetDatensatz(bool original) => Module1.Wert<string>(m_pNW, original ? "DatensatzOriginal" : "Datensatz");
        public virtual string GetKKBetrNr() => Module1.Wert<string>(m_pNW, "KKBetrNr");
        public virtual string GetOriginalmeldungsId() => Module1.Wert<string>(m_pNW, "OriginalmeldungsId");
        /// <summary>
        /// Finds the Wert entry whose feldname and spalte both match, then reads that entry's Wert
        /// attribute as a double.
        /// </summary>
        public virtual double GetWert(String feldname, int spalte) => Module1.Wert<double>(Module1.Eintrag(m_pNW, "Wert", "feldname", feldname, "spalte", spalte), "Wert");
        public virtual void GetZeitraum(out DateTime von, out DateTime bis)
        {
            XElement e = Module1.Eintrag(m_pNW, "Zeitraum");
            von = Module1.Wert<DateTime>(e, "von");
            bis = Module1.Wert<DateTime>(e, "bis");
        }

        public BeitragsnachweisImpl(Beitragsnachweis* pNW, LohnBetrieb* betrieb)
        {
            m_pNW = pNW;
            if (pNW != null)
            {
                Module1.TObject_IncRefCount((TObject*)pNW);
            }
            _betrieb = betrieb;
            if (betrieb != null)
            {
                Module1.TObject_IncRefCount((TObject*)betrieb);
            }
            m_Schaetzung = Module1.Wert<bool>(pNW, "Schaetzung");
        }
    }
}
