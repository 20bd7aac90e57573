/*
 * Represents a filtered search over the accounts of a native chart of accounts. It holds counted
 * references to the chart and to a multi-search object, plus a validity date and a filter mode.
 * The constructor takes a reference to the chart and then calls ResetAll, so a new search starts
 * with mode eUndefined and no multi-search object. GetEnumerator copies the current pointers, date
 * and mode into a new enumerator that adds its own references to both native objects, so a later
 * ResetAll or Dispose on the search leaves the enumerator intact.
 */
using System;
using System.Collections;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;   // for class UnmanagedType
using weldevia;


namespace talrolio
{
    /// <summary>
    /// Klasse zum Iterieren über eine Teilmenge der Konten eines Kontenrahmens (entspricht letztendlich einem Benutzer-Filter auf die
    /// Masterkonten des jeweiligen Kontenrahmens).
    /// </summary>
    public partial class KRKontoSuche : DorrinexConnectObject, WeldeVia.Definitions.Fibu.IKRKontoSuche
    {
        protected partial class KRKontoSucheEnumerator : System.Collections.IEnumerator, System.IDisposable
        {
            /// <summary>
            /// Both pointers are counted references of the enumerator's own, taken in its
            /// constructor and released in CleanUnmenagedResources.
            /// </summary>
            protected unsafe TKontenRahmen* m_pTKontenRahmen;
            protected unsafe TMultiKontoSuche* m_pTMultiKontoSuche;
            protected System.DateTime m_aGueltigAm;
            /// <summary>
            /// Copied at creation, so changing the search's mode afterwards does not affect this
            /// enumerator.
            /// </summary>
            protected FilterModus m_eFilterModus;
            protected KRKonto _CurrentKRKonto;
            protected bool m_bReadFirst;

            public unsafe KRKontoSucheEnumerator( TKontenRahmen* pTKontenRahmen, TMultiKontoSuche* pTMultiKontoSuche, System.DateTime gueltigAm,
                                                    FilterModus eFilterModus )
            {
                m_pTKontenRahmen = pTKontenRahmen;
                m_pTMultiKontoSuche = pTMultiKontoSuche;
                // Each non-null pointer gets its own AddRef, matching the two Release calls in
                // cleanup.
                if ( pTKontenRahmen != null )
                    Module1.TObject_AddRef( (TObject*)pTKontenRahmen );
                if ( m_pTMultiKontoSuche != null )
                    Module1.TObject_AddRef( (TObject*)m_pTMultiKontoSuche );
                m_aGueltigAm = gueltigAm;
                m_eFilterModus = eFilterModus;
                _CurrentKRKonto = null;
                m_bReadFirst = true;
            }
            /// <summary>
            /// With both pointers null, cleanup releases nothing; the mode is eUndefined.
            /// </summary>
            protected unsafe KRKontoSucheEnumerator()
            {
                m_pTKontenRahmen = null;
                m_pTMultiKontoSuche = null;
                m_eFilterModus = FilterModus.eUndefined;
                _CurrentKRKonto = null;
                m_bReadFirst = true;
            }

            /// <summary>
            /// Releases the chart first and then the search object, nulling each, so a repeated
            /// Dispose does not release again.
            /// </summary>
            private unsafe void CleanUnmenagedResources()
            {
                // Kontenrahmen und Kontensuche freigeben:
                { TKontenRahmen* p = m_pTKontenRahmen; if ( p != null ) Module1.TObject_Release( (TObject*)p ); }
                m_pTKontenRahmen = null;
                { TMultiKontoSuche* p = m_pTMultiKontoSuche; if ( p != null ) Module1.TObject_Release( (TObject*)p ); }
                m_pTMultiKontoSuche = null;
            }

            #region Implementation of interface IDisposable

