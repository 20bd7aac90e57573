/*
 * Wraps a reference-counted native account list together with the account type and validity date
 * it was obtained for. Construction adds a reference and disposal releases it. GetEnumerator hands
 * the same pointer, type and date to a new enumerator, which adds its own reference, so the
 * enumerator stays usable after the list object is disposed. The enumerator holds the current
 * account as a managed KRKonto and rejects access to Current when there is none.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using weldevia;

namespace talrolio
{
    /// <summary> Eine Konten-Liste.
    /// <para>(Wird normalerweise von GetSachKonten, GetDebitorKonten oder GetKreditorKonten in Klasse KontenRahmen zurückgegeben.)</para>
    /// <para>Über diese Liste kann mit GetEnumerator() iteriert werden.</para></summary>
    public partial class KRKonten : DorrinexConnectObject, WeldeVia.Definitions.Fibu.IKRKonten
    {
        protected partial class KRKontenEnumerator : System.Collections.IEnumerator, System.IDisposable
        {
            /// <summary>
            /// A counted reference of the enumerator's own, taken in its constructor and released
            /// in CleanUnmanagedResources.
            /// </summary>
            protected unsafe TKRKonten* m_pTKRKonten;
            protected WeldeVia.Definitions.Fibu.KontoArt m_eKontoArt;
            protected System.DateTime m_aGueltigAm;
            protected bool m_bReadFirst;
            protected KRKonto _CurrentKRKonto;

            public unsafe KRKontenEnumerator( TKRKonten* pTKRKonten, WeldeVia.Definitions.Fibu.KontoArt kontoArt, System.DateTime gueltigAm )
            {
                m_pTKRKonten = pTKRKonten;
                // The enumerator keeps its own reference, so disposing the list object does not
                // free the native list underneath a running iteration.
                if ( pTKRKonten != null )
                    Module1.TObject_AddRef( (TObject*)pTKRKonten );
                m_eKontoArt = kontoArt;
                m_aGueltigAm = gueltigAm;
                m_bReadFirst = true;
                _CurrentKRKonto = null;
            }
            /// <summary>
            /// With no list pointer, cleanup has nothing to release; the type defaults to
            /// eSachkonto.
            /// </summary>
            protected unsafe KRKontenEnumerator()
            {
                m_pTKRKonten = null;
                m_eKontoArt = WeldeVia.Definitions.Fibu.KontoArt.eSachkonto;
                m_bReadFirst = true;
                _CurrentKRKonto = null;
            }

            /// <summary>
            /// Drops the current account first, then releases the reference. Nulling the pointer
            /// keeps a repeated Dispose from releasing twice.
            /// </summary>
            private unsafe void CleanUnmanagedResources()
            {
                _CurrentKRKonto = null;
                // Freigabe des gehaltenen gezählten Zeigers:
                { TKRKonten* p = m_pTKRKonten; if ( p != null ) Module1.TObject_Release( (TObject*)p ); }
                m_pTKRKonten = null;
            }

            #region Implementation of interface IDisposable

            /// <summary>
            /// The function that shall really take care of releasing all resources (managed AND unmanaged.)
            /// </summary>
			[ HandleProcessCorruptedStateExceptions ]
			protected virtual void Dispose( [MarshalAs( UnmanagedType.U1 )] bool disposing )
            {
                // Both branches run the same release.
                if ( disposing )
                {
                    CleanUnmanagedResources();
                }
                else
                {
                    CleanUnmanagedResources();
                }
            }

            /// <summary>
            /// Releases all resources and suppresses finalization.
            /// </summary>
            public void Dispose()
            {
                // Disposes all managed as well as all unmanaged resources and suppresses finalize:
                Dispose( true );

                GC.SuppressFinalize( this );

                GC.KeepAlive( this );
            }
            #endregion

            #region Implementation of interface IEnumerator

            /// <summary>
            /// Throws InvalidOperationException whenever no account is current, for example right
            /// after construction or Reset.
            /// </summary>
            public virtual object Current
            {
                get
                {
                    var aCurrentState = _CurrentKRKonto;
                    if ( aCurrentState == null )
                        throw new System.InvalidOperationException();	// No good object here anymore: Operation invalid and ignored!

                    GC.KeepAlive( this );

                    return _CurrentKRKonto;
                }
            }

            /// <summary>
            /// Restores the state set by the constructor while keeping the native reference, so the
            /// same enumerator can iterate again.
            /// </summary>
            public virtual void Reset()
            {
                _CurrentKRKonto = null;
                m_bReadFirst = true;
            }
            #endregion
        }
        /// <summary>
        /// Counted reference held for the lifetime of this list object.
        /// </summary>
        protected unsafe TKRKonten* m_pTKRKonten;
        protected WeldeVia.Definitions.Fibu.KontoArt m_eKontoArt;
        protected System.DateTime m_aGueltigAm;

        /// <summary>
        /// Takes its own reference on the native list; the caller's reference is left as it is.
        /// </summary>
        public unsafe KRKonten( TKRKonten* pTKRKonten, WeldeVia.Definitions.Fibu.KontoArt kontoArt, System.DateTime gueltigAm )
        {
            bool aFinallyIfConstructorThrowsException = false;
            try
            {
                // Speicherung der eingehenden Parameter:
                m_pTKRKonten = pTKRKonten;
                if ( pTKRKonten != null )
                    Module1.TObject_AddRef( (TObject*)pTKRKonten );
                m_eKontoArt = kontoArt;
                m_aGueltigAm = gueltigAm;

                aFinallyIfConstructorThrowsException = true;
            }
            finally
            {
                if ( !aFinallyIfConstructorThrowsException )
                    base.Dispose( true );
            }
        }

        private unsafe void CleanUnmanagedResources()
        {
            // Freigabe des gehaltenen gezählten Zeigers:
            { TKRKonten* p = m_pTKRKonten; if ( p != null ) Module1.TObject_Release( (TObject*)p ); }
            // Nulling after the release makes a second cleanup harmless.
            m_pTKRKonten = null;
        }

        /// <summary>
        /// Each call creates an independent enumerator with its own reference. Several iterations
        /// can therefore run side by side, and each enumerator must be disposed.
        /// </summary>
        public virtual unsafe System.Collections.IEnumerator GetEnumerator()
        {
            return new KRKontenEnumerator( m_pTKRKonten, m_eKontoArt, m_aGueltigAm );
        }


        #region APIs for object expansion ("binding housekeeping") to and resource cleaning up.

		/// <summary>
		/// base.Dispose sits in finally, so it runs even if the native release throws.
		/// </summary>
		[ HandleProcessCorruptedStateExceptions ]
		protected override void Dispose( [MarshalAs( UnmanagedType.U1 )] bool disposing )
        {
            if ( disposing )
            {
                try
                {
                    CleanUnmanagedResources();
                }
                finally
                {
                    // And also deallocates own managed resources:
                    base.Dispose( true );
                }
            }
            else
            {
                try { CleanUnmanagedResources(); }
                finally { base.Dispose( false ); }
            }
        }
        #endregion
    }
}
