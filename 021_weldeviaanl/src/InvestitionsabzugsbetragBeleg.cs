/*
 * Wraps a native IAB document (TAnlIABBeleg) behind IInvestitionsabzugsbetragBeleg. The
 * constructor takes one counted reference on the native object, and ReleaseReferences gives it
 * back when the wrapper is disposed or finalized. BeginUpdate, CommitUpdate and AbortUpdate
 * forward straight to the native object and return its integer result unchanged. Each native call
 * is followed by GC.KeepAlive, so the wrapper cannot be finalized while the native call is still
 * using the pointer.
 */
using System;
using WeldeVia.Definitions.Anl;
using System.Runtime.InteropServices;
using ANL;

namespace weldeviaanl
{
    /// <summary>
    /// the IInvestitionsabzugsbetragBeleg Object
    /// </summary>
    public unsafe class InvestitionsabzugsbetragBeleg : weldevia.DorrinexConnectObject, IInvestitionsabzugsbetragBeleg
    {

        // C++ pointer on ANL.TAnlIABBeleg
        protected TAnlIABBeleg* m_pTIABBeleg;



        /// <summary>
        /// This constructor should only be called within weldevia.anl. Do not call it from outside, use C++ PtDorrinexConnect.dll!
        /// Lifetime Management must be managed within clients, usually within weldeviaCLI's DorrinexConnectObject.
        /// </summary>
        /// <param name="pTIABBeleg"></param>
        public InvestitionsabzugsbetragBeleg(TAnlIABBeleg* pTIABBeleg)
        {
            // bSet only becomes true once the pointer is stored and referenced; if anything before
            // that throws, the finally block disposes the base wrapper.
            bool bSet = false;
            try
            {
                // take ownership
                m_pTIABBeleg = pTIABBeleg;
                // A null pointer is accepted and stored as is; only a real object gets its
                // reference count raised, matching the null check in ReleaseReferences.
                if(pTIABBeleg != null)
                {
                    pTIABBeleg->IncRefcount();
                } 
                GC.KeepAlive(this);
                bSet = true;
            }
            finally
            {
                if (!bSet)
                    base.Dispose(true);
            }
        }

        /// <summary>
        /// Balances the IncRefcount from the constructor and clears the field, so repeated disposal
        /// releases the native object only once.
        /// </summary>
        private void ReleaseReferences()
        {
            if (this.m_pTIABBeleg != null)
            {
                this.m_pTIABBeleg->ReleaseRef();
            }
            this.m_pTIABBeleg = null;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
         protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                //managed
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
            {
              try // unmanaged
              {
                  ReleaseReferences();
              }
              finally
              {
                  base.Dispose(disposing);
              }
            }
        }
          
        #region IInvestitionsabzugsbetragBeleg Members
        #region General
        public virtual int BeginUpdate()
        {
            // The update is opened under the native object's own transaction context, read from
            // the same object just before the call.
            int _result = this.m_pTIABBeleg->BeginUpdate(this.m_pTIABBeleg->GetTransactionContext());
            // Keeps the wrapper reachable until the native call returns, so finalization cannot
            // release m_pTIABBeleg while it is still in use.
            GC.KeepAlive(this);
            return _result;
        }

        public virtual int CommitUpdate()
        {
            int _result = this.m_pTIABBeleg->CommitUpdate();
            GC.KeepAlive(this);
            return _result;
        }

        public virtual int AbortUpdate()
        {
            int _result = this.m_pTIABBeleg->AbortUpdate();
            GC.KeepAlive(this);
            return _result;
        }
        #endregion
        #region Hauptbeleg
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetAenderungHauptbeleg()
        {
            return false;
        }

        public virtual int SetAenderungHauptbeleg([MarshalAs(UnmanagedType.U1)]bool hauptbeleg)
        {
            return 0;
        }

        public virtual ulong GetAenderungHauptbelegID()
        {
            return 0;
        }

        public virtual int SetAenderungHauptbelegID(ulong hauptbelegID)
        {
            return 0;
        }
        #endregion

        //**********************************************************************

        #endregion
    }


}
