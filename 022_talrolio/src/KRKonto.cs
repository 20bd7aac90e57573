/*
 * Wraps one reference-counted native account together with the date its values are read for. The
 * constructor adds a reference. Disposal releases the reference and nulls the pointer, which
 * IsNull then reports. KontoArt asks the native account in turn whether it is a Sach, Debitor or
 * Kreditor account, and maps the first nonzero answer to the enum.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using weldevia;

namespace talrolio
{
    /// <summary>
    /// Ein einzelnes Konto einer Kontenliste oder ein einzelnes Konto einer Ergebnisliste von einem Aufruf
    /// von GetKontoSuche() (in Klasse KontenRahmen).
    /// </summary>
    public partial class KRKonto : DorrinexConnectObject, WeldeVia.Definitions.Fibu.IKRKonto
    {
        /// <summary>
        /// Counted reference; null either because null was passed in or after disposal.
        /// </summary>
        protected unsafe TKRKonto* m_pTKRKonto;
        protected System.DateTime m_aGueltigAm;

        /// <summary>
        /// Adds its own reference, so the native account stays alive while this object holds it,
        /// whatever happens to the caller's reference.
        /// </summary>
        public unsafe KRKonto( TKRKonto* pTKRKonto, System.DateTime gueltigAm )
        {
            bool aRestoreCleanupIfConstructorThrowsException = false;
            try
            {
                // Speicherung der eingehenden Parameter:
                m_pTKRKonto = pTKRKonto;
                if ( pTKRKonto != null )
                    Module1.TObject_AddRef( (TObject*)pTKRKonto );
                m_aGueltigAm = gueltigAm;

                aRestoreCleanupIfConstructorThrowsException = true;
            }
            finally
            {
                if ( !aRestoreCleanupIfConstructorThrowsException )
                    base.Dispose( true );
            }
        }

        /// <summary>
        /// Releases once and then nulls the pointer, so IsNull becomes true after disposal and a
        /// second cleanup does nothing.
        /// </summary>
        private unsafe void CleanManagedResources()
        {
            // Freigabe des gehaltenen gezählten Zeigers:
            { TKRKonto* p = m_pTKRKonto; if ( p != null ) Module1.TObject_Release( (TObject*)p ); }
            m_pTKRKonto = null;
        }
        private void CleanUnmragedResources()
        {
            CleanManagedResources();
        }

        /// <summary> Ist der Konto-Wert NULL und hat somit keinen korrekten IstWert?
        /// <para>Wenn hier true zurückgegeben wird, dann darf mit diesem Konto-Objekt nicht weitergearbeitet werden!</para></summary>
        /// <returns>true wenn nicht verwendbar</returns>
        [ return: MarshalAs( UnmanagedType.U1 ) ]
        public unsafe bool IsNull()
        {
            // Callers should check this first: KontoArt falls back to eSachkonto on a null
            // pointer, which cannot be told apart from a real Sachkonto.
            return m_pTKRKonto == null;
        }

        public virtual ulong Nummer { get { return GetNummer(); } }
        public virtual ulong ReferenzkontoNr { get { return GetReferenzkontoNr(); } }
        public virtual string Kurzbezeichnung { get { return GetKurzbezeichnung(); } }
        public virtual string Langbezeichnung { get { return GetLangbezeichnung(); } }
        public virtual unsafe WeldeVia.Definitions.Fibu.KontoArt KontoArt
        {
            get
            {
                // This default is also kept when none of the three checks is nonzero, so a null or
                // unclassified account reads as eSachkonto.
                WeldeVia.Definitions.Fibu.KontoArt eRetKontoArt = WeldeVia.Definitions.Fibu.KontoArt.eSachkonto;
                {
                    TKRKonto* p = m_pTKRKonto;
                    if ( p != null )
                    {
                        // The checks run in this order and the first nonzero one wins. For
                        // example, Sach 0 and Debitor 1 give eDebitor.
                        if ( Module1.TKRKonto_IstSachKonto( p ) != 0 )
                        {
                            eRetKontoArt = WeldeVia.Definitions.Fibu.KontoArt.eSachkonto;
                        }
                        else if ( Module1.TKRKonto_IstDebitor( m_pTKRKonto ) != 0 )
                        {
                            eRetKontoArt = WeldeVia.Definitions.Fibu.KontoArt.eDebitor;
                        }
                        else if ( Module1.TKRKonto_IstKreditor( m_pTKRKonto ) != 0 )
                        {
                            eRetKontoArt = WeldeVia.Definitions.Fibu.KontoArt.eKreditor;
                        }
                    }
                }
                System.GC.KeepAlive( this );
                return eRetKontoArt;
            }
        }


        #region APIs for object expansion ("binding housekeeping") to and resource cleaning up.

        /// <summary>
        /// Both paths release the account reference, and base.Dispose runs in finally even if the
        /// release throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose( [MarshalAs( UnmanagedType.U1 )] bool disposing )
        {
            if ( disposing )
            {
                try
                {
                    // Dispose managed resources.
                    CleanUnmragedResources();
                }
                finally
                {
                    // And also deallocates own managed resources:
                    base.Dispose( true );
                }
            }
            else
            {
                try
                {
                    CleanManagedResources();
                }
                finally
                {
                    base.Dispose( false );
                }
            }
        }
        #endregion
    }
}
