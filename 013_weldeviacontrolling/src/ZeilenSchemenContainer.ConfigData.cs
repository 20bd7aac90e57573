/*
 * Wraps a native TKostLayoutSchemen behind IZeilenSchemenContainer and ties the native object's
 * lifetime to this wrapper. The constructor raises the native usage count with vfInc.
 * ReleaseHandle lowers it once with vfRelease and clears the pointer. Both Dispose paths reach
 * ReleaseHandle before the base class Dispose runs. FirstFreeNr reads from the native object while
 * a pointer is attached.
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
    public class ZeilenSchemenContainer : DorrinexConnectObject, IZeilenSchemenContainer 
    {
        /// <summary>
        /// Null when built with null or after ReleaseHandle; FirstFreeNr checks it before use.
        /// </summary>
        unsafe private TKostLayoutSchemen* m_pTKostLayoutSchemen;

        unsafe public ZeilenSchemenContainer(TKostLayoutSchemen* pTKostLayoutSchemen)
        {
            bool disposeIt = true;
            try
            {
                m_pTKostLayoutSchemen = pTKostLayoutSchemen;
                // A reference is taken only for a non-null pointer, matching the null-checked
                // release.
                if (pTKostLayoutSchemen != null)
                    ((TObject*)pTKostLayoutSchemen)->vfInc();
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
            // Releases through a local copy and nulls the field, so a second call releases
            // nothing.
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
                    // KeepAlive follows the native call so the wrapper, and with it the pointer,
                    // stays valid until the value is returned.
                    int ret_ = ((TKostLayoutSchemen*)m_pTKostLayoutSchemen_)->TKostLayoutSchemen_get_FirstFreeNr();
                    GC.KeepAlive(this);
                    return ret_;
                }
                GC.KeepAlive(this);
                // -1 reports that no native object is attached.
                return -1;
            }
        }

        public virtual IEnumerator<IConfigData> GetEnumerator()
        {
            return null;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return null;
        }

        /// <summary>
        /// Explicit disposal goes through DestroyManaged, finalization through ReleaseHandle
        /// directly; base.Dispose follows in finally with the same flag.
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
