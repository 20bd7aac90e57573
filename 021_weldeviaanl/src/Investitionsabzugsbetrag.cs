/*
 * Wraps a native Investitionsabzugsbetrag object together with its owning project, holding one
 * counted reference on each through two raw pointers. Disposal, whether explicit or from
 * finalization, returns both references through ReleaseReferences before the base wrapper is
 * disposed.
 */
using WeldeVia.Definitions.Anl;
using System.Runtime.InteropServices;
using Dorrinex.CLI.Base;
using ANL;

namespace weldeviaanl
{
    /// <summary>
    /// The Inverstitionsabzugsbetrag entity.
    /// </summary>
    public unsafe partial class Investitionsabzugsbetrag : weldevia.DorrinexConnectObject, IInvestitionsabzugsbetrag
    {
        // C++ pointer on ANL.TAnlInvestitionsabzugsbetrag
        protected TAnlInvestitionsabzugsbetrag* m_pTIAB;
        // C++ pointer on TAnlProjectImp
        protected TAnlProjectImp* m_pTAnlProjekt;

        /// <summary>
        /// Each non-null pointer gets exactly one ReleaseRef and is then cleared, so a second call
        /// finds both fields null and releases nothing.
        /// </summary>
        private void ReleaseReferences()
        {
            if (this.m_pTIAB != null)
            {
                this.m_pTIAB->ReleaseRef();
            }
            this.m_pTIAB = null;

            if (this.m_pTAnlProjekt != null)
            {
                this.m_pTAnlProjekt->ReleaseRef();
            }
            this.m_pTAnlProjekt = null;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
         protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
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
                    // Runs in finally so the base cleanup still happens if a native ReleaseRef
                    // throws.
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
