/*
 * Wraps a native TKostSpaltenSchemen column-scheme object behind ISpaltenSchemenContainer. The
 * constructor pins the native object with vfInc. ReleaseHandle drops that reference once with
 * vfRelease and clears the pointer. Both Dispose branches reach ReleaseHandle before the base
 * class cleans up. FirstFreeNr forwards to the native object and yields -1 when none is attached.
 */
using weldevia;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Controlling;
using WeldeVia.Definitions.Controlling.DataContainer;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace weldeviacontrolling
{
    public partial class SpaltenSchemenContainer : DorrinexConnectObject, ISpaltenSchemenContainer
    {
        /// <summary>
        /// Null when constructed with null or after ReleaseHandle; FirstFreeNr tests it before each
        /// native call.
        /// </summary>
        unsafe private TKostSpaltenSchemen* m_pTKostSpaltenSchemen;
        private IList<KeyValueItem<short>> _planIdx;
        private IList<KeyValueItem<ushort>> _wertart;
        private IList<KeyValueItem<ushort>> _istPlan;
        private IList<KeyValueItem<ushort>> _betragMenge;
        private IList<KeyValueItem<ushort>> _periode;
        private IList<KeyValueItem<ushort>> _monat;
        private IList<KeyValueItem<ushort>> _potenz;
        private IList<KeyValueItem<ushort>> _grafik;

        unsafe public SpaltenSchemenContainer(TKostSpaltenSchemen* pTKostSpaltenSchemen)
        {
            bool disposeIt = true;
            try
            {
                m_pTKostSpaltenSchemen = pTKostSpaltenSchemen;
                // The usage count is raised only for a non-null pointer, matching the null check
                // in ReleaseHandle so increments and releases stay paired.
                if (pTKostSpaltenSchemen != null)
                    ((TObject*)pTKostSpaltenSchemen)->vfInc();
                // Keeps this wrapper reachable until the native increment above has completed.
                GC.KeepAlive(this);
                disposeIt = false;
            }
            finally
            {
                // Runs only if the body above threw, so a half-built wrapper still releases
                // whatever it acquired and lets the base clean up.
                if (disposeIt) Dispose(true);
            }
        }
        unsafe private void ReleaseHandle()
        {
            // Copies the pointer to a local, releases it and nulls the field, so calling this
            // twice releases the native object once.
            TKostSpaltenSchemen* m_pTKostSpaltenSchemen_ = m_pTKostSpaltenSchemen;
            if (m_pTKostSpaltenSchemen_ != null)
                ((TObject*)m_pTKostSpaltenSchemen_)->vfRelease();
            m_pTKostSpaltenSchemen = null;
        }
        private void DestroyManaged()
        {
            ReleaseHandle();
        }

        unsafe public virtual int FirstFreeNr
        {
            get
            {
                TKostSpaltenSchemen* m_pTKostSpaltenSchemen_ = m_pTKostSpaltenSchemen;
                if (m_pTKostSpaltenSchemen_ != null)
                {
                    // Returns the native value unchanged; KeepAlive holds the wrapper until the
                    // native call returns so the pointer is not released underneath it.
                    int ret_ = m_pTKostSpaltenSchemen_->TKostSpaltenSchemen_get_FirstFreeNr();
                    GC.KeepAlive(this);
                    return ret_;
                }
                GC.KeepAlive(this);
                // -1 marks the case with no native object attached.
                return -1;
            }
        }

        public virtual IEnumerator<ISpaltenSchema> GetEnumerator()
        {
            return null;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return null;
        }

        /// <summary>
        /// Explicit disposal reaches ReleaseHandle through DestroyManaged and finalization calls it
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
