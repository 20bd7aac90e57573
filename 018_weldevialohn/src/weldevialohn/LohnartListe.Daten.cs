/*
 * Implements the plan list over m_pLohnartEnum: every query and change goes straight to Module1 on
 * that pointer, with the Lohnart children as the list items.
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
    /// <summary>Die Glieder von LohnartListe, die der Commit nicht enthält: über das native Objekt (die Felder des Elements in den Daten).</summary>
    public unsafe partial class LohnartListe
    {
        public virtual ILohnart CreateLohnart(int nummer, DateTime gueltigAb) => new LohnartImpl(Module1.NeueLohnart(m_pLohnartEnum, nummer, gueltigAb));
        public virtual int DeleteZeitraumLohnart(int nummer, DateTime gueltigAb, DateTime Timestamp, bool force) => Module1.LohnartLoeschen(m_pLohnartEnum, nummer, gueltigAb);
        /// <summary>
        /// position selects among the Lohnart children, and the pointer Module1 returns is wrapped
        /// in a new LohnartImpl.
        /// </summary>
        public virtual ILohnart GetAt(int position) => Module1.Wrap(Module1.Kind<Lohnart>(m_pLohnartEnum, "Lohnart", position), p => new LohnartImpl((Lohnart*)p));
        public virtual ILohnart GetByNummer(int nummer, DateTime gueltigAb) => Module1.Wrap(Module1.GetLohnart(m_pLohnartEnum, nummer, gueltigAb), p => new LohnartImpl((Lohnart*)p));
        /// <summary>
        /// Counts the Lohnart children afresh on every call; no count is cached.
        /// </summary>
        public virtual int GetCount() => System.Linq.Enumerable.Count(Module1.Kinder(m_pLohnartEnum, "Lohnart"));
        public virtual void SetName(string name) => Module1.Setze(m_pLohnartEnum, "Name", name);
    }
}