            /// <summary>
            /// The function that shall really take care of releasing all resources (managed AND unmanaged.)
            /// </summary>
            [HandleProcessCorruptedStateExceptions]
            protected virtual void Dispose( [MarshalAs( UnmanagedType.U1 )] bool disposing )
            {
                // Both branches run the same release.
                if ( disposing )
                {
                    CleanUnmenagedResources();
                }
                else
                {
                    CleanUnmenagedResources();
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
            /// Throws InvalidOperationException when no account is current, for example after
            /// construction or Reset.
            /// </summary>
            public virtual object Current
            {
                get
                {
                    var aCurrentState = _CurrentKRKonto;
                    if ( aCurrentState == null )
                        throw new System.InvalidOperationException();

                    return _CurrentKRKonto;
                }
            }

            /// <summary>
            /// Returns to the initial state while keeping the native references, so iteration can
            /// restart.
            /// </summary>
            public virtual void Reset()
            {
                _CurrentKRKonto = null;
                m_bReadFirst = true;
            }

            #endregion
        }
        protected unsafe TKontenRahmen* m_pTKontenRahmen;
        protected unsafe TMultiKontoSuche* m_pTMultiKontoSuche;
        protected System.DateTime m_aGueltigAm;
        protected FilterModus m_eFilterModus;

        /// <summary>
        /// Drops the multi-search object and sets the mode back to eUndefined, leaving the chart
        /// reference untouched.
        /// </summary>
        protected unsafe void ResetAll()
        {
            m_eFilterModus = FilterModus.eUndefined;
            {
                TMultiKontoSuche* p = m_pTMultiKontoSuche;
                if ( p != null )
                    Module1.TObject_Release( (TObject*)p ); // "Zeiger-Eigentum" beim Empfänger freigeben:
            }
            // Nulling prevents a second release by ResetAll or by cleanup.
            m_pTMultiKontoSuche = null;
        }


        /// <summary>
        /// A null chart pointer is accepted; the search then holds no references.
        /// </summary>
        public unsafe KRKontoSuche( TKontenRahmen* pTKontenRahmen, System.DateTime gueltigAm )
        {
            bool aFinallyIfConstructorThrowsException = false;
            try
            {
                // Speicherung der eingehenden Parameter:
                m_pTKontenRahmen = null;
                m_pTMultiKontoSuche = null;
                m_aGueltigAm = gueltigAm;
                {
                    // The field was just set to null. It therefore always ends up equal to
                    // pTKontenRahmen, with one added reference when that is non-null, and the
                    // Release branch has nothing to release here.
                    TKontenRahmen* p = m_pTKontenRahmen; if ( p != pTKontenRahmen )
                    {
                        if ( p != null )
                            Module1.TObject_Release( (TObject*)p );
                        m_pTKontenRahmen = pTKontenRahmen;
                        if ( pTKontenRahmen != null )
                            Module1.TObject_AddRef( (TObject*)pTKontenRahmen );
                    }
                }
                // At this point the search pointer is already null, so ResetAll only sets the mode
                // to eUndefined.
                ResetAll();

                aFinallyIfConstructorThrowsException = true;
            }
            finally
            {
                if ( !aFinallyIfConstructorThrowsException )
                    base.Dispose( true );
            }
        }

        /// <summary>
        /// Releases the search object before the chart and nulls each pointer, so a second call is
        /// a no-op.
        /// </summary>
        private unsafe void CleanUnManagedResources()
        {
            // Kontensuch-Objekt freigeben:
            {
                TMultiKontoSuche* p = m_pTMultiKontoSuche;
                if ( p != null )
                    Module1.TObject_Release( (TObject*)p ); // "Zeiger-Eigentum" beim Empfänger freigeben:
            }
            m_pTMultiKontoSuche = null;
            { TKontenRahmen* p = m_pTKontenRahmen; if ( p != null ) Module1.TObject_Release( (TObject*)p ); }
            m_pTKontenRahmen = null;
        }

        #region Implementation of interface IKRKontoSuche

        /// <summary>
        /// Aufteilung der verschiedenen Arten der Suche nach Konten wird in/mit dieser Enumeration definiert.
        /// </summary>
        public enum FilterModus
        {
            /// <summary>
            /// Value 0, the state set by ResetAll and by the protected enumerator constructor.
            /// </summary>
            eUndefined,
            /// <summary> Es liegt Multikontosuche vor bzw. wird verwendet.</summary>
            eMultiKontoSuche,
            /// <summary> Es liegt eine Konto/Steuer-Suche vor.</summary>
            eKtoTax,
            /// <summary> Es liegt eine Suche nach Konten für die Bilanzansicht vor.</summary>
            eBilanzView
        }

        /// <summary>
        /// Eine Teilmenge der Konten eines Kontenrahmens als Liste (IEnumerable).
        /// <para>Wird normalerweise von GetKontoSuche in Klasse KontenRahmen zurückgegeben.</para>
        /// </summary>
        public virtual unsafe IEnumerator GetEnumerator()
        {
            // Every call creates an enumerator with its own references, which the caller must
            // dispose to release them.
            return new KRKontoSucheEnumerator( m_pTKontenRahmen, m_pTMultiKontoSuche, m_aGueltigAm, m_eFilterModus );
        }

        #endregion


        #region APIs for object expansion ("binding housekeeping") to and resource cleaning up.

        /// <summary>
        /// base.Dispose sits in finally, so it runs even if a release throws.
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
