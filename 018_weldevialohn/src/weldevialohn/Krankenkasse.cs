/*
 * Wraps the health insurers in the payroll data as objects that hold a counted reference to one
 * insurer each. A list object counts insurers and finds them by position, number or company
 * number. Each lookup returns a new wrapper that takes its own reference. Reads, field writes and
 * table writes go straight to the data, so Store has nothing left to do. Delete removes the
 * insurer from the data and clears the pointer.
 */
using System;
using System.Collections;
using System.Data;
using System.Runtime.InteropServices;
using weldevia;
using WeldeVia.Definitions.Lohn;

namespace weldevialohn
{
    /// <summary>Krankenkasse des Lohnkerns (Element Krankenkasse der Lohndaten).</summary>
    public unsafe class Krankenkasse : DorrinexConnectObject, IKrankenkasse
    {
        protected TObject* m_pKasse;

        public Krankenkasse(TObject* pKasse)
        {
            m_pKasse = pKasse;
            // A null insurer is allowed and takes no reference.
            if (pKasse != null)
            {
                Module1.TObject_IncRefCount(pKasse);
            }
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            try
            {
                // Release happens only while a BO manager exists.
                if (Module1.GetCurrentBOManager() != null && m_pKasse != null)
                {
                    Module1.TObject_Release(m_pKasse);
                }
                m_pKasse = null;
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        public virtual string GetDaten(string Feldname) => Module1.Wert<string>(m_pKasse, Feldname);
        public virtual void SetDaten(string Feld, bool Wert) => Module1.Setze(m_pKasse, Feld, Wert);
        /// <summary>
        /// Returns the DataSet that owns the rate table, not the table itself.
        /// </summary>
        public virtual DataSet GetBeitragssaetze() => Module1.Tabelle(m_pKasse, "Beitragssatz").DataSet;
        public virtual DataTable GetKommunikationsdaten() => Module1.Tabelle(m_pKasse, "Kommunikation");
        public virtual void SetKommunikationsdaten(DataTable KommDaten) => Module1.TabelleSetzen(m_pKasse, "Kommunikation", KommDaten);

        /// <summary>Nimmt die Kasse aus den Daten.</summary>
        public virtual void Delete()
        {
            Module1.Loeschen(m_pKasse);
            // The pointer is cleared, so a later Dispose does not release the deleted insurer.
            m_pKasse = null;
        }

        /// <summary>Die Änderungen stehen schon in den Daten.</summary>
        public virtual void Store()
        {
        }
    }

    /// <summary>Die Krankenkassen der Lohndaten in ihrer Reihenfolge.</summary>
    public unsafe class KrankenkasseListe : IKrankenkasseListe
    {
        /// <summary>
        /// The count is read fresh from the data on every call, so it reflects insurers added or
        /// removed in between.
        /// </summary>
        public virtual int GetCount() => System.Linq.Enumerable.Count(Module1.Kinder(Module1.LohnDaten(), "Krankenkasse"));

        public virtual IKrankenkasse GetAt(int position)
        {
            TObject* p = Module1.Kind<TObject>(Module1.LohnDaten(), "Krankenkasse", position);
            return p != null ? new Krankenkasse(p) : null;
        }

        /// <summary>
        /// Returns null when no insurer has this number.
        /// </summary>
        public virtual IKrankenkasse GetByNummer(int nummer) => Neu(Module1.Eintrag(Module1.LohnDaten(), "Krankenkasse", "Nr", nummer));

        /// <summary>
        /// Returns null when no insurer has this company number; the cast holds because Neu only
        /// ever creates Krankenkasse.
        /// </summary>
        public virtual Krankenkasse GetByBetriebsnummer(string betriebsnummer) => (Krankenkasse)Neu(Module1.Eintrag(Module1.LohnDaten(), "Krankenkasse", "BetriebsNr", betriebsnummer));

        private static IKrankenkasse Neu(System.Xml.Linq.XElement e) => e != null ? new Krankenkasse(Module1.Neu<TObject>(e)) : null;

        public virtual IEnumerator GetEnumerator()
        {
            // GetCount is called again on each pass, so the loop follows the current number of
            // insurers.
            for (int i = 0; i < GetCount(); i++)
            {
                // Each item is a new wrapper holding its own reference, which only its Dispose
                // gives back.
                yield return GetAt(i);
            }
        }
    }
}
