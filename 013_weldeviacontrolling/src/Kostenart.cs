using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using weldevia;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Controlling;

namespace weldeviacontrolling
{
    /// <summary>
    /// Cost-type view of a native row. Members that cast to TKostArt require the row to really be a
    /// cost type.
    /// </summary>
    public partial class Kostenart : DorrinexConnectObject, IKostenart
    {
        unsafe private TKostZeile* m_pTZeile;
        private bool _lock;

        unsafe public Kostenart(TKostZeile* pTZeile)
        {
            bool disposeIt = true;
            try
            {
                m_pTZeile = pTZeile;
                if (pTZeile != null)
                    ((TObject*)pTZeile)->vfInc();
                _lock = false;
                disposeIt = false;
            }
            finally
            {
                if (disposeIt) Dispose(true);
            }
        }
        private void DestroyManaged()
        {
            ReleaseHandle();
        }
        unsafe private void ReleaseHandle()
        {
            TKostZeile* m_pTZeile_ = m_pTZeile;
            if (m_pTZeile_ != null)
                ((TObject*)m_pTZeile_)->vfRelease();
            m_pTZeile = null;
        }

        unsafe public virtual int NummerOrig
        {
            get
            {
                // In an unchecked context a native value above int.MaxValue reads as negative, for
                // example 4294967295 as -1.
                uint ret_ = m_pTZeile->TKostZeile_get_NummerOrig();
                GC.KeepAlive(this);
                return (int)ret_;
            }
        }

        unsafe public virtual bool VorzeichenUmkehr
        {
            get { return ((TKostArt*)m_pTZeile)->TKostArt_get_VorzeichenUmkehr(); }
            [param: MarshalAsAttribute(UnmanagedType.U1)]
            set
            {
                // Only rows of native type 0 take the sign flag; for other types the value is
                // dropped without error.
                if (m_pTZeile->TKostZeile_get_Typ() == 0)
                    ((TKostArt*)m_pTZeile)->TKostArt_put_VorzeichenUmkehr(value);
                GC.KeepAlive(this);
            }
        }

        unsafe public virtual Zeilentyp Typ
        {
            get
            {
                // Native codes outside 0 to 5 come back as Zeilentyp 0; unlike Zeile, codes 16 to
                // 18 are not mapped here.
                Zeilentyp ret_ = Zeilentyp.Kostenart;
                // Native 5 becomes Zeilentyp 1, and native 1 to 4 shift up by one.
                switch (m_pTZeile->TKostZeile_get_Typ())
                {
                    case 0:
                        ret_ = Zeilentyp.Kostenart;
                        break;
                    case 1:
                        ret_ = Zeilentyp.Ergebniszeile;
                        break;
                    case 2:
                        ret_ = Zeilentyp.Umlagezeile;
                        break;
                    case 3:
                        ret_ = Zeilentyp.Statistikzeile;
                        break;
                    case 4:
                        ret_ = Zeilentyp.Textzeile;
                        break;
                    case 5:
                        ret_ = Zeilentyp.Bilanz;
                        break;
                }
                GC.KeepAlive(this);
                return ret_;
            }
        }

        unsafe public virtual int Vergleichszeile
        {
            get
            {
                uint ret_ = m_pTZeile->TKostZeile_get_Vergleichszeile();
                GC.KeepAlive(this);
                return (int)ret_;
            }
            set
            {
                // A negative value wraps on the cast, so -1 is stored as 4294967295 in an
                // unchecked context.
                m_pTZeile->TKostZeile_put_Vergleichszeile((uint)value);
            }
        }

        unsafe public virtual Liquiditaetswirksamkeit Liquiditaetswirksamkeit
        {
            get
            {
                // Three outcomes: status false gives 0, status true with key true gives 1, and
                // status true with key false gives 2.
                Liquiditaetswirksamkeit ret_ = Liquiditaetswirksamkeit.Keine;
                if (((TKostArt*)m_pTZeile)->TKostArt_get_LiquiditaetswirksamStatus())
                {
                    ret_ = Liquiditaetswirksamkeit.Kosten;
                    // The key is only consulted once the status flag is set.
                    if (((TKostArt*)m_pTZeile)->TKostArt_get_LiquiditaetswirksamKey())
                        ret_ = Liquiditaetswirksamkeit.Erloes;
                }
                GC.KeepAlive(this);
                return ret_;
            }
        }

        public virtual bool IsLocked
        {
            [return: MarshalAsAttribute(UnmanagedType.U1)]
            get
            {
                return _lock;
            }
        }

        unsafe public virtual uint BankId
        {
            get
            {
                int ret_ = 0;
                TKostZeile* m_pTZeile_ = m_pTZeile;
                // Without a native object the id reads as 0 and writes are ignored.
                if (m_pTZeile_ != null)
                    ret_ = (int)m_pTZeile_->TKostZeile_get_BankId();
                GC.KeepAlive(this);
                return (uint)ret_;
            }
            set
            {
                TKostZeile* m_pTZeile_ = m_pTZeile;
                if (m_pTZeile_ != null)
                    m_pTZeile_->TKostZeile_put_BankId(value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Sets the base row this cost type depends on. A negative zeile wraps when cast to uint.
        /// </summary>
        unsafe public virtual void SetBasisZeilenAbhaenigkeit(ZeilenAbhaengigkeit abhaengigkeit, int zeile)
        {
            // Values 2 and 3 swap between ZeilenAbhaengigkeit and the native code; any value
            // outside 0 to 3 is sent as 0.
            int m_abh_ = 0;
            switch (abhaengigkeit)
            {
                case ZeilenAbhaengigkeit.Keine:
                    m_abh_ = 0;
                    break;
                case ZeilenAbhaengigkeit.User:
                    m_abh_ = 1;
                    break;
                case ZeilenAbhaengigkeit.ProzPlan:
                    m_abh_ = 2;
                    break;
                case ZeilenAbhaengigkeit.DetailPlan:
                    m_abh_ = 3;
                    break;
                default:
                    m_abh_ = 0;
                    break;
            }
            ((TKostArt*)m_pTZeile)->TKostArt_SetBasisZeile(m_abh_, (uint)zeile, 0);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Both paths release the native reference first, and the finally still runs base cleanup
        /// if that release throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAsAttribute(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DestroyManaged();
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
                    ReleaseHandle();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
