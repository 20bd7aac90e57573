/*
 * Wraps a native account pointer and hands out views onto its parts. SonderAfA, the two cost
 * distributions and SchichtNutzung are built on first access and cached. Bewegungen and
 * SonderPosten build a new wrapper on every read. BeginUpdate and CommitUpdate bracket changes to
 * the native object, and CommitUpdate finalizes only while an update is active.
 */
using System;

using ANL;
using WeldeVia.Definitions.Anl;

namespace weldeviaanl
{
    public partial class Wirtschaftsgut
    {
        unsafe public Wirtschaftsgut(TAnlKonto* pTAnlKonto, uint ulAfAVariante)
        {
            // bSuccess turns true only after every step; if one throws, the finally block disposes
            // the object through the base class.
            bool bSuccess = false;
            try
            {
                m_pTAnlKonto = pTAnlKonto;
                if (pTAnlKonto != null)
                    TObject.TObject_Update((TObject*)pTAnlKonto);
                // The variant number is stored as given, with no check here.
                m_ulCurrentAfAVariante = ulAfAVariante;
                GC.KeepAlive(this);
                bSuccess = true;
            }
            finally
            {
                if (!bSuccess)
                    base.Dispose(true);
            }
        }

        /// <summary>
        /// Returns the stored pointer as it is, with no extra reference, so it stays valid only
        /// while this object holds it.
        /// </summary>
        unsafe public TAnlKonto* GetTAnlKonto()
        {
            return m_pTAnlKonto;
        }

        /// <summary>
        /// Beginnt eine Änderung der Stammdaten; 0 oder der Fehlercode.
        /// </summary>
        unsafe public virtual int BeginUpdate()
        {
            int nRes = TAnlObject.TAnlBaseObject_BeginUpdate((TAnlObject*)m_pTAnlKonto, TAnlObject.TAnlBaseObject_GetContext((TAnlObject*)m_pTAnlKonto));
            GC.KeepAlive(this);
            return nRes;
        }

        /// <summary>
        /// Schließt eine mit BeginUpdate begonnene Änderung ab; ohne sie -1.
        /// </summary>
        unsafe public virtual int CommitUpdate()
        {
            int nRes = -1;
            // The InUpdate check guards FinalizeUpdate, so FinalizeUpdate is never called on an
            // object with no active update.
            if (TAnlObject.TAnlBaseObject_InUpdate((TAnlObject*)m_pTAnlKonto))
                nRes = TAnlObject.TAnlBaseObject_FinalizeUpdate((TAnlObject*)m_pTAnlKonto);
            GC.KeepAlive(this);
            return nRes;
        }

        unsafe public virtual WeldeVia.Definitions.Anl.ISonderAfA SonderAfA
        {
            get
            {
                // Built once; every later read returns the same instance.
                if (m_SonderAfA == null)
                    m_SonderAfA = new SonderAfA(TAnlKonto.GetSonderAfA(m_pTAnlKonto));
                return m_SonderAfA;
            }
        }

        /// <summary>
        /// Die Kostenstellen- bzw. Kostenträgerverteilungen des Wirtschaftsguts.
        /// </summary>
        unsafe public virtual WeldeVia.Definitions.Anl.IKostVerteilungList GetKostVerteilungen(WeldeVia.Definitions.Anl.KostKreis kostKreis)
        {
            // The managed KostKreis is mapped to the native enum first. KST selects the
            // _kstVerteilungen cache, and every other value shares _ktrVerteilungen.
            eKostKreis eKstKrs = anlAnlapi.ConvertToTAnlKostKreis(kostKreis);
            if (eKstKrs == eKostKreis.KST)
            {
                if (_kstVerteilungen == null)
                    _kstVerteilungen = new KostVerteilungList(m_pTAnlKonto, TAnlKonto.GetKostVerteilungen(m_pTAnlKonto, eKstKrs));
                return _kstVerteilungen;
            }
            // Every value other than KST ends up here, so all non-KST values share one list, built
            // from whichever such value was asked for first.
            if (_ktrVerteilungen == null)
                _ktrVerteilungen = new KostVerteilungList(m_pTAnlKonto, TAnlKonto.GetKostVerteilungen(m_pTAnlKonto, eKstKrs));
            return _ktrVerteilungen;
        }

        unsafe public virtual WeldeVia.Definitions.Anl.ISchichtNutzung SchichtNutzung
        {
            get
            {
                // Built once from the AfA object and then reused.
                if (_schichtNutzung == null)
                    _schichtNutzung = new SchichtNutzung(TAnlKonto.GetAfA(m_pTAnlKonto));
                return _schichtNutzung;
            }
        }

        unsafe public virtual WeldeVia.Definitions.Anl.IBewegungenVerwaltung Bewegungen
        {
            get
            {
                // No cache: each read builds a new BewegungenVerwaltung from the AfA object
                // current at that moment.
                return new BewegungenVerwaltung(TAnlKonto.GetAfA(m_pTAnlKonto));
            }
        }

        unsafe public virtual WeldeVia.Definitions.Anl.ISonderPostenVerwaltung SonderPosten
        {
            get
            {
                // Like Bewegungen, this builds a new wrapper on every read.
                return new SonderPostenVerwaltung(TAnlKonto.GetAfA(m_pTAnlKonto));
            }
        }
    }
}
