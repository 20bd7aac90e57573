/*
 * Manages an account search on one fiscal year. It holds a counted reference to the native fiscal
 * year and, once one exists, a native multi-account search object. m_eFilterModus records which
 * kind of filter is active and returns to eUndefined whenever ResetAll drops the search.
 * GetEnumerator hands the current search pointer to a nested enumerator that takes its own
 * reference. Teardown releases the search first and the fiscal year second, nulling each field.
 */
namespace talrolio
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Runtime.ExceptionServices;
    using WeldeVia.Definitions;
    using WeldeVia.Definitions.Fibu;

    using weldevia;

    public partial class KontoSuche : DorrinexConnectObject, IKontoSuche
    {
        /// <summary>
        /// Counted with TObject_IncRefCount in the constructor and released in __Destroy.
        /// </summary>
        protected unsafe TFibuWJ* m_pTFibuWJ;
        /// <summary>
        /// Starts null; ResetAll and __Destroy release it and null the field.
        /// </summary>
        protected unsafe TMultiKontoSuche* m_pTMultiKontoSuche;
        protected FilterModus m_eFilterModus;

        /// <summary>
        /// Returns the object to its just-constructed search state: filter mode eUndefined and no
        /// search object. The fiscal-year reference stays held.
        /// </summary>
        protected unsafe void ResetAll()
        {
            this.m_eFilterModus = FilterModus.eUndefined;
            var pTMultiKontoSuche = this.m_pTMultiKontoSuche;
            if (null != pTMultiKontoSuche)
            {
                TObject_Destroy((RTwelfth.TObject*)pTMultiKontoSuche);
            }
            this.m_pTMultiKontoSuche = null;
        }

        public unsafe KontoSuche(TFibuWJ* pTFibuWJ)
        {
            bool disposing = false;
            try
            {
                this.m_pTFibuWJ = null;
                this.m_pTMultiKontoSuche = null;
                // A null fiscal year leaves m_pTFibuWJ null and takes no reference.
                if (null != pTFibuWJ)
                {
                    this.m_pTFibuWJ = pTFibuWJ;
                    TObject_IncRefCount((RTwelfth.TObject*)pTFibuWJ);
                }

                this.m_eFilterModus = FilterModus.eUndefined;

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
            // The search object is released first, then the fiscal year. Each is released at most
            // once because its field is nulled right after.
            var pTheObject = this.m_pTMultiKontoSuche;
            if (null != pTheObject)
            {
                TObject_Destroy((RTwelfth.TObject*)pTheObject);
            }
            this.m_pTMultiKontoSuche = null;

            var pTheObject1 = this.m_pTFibuWJ;
            if (null != pTheObject1)
            {
                TObject_Destroy((RTwelfth.TObject*)pTheObject1);
            }
            this.m_pTFibuWJ = null;
        }

        void __Dispose()
        {
            this.__Destroy();
        }

        public virtual unsafe IEnumerator GetEnumerator()
        {
            // The pointer may be null, for example after ResetAll; the enumerator then holds no
            // collection and takes no reference.
            return new KontoSucheEnumerator(m_pTMultiKontoSuche);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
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

        protected partial class KontoSucheEnumerator : IEnumerator, IDisposable
        {
            protected unsafe TMultiKontoSuche* m_pTMultiKontoSuche;
            protected Konto _CurrentKonto;
            protected bool m_bReadFirst;

            /// <summary>
            /// Unlike KontenEnumerator, this constructor does not assign _CurrentKonto, which still
            /// starts as null by field default.
            /// </summary>
            public unsafe KontoSucheEnumerator(TMultiKontoSuche* pTMultiKontoSuche)
            {
                this.m_pTMultiKontoSuche = pTMultiKontoSuche;
                if (null != pTMultiKontoSuche)
                {
                    TObject_IncRefCount((RTwelfth.TObject*)pTMultiKontoSuche);
                }
                this.m_bReadFirst = true;
            }

            protected unsafe KontoSucheEnumerator()
            {
                m_pTMultiKontoSuche = null;
                this.m_bReadFirst = true;
            }

            private unsafe void __Destroy()
            {
                this._CurrentKonto = null;

                var pTheObject = this.m_pTMultiKontoSuche;
                if (null != pTheObject)
                {
                    TObject_Destroy((RTwelfth.TObject*)pTheObject);
                }
                this.m_pTMultiKontoSuche = null;
            }

            private void __Dispose()
            {
                this.__Destroy();
            }

            public virtual object Current
            {
                get
                {
                    // Throws InvalidOperationException while no account is current, as after
                    // construction or Reset.
                    Konto pCurrentKonto = _CurrentKonto;
                    if (null == pCurrentKonto)
                    {
                        throw new System.InvalidOperationException();
                    }
                    return pCurrentKonto;
                }
            }

            public virtual void Reset()
            {
                this._CurrentKonto = null;
                this.m_bReadFirst = true;
            }

            [HandleProcessCorruptedStateExceptions]
            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                // Explicit and finalizer paths both run the same teardown, releasing the
                // enumerator's own reference on the search.
                if (disposing)
                {
                    this.__Destroy();
                }
                else
                {
                    this.__Destroy();
                }
            }

            public void Dispose()
            {
                this.Dispose(true);
                System.GC.SuppressFinalize(this);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// eUndefined is 0, so the default value of this enum is also the state the constructor and
        /// ResetAll set.
        /// </summary>
        protected enum FilterModus
        {
            eUndefined = 0,
            eMultiKontoSuche = 1,
            eKtoTax = 2,
            eBilanzView = 3
        }
    }
}
