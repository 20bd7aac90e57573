/*
 * Presents one special item (Sonderposten) of an AfA object. It keeps counted references on both
 * the parent TAnlAfA and the item's own TAnlAfA, and reads the number and kind from the item.
 * Instances come from SonderPostenEnumerator.Current, which creates a new wrapper on each access.
 * Each wrapper owns its two references until it is disposed or finalized.
 */
using System;
using WeldeVia.Definitions.Anl;
using System.Runtime.InteropServices;

namespace weldeviaanl
{
    public unsafe class SonderPosten : weldevia.DorrinexConnectObject, ISonderPosten
    {
        private ANL.TAnlAfA* m_pTAnlAfA;
        private ANL.TAnlAfA* m_pTSoPo;
         /// <summary>
         /// set stays false if an exception occurs before both references are taken; in that case
         /// the finally block disposes the base wrapper.
         /// </summary>
         public SonderPosten(ANL.TAnlAfA* pTAnlAfA, ANL.TAnlAfA* pTSoPo)
        { bool set = false;
            try
            {
                    this.m_pTAnlAfA = pTAnlAfA;
                    if (pTAnlAfA != null)
                    {
                        pTAnlAfA->IncRefcount();
                    }

                    this.m_pTSoPo = pTSoPo;
                    if (pTSoPo != null)
                    {
                        pTSoPo->IncRefcount();
                    }
                    GC.KeepAlive(this);
                    set = true;
            }
            finally
            {
                if(!set) base.Dispose(true);
            }
        }

        /// <summary>
        /// Releases the item before its parent, the reverse of the order in which the constructor
        /// acquired them, and clears each pointer so a second call is a no-op.
        /// </summary>
        private void ReleaseReferences ()
        {
            if (this.m_pTSoPo != null)
            {
                this.m_pTSoPo->ReleaseRef();
            }
            this.m_pTSoPo = null;

            if (this.m_pTAnlAfA != null)
            {
                this.m_pTAnlAfA->ReleaseRef();
            }
            this.m_pTAnlAfA = null;

        }

        /// <summary>
        /// Sonderposten Nummer
        /// </summary>
        public virtual ulong Nummer
        {
            get
            {
              // The number comes from the item pointer, not the parent; the GC.KeepAlive below
              // stops finalization from releasing the item mid-call.
              ulong _result = this.m_pTSoPo->GetID();
              GC.KeepAlive(this);
              return _result;
            }
        }

        /// <summary>
        /// Sonderposten Art
        /// </summary>
        public virtual SonderPostenArt Art
        {
            get
            {
              // The native kind value is mapped through Utils.ExpandSonderPostenArt before it is returned.
              SonderPostenArt _result = Utils.ExpandSonderPostenArt(this.m_pTSoPo->GetArt());
              GC.KeepAlive(this);
              return _result;
            }
        }

        //**********************************************************************

        #region IDisposable Members

        // this destroys unmanaged resources on object destruction in reverse order to avoid access violations!
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                //managed
                try
                {
                    // Explicit disposal and finalization release the same way, and the base
                    // disposal in finally runs even if a release throws.
                    ReleaseReferences();
                }
                finally
                {
                   base.Dispose(disposing);
                }
            }
            else
            {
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
        #endregion
    }
}
