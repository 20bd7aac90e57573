/*
 * Declares the abstract result model of the AfA posting analysis: an analyzer holds bookings in
 * four lists, and each booking holds its cost splits and its WG and IAB origins.
 */
using System.Collections.Generic;

namespace Dorrinex.Business.Anl.Auswertungen
{
    /// <summary>
    /// Ergebnis der Analyse der AfA-Buchungen eines Jahres gegen die Fibu.
    /// </summary>
    public abstract class AfAVerbuchAnalyzer
    {
        public abstract List<AfAVerbuchBuchung> Buchungen { get; }
        public abstract List<AfAVerbuchBuchung> BuchungenMitAlterFibuAnbindung { get; }
        public abstract List<AfAVerbuchBuchung> BuchungenNichtGefundenInFibu { get; }
        public abstract List<AfAVerbuchBuchung> BuchungenFehlgeschlagen { get; }
        /// <summary>
        /// Dispose is a plain abstract method here; none of these classes implements IDisposable,
        /// so a using statement cannot call it.
        /// </summary>
        public abstract void Dispose();
    }

    /// <summary>
    /// Eine AfA-Buchung für die Fibu mit ihren Kostenaufteilungen und Herkünften (Wirtschaftsgüter, IAB).
    /// </summary>
    public abstract class AfAVerbuchBuchung
    {
        /// <summary>
        /// BuchungsKreis is an int and BuchKreisFarbe a long; CliAfAVerbuchBuchung keeps the colour
        /// exactly as passed to its constructor.
        /// </summary>
        public abstract int BuchungsKreis { get; }
        public abstract string BuchSchl { get; }
        public abstract double Betrag { get; }
        public abstract string Kost1 { get; }
        public abstract string Kost2 { get; }
        public abstract long BuchKreisFarbe { get; }
        public abstract List<AfAVerbuchAufteilungKost> KostAufteilungen { get; }
        /// <summary>
        /// CliAfAVerbuchBuchung overrides Herkunft and HerkunftIAB with lists that its constructors
        /// fill only when child nodes are enabled.
        /// </summary>
        public abstract List<AfAVerbuchHerkunftWG> Herkunft { get; }
        public abstract List<AfAVerbuchHerkunftIAB> HerkunftIAB { get; }
        public abstract void Dispose();
    }

    public abstract class AfAVerbuchAufteilungKost
    {
        public abstract ulong Nummer { get; }
        public abstract double Betrag { get; }
        public abstract string KostKreisBez { get; }
        public abstract void Dispose();
    }

    public abstract class AfAVerbuchHerkunftWG
    {
        public abstract double Betrag { get; }
        public abstract void Dispose();
    }

    public abstract class AfAVerbuchHerkunftIAB
    {
        public abstract double Betrag { get; }
        public abstract void Dispose();
    }
}
