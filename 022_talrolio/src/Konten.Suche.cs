/*
 * Index-based enumerators over native accounts. The plain list and the search result both read
 * from index 0 upward and end at the first index that returns no account. SetFilter creates a new
 * native search object from the year pointer and the search term, takes a reference on it and sets
 * the filter mode.
 */
namespace talrolio
{
    using System;
    using System.Runtime.InteropServices;

    public partial class Konten
    {
        protected partial class KontenEnumerator
        {
            protected int m_nPos;

            [return: MarshalAs(UnmanagedType.U1)]
            public virtual unsafe bool MoveNext()
            {
                // There is no bounds check here; GetAt returning null marks the end of the list.
                this.m_nPos = this.m_bReadFirst ? 0 : this.m_nPos + 1;
                TFibuKonto* pNaechstes = this.m_pTKonten == null ? null : Module1.TKonten_GetAt(this.m_pTKonten, this.m_nPos);
                this.m_bReadFirst = false;
                this._CurrentKonto = pNaechstes == null ? null : new Konto(pNaechstes);
                GC.KeepAlive(this);
                return this._CurrentKonto != null;
            }
        }
    }

    public partial class KontoSuche
    {
        /// <summary>Neue Suche: Nummer beginnt mit dem Suchbegriff oder eine Bezeichnung enthält ihn.</summary>
        public virtual unsafe void SetFilter(string suchbegriff)
        {
            this.ResetAll();
            // The year pointer is read into a local once, so the check and the call use the same
            // value.
            var pTFibuWJ = this.m_pTFibuWJ;
            if (null != pTFibuWJ)
            {
                // Nothing is created when the year pointer is null, so m_eFilterModus is not set
                // by this call.
                this.m_pTMultiKontoSuche = Module1.TMultiKontoSuche_Neu(pTFibuWJ, suchbegriff);
                TObject_IncRefCount((RTwelfth.TObject*)this.m_pTMultiKontoSuche);
                this.m_eFilterModus = FilterModus.eMultiKontoSuche;
            }
            GC.KeepAlive(this);
        }

        protected partial class KontoSucheEnumerator
        {
            protected int m_nPos;

            [return: MarshalAs(UnmanagedType.U1)]
            public virtual unsafe bool MoveNext()
            {
                this.m_nPos = this.m_bReadFirst ? 0 : this.m_nPos + 1;
                // Unlike KRKontoSucheEnumerator, only the null check guards this read; the filter
                // mode is not tested.
                TFibuKonto* pNaechstes = this.m_pTMultiKontoSuche == null ? null : Module1.TMultiKontoSuche_GetAt(this.m_pTMultiKontoSuche, this.m_nPos);
                this.m_bReadFirst = false;
                this._CurrentKonto = pNaechstes == null ? null : new Konto(pNaechstes);
                GC.KeepAlive(this);
                return this._CurrentKonto != null;
            }
        }
    }
}
