/*
 * Reads the fields of a standing order from m_pPersonalDauerauftrag through Module1 and records
 * the result of the bAV contract check on it.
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
    /// <summary>Die Glieder von PersonalDauerauftragCLR, die der Commit nicht enthält: über das native Objekt (die Felder des Elements in den Daten).</summary>
    public unsafe partial class PersonalDauerauftragCLR
    {
        public virtual string GetArbeitgeberLohnArtText() => Module1.Wert<string>(m_pPersonalDauerauftrag, "ArbeitgeberLohnArtText");
        public virtual double GetBetrag() => Module1.Wert<double>(m_pPersonalDauerauftrag, "Betrag");
        public virtual string GetEmpfaenger() => Module1.Wert<string>(m_pPersonalDauerauftrag, "Empfaenger");
        public virtual string GetVertragID() => Module1.Wert<string>(m_pPersonalDauerauftrag, "VertragID");
        public virtual ZahlForm GetZahlung() => Module1.Wert<ZahlForm>(m_pPersonalDauerauftrag, "Zahlung");
        /// <summary>
        /// Writes the check state to Geprueft and the wage type to Lohnart, in that order.
        /// </summary>
        public virtual void SetbAVVetragGeprueft(enum_bAVVetragGeprueft bAVVetragGeprueft, int lohnArt) { Module1.Setze(m_pPersonalDauerauftrag, "Geprueft", bAVVetragGeprueft); Module1.Setze(m_pPersonalDauerauftrag, "Lohnart", lohnArt); }
        /// <summary>
        /// Does exactly what SetbAVVetragGeprueft does with the same arguments.
        /// </summary>
        public virtual void UebernehmenbAVVertrag(enum_bAVVetragGeprueft bAVVetragGeprueft, int lohnArt) => SetbAVVetragGeprueft(bAVVetragGeprueft, lohnArt);
    }
}
