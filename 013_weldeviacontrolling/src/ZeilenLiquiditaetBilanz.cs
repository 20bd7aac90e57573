/*
 * Creates and owns a native TKostLiqBilBewCont row container for the given TBasisKostKreis and
 * TWuerfel, and exposes it as an IZeilenVerwaltung. Creating and deleting rows are refused with
 * -1. SaveZeile passes a row on to the row's own Save. Enumeration goes through
 * ZeilenLiquiditaetBilanzEnumerator, and disposal releases the container through DestroyObjects.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace weldeviacontrolling
{
    public partial class ZeilenLiquiditaetBilanz : weldevia.DorrinexConnectObject, WeldeVia.Definitions.Controlling.IZeilenVerwaltung
    {
        internal unsafe TKostLiqBilBewCont* m_pTZeilen;

        /// <summary>
        /// The container is created here instead of being passed in, so no IncUsage is made.
        /// ReloadScheme runs before ok is set, so a failure while loading also triggers
        /// base.Dispose(true).
        /// </summary>
        public unsafe ZeilenLiquiditaetBilanz(TBasisKostKreis* pTKK, TWuerfel* pTWuerfel)
        {
            bool ok = false;
            try
            {
                m_pTZeilen = VBConversions.TKostLiqBilBewCont_Create(pTKK, pTWuerfel);
                VBConversions.TKostLiqBilBewCont_ReloadScheme(m_pTZeilen);
                ok = true;
            }
            finally { if (!ok) base.Dispose(true); }
        }

        void Cleanup()
        {
            DestroyObjects();      // Clean-Up User Defined Types and Collections
        }

        /// <summary>
        /// The reference returned by Create is released with a single DecUsage, and clearing the
        /// pointer keeps a second call from releasing it again.
        /// </summary>
        unsafe private void DestroyObjects()
        {
            if (m_pTZeilen != null)
                VBConversions.TObject_DecUsage((TObject*)m_pTZeilen);
            m_pTZeilen = null;
        }

        #region IZeilenVerwaltung Members

        /// <summary>
        /// Returns -1 and sets zeile to null, whatever the arguments are.
        /// </summary>
        public int CreateZeile(int nummer, WeldeVia.Definitions.Controlling.Zeilentyp typ, string bezeichnung, out WeldeVia.Definitions.Controlling.IZeile zeile)
        {
            zeile = null;
            return -1; //Erstellung wird in diesem Container nicht unterstützt (Formel z.B. ist so nicht möglich)!!!
        }

        /// <summary>
        /// Returns -1 for any number, and nothing is deleted.
        /// </summary>
        public int Delete(int nummer)
        {
            return -1; //Löschung wird in diesem Container nicht unterstützt (Formel z.B. ist so nicht möglich)!!!
        }

        /// <summary>
        /// Returns -1 for a null row. Otherwise it returns whatever the row's own Save returns, and
        /// this container adds no checks of its own.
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
        /// Every call builds a new enumerator that is given this wrapper.
        /// </summary>
        public virtual IEnumerator<WeldeVia.Definitions.Controlling.IZeile> GetEnumerator()
        {
            return new ZeilenLiquiditaetBilanzEnumerator(this);
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return new ZeilenLiquiditaetBilanzEnumerator(this);
        }

        #endregion

        
        /// <summary>
        /// Disposing runs Cleanup, and finalizing calls DestroyObjects directly. The finally blocks
        /// make the base Dispose still run if the release throws.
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
