/*
 * Wraps a native IAB acquisition together with its owning project, holding one counted reference
 * on each through raw pointers. Disposal by either path releases both through ReleaseReferences
 * and then runs the base disposal in a finally block.
 */
using WeldeVia.Definitions.Anl;
using System.Runtime.InteropServices;
using Dorrinex.CLI.Base;
using ANL;
  
namespace weldeviaanl
{
    /// <summary>
    /// Summary description for IabAnschaffung.
    /// </summary>
    public unsafe partial class IabAnschaffung : weldevia.DorrinexConnectObject, IIabAnschaffung
    {
        private uint       m_ulIABId;
        // C++ pointer on ANL.TAnlIabAnschaffung
        protected TAnlIabAnschaffung* m_pTAnschaffung;
        // C++ pointer on TAnlProjectImp
        protected TAnlProjectImp* m_pTAnlProjekt;

        /// <summary>
        /// Releases the acquisition before the project, and clears each pointer after its release
        /// so a repeated call does nothing.
        /// </summary>
        private void ReleaseReferences()
        {
            if (this.m_pTAnschaffung != null)
            {
                this.m_pTAnschaffung->ReleaseRef();
            }
            this.m_pTAnschaffung = null;

            if (this.m_pTAnlProjekt != null)
            {
                this.m_pTAnlProjekt->ReleaseRef();
            }
            this.m_pTAnlProjekt = null;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
         protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches do the same work, so the native references are released whether
            // disposal is explicit or comes from finalization.
            if (disposing)
            {
                // managed
                try
                {
                    // unmanaged
                    ReleaseReferences();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
              try
              {
                  // unmanaged
                  ReleaseReferences();
              }
              finally
              {
                  base.Dispose(disposing);
              }
        }
    }
}
