/*
 * Keeps one user's blocked-employee list for a payroll firm as a sorted set of personnel ids,
 * loaded from the firm's data and written back on demand. The constructor takes a counted
 * reference on the firm and fills the set through Parse. Add, Remove and the queries change or
 * read only the in-memory set. Nothing reaches the firm's data until Store, which serializes the
 * set, writes it and then clears a changed flag. Dispose gives back the firm reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using weldevia;
using WeldeVia.Definitions.Lohn;

namespace weldevialohn
{
    /// <summary>
    /// Sperrliste der Arbeitnehmer einer Firma für einen Benutzer: die Personal-Ids, die er nicht
    /// sehen darf (Kind Sperrliste Benutzer= Personal="id,id" der LohnFirma). Store schreibt sie zurück.
    /// </summary>
    public unsafe class FirmaSperrlisteManager : DorrinexConnectObject, ILohnFirmaSperrlisteManager
    {
        protected LohnFirma* m_pFirma;
        protected string m_BenutzerName;
        /// <summary>
        /// Being sorted and unique, the set serializes the same ids the same way, whatever order
        /// they were added in.
        /// </summary>
        protected SortedSet<ulong> m_Personal;

        public FirmaSperrlisteManager(LohnFirma* pFirma, string benutzerName)
        {
            m_pFirma = pFirma;
            // The firm is referenced here and released in Dispose, so the pointer stays valid for
            // Store.
            Module1.TObject_IncRefCount((TObject*)pFirma);
            m_BenutzerName = benutzerName ?? "";
            m_Personal = new SortedSet<ulong>();
            // A user with no stored entry is expected to produce an empty list here; a malformed
            // stored value throws FormatException out of the constructor.
            Parse(Module1.Wert<string>(Module1.Eintrag(pFirma, "Sperrliste", "Benutzer", m_BenutzerName), "Personal"));
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            try
            {
                // The reference is released only while a BO manager exists; the pointer is cleared
                // either way, so a second Dispose releases nothing.
                if (Module1.GetCurrentBOManager() != null && m_pFirma != null)
                {
                    Module1.TObject_Release((TObject*)m_pFirma);
                }
                m_pFirma = null;
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        public virtual void AddPersonal(ulong persId) => m_Personal.Add(persId);
        public virtual void RemovePersonal(ulong persId) => m_Personal.Remove(persId);
        public virtual bool ContainsPersonal(ulong id) => m_Personal.Contains(id);
        /// <summary>
        /// False for a null manager; otherwise true as soon as one of this list's ids is also in
        /// the other list.
        /// </summary>
        public virtual bool OverlapsWith(ILohnFirmaSperrlisteManager other) => other != null && m_Personal.Any(other.ContainsPersonal);

        public virtual void Store()
        {
            Module1.SperrlisteSetzen(m_pFirma, m_BenutzerName, Serialize());
            // The int read at byte offset 68 of the firm is passed as is.
            Module1.SetDbProdChanged(*(int*)((byte*)m_pFirma + 68), false);
        }

        /// <summary>Gültig ist eine leere Liste oder Personal-Ids, durch Komma getrennt.</summary>
        public virtual bool ValidateSperrlisteStr(string sperrliste) =>
            string.IsNullOrWhiteSpace(sperrliste) || sperrliste.Split(',').All(s => ulong.TryParse(s.Trim(), out ulong id));

        /// <summary>
        /// The set {3, 7} gives "3,7"; an empty set gives an empty string.
        /// </summary>
        public virtual string Serialize() => string.Join(",", m_Personal);

        /// <summary>Ersetzt die Liste; eine ungültige Zeichenkette wird abgewiesen.</summary>
        public virtual void Parse(string sperrlisteStr)
        {
            if (!ValidateSperrlisteStr(sperrlisteStr))
            {
                throw new FormatException("Ungültige Sperrliste: " + sperrlisteStr);
            }
            m_Personal.Clear();
            // Input "7, 3,7" yields the set {3, 7}, with spaces trimmed and the duplicate dropped.
            foreach (string s in (sperrlisteStr ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                m_Personal.Add(ulong.Parse(s.Trim()));
            }
        }
    }
}
