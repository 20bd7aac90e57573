/*
 * Exposes one native TKostZeile row as an IZeile and reads or writes its fields through native
 * calls. The constructor raises the row's usage count. ReleaseHandle lowers it once, and both
 * Dispose branches reach ReleaseHandle. VorzeichenUmkehr reinterprets the row as TKostArt and
 * writes only when the native type code is 0. Typ maps the native codes 0 to 5 and 16 to 18 onto
 * Zeilentyp. Of the members that use the pointer, only BankId checks it for null; the rest need a
 * live row.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using weldevia;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Controlling;

namespace weldeviacontrolling
{
    public partial class Zeile : DorrinexConnectObject, IZeile
    {
        unsafe private TKostZeile* m_pTZeile;
        /// <summary>
        /// Set false in the constructor and not changed in this class, so IsLocked reads false.
        /// </summary>
        private bool _lock;

        unsafe public Zeile(TKostZeile* pTZeile)
        {
            bool disposeIt = true;
            try
            {
                m_pTZeile = pTZeile;
                // Takes a native reference only for a non-null row, paired with the null-checked
                // release in ReleaseHandle.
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
        /// <summary>
        /// Nulls the field after releasing, so a repeated call releases nothing and BankId then
        /// falls back to its defaults.
        /// </summary>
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
                // The native value is unsigned; by the default unchecked cast, 4294967295 comes
                // back as -1.
                uint ret_ = m_pTZeile->TKostZeile_get_NummerOrig();
                GC.KeepAlive(this);
                return (int)ret_;
            }
        }

        unsafe public virtual bool VorzeichenUmkehr
        {
            // Reads through the TKostArt view of the row for every row type; only the setter
            // checks the type.
            get { return ((TKostArt*)m_pTZeile)->TKostArt_get_VorzeichenUmkehr(); }
            [param: MarshalAsAttribute(UnmanagedType.U1)]
            set
            {
                // Only native type 0, read by Typ as Kostenart, accepts the flag; for any other
                // row type the assignment has no effect.
                if (m_pTZeile->TKostZeile_get_Typ() == 0)
                    ((TKostArt*)m_pTZeile)->TKostArt_put_VorzeichenUmkehr(value);
                GC.KeepAlive(this);
            }
        }

        unsafe public virtual Zeilentyp Typ
        {
            get
            {
                // The default covers unlisted codes: code 2 yields Umlagezeile, 17 yields
                // LiquidSonstige, and an unlisted code such as 7 reads as Kostenart.
                Zeilentyp ret_ = Zeilentyp.Kostenart;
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
                    case 16:
                        ret_ = Zeilentyp.LiquidBilanz;
                        break;
                    case 17:
                        ret_ = Zeilentyp.LiquidSonstige;
                        break;
                    case 18:
                        ret_ = Zeilentyp.LiquidStruktur;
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
                // The int is cast to uint before storing, so -1 is written as 4294967295 and reads
                // back as -1 through the getter.
                m_pTZeile->TKostZeile_put_Vergleichszeile((uint)value);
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
                // Yields 0 when no row is attached.
                int ret_ = 0;
                TKostZeile* m_pTZeile_ = m_pTZeile;
                if (m_pTZeile_ != null)
                    ret_ = (int)m_pTZeile_->TKostZeile_get_BankId();
                GC.KeepAlive(this);
                return (uint)ret_;
            }
            set
            {
                // Writes are dropped when no row is attached.
                TKostZeile* m_pTZeile_ = m_pTZeile;
                if (m_pTZeile_ != null)
                    m_pTZeile_->TKostZeile_put_BankId(value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Explicit disposal goes through DestroyManaged and finalization calls ReleaseHandle
        /// directly; base.Dispose runs in finally on both paths.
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
