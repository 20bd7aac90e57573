using System;
using WeldeVia.Definitions;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace weldevia
{

    #region VdbVvwRechtContainer

    /// <summary>
    /// Liste von VdbVvwRechten
    /// </summary>
    public unsafe class VdbVvwRechtContainer : DorrinexConnectObject, IVdbVvwRechtContainer
    {
        /// <summary>
        /// _count is never maintained, so GetCount does not reflect it.
        /// </summary>
        protected UInt32 _count;

        /// <summary>Konstruktor für VdbVvwRechtContainer</summary>
        /// <returns>Standardkonstruktor</returns>
        public VdbVvwRechtContainer()
        {
        }

        private void OnDispose()
        {
        }

        /// <summary>
        /// Löscht ein VdbVvwRecht `r` aus dem Container.
        /// Unterklassen sollen diese Funktion überschreiben sofern sie dies benötigen.
        /// </summary>
        /// <param name="r">Das zu löschende VdbVvwRecht</param>
        /// <returns>Das Ergebnis von `Delete` des VdbVvwRechts</returns>
        public virtual int DeleteVdbVvwRecht(IVdbVvwRecht r)
        {
            // Delegates to the record; the container keeps no list, so nothing else is updated.
            return r.Delete();
        }

        /// <summary>
        /// Gibt die Anzahl von `VdbVvwRecht` im Container an
        /// </summary>
        /// <returns>Anzahl von `VdbVvwRecht`</returns>
        public virtual UInt32 GetCount()
        {
            // Callers always get 0 from this class, whatever the container holds.
            return 0; // Sofern es für die API nicht wirklich gebraucht wird immer 0 zurückgeben.
        }

        /// <summary>
        /// OnDispose runs first; the finally ensures the base class is disposed even if it throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
        {
            if (disposing)
            {
                try
                {
                    OnDispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // Nothing of its own is held, so finalization only reaches the base class.
                base.Dispose(false);
            }
        }
    }
    #endregion
}
