/*
 * Reads a business's master data from the native object m_pBetrieb by field name through Module1:
 * numbers, validity, names, address and health-insurance entries.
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
    /// <summary>Die Glieder von BetriebImpl, die der Commit nicht enthält: über das native Objekt (die Felder des Elements in den Daten).</summary>
    public unsafe partial class BetriebImpl
    {
        public virtual string GetBetriebsNr() => Module1.Wert<string>(m_pBetrieb, "BetriebsNr");
        public virtual string GetBundesland() => Module1.Wert<string>(m_pBetrieb, "Bundesland");
        /// <summary>
        /// The refund is the Wert of the ErstattungUmlage1 entry that matches both monat and
        /// betrNrKasse.
        /// </summary>
        public virtual int GetErstattungUmlage1(DateTime monat, String betrNrKasse) => Module1.Wert<int>(Module1.Eintrag(m_pBetrieb, "ErstattungUmlage1", "monat", monat, "betrNrKasse", betrNrKasse), "Wert");
        public virtual uint GetFilialNr() => Module1.Wert<uint>(m_pBetrieb, "FilialNr");
        public virtual DateTime GetGueltigAb() => Module1.Wert<DateTime>(m_pBetrieb, "GueltigAb");
        public virtual DateTime GetGueltigBis() => Module1.Wert<DateTime>(m_pBetrieb, "GueltigBis");
        public virtual string GetGuid(bool forceNewId) => Module1.Wert<string>(m_pBetrieb, "Guid");
        /// <summary>
        /// An empty prefix selects the unprefixed house-number fields of the business element;
        /// FirmaImpl calls the same helper with the prefix Abw for its alternative address.
        /// </summary>
        public virtual string GetHausnummer(bool mitZusatz) => Module1.Hausnummer(Module1.Element(m_pBetrieb), "", mitZusatz);
        public virtual string GetInterneNr() => Module1.Wert<string>(m_pBetrieb, "InterneNr");
        /// <summary>
        /// Turns the attributes of the Kasse entry whose BetriebsNr equals betrNr into a dictionary
        /// keyed by local name, such as BetriebsNr and Name; without such an entry the result is an
        /// empty dictionary, never null.
        /// </summary>
        public virtual Dictionary<String, String> GetKassendaten(String betrNr) => Module1.Eintrag(m_pBetrieb, "Kasse", "BetriebsNr", betrNr)?.Attributes().ToDictionary(a => a.Name.LocalName, a => a.Value) ?? new Dictionary<string, string>();
        public virtual string GetLaenderkennzeichen() => Module1.Wert<string>(m_pBetrieb, "Laenderkennzeichen");
        public virtual string GetName() => Module1.Wert<string>(m_pBetrieb, "Name");
        public virtual string GetName2() => Module1.Wert<string>(m_pBetrieb, "Name2");
        public virtual string GetName3() => Module1.Wert<string>(m_pBetrieb, "Name3");
        /// <summary>
        /// Keeps Name, Name2 and Name3 in that order and drops only empty strings, so "A", "", "C"
        /// gives [A, C].
        /// </summary>
        public virtual List<String> GetNamen(bool nameFiliale) => new[] { GetName(), GetName2(), GetName3() }.Where(n => n != "").ToList();
        public virtual string GetOrt() => Module1.Wert<string>(m_pBetrieb, "Ort");
        public virtual string GetPlz() => Module1.Wert<string>(m_pBetrieb, "Plz");
        public virtual string GetStrasse(bool mitHausnummer) => Module1.Strasse(Module1.Element(m_pBetrieb), "", mitHausnummer);
    }
}
