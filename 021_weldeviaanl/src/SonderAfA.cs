/*
 * Wraps one native TAnlSonderAfA object, held with TObject_Update at construction and released
 * with TObject_Destroy on disposal. Every setter follows the same order: BeginUpdate must return
 * 0, then the native setter runs, then CommitUpdate finalizes the open update. The setter returns
 * its own result and drops the result of CommitUpdate. Getters read the native object directly
 * without opening an update. Volume is written with one value for every period from 1 to the BGZ
 * count and read back from period 1 only.
 */
using System;

using ANL;
using WeldeVia.Definitions.Anl;

namespace weldeviaanl
{
    public partial class SonderAfA : weldevia.DorrinexConnectObject, WeldeVia.Definitions.Anl.ISonderAfA
    {
        unsafe private TAnlSonderAfA* m_pTAnlSonderAfA;

        /// <summary>
        /// Finalizes only an update that is actually open and returns -1 otherwise, so calling it
        /// when no update is open changes nothing.
        /// </summary>
        unsafe private int CommitUpdate()
        {
            int nRes = -1;
            if (TAnlObject.TAnlBaseObject_InUpdate((TAnlObject*)m_pTAnlSonderAfA))
                nRes = TAnlObject.TAnlBaseObject_FinalizeUpdate((TAnlObject*)m_pTAnlSonderAfA);
            GC.KeepAlive(this);
            return nRes;
        }

        unsafe public SonderAfA(TAnlSonderAfA* pTAnlSonderAfA)
        {
            bool bSuccess = false;
            try
            {
                m_pTAnlSonderAfA = pTAnlSonderAfA;
                if (pTAnlSonderAfA != null)
                    TObject.TObject_Update((TObject*)pTAnlSonderAfA);
                GC.KeepAlive(this);
                bSuccess = true;
            }
            finally
            {
                if (!bSuccess)
                    base.Dispose(true);
            }
        }

        unsafe private void Dispose(bool bDisposing, bool bCalledFromFinalizer)
        {
            TAnlSonderAfA* pTAnlSonderAfA = m_pTAnlSonderAfA;
            if (pTAnlSonderAfA != null)
                TObject.TObject_Destroy((TObject*)pTAnlSonderAfA);
            m_pTAnlSonderAfA = null;
        }

        unsafe virtual public WeldeVia.Definitions.Anl.SonderAfAArt SonderAfAArt
        {
            get
            {
                WeldeVia.Definitions.Anl.SonderAfAArt SonderAfAArt = 0;
                // The native id is translated into the managed enum; if the conversion leaves it
                // unset, the default 0 is returned.
                TAnlKonto.ConvertSonderAfAArtFromCppToNet(TAnlSonderAfA.GetIDSonAfAAnlage(m_pTAnlSonderAfA), ref SonderAfAArt);
                GC.KeepAlive(this);
                return SonderAfAArt;
            }
        }

        unsafe public virtual int SetBGZ(int nBGZ)
        {
            // A nonzero result from BeginUpdate is returned unchanged, and the value is not
            // written.
            int nRetVal = BeginUpdate();
            if (nRetVal == 0)
            {
                nRetVal = TAnlSonderAfA.SetBGZ(m_pTAnlSonderAfA, nBGZ);
                // The result is ignored: the caller receives the SetBGZ result even if finalizing
                // fails.
                CommitUpdate();
            }
            return nRetVal;
        }

        unsafe public virtual int GetBGZ()
        {
            int nTermine = TAnlSonderAfA.GetBGZ(m_pTAnlSonderAfA);
            GC.KeepAlive(this);
            return nTermine;
        }

        unsafe public virtual int SetSonderAfASatz(double safaSatz)
        {
            int nRetVal = BeginUpdate();
            if (nRetVal == 0)
            {
                nRetVal = TAnlSonderAfA.SetSatz(m_pTAnlSonderAfA, safaSatz);
                // The update is committed whatever SetSatz returned, so the object does not stay
                // in an update.
                CommitUpdate();
            }
            return nRetVal;
        }

        unsafe public virtual double GetSonderAfASatz()
        {
            double dSatz = TAnlSonderAfA.GetSatz(m_pTAnlSonderAfA);
            GC.KeepAlive(this);
            return dSatz;
        }

        unsafe public virtual int SetVolumen([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bManuell, System.Nullable<decimal> volumenManuell)
        {
            int nRes = 0;

            int nRetVal = BeginUpdate();
            if (nRetVal == 0)
            {
                decimal cManuVol;
                // A null volume is written as 0.
                if (volumenManuell.HasValue)
                    cManuVol = volumenManuell.Value;
                else
                    cManuVol = nRes;

                byte bManu;
                // The decimal is converted to double for the native call, so digits beyond double
                // precision are lost.
                double dManuVol = System.Convert.ToDouble(cManuVol);

                // The BGZ count decides how many periods receive the volume. With a count of 0 or
                // less the loop is skipped, but the update is still committed.
                int nCount = TAnlSonderAfA.GetBGZ(m_pTAnlSonderAfA);
                int i = 1;
                if (1 <= nCount)
                {
                    do
                    {
                        TAnlSonderAfA* pTAnlSonderAfA = m_pTAnlSonderAfA;
                        // The stored flag is the negation of bManuell. GetVolumen applies the same
                        // negation when reading, so the two methods stay consistent with each
                        // other.
                        bManu = (byte)(!bManuell ? 1 : 0);
                        TAnlSonderAfA.SetManuellFlag(pTAnlSonderAfA, i, (bManu != 0));
                        TAnlSonderAfA.SetVol(m_pTAnlSonderAfA, i, dManuVol, false);
                        ++i;
                    }
                    while (i <= nCount);
                }
                CommitUpdate();
            }
            return nRetVal;
        }

        unsafe public virtual decimal GetVolumen(out bool bManuell)
        {
            int nRes = 0;
            bManuell = false;

            decimal cVolumen = nRes;
            // Without any periods, the result is 0 with bManuell false. Otherwise only period 1 is
            // read, which matches the other periods when they were written by SetVolumen.
            if (TAnlSonderAfA.GetBGZ(m_pTAnlSonderAfA) > 0)
            {
                int nManu = TAnlSonderAfA.GetManuellFlag(m_pTAnlSonderAfA, 1) == (bool)false ? 1 : 0;
                bManuell = (nManu != 0);
                bool RefreshBeforeGet = false;
                double dVol = TAnlSonderAfA.GetVol(m_pTAnlSonderAfA, 1, RefreshBeforeGet);
                cVolumen = System.Convert.ToDecimal(dVol);
            }
            GC.KeepAlive(this);
            return cVolumen;
        }


        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        override protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.Dispose(true, false);
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    this.Dispose(false, true);
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
