/*
 * Creates and owns a native TKostLiqZeilen row container for the given TBasisKostKreis, built with
 * the posSonst position type, and exposes it as an IZeilenVerwaltung. Rows cannot be created or
 * deleted here, and both calls answer -1. SaveZeile passes a row on to the row's own Save.
 * ZeilenLiquiditaetSonstigeEnumerator does the enumeration, and DestroyObjects releases the
 * container on both Dispose paths.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace weldeviacontrolling
{
    public partial class ZeilenLiquiditaetSonstige : weldevia.DorrinexConnectObject, WeldeVia.Definitions.Controlling.IZeilenVerwaltung
    {
        internal unsafe TKostLiqZeilen* m_pTZeilen;

        /// <summary>
        /// Create's result is held as is, with no IncUsage. The scheme is loaded before ok is set,
        /// so an exception from either call leads to base.Dispose(true).
        /// </summary>
        public unsafe ZeilenLiquiditaetSonstige(TBasisKostKreis* pTKK)
        {
            bool ok = false;
            try
            {
                m_pTZeilen = VBConversions.TKostLiqZeilen_Create(pTKK, TKostLiqSonst.PosTyp.posSonst);
                VBConversions.TKostLiqZeilen_ReloadScheme(m_pTZeilen);
                ok = true;
            }
            finally { if (!ok) base.Dispose(true); }
        }

        void Cleanup()
        {
            DestroyObjects();      // Clean-Up User Defined Types and Collections
        }

        /// <summary>
        /// One DecUsage releases the created container, and the cleared pointer keeps later calls
        /// from releasing it again.
        /// </summary>
        unsafe private void DestroyObjects()
        {
            if (m_pTZeilen != null)
                VBConversions.TObject_DecUsage((TObject*)m_pTZeilen);
            m_pTZeilen = null;
        }


        #region IZeilenVerwaltung Members

        /// <summary>
        /// Returns -1 and sets zeile to null, whatever arguments are given.
        /// </summary>
        public int CreateZeile(int nummer, WeldeVia.Definitions.Controlling.Zeilentyp typ, string bezeichnung, out WeldeVia.Definitions.Controlling.IZeile zeile)
        {
            zeile = null;
            return -1; //Erstellung wird in diesem Container nicht unterstützt (Formel z.B. ist so nicht möglich)!!!
        }

        /// <summary>
        /// Returns -1 for any number without deleting anything.
        /// </summary>
        public int Delete(int nummer)
        {
            return -1; //Löschung wird in diesem Container nicht unterstützt (Formel z.B. ist so nicht möglich)!!!
        }

        /// <summary>
        /// Returns -1 for a null row, otherwise the result of the row's own Save.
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
        /// Each call returns a new enumerator built over this wrapper.
        /// </summary>
        public virtual IEnumerator<WeldeVia.Definitions.Controlling.IZeile> GetEnumerator()
        {
            return new ZeilenLiquiditaetSonstigeEnumerator(this);
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return new ZeilenLiquiditaetSonstigeEnumerator(this);
        }

        #endregion

        /// <summary>
        /// The disposing path goes through Cleanup, and the finalizer path calls DestroyObjects
        /// directly. The base Dispose runs in a finally block either way.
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
