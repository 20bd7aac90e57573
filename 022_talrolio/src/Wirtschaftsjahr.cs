/*
 * Wraps a native fiscal-year object as the IWirtschaftsjahr view: period, bookkeeping flags,
 * account lists, bookings, BWA parameters and account search. The constructor takes a reference on
 * the native pointer, and __Destroy releases it and nulls the field. Many accessors check m_pWJ
 * for null and return 0, false or null when no year is attached. Konten and KontoSuche receive the
 * raw pointer and take their own reference on what they keep. GC.KeepAlive calls keep the wrapper
 * reachable until the native calls that read m_pWJ have finished.
 */
namespace talrolio
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Runtime.ExceptionServices;
    using WeldeVia.Definitions;
    using WeldeVia.Definitions.Fibu;
    using weldevia;

    public partial class Wirtschaftsjahr : DorrinexConnectObject, IWirtschaftsjahr
    {
        protected unsafe TFibuWJ* m_pWJ;

        protected unsafe int GetAktuellePeriode()
        {
            var pWJ = this.m_pWJ;
            if (null != pWJ)
            {
                // The fiscal-year pointer is cast to TGeschj to get its last-period record, and
                // the period number is read as an int at a fixed byte offset inside that record.
                // Without a year the result is 0.
                int nPeriode = *(int*)((byte*)TGeschj_SirLetzteperiode((TGeschj*)pWJ) + 8);
                GC.KeepAlive(this);
                return nPeriode;
            }
            GC.KeepAlive(this);
            return 0;
        }

        public unsafe Wirtschaftsjahr(TFibuWJ* pTFibuWJ)
        {
            bool disposing = false;
            try
            {
                this.m_pWJ = pTFibuWJ;
                if (pTFibuWJ != null)
                {
                    TObject_IncRefCount((RTwelfth.TObject*)pTFibuWJ);
                }
                GC.KeepAlive(this);
                disposing = true;
            }
            finally
            {
                if (!disposing)
                {
                    base.Dispose(true);
                }
            }
        }

        unsafe void __Destroy()
        {
            var pWJ = this.m_pWJ;
            if (null != pWJ)
            {
                TObject_Destroy((RTwelfth.TObject*)pWJ);
            }
            this.m_pWJ = null;
        }

        void __Dispose()
        {
            this.__Destroy();
        }

        /// <summary>
        /// True when no native year is attached, as with a wrapper built from a null pointer or one
        /// already disposed.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsNull()
        {
            return this.m_pWJ == null;
        }

        /// <summary>
        /// Returns the raw pointer without adding a reference count; FibuProject.GetOPs passes it
        /// straight to OPs.
        /// </summary>
        public unsafe TFibuWJ* GetTFibuWJ()
        {
            return this.m_pWJ;
        }

        virtual public WirtschaftsjahrTyp Typ
        {
            get
            {
                // Always wjTyp_Steuer, regardless of the native year.
                return WirtschaftsjahrTyp.wjTyp_Steuer;
            }
        }

        virtual public DateTime Beginn
        {
            get
            {
                return this.GetBeginn();
            }
        }

        virtual public DateTime Ende
        {
            get
            {
                return this.GetEnde();
            }
        }

        virtual public int AktuellePeriode
        {
            get
            {
                return this.GetAktuellePeriode();
            }
        }

        virtual public int Bilanzschema
        {
            get
            {
                return this.GetBilanzSchema();
            }
        }

        virtual public bool IsMandantSpezifisch
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.GetMandantSpezifisch();
            }
        }

        virtual public unsafe int KRNummer
        {
            get
            {
                int result = 0;
                var pWJ = this.m_pWJ;
                if (pWJ != null)
                {
                    result = TFibuWJ_GetKRNummer(pWJ);
                }
                GC.KeepAlive(this);
                return result;
            }

        }

        virtual public unsafe bool EinnahmeUeberschuss
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var pWJ = this.m_pWJ;
                // True only if a year is attached and the native flag is nonzero; with no year the
                // result is false.
                if (null != pWJ && TFibuWJ_GetEinnahmeUeberschuss(pWJ) != 0)
                {
                    GC.KeepAlive(this);
                    return true;
                }
                return false;
            }
        }

        virtual public unsafe IKontoSuche GetKontoSuche()
        {
            // Null when there is no year; otherwise a new KontoSuche that takes its own reference
            // on the year.
            KontoSuche pKontoSuche = null;
            var pWJ = this.m_pWJ;
            if (pWJ != null)
            {
                pKontoSuche = new KontoSuche(pWJ);
            }
            return pKontoSuche;
        }

        virtual public unsafe IBuchungen GetBuchungen()
        {
            Buchungen pBuchungen = null;
            var pWJ = this.m_pWJ;
            if (null != pWJ)
            {
                pBuchungen = new Buchungen(pWJ);
            }
            return pBuchungen;
        }

        virtual public unsafe IBwaInfo LoadInfo(BwaInfoParameter parameter)
        {
            // Unlike GetKontoSuche and GetBuchungen, this method and GetBilanzOptionen pass m_pWJ
            // on even when it is null.
            return new BwaInfo(this.m_pWJ, parameter);
        }

        virtual public unsafe IBilanzOptionen GetBilanzOptionen()
        {
            return new BilanzOptionen(this.m_pWJ);
        }

        /// <summary>
        /// Builds the defaults: a "Standard" Auswertungskreis with 0 and an empty Buchungskreis
        /// list, complete booking state, density 0, both exchange rates 1, EUR and a fixed note
        /// text. BwaRahmen is 10 unless a schema is given; for example, a schema with RahmenNr 5
        /// sets 5. Periode is read the same way as in GetAktuellePeriode.
        /// </summary>
        virtual public unsafe BwaInfoParameter GetDefaultBwaParameter(AuswSchemaInfos bwaSchema)
        {
            int nDefaultKurs = 1;
            BwaInfoParameter defaultBWAParam = new BwaInfoParameter();
            defaultBWAParam.Auswertungskreis = new Auswertungskreis("Standard", 0, new List<Buchungskreis>());
            defaultBWAParam.Berichtspfad = string.Empty;
            defaultBWAParam.BuchungszustandAbruf = Buchungszustand.Vollstaendig;
            defaultBWAParam.BwaDichte = 0;
            defaultBWAParam.BwaRahmen = 10;
            if (bwaSchema != null)
            {
                defaultBWAParam.BwaRahmen = bwaSchema.RahmenNr;
            }
            defaultBWAParam.FremdKonten = false;
            defaultBWAParam.KumulierungsMandanten = null;
            // The int 1 is widened to decimal, so KursBasis and KursFremd are exactly 1.
            decimal kursBasis = nDefaultKurs;
            defaultBWAParam.KursBasis = kursBasis;
            decimal kursFremd = nDefaultKurs;
            defaultBWAParam.KursFremd = kursFremd;
            defaultBWAParam.Mandantenspezifisch = true;
            defaultBWAParam.MitVermerk = false;
            defaultBWAParam.Periode = *(int*)((byte*)TGeschj_SirLetzteperiode((TGeschj*)this.m_pWJ) + 8);
            defaultBWAParam.PersonenKonten = false;
            defaultBWAParam.UnterKonten = false;
            defaultBWAParam.Vermerk = "Die BWA entspricht dem aktuellen Stand der Buchhaltung.";
            defaultBWAParam.Waehrung = "EUR";
            GC.KeepAlive(this);
            return defaultBWAParam;
        }

        virtual public AuswSchemaInfos GetBwaSchema(string uIdAuswertung)
        {
            // Matches on the decimal text of RahmenNr: "10" finds a scheme with RahmenNr 10, while
            // "010" or " 10" finds nothing. The first match wins, and null is returned when none
            // matches.
            foreach (AuswSchemaInfos bwaSchema in this.BwaSchemen(true))
            {
                int rahmenNr = bwaSchema.RahmenNr;
                if ((rahmenNr).ToString() == uIdAuswertung)
                {
                    GC.KeepAlive(this);
                    return bwaSchema;
                }
            }
            return null;
        }

        virtual public unsafe IKonten GetDebitorkonten()
        {
            var pWJ = this.m_pWJ;
            Konten pDebitorkonten = null;
            if (pWJ != null)
            {
                // Wraps the native debtor list in a new Konten, which takes its own reference on
                // it. The creditor and general-ledger methods below follow the same pattern and
                // also return null without a year.
                pDebitorkonten = new Konten((TKonten*)TFibuWJ_GetDebitoren(pWJ));
                GC.KeepAlive(this);
                return pDebitorkonten;
            }
            GC.KeepAlive(this);
            return null;
        }

        virtual public unsafe IKonten GetKreditorkonten()
        {
            var pWJ = this.m_pWJ;
            Konten pKreditorkonten = null;
            if (pWJ != null)
            {
                pKreditorkonten = new Konten((TKonten*)TFibuWJ_GetKreditoren(pWJ));
                GC.KeepAlive(this);
                return pKreditorkonten;
            }
            GC.KeepAlive(this);
            return null;
        }

        virtual public unsafe IKonten GetSachkonten()
        {
            var pWJ = this.m_pWJ;
            Konten pSachkonten = null;
            if (pWJ != null)
            {
                pSachkonten = new Konten((TKonten*)TFibuWJ_GetSachkonten(pWJ));
                GC.KeepAlive(this);
                return pSachkonten;
            }
            GC.KeepAlive(this);
            return null;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Explicit dispose runs __Dispose and finalization runs __Destroy. Either way the year
            // reference is released once, and base.Dispose follows in a finally block.
            if (disposing)
            {
                try
                {
                    this.__Dispose();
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
                    this.__Destroy();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
