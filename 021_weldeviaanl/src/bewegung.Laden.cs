using System;
using WeldeVia.Definitions.Anl;

namespace weldeviaanl
{
    public unsafe partial class Bewegung
    {
        /// <summary>
        /// Leere Bewegung (BewegungVortrag); die native Bewegung kommt mit Laden.
        /// </summary>
        public Bewegung()
        {
        }

        /// <summary>
        /// Übernimmt eine native Bewegung wie der Konstruktor Bewegung(TAnlBewegung*, PtString*).
        /// </summary>
        internal void Laden(ANL.TAnlBewegung* pBewegung, PtString* sCurrentBbsUser)
        {
            ReleaseReferences();
            this.m_pBewegung = pBewegung;
            if (m_pBewegung != null) m_pBewegung->IncRefcount();
            this.m_pCurrentBbsUser = sCurrentBbsUser;
            BelegDaten* pBelegDaten = pBewegung->MakeBelegDaten(m_pCurrentBbsUser->c_str());
            this.m_pBelegDaten = (TempBelegDaten*) pBelegDaten;
            m_bOwnTAnlBewegung = true;
            this.m_pBewegung->HoleBelegDaten(pBelegDaten);
        }

        /// <summary>
        /// Returns the raw pointer without a reference.
        /// </summary>
        public ANL.TAnlBewegung* GetTAnlBewegung()
        {
            return this.m_pBewegung;
        }

        /// <summary>
        /// Gibt die eigenen Belegdaten und die Bewegung frei; geliehene Belegdaten bleiben dem Container.
        /// </summary>
        private void ReleaseReferences()
        {
            if (m_bOwnTAnlBewegung)
            {
                if (m_pBelegDaten != null)
                    CppLib.delete(m_pBelegDaten);
                if (m_pBewegung != null)
                    m_pBewegung->ReleaseRef();
            }
            m_pBelegDaten = null;
            m_pBewegung = null;
            m_bOwnTAnlBewegung = false;
        }
    }
}
