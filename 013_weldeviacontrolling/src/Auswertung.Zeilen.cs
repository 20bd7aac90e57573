/*
 * Gives access to an evaluation's rows as a list, and lets callers enumerate them through both the
 * generic and the non-generic enumerable interface. Both interfaces hand out the enumerator of the
 * same backing list. Disposal follows the pattern the controlling wrappers share: the disposing
 * path runs Cleanup and then the base Dispose, and the finalizer path runs DestroyObjects and then
 * the base Dispose.
 */
using System;
using System.Collections.Generic;

namespace weldeviacontrolling
{
    public partial class Auswertung : weldevia.DorrinexConnectObject, WeldeVia.Definitions.Controlling.IAuswertung
    {
        List<WeldeVia.Definitions.Controlling.IAuswertungsZeile> _zeilen;

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _zeilen.GetEnumerator();
        }

        #endregion

        #region IAuswertung Members

        /// <summary>
        /// Returns the backing list itself rather than a copy, so changes a caller makes through it
        /// show up in later enumerations.
        /// </summary>
        public List<WeldeVia.Definitions.Controlling.IAuswertungsZeile> Zeilen
        {
            get { return _zeilen; }
        }

        #endregion

        #region IEnumerable<IAuswertungsZeile> Members

        public virtual IEnumerator<WeldeVia.Definitions.Controlling.IAuswertungsZeile> GetEnumerator()
        {
            return _zeilen.GetEnumerator();
        }

        #endregion

        #region IDisposable Members

        void Cleanup()
        {
            DestroyObjects();      // Clean-Up User Defined Types and Collections
        }

        private void DestroyObjects()
        {
        }
        
        /// <summary>
        /// DestroyObjects has no body in this part of the class, so both paths here end up only in
        /// the base Dispose, passing true or false as received.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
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

        #endregion
    }
}
