/*
 * Creates and owns a native TKostLiqStruktur row container for the given TBasisKostKreis and
 * exposes it as an IZeilenVerwaltung. Row creation and deletion are refused with -1. SaveZeile
 * hands a row to the row's own Save. Enumeration is done by ZeilenLiquiditaetStrukturEnumerator,
 * and DestroyObjects releases the container when the wrapper is disposed or finalized.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace weldeviacontrolling
{
    public partial class ZeilenLiquiditaetStruktur : weldevia.DorrinexConnectObject, WeldeVia.Definitions.Controlling.IZeilenVerwaltung
    {
        internal unsafe TKostLiqStruktur* m_pTZeilen;

        /// <summary>
        /// The container comes from Create, so no IncUsage is made. ReloadScheme runs before ok is
        /// set, so a failure in either call leads to base.Dispose(true).
        /// </summary>
        public unsafe ZeilenLiquiditaetStruktur(TBasisKostKreis* pTKK)
        {
            bool ok = false;
            try
            {
                m_pTZeilen = VBConversions.TKostLiqStruktur_Create(pTKK);
                VBConversions.TKostLiqStruktur_ReloadScheme(m_pTZeilen);
                ok = true;
            }
            finally { if (!ok) base.Dispose(true); }
        }

        void Cleanup()
        {
            DestroyObjects();      // Clean-Up User Defined Types and Collections
        }

        /// <summary>
        /// Releases the created container with one DecUsage and clears the pointer, so a repeated
        /// call does nothing.
        /// </summary>
        unsafe private void DestroyObjects()
        {
            if (m_pTZeilen != null)
                VBConversions.TObject_DecUsage((TObject*)m_pTZeilen);
            m_pTZeilen = null;
        }

        #region IZeilenVerwaltung Members

        /// <summary>
        /// Sets zeile to null and returns -1 for any arguments.
        /// </summary>
        public int CreateZeile(int nummer, WeldeVia.Definitions.Controlling.Zeilentyp typ, string bezeichnung, out WeldeVia.Definitions.Controlling.IZeile zeile)
        {
            zeile = null;
            return -1; //Erstellung wird in diesem Container nicht unterstützt (Formel z.B. ist so nicht möglich)!!!
        }

        /// <summary>
        /// Returns -1 for any number, and nothing is removed.
        /// </summary>
        public int Delete(int nummer)
        {
            return -1; //Löschung wird in diesem Container nicht unterstützt (Formel z.B. ist so nicht möglich)!!!
        }

        /// <summary>
        /// Returns -1 when the row is null, otherwise whatever the row's own Save returns.
        /// </summary>
        public int SaveZeile(WeldeVia.Definitions.Controlling.IZeile zeile)
        {
            int result = -1;

            if (zeile != null)
            {
                result = zeile.Save();
            }

            return result;
        }

        #endregion

        #region IEnumerable<IZeile> Members

        /// <summary>
        /// Each call builds a new enumerator that is given this wrapper.
        /// </summary>
        public virtual IEnumerator<WeldeVia.Definitions.Controlling.IZeile> GetEnumerator()
        {
            return new ZeilenLiquiditaetStrukturEnumerator(this);
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return new ZeilenLiquiditaetStrukturEnumerator(this);
        }

        #endregion

        
        /// <summary>
        /// Disposing runs Cleanup, and finalizing calls DestroyObjects directly. The finally blocks
        /// ensure the base Dispose is still reached.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Cleanup();  // Finalize object if it is not yet destroyed

                }
                finally { base.Dispose(true); }   // Call parent
                return;
            }
            try { DestroyObjects(); /* Destroy internal references */ }
            finally { base.Dispose(false); }
        }
    }
}
