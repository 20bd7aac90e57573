/*
 * Manages the movements of one depreciation object: it creates new movements, rebuilds the
 * filtered native list when needed, and wraps each native movement in the managed class for its
 * booking type. m_bForceNextRefresh ties these together: construction and each successful
 * CreateBewegung set it, and the next GetEnumerator replaces the cached list and clears it.
 */
using System;

using ANL;
using WeldeVia.Definitions.Anl;

namespace weldeviaanl
{
    public partial class BewegungenVerwaltung
    {
        unsafe public BewegungenVerwaltung(TAnlAfA* pTAnlAfA)
        {
            bool bSuccess = false;
            try
            {
                m_pTAnlAfA = pTAnlAfA;
                if (pTAnlAfA != null)
                    TObject.TObject_Update((TObject*)pTAnlAfA);
                m_pBewegungen = null;
                m_bForceNextRefresh = true;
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
        /// Legt eine Bewegung der Buchungsart typ an; 0 oder der Fehlercode der Anlage.
        /// </summary>
        unsafe virtual public int CreateBewegung(BuchungTyp typ, DateTime datum, decimal cErsatzAw1, decimal cErsatzAw2, decimal cErsatzAw3, out IBewegung bewegung)
        {
            bewegung = null;
            TAnlBewegung* pBewegung = null;
            // The three replacement amounts go to the native call as double.
            int nRetVal = TAnlAfA.NeueBewegung(m_pTAnlAfA, (int)typ, datum, Convert.ToDouble(cErsatzAw1), Convert.ToDouble(cErsatzAw2), Convert.ToDouble(cErsatzAw3), &pBewegung);
            // On a non-zero code bewegung stays null and the cached list is not marked stale.
            if (nRetVal == 0)
            {
                bewegung = Erzeuge(pBewegung, AnlNative.GetCurrentBbsUser());
                m_bForceNextRefresh = true;
            }
            GC.KeepAlive(this);
            return nRetVal;
        }

        /// <summary>
        /// Die Bewegungen zum gesetzten Filter; die Liste wird nach SetFilter bzw. CreateBewegung neu aufgebaut.
        /// </summary>
        unsafe virtual public System.Collections.IEnumerator GetEnumerator()
        {
            if (m_pBewegungen == null || m_bForceNextRefresh)
            {
                if (m_pBewegungen != null)
                {
                    // The old list's data is released and the list deleted before a new one is
                    // built; an enumerator handed out earlier still holds that old pointer, so it
                    // must not be used after a refresh.
                    TAnlBewegungen.ReleaseInternalData(m_pBewegungen);
                    CppLib.delete((void*)m_pBewegungen);
                }
                m_pBewegungen = TAnlAfA.GetBewegungen(m_pTAnlAfA, (BewegungenFilter?)m_Filter);
                m_bForceNextRefresh = false;
            }
            return new BewegungenVerwaltungEnumerator(m_pBewegungen);
        }

        /// <summary>
        /// Der Wrapper zur Buchungsart der Bewegung.
        /// </summary>
        unsafe internal static Bewegung Erzeuge(TAnlBewegung* pBewegung, PtString* sCurrentBbsUser)
        {
            BelegDaten* pBelegDaten;
            switch ((BuchungTyp)pBewegung->GibTyp())
            {
                case BuchungTyp.btAbgang:
                    // Disposals and tax audits read their voucher data into a block made for the
                    // current user, and the wrapper gets that block instead of the movement.
                    pBelegDaten = pBewegung->MakeBelegDaten(sCurrentBbsUser->c_str());
                    pBewegung->HoleBelegDaten(pBelegDaten);
                    return new BewegungAbgang(pBelegDaten, sCurrentBbsUser);
                case BuchungTyp.btBetriebsPruefung:
                    pBelegDaten = pBewegung->MakeBelegDaten(sCurrentBbsUser->c_str());
                    pBewegung->HoleBelegDaten(pBelegDaten);
                    return new BewegungBetriebsPruefung(pBelegDaten, sCurrentBbsUser);
                case BuchungTyp.btFoerderung:
                    return new BewegungFoerderung(pBewegung, sCurrentBbsUser);
                case BuchungTyp.btVortrag:
                    // A carry-forward is created empty and then filled by Laden.
                    BewegungVortrag vortrag = new BewegungVortrag();
                    vortrag.Laden(pBewegung, sCurrentBbsUser);
                    return vortrag;
                default:
                    return new Bewegung(pBewegung, sCurrentBbsUser);
            }
        }
    }

    public partial class BewegungenVerwaltungEnumerator
    {
        unsafe virtual public object Current
        {
            get
            {
                // Each read of Current builds a new wrapper, so two reads at the same position
                // give two different objects.
                return BewegungenVerwaltung.Erzeuge(m_pBewegungen->GetAt(m_lCurrentListPos), AnlNative.GetCurrentBbsUser());
            }
        }
    }
}
