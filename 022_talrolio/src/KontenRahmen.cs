/*
 * Exposes a native chart of accounts through a counted reference and builds the objects that read
 * from it. The three list getters ask the chart for its Sach, Debitor or Kreditor list and wrap
 * the result in KRKonten with the matching KontoArt and the given date. GetKontoSuche and
 * GetSteuerSlNrConverter instead hand the chart pointer itself to the new object. Each created
 * object takes its own reference, so it stays usable after this chart object is disposed.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using weldevia;

namespace talrolio
{
    /// <summary> Eine (interne) Klasse, die IKontenrahmen liefert.</summary>
    public class KontenRahmen : DorrinexConnectObject, WeldeVia.Definitions.Fibu.IKontenrahmen
    {
        /// <summary>
        /// Counted reference taken in the constructor and released by CleanUnManagedResources.
        /// </summary>
        private unsafe TKontenRahmen* m_pTKontenRahmen;

        /// <summary>
        /// Adds a reference of its own. A null pointer is allowed and makes Nummer return 0 and the
        /// list getters return null.
        /// </summary>
        public unsafe KontenRahmen( TKontenRahmen* pTKontenRahmen )
        {
            bool aFinallyIfConstructorThrowsException = false;
            try
            {
                // Speicherung der eingehenden Parameter:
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
            // Release once, then null, so repeated disposal is harmless.
            m_pTKontenRahmen = null;
        }


        #region Implementation of interface IKontenRahmen

        public virtual unsafe int Nummer
        {
            get
            {
                int nRetNummer = 0;
                {
                    TKontenRahmen* p = m_pTKontenRahmen;
                    if ( p != null )
                        nRetNummer = Module1.TKontenRahmen_GetNummer( p );
                }
                GC.KeepAlive( this );
                return nRetNummer;
            }
        }


        /// <summary>
        /// Always 0; nothing is read from the native chart.
        /// </summary>
        public virtual int UrsprungsKontenrahmenNr
        {
            get { return 0; }
        }

        /// <summary> Liefert eine Kontenliste aller im Kontenrahmen definierten Sachkonten.</summary>
        public virtual unsafe WeldeVia.Definitions.Fibu.IKRKonten GetSachKonten( System.DateTime gueltigAm )
        {
            // Returns null if no chart is held or the chart yields no list, so callers must check
            // before enumerating.
            WeldeVia.Definitions.Fibu.IKRKonten aRetKonten = null;
            {
                TKontenRahmen* p = m_pTKontenRahmen;
                if ( p != null )
                {
                    TKRSachKonten* pSachKonten = Module1.TKontenRahmen_GetSachKonten( p );
                    // The specific list pointer is cast to the common TKRKonten type, and KRKonten
                    // adds its own reference. The KontoArt argument must match the getter, here
                    // eSachkonto.
                    if ( pSachKonten != null )
                        aRetKonten = new KRKonten( (TKRKonten*)pSachKonten, WeldeVia.Definitions.Fibu.KontoArt.eSachkonto, gueltigAm );
                }
            }
            GC.KeepAlive( this );
            return aRetKonten;
        }

        /// <summary> Liefert eine Kontenliste aller im Kontenrahmen definierten Debitorenkonten.</summary>
        public virtual unsafe WeldeVia.Definitions.Fibu.IKRKonten GetDebitorKonten( System.DateTime gueltigAm )
        {
            WeldeVia.Definitions.Fibu.IKRKonten aRetKonten = null;
            {
                TKontenRahmen* p = m_pTKontenRahmen;
                if ( p != null )
                {
                    TKRDebitorKonten* pDebitorKonten = Module1.TKontenRahmen_GetDebitorKonten( p );
                    // Same pattern as GetSachKonten, with the Debitor list and eDebitor.
                    if ( pDebitorKonten != null )
                        aRetKonten = new KRKonten( (TKRKonten*)pDebitorKonten, WeldeVia.Definitions.Fibu.KontoArt.eDebitor, gueltigAm );
                }
            }
            GC.KeepAlive( this );
            return aRetKonten;
        }

        /// <summary> Liefert eine Kontenliste aller im Kontenrahmen definierten Kreditorenkonten.</summary>
        public virtual unsafe WeldeVia.Definitions.Fibu.IKRKonten GetKreditorKonten( System.DateTime gueltigAm )
        {
            WeldeVia.Definitions.Fibu.IKRKonten aRetKonten = null;
            {
                TKontenRahmen* p = m_pTKontenRahmen;
                if ( p != null )
                {
                    TKRKreditorKonten* pKreditorKonten = Module1.TKontenRahmen_GetKreditorKonten( p );
                    // Same pattern, with the Kreditor list and eKreditor.
                    if ( pKreditorKonten != null )
                        aRetKonten = new KRKonten( (TKRKonten*)pKreditorKonten, WeldeVia.Definitions.Fibu.KontoArt.eKreditor, gueltigAm );
                }
            }
            GC.KeepAlive( this );
            return aRetKonten;
        }

        /// <summary> Konten-Suche vorbereiten.</summary>
        public virtual unsafe WeldeVia.Definitions.Fibu.IKRKontoSuche GetKontoSuche( System.DateTime gueltigAm )
        {
            // Unlike the list getters, this never returns null. With no chart held, the search is
            // built on a null pointer and holds no references.
            return new KRKontoSuche( m_pTKontenRahmen, gueltigAm );
        }

        /// <summary>
        /// Objekt besorgen, mit dem die Steuerschlüsselnummern ins DATEV-Format konvertiert werden können.
        /// </summary>
        public virtual unsafe WeldeVia.Definitions.Fibu.ISteuerSlNrConverter GetSteuerSlNrConverter()
        {
            // Also built when no chart is held; the converter takes its own reference to the same
            // chart.
            return new SteuerSlNrConverter( m_pTKontenRahmen );
        }

        #endregion


        #region APIs for object expansion ("binding housekeeping") to and resource cleaning up.

        /// <summary>
        /// base.Dispose sits in finally, so it runs even if the release throws.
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
