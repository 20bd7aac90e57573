/*
 * Wraps a native account (TAnlKonto) behind IWirtschaftsgut and caches related views in fields:
 * master data, a SonderAfA object, two KostVerteilungList instances and a SchichtNutzung. The
 * account pointer is held until disposal, when it is destroyed with TObject_Destroy. On disposal
 * the cached master data is disposed, while the other cached views are only dropped, which leaves
 * their native holds to their own disposal.
 */
using System;

using ANL;
using WeldeVia.Definitions.Anl;

namespace weldeviaanl
{
    public partial class Wirtschaftsgut : weldevia.DorrinexConnectObject, WeldeVia.Definitions.Anl.IWirtschaftsgut
    {
        unsafe private TAnlKonto* m_pTAnlKonto;
        private uint m_ulCurrentAfAVariante;
        private SonderAfA m_SonderAfA;

        private KostVerteilungList _kstVerteilungen;
        private KostVerteilungList _ktrVerteilungen;
        private SchichtNutzung _schichtNutzung;

        private WirtschaftsgutStammDaten _stammDaten;


        unsafe private void Dispose(bool bDisposing, bool bCalledFromFinalizer)
        {
            if (m_pTAnlKonto != null)
                TObject.TObject_Destroy((TObject*)m_pTAnlKonto);
            m_pTAnlKonto = null;

            // The SonderAfA and list references are cleared, not disposed; each keeps its own
            // native hold until it is disposed.
            if (m_SonderAfA != null)
                m_SonderAfA = null;

            if (_kstVerteilungen != null)
                _kstVerteilungen = null;

            if (_ktrVerteilungen != null)
                _ktrVerteilungen = null;

            _schichtNutzung = null;

            WirtschaftsgutStammDaten pStammDaten = _stammDaten;
            if (pStammDaten != null)
            {
                // The master data took its own hold on the account, so it is disposed here
                // explicitly.
                pStammDaten.Dispose();
                _stammDaten = null;
            }
        }

        unsafe public virtual ulong ZusatzNummer
        {
            get
            {
                ulong nVal = TAnlKonto.GetZusatzNr(GetTAnlKonto());
                GC.KeepAlive(this);
                return nVal;
            }
        }

        unsafe public virtual WeldeVia.Definitions.Anl.IWirtschaftsgutStammDaten StammDaten
        {
            get
            {
                // Created on the first read and reused for later reads, so every caller shares one
                // wrapper and its hold.
                if (_stammDaten == null)
                {
                    _stammDaten = new WirtschaftsgutStammDaten(GetTAnlKonto());
                }
                return _stammDaten;
            }
        }

        public virtual uint BuchungsKreisOderVariante
        {
            get
            {
                return m_ulCurrentAfAVariante;
            }
        }

        unsafe public virtual int GetWirtschaftsgutID()
        {
            // The native uint id is cast to int, so ids above int.MaxValue come back negative; for
            // example, 4294967295 becomes -1.
            uint pVal = GetTAnlKonto()->GetWGID();
            GC.KeepAlive(this);
            return (int)pVal;
        }

        /// <summary>
        /// Static pass-throughs to the TAnlKonto converters; the int result is the converter's
        /// status.
        /// </summary>
        unsafe public static int ConvertNetAfAArtToCppAfAArt(WeldeVia.Definitions.Anl.AfAArt afaArt, eAfAArt* nAfAArt)
        {
            return TAnlKonto.ConvertAfAArtFromNetToCpp(afaArt, nAfAArt);
        }

        unsafe public static int ConvertCppAfAArtToNetAfAArt(eAfAArt nAfAArt, ref WeldeVia.Definitions.Anl.AfAArt afaArt)
        {
            return TAnlKonto.ConvertAfAArtFromCppToNet(nAfAArt, ref afaArt);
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
