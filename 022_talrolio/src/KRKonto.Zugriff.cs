/*
 * Reads fields of a native account, and looks up, enumerates and searches accounts valid at the
 * stored date m_aGueltigAm. Each getter returns 0 or an empty string when its native pointer is
 * null. Both enumerators step an index upward from 0 and stop at the first index with no account.
 * SetFilter creates a new native search object, which the search enumerator reads. Every account
 * returned is a new KRKonto carrying the same date.
 */
using System;
using Dorrinex.CLI.Base;

namespace talrolio
{
    public partial class KRKonto
    {
        protected unsafe ulong GetNummer()
        {
            ulong nRetNummer = 0;
            {
                // The pointer is copied to a local once, so the null check and the call see the
                // same value.
                TKRKonto* p = m_pTKRKonto;
                if ( p != null )
                    nRetNummer = Module1.TKRKonto_GetNummer( p );
            }
            GC.KeepAlive( this );
            return nRetNummer;
        }

        protected unsafe ulong GetReferenzkontoNr()
        {
            ulong nRetNummer = 0;
            {
                TKRKonto* p = m_pTKRKonto;
                if ( p != null )
                    nRetNummer = Module1.TKRKonto_GetReferenzkontoNr( p );
            }
            GC.KeepAlive( this );
            return nRetNummer;
        }

        protected unsafe string GetKurzbezeichnung()
        {
            string strRet = "";
            {
                TKRKonto* p = m_pTKRKonto;
                // StringConvert turns a null native text into an empty string and is disposed
                // right after the value is taken.
                if ( p != null )
                    using ( var conv = new StringConvert( Module1.TKRKonto_GetText( p, "Kurz" ) ) )
                        strRet = conv;
            }
            GC.KeepAlive( this );
            return strRet;
        }

        protected unsafe string GetLangbezeichnung()
        {
            string strRet = "";
            {
                TKRKonto* p = m_pTKRKonto;
                // Same as the short name, using the key Lang.
                if ( p != null )
                    using ( var conv = new StringConvert( Module1.TKRKonto_GetText( p, "Lang" ) ) )
                        strRet = conv;
            }
            GC.KeepAlive( this );
            return strRet;
        }
    }

    public partial class KRKonten
    {
        /// <summary>Das Konto mit der Nummer, gültig am Stichtag; null, wenn es keins gibt.</summary>
        public virtual unsafe WeldeVia.Definitions.Fibu.IKRKonto GetKonto( ulong nummer )
        {
            KRKonto aRetKonto = null;
            {
                TKRKonten* p = m_pTKRKonten;
                if ( p != null )
                {
                    // The stored date is passed to the lookup and to the new wrapper, so both use
                    // the same validity date.
                    TKRKonto* pKonto = Module1.TKRKonten_GetKonto( p, nummer, m_aGueltigAm );
                    if ( pKonto != null )
                        aRetKonto = new KRKonto( pKonto, m_aGueltigAm );
                }
            }
            GC.KeepAlive( this );
            return aRetKonto;
        }

        protected partial class KRKontenEnumerator
        {
            protected int m_nPos;

            [ return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 ) ]
            public virtual unsafe bool MoveNext()
            {
                // With m_bReadFirst set, the first call reads index 0 and later calls read 1, 2
                // and so on. A null list gives no account, so MoveNext returns false at once.
                m_nPos = m_bReadFirst ? 0 : m_nPos + 1;
                TKRKonto* pNaechstes = m_pTKRKonten == null ? null : Module1.TKRKonten_GetAt( m_pTKRKonten, m_nPos, m_aGueltigAm );
                m_bReadFirst = false;
                _CurrentKRKonto = pNaechstes == null ? null : new KRKonto( pNaechstes, m_aGueltigAm );
                GC.KeepAlive( this );
                return _CurrentKRKonto != null;
            }
        }
    }

    public partial class KRKontoSuche
    {
        /// <summary>Neue Suche im Kontenrahmen: Nummer beginnt mit dem Suchbegriff oder eine Bezeichnung enthält ihn.</summary>
        public virtual unsafe void SetFilter( string suchbegriff )
        {
            // ResetAll runs before the null check. When m_pTKontenRahmen is null, no search object
            // is created and m_eFilterModus is not set here.
            ResetAll();
            if ( m_pTKontenRahmen != null )
            {
                // The new search object gets a reference before the mode is switched to it.
                m_pTMultiKontoSuche = Module1.TMultiKontoSuche_Neu( m_pTKontenRahmen, suchbegriff );
                Module1.TObject_AddRef( (TObject*)m_pTMultiKontoSuche );
                m_eFilterModus = FilterModus.eMultiKontoSuche;
            }
            GC.KeepAlive( this );
        }

        protected partial class KRKontoSucheEnumerator
        {
            protected int m_nPos;

            [ return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 ) ]
            public virtual unsafe bool MoveNext()
            {
                TKRKonto* pNaechstes = null;
                m_nPos = m_bReadFirst ? 0 : m_nPos + 1;
                // Accounts are read only while a search object exists and the mode is
                // eMultiKontoSuche; otherwise pNaechstes stays null and MoveNext returns false.
                if ( m_pTMultiKontoSuche != null && m_eFilterModus == FilterModus.eMultiKontoSuche )
                    pNaechstes = Module1.TMultiKontoSuche_GetAtKR( m_pTMultiKontoSuche, m_nPos, m_aGueltigAm );
                m_bReadFirst = false;
                _CurrentKRKonto = pNaechstes == null ? null : new KRKonto( pNaechstes, m_aGueltigAm );
                GC.KeepAlive( this );
                return _CurrentKRKonto != null;
            }
        }
    }
}
