/*
 * Exposes the special items of a native AfA object as an IEnumerable<ISonderPosten>. The
 * collection holds one counted reference on the AfA object. Each GetEnumerator call creates a
 * SonderPostenEnumerator that takes its own reference on that object. The enumerator walks
 * positions 0 through GetSopoCount()-1 and builds a new SonderPosten for the current position each
 * time Current is read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using WeldeVia.Definitions.Anl;
using System.Runtime.InteropServices;
using Dorrinex.CLI.Base;
using ANL;

namespace weldeviaanl
{
    public unsafe class SonderPostenVerwaltung : weldevia.DorrinexConnectObject, ISonderPostenVerwaltung
    {
        private ANL.TAnlAfA* m_pTAnlAfA;

        /// <summary>
        /// A null pointer is stored without taking a reference; set and the finally block dispose
        /// the base wrapper if the constructor throws.
        /// </summary>
        public SonderPostenVerwaltung(ANL.TAnlAfA* pTAnlAfA)
        { bool set = false;
            try
            {
                    this.m_pTAnlAfA = pTAnlAfA;
                    if (pTAnlAfA != null)
                    {
                        pTAnlAfA->IncRefcount();
                    }
                    GC.KeepAlive(this);
                    set = true;
            }
            finally
            {
                if(!set) base.Dispose(true);
            }
        }

        private void ReleaseReferences ()
        {
            if (this.m_pTAnlAfA != null)
            {
                this.m_pTAnlAfA->ReleaseRef();
            }
            this.m_pTAnlAfA = null;

        }

    //*************************************

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
        return this.GetEnumerator();
    }

    public virtual IEnumerator<ISonderPosten> GetEnumerator()
    {
        // Each call yields an independent enumerator positioned before the first item; disposing
        // it returns its reference early, and otherwise its finalizer does.
        return new SonderPostenEnumerator(m_pTAnlAfA);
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

    public unsafe class SonderPostenEnumerator : IEnumerator<ISonderPosten>
    {
        public SonderPostenEnumerator(ANL.TAnlAfA* pTAnlAfA)
        {
            this.m_pTAnlAfA = pTAnlAfA;
            if (pTAnlAfA != null)
            {
                pTAnlAfA->IncRefcount();
            }
          Reset();
        }

        /// <summary>
        /// Acts as a fallback that releases the AfA reference when Dispose was never called;
        /// Dispose suppresses it.
        /// </summary>
        ~SonderPostenEnumerator()
        {
            ReleaseReferences();
        }

        private void ReleaseReferences()
        {
            if (this.m_pTAnlAfA != null)
            {
                this.m_pTAnlAfA->ReleaseRef();
            }
            this.m_pTAnlAfA = null;

        }

        //********************************************************************

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool MoveNext()
        {
            bool result = false;
            // Increments first, then compares with the native count, which is read again on every
            // call. Example: with 2 items, successive calls move to 0 and 1 and return true, then
            // move to 2 and return false; with 0 items the first call returns false.
            m_lCurrentPos++;
            result = !(m_lCurrentPos >= m_pTAnlAfA->GetSopoCount());

            GC.KeepAlive(this);
            return result;

        }

        public virtual void Reset()
        {
            // -1 means before the first item; because MoveNext increments before it checks, the
            // first call lands on 0.
            m_lCurrentPos = -1;
        }

        object System.Collections.IEnumerator.Current
        {
            get
            {
                // Goes through the typed Current, so each read here also builds a new SonderPosten
                // wrapper.
                return Current as object;
            }
        }

        #region enumerator - internals
        private ANL.TAnlAfA* m_pTAnlAfA;
        private int m_lCurrentPos;
        #endregion

        //**********************************************************************

        #region IDisposable Members
        // this destroys unmanaged resources on object destruction in reverse order to avoid access violations!
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
              //managed
              ReleaseReferences();
            }
            else
            {
                // unmanaged
                ReleaseReferences();
            }
        }

        // public implementation of Idisposable
        public void Dispose()
        { 
            Dispose(true);
            // After the explicit release the finalizer has nothing left to do, so it is
            // suppressed.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        #endregion


#region IEnumerator<ISonderPosten> Members

public virtual ISonderPosten Current
{
  get 
  {
        int lSoPoCount = this.m_pTAnlAfA->GetSopoCount();
        int lSoPoPos = this.m_lCurrentPos;
        // Each read creates a fresh wrapper that holds its own references to the parent and to the
        // item at the current position; the caller owns it and releases them by disposing it.
        return   new SonderPosten(this.m_pTAnlAfA, this.m_pTAnlAfA->GetSopoItem(lSoPoPos));
  }
}

#endregion
    }
}
