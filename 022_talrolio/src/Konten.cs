/*
 * Wraps a native account collection and hands out enumerators over it. The Konten constructor and
 * the nested KontenEnumerator constructor each call TObject_IncRefCount on the pointer they keep.
 * Each passes that pointer to TObject_Destroy once during teardown, so every object holds and
 * returns its own count. Current on the enumerator throws until an account is current, and Reset
 * returns the enumerator to its state after construction.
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

    public partial class Konten : DorrinexConnectObject, IKonten
    {
        protected unsafe TKonten* m_pTKonten;

        public unsafe Konten(TKonten* pTKonten)
        {
            bool disposing = false;
            try
            {
                // A null pointer is stored as is; no reference count is taken, and __Destroy skips
                // it later.
                this.m_pTKonten = pTKonten;
                if (null != pTKonten)
                {
                    TObject_IncRefCount((RTwelfth.TObject*)pTKonten);
                }

                GC.KeepAlive(this);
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
            // The field is nulled after TObject_Destroy, so a second call, for example Dispose
            // followed by finalization, does nothing.
            var pTheObject = this.m_pTKonten;
            if (null != pTheObject)
            {
                TObject_Destroy((RTwelfth.TObject*)pTheObject);
            }
            this.m_pTKonten = null;
        }

        void __Dispose()
        {
            this.__Destroy();
        }

        public virtual unsafe IEnumerator GetEnumerator()
        {
            // Each enumerator takes its own reference on the collection, so disposing an
            // enumerator leaves this object's pointer in place.
            return new KontenEnumerator(this.m_pTKonten);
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

        protected partial class KontenEnumerator : IEnumerator, IDisposable
        {
            protected unsafe TKonten* m_pTKonten;
            protected Konto _CurrentKonto;
            /// <summary>
            /// Set true by both constructors and by Reset.
            /// </summary>
            protected bool m_bReadFirst;

            public unsafe KontenEnumerator(TKonten* pTKonten)
            {
                this.m_pTKonten = pTKonten;
                if (null != pTKonten)
                {
                    TObject_IncRefCount((RTwelfth.TObject*)pTKonten);
                }
                this.m_bReadFirst = true;
                this._CurrentKonto = null;
            }

            /// <summary>
            /// Parameterless constructor for derived enumerators; it holds no native collection, so
            /// __Destroy has nothing to release.
            /// </summary>
            protected unsafe KontenEnumerator()
            {
                m_pTKonten = null;
                this.m_bReadFirst = true;
                this._CurrentKonto = null;
            }

            private unsafe void __Destroy()
            {
                this._CurrentKonto = null;
                var pCBRCAPIObject = this.m_pTKonten;
                if (null != pCBRCAPIObject)
                {
                    TObject_Destroy((RTwelfth.TObject*)pCBRCAPIObject);
                }
                this.m_pTKonten = null;
            }

            private void __Dispose()
            {
                this.__Destroy();
            }

            public virtual object Current
            {
                get
                {
                    // Throws InvalidOperationException while no account is current, which is the
                    // case right after construction and after Reset.
                    Konto pCurrentKonto = this._CurrentKonto;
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
                // Both branches run the same teardown, so the enumerator releases its collection
                // reference whether called explicitly or from a finalizer.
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
                // Runs the teardown, then tells the runtime not to finalize this object.
                this.Dispose(true);
                System.GC.SuppressFinalize(this);
                System.GC.KeepAlive(this);
            }
        }
    }
}
