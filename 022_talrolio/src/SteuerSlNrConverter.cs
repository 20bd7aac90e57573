/*
 * Holds a counted reference to a native chart of accounts and is the object
 * KontenRahmen.GetSteuerSlNrConverter returns. The constructor adds the reference, and both
 * disposal paths release it once and then null the pointer.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using weldevia;

namespace talrolio
{
    /// <summary>
    /// Objekt, mit dem die Steuerschlüsselnummern ins DATEV-Format konvertiert werden können.
    /// </summary>
    public class SteuerSlNrConverter : DorrinexConnectObject, WeldeVia.Definitions.Fibu.ISteuerSlNrConverter
    {
        private unsafe TKontenRahmen* m_pTKontenRahmen;


        /// <summary>
        /// The reference is the converter's own, so it stays valid after the KontenRahmen that
        /// created it is disposed; a null pointer is accepted.
        /// </summary>
        public unsafe SteuerSlNrConverter( TKontenRahmen* pTKontenRahmen )
        {
            bool aFinallyIfConstructorThrowsException = false;
            try
            {
                m_pTKontenRahmen = pTKontenRahmen;
                if ( pTKontenRahmen != null )
                    Module1.TObject_AddRef( (TObject*)pTKontenRahmen );

                GC.KeepAlive( this );

                aFinallyIfConstructorThrowsException = true;
            }
            finally
            {
                if ( !aFinallyIfConstructorThrowsException )
                    base.Dispose( true );
            }
        }

        private unsafe void CleanUnManagedResources()
        {
            // Freigabe des gehaltenen gezählten Zeigers:
            { TKontenRahmen* p = m_pTKontenRahmen; if ( p != null ) Module1.TObject_Release( (TObject*)p ); }
            // Nulling after the release keeps a repeated cleanup from releasing twice.
            m_pTKontenRahmen = null;
        }


        #region APIs for object expansion ("binding housekeeping") to and resource cleaning up.

        /// <summary>
        /// Both paths release the chart, and base.Dispose runs in finally even if the release
        /// throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose( [MarshalAs( UnmanagedType.U1 )] bool disposing )
        {
            if ( disposing )
            {
                try
                {
                    // Dispose managed resources.
                    CleanUnManagedResources();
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
                    CleanUnManagedResources();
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
