/*
 * Contracts for an asset's movements (Bewegungen): a collection that creates movements and can be
 * narrowed by a filter, a base movement with date, type, status and three amounts, and subtypes
 * for disposals, carry-forwards, subsidies and audits. Both CreateBewegung overloads return an int
 * and hand the new movement out through an out parameter. The second overload also takes the three
 * values ersatzAw1 to ersatzAw3.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace WeldeVia.Definitions.Anl
{
    public interface IBewegungenVerwaltung : IEnumerable, IDisposable
    {
        int CreateBewegung(BuchungTyp typ, DateTime datum, out IBewegung bewegung);
        int CreateBewegung(BuchungTyp typ, DateTime datum, decimal ersatzAw1, decimal ersatzAw2, decimal ersatzAw3, out IBewegung bewegung);
        void SetFilter(BewegungenFilter filter);
    }

    /// <summary>Auswahl der Bewegungen: eine Buchungsart (btNone = alle) und ein Zeitraum (ohne Angabe offen).</summary>
    public struct BewegungenFilter
    {
        /// <summary>
        /// As a struct, new BewegungenFilter() leaves Typ at btNone (value 0) and both dates null,
        /// which by the rule above selects every movement.
        /// </summary>
        public BuchungTyp Typ;
        public DateTime? Von;
        public DateTime? Bis;
    }

    public interface IBewegung : IDisposable
    {
        DateTime Datum { get; }
        BuchungTyp Typ { get; }
        BewegungStatus Status { get; }
        string BuchungsText { get; }
        decimal BetragAKHK { get; set; }
        decimal BetragAfA { get; set; }
        decimal BetragSAfA { get; set; }
    }

    public interface IBewegungAbgang : IBewegung
    {
        AfAAbgangEnum AfAAbgang { get; set; }
        bool AfAAbgangIndividuell { get; set; }
        decimal VerkaufsErloes { get; set; }
    }

    public interface IBewegungVortrag : IBewegung
    {
        decimal VortragTeilwertAfA { get; set; }
        decimal VortragAKHKAbzug { get; set; }
    }

    public interface IBewegungFoerderung : IBewegung
    {
        ulong FoerdergeberNummer { get; }
    }

    public interface IBewegungBetriebsPruefung : IBewegung { }

    public class VortragFoerderung { }

    public class VortragAKHKAbzug { }

    public class VortragSonderAfA { }
}
