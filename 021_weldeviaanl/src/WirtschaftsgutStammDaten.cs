/*
 * Reads and writes master data fields of a native account (TAnlKonto) for
 * IWirtschaftsgutStammDaten. Unlike the classes derived from DorrinexConnectObject, it has its own
 * finalizer and Dispose, which release the TObject_Update hold taken in the constructor. Apart
 * from SetStammKostenStelle, every setter returns -1 without writing unless the account is already
 * in an update. The caller therefore has to begin and finalize that update around them. Getters
 * read the account directly.
 */
using System;

using ANL;
using WeldeVia.Definitions.Anl;

namespace weldeviaanl
{
    public class WirtschaftsgutStammDaten : WeldeVia.Definitions.Anl.IWirtschaftsgutStammDaten
    {
        unsafe private TAnlKonto* m_pTAnlKonto;

        unsafe public WirtschaftsgutStammDaten(TAnlKonto* pTAnlKonto)
        {
            m_pTAnlKonto = pTAnlKonto;
            if (pTAnlKonto != null)
                TObject.TObject_Update((TObject*)pTAnlKonto);
            GC.KeepAlive(this);
        }

        ~WirtschaftsgutStammDaten()
        {
            // The finalizer calls the private Dispose directly, which releases the hold the same
            // way an explicit Dispose does.
            Dispose(false, true);
        }

        unsafe private void Dispose(bool bDisposing, bool bCalledFromFinalizer)
        {
            TAnlKonto* pTAnlKonto = m_pTAnlKonto;
            if (pTAnlKonto != null)
                TObject.TObject_Destroy((TObject*)pTAnlKonto);
            m_pTAnlKonto = null;
        }

        unsafe public virtual int SetStammKostenStelle(WeldeVia.Definitions.Anl.KostKreis kostKreis, ulong nummer)
        {
            TAnlKonto* pTAnlKonto = m_pTAnlKonto;
            // The managed cost circle is mapped to the native enum. nummer is cast to uint, so
            // values above uint.MaxValue are truncated.
            eKostKreis eKstKrs = anlAnlapi.ConvertToTAnlKostKreis(kostKreis);
            TAnlKonto.SetKSTorKTRNummer(pTAnlKonto, eKstKrs, (uint)nummer);
            GC.KeepAlive(this);
            return -1;
        }

        unsafe public virtual int GetMenge()
        {
            int nVal = TAnlKonto.GetMenge(m_pTAnlKonto);
            GC.KeepAlive(this);
            return nVal;
        }

        unsafe public virtual int SetMenge(int menge)
        {
            int nVal;
            // Writes only inside an update already open on the account; otherwise it returns -1
            // and leaves the value unchanged.
            if (!TAnlObject.TAnlBaseObject_InUpdate((TAnlObject*)m_pTAnlKonto))
                nVal = -1;
            else
                nVal = TAnlKonto.SetMenge(m_pTAnlKonto, menge);
            GC.KeepAlive(this);
            return nVal;
        }

        unsafe public virtual double GetEinheitswert()
        {
            TAnlKonto* pTAnlKonto = m_pTAnlKonto;
            // The account's own fKzEWRet field is passed as the selector, so this getter and
            // SetEinheitswert address the same slot.
            double dVal = TAnlKonto.GetEinheitswert(pTAnlKonto, pTAnlKonto->fKzEWRet);
            GC.KeepAlive(this);
            return dVal;
        }

        unsafe public virtual int SetEinheitswert(double einheitsWert)
        {
            int nResult;
            // Like the other setters, it refuses to write unless an update is already open.
            if (!TAnlObject.TAnlBaseObject_InUpdate((TAnlObject*)m_pTAnlKonto))
                nResult = -1;
            else
            {
                TAnlKonto* pTAnlKonto = m_pTAnlKonto;
                nResult = TAnlKonto.SetEinheitswert(pTAnlKonto, pTAnlKonto->fKzEWRet, einheitsWert);
            }

            GC.KeepAlive(this);
            return nResult;
        }

        unsafe public virtual WeldeVia.Definitions.Anl.WirtschaftsgutZugangsart GetZugangsart()
        {
            eZugangsArt val = TAnlKonto.GetZugArt(m_pTAnlKonto);
            GC.KeepAlive(this);
            // Direct enum cast with no conversion, so the native and managed enums must share
            // numeric values.
            return (WeldeVia.Definitions.Anl.WirtschaftsgutZugangsart)val;
        }

        unsafe public virtual int SetZugangsart(WeldeVia.Definitions.Anl.WirtschaftsgutZugangsart art)
        {
            int nVal;
            if (!TAnlObject.TAnlBaseObject_InUpdate((TAnlObject*)m_pTAnlKonto))
                nVal = -1;
            else
                nVal = TAnlKonto.SetZugArt(m_pTAnlKonto, art);
            GC.KeepAlive(this);
            return nVal;
        }

        unsafe public virtual WeldeVia.Definitions.Anl.Gueterklasse GetGueterklasse()
        {
            eGueterKlasse val = TAnlKonto.GetGueterklasse(m_pTAnlKonto);
            GC.KeepAlive(this);
            // The managed and native Gueterklasse enums must share numeric values, since only a
            // cast connects them.
            return (WeldeVia.Definitions.Anl.Gueterklasse)val;
        }

        unsafe public virtual int SetGueterklasse(WeldeVia.Definitions.Anl.Gueterklasse gueterklasse)
        {
            int nVal;
            if (!TAnlObject.TAnlBaseObject_InUpdate((TAnlObject*)m_pTAnlKonto))
                nVal = -1;
            else
                nVal = TAnlKonto.SetGueterklasse(m_pTAnlKonto, gueterklasse);
            GC.KeepAlive(this);
            return nVal;
        }


        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        virtual protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
                this.Dispose(true, false);
            else
                this.Dispose(false, true);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }
}
