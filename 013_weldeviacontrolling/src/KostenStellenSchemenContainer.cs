/*
 * Wraps a native TKostLayoutSchemen object behind IKostenStellenSchemenContainer and keeps it
 * alive through its usage count. The constructor raises the count with vfInc. ReleaseHandle lowers
 * it with vfRelease and clears the pointer. Both Dispose branches reach ReleaseHandle before
 * delegating to the base class. FirstFreeNr is read from the native object while the pointer is
 * set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using weldevia;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Controlling;
using WeldeVia.Definitions.Controlling.DataContainer;

namespace weldeviacontrolling
{
    public partial class KostenStellenSchemenContainer : DorrinexConnectObject, IKostenStellenSchemenContainer 
    {
        /// <summary>
        /// Null when constructed with null or after ReleaseHandle; FirstFreeNr checks it before
        /// calling into native code.
        /// </summary>
        unsafe private TKostLayoutSchemen* m_pTKostLayoutSchemen;

        unsafe public KostenStellenSchemenContainer(TKostLayoutSchemen* pTKostLayoutSchemen)
        {
            bool disposeIt = true;
            try
            {
                m_pTKostLayoutSchemen = pTKostLayoutSchemen;
                // Each wrapper takes its own native reference, balanced by one vfRelease in
                // ReleaseHandle.
                if (pTKostLayoutSchemen != null)
                    ((TObject*)pTKostLayoutSchemen)->vfInc();
                // Keeps this wrapper reachable until the native call above has finished, so the GC
                // cannot finalize it mid-construction.
                GC.KeepAlive(this);
                disposeIt = false;
            }
            finally
            {
                if (disposeIt) Dispose(true);
            }
        }
        unsafe private void ReleaseHandle()
        {
            // Works on a local copy and then nulls the field, so a repeated call finds null and
            // releases nothing a second time.
            TKostLayoutSchemen* m_pTKostLayoutSchemen_ = m_pTKostLayoutSchemen;
            if (m_pTKostLayoutSchemen_ != null)
                ((TObject*)m_pTKostLayoutSchemen_)->vfRelease();
            m_pTKostLayoutSchemen = null;
        }
        private void DestroyManaged()
        {
            ReleaseHandle();
        }

        unsafe public virtual int FirstFreeNr
        {
            get
            {
                TKostLayoutSchemen* m_pTKostLayoutSchemen_ = m_pTKostLayoutSchemen;
                if (m_pTKostLayoutSchemen_ != null)
                {
                    int ret_ = m_pTKostLayoutSchemen_->TKostLayoutSchemen_get_FirstFreeNr();
                    GC.KeepAlive(this);
                    return ret_;
                }
                GC.KeepAlive(this);
                // -1 is returned when no native object is attached.
                return -1;
            }
        }

        public virtual IEnumerator<IKostenStellenSchema> GetEnumerator()
        {
            return null;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return null;
        }

        /// <summary>
        /// The explicit path goes through DestroyManaged and the finalizer path calls ReleaseHandle
        /// directly; both end in the native release, and base.Dispose runs in finally either way.
        /// </summary>
        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAsAttribute(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DestroyManaged();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    ReleaseHandle();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
