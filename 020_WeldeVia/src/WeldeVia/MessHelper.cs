/*
 * Provides system messages backed by a native protocol object, whose pointer starts as null.
 * Disposal on either path destroys that object, frees its memory through NativeMethods and then
 * clears the pointer.
 */
using System;
using WeldeVia.Definitions;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace weldevia
{
    /*!
    * <summary>Implementierung der Nachrichten</summary>
    */
    public class MessHelper : ISystemMessages, IDisposable
    {
        protected unsafe TProtokoll* m_pProtokoll;


        /*!
        * <summary>Default-Konstruktor</summary>
        * <remarks>Default-Konstruktor, Technische Notwendigkeit</remarks>
        */
        public unsafe MessHelper() : base()
        {
            this.m_pProtokoll = null;
        }

        private unsafe void ReleaseProtokoll()
        {
            TProtokoll* tprotokoll = this.m_pProtokoll;
            // Clearing the pointer after freeing means a second Dispose finds null and does
            // nothing, so the native object is never destroyed twice.
            if (tprotokoll != null)
            {
                TProtokoll* pObj = tprotokoll;
                // The object is destroyed before its memory is returned by the delete call.
                NativeMethods.DestroyProtokoll(pObj);
                NativeMethods.delete(unchecked((void*)tprotokoll), 16u);
                this.m_pProtokoll = null;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.ReleaseProtokoll();
            }
            else
            {
                this.ReleaseProtokoll();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
