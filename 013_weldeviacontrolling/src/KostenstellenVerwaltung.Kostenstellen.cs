/*
 * Manages a circle's cost centres through the native list m_pTStellen. Look-ups by number use
 * Suche, look-ups by position use Kind, and found rows are wrapped in new Kostenstelle objects.
 * Bereich changes fetch the Bereich row, change it and then delete the fetched pointer.
 */
using System;
using WeldeVia.Definitions.Controlling;

namespace weldeviacontrolling
{
    /// <summary>
    /// Zweite Hälfte: Zugriff auf die Kostenstellen des Kreises nach Nummer und Position, Anlegen,
    /// Kopieren, Löschen und die Umfänge der Bereiche.
    /// </summary>
    public partial class KostenstellenVerwaltung
    {
        /// <summary>0 und die Kostenstelle; -1 und null, wenn es die Nummer nicht gibt.</summary>
        public virtual unsafe int Get(long nummer, out IKostenstelle kostenstelle)
        {
            TKostStelle* p = Module1.Suche<TKostStelle>(m_pTStellen, "Kostenstelle", nummer);
            // Each call builds a new Kostenstelle wrapper, so two Get calls for one number give
            // two separate objects.
            kostenstelle = p == null ? null : new Kostenstelle(p);
            GC.KeepAlive(this);
            return p == null ? -1 : 0;
        }

        public virtual unsafe IKostenstelle GetAt(int position)
        {
            TKostStelle* p = Module1.Kind<TKostStelle>(m_pTStellen, "Kostenstelle", position);
            GC.KeepAlive(this);
            // A position with no child gives null.
            return p == null ? null : new Kostenstelle(p);
        }

        public virtual unsafe int GetCount()
        {
            int result = Module1.Anzahl(m_pTStellen, "Kostenstelle");
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>-1 und null, wenn die Nummer schon vergeben ist.</summary>
        public virtual unsafe int CreateKostenstelle(long nummer, out IKostenstelle kostenstelle)
        {
            TKostStelle* p = Module1.Neu<TKostStelle>(m_pTStellen, "Kostenstelle", nummer);
            // Only a newly created row gets Erstellt, set to today's date with the time at 00:00.
            if (p != null)
                Module1.SetFeld(p, "Erstellt", DateTime.Today);
            kostenstelle = p == null ? null : new Kostenstelle(p);
            GC.KeepAlive(this);
            return p == null ? -1 : 0;
        }

        public virtual unsafe int Delete(long nummer)
        {
            // The native result is passed through unchanged.
            int result = Module1.Loeschen(m_pTStellen, "Kostenstelle", nummer);
            GC.KeepAlive(this);
            return result;
        }

        public virtual unsafe int ExtendBereich(long bereich, long kostenstelle)
        {
            // The Bereich row is looked up by number only for the native change and is deleted
            // afterwards; it is never wrapped.
            TKostStelle* p = Module1.Suche<TKostStelle>(m_pTStellen, "Kostenstelle", bereich);
            int result = Module1.TKostStelle_ExtendBereich(p, kostenstelle);
            Module1.delete(p);
            GC.KeepAlive(this);
            return result;
        }

        public virtual unsafe int KontractBereich(long bereich, long kostenstelle)
        {
            TKostStelle* p = Module1.Suche<TKostStelle>(m_pTStellen, "Kostenstelle", bereich);
            int result = Module1.TKostStelle_KontractBereich(p, kostenstelle);
            Module1.delete(p);
            GC.KeepAlive(this);
            return result;
        }

        public virtual unsafe int CopyKostenStelle(IKostenstelle source, long destinationNo, out IKostenstelle destination)
        {
            Kostenstelle quelle = source as Kostenstelle;
            // A source that is not a Kostenstelle, such as another IKostenstelle class or null,
            // gives -1 and null without a native call.
            TKostStelle* p = quelle == null ? null : Module1.TKostStelle_Copy(m_pTStellen, quelle.m_pTKSt, destinationNo);
            destination = p == null ? null : new Kostenstelle(p);
            GC.KeepAlive(this);
            return p == null ? -1 : 0;
        }

        /// <summary>Die Kostenstellen werden bei jedem Zugriff aus den Daten gelesen; nichts zu tun.</summary>
        public virtual int Refresh()
        {
            return 0;
        }
    }
}
