/*
 * Wraps a native TKostSpaltenSchemen object through a raw pointer, with the same lifetime pattern
 * as SpaltenSchema. The constructor stores the pointer and hands it to Module1.nq when it is
 * non-null, and disposal passes it to Module1.mo and then clears the field.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using WeldeVia.Definitions.Controlling;
using WeldeVia.Definitions.Controlling.DataContainer;
using System.Collections.Generic;
using Dorrinex.CLI.Base;
using weldevia;

namespace weldeviacontrolling
{
    public class SpaltenSchemenContainer: DorrinexConnectObject, ISpaltenSchemenContainer
    {
        private unsafe TKostSpaltenSchemen* m_pTKostSpaltenSchemen = null;

        /// <summary>
        /// Unlike SpaltenSchema, a null pointer is stored without an early return and no number is
        /// read. If Module1.nq throws, the finally block runs base.Dispose(true).
        /// </summary>
        public unsafe SpaltenSchemenContainer(TKostSpaltenSchemen* pTKostSpaltenSchemen)
        {
            bool initialized = false;
            try
            {
                m_pTKostSpaltenSchemen = pTKostSpaltenSchemen;
                // TObject.AddRef
                if (pTKostSpaltenSchemen != null)
                    Module1.nq((TObject*)pTKostSpaltenSchemen);
                GC.KeepAlive(this);
                initialized = true;
            }
            finally
            {
                if (!initialized)
                    // Delete unmanaged resources
                    base.Dispose(true);
            }
        }

        /// <summary>
        /// Clearing the field makes a repeated disposal skip Module1.mo and makes FirstFreeNr fall
        /// back to -1.
        /// </summary>
        private unsafe void FreeHandleData()
        {
            // TObject.Release
            TKostSpaltenSchemen* pTKostSpaltenSchemen = m_pTKostSpaltenSchemen;
            if (pTKostSpaltenSchemen != null)
                Module1.mo((TObject*)pTKostSpaltenSchemen);
            this.m_pTKostSpaltenSchemen = null;
        }

        private void DisposeHandle()
        {
            this.FreeHandleData();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(
            [MarshalAs(UnmanagedType.U1)]
            bool disposing)
        {
            // The handle is freed before base.Dispose, which sits in a finally block so it runs
            // even if freeing throws.
            if (disposing)
            {
                try
                {
                    this.DisposeHandle();
                    return;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            try
            {
                this.FreeHandleData();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Gives -1 instead of calling Module1.vb when no handle is held.
        /// </summary>
        public virtual unsafe int FirstFreeNr
        {
            get
            {
                TKostSpaltenSchemen* pTKostSpaltenSchemen = this.m_pTKostSpaltenSchemen;
                // TKostSpaltenSchemen._FirstFreeNr
                int result = (pTKostSpaltenSchemen != null) ? Module1.vb(pTKostSpaltenSchemen) : -1;
                GC.KeepAlive(this);
                return result;
            }
        }
        
        private IList<KeyValueItem<short>> _planIdx = null;
        private IList<KeyValueItem<ushort>> _wertart = null;
        private IList<KeyValueItem<ushort>> _istPlan = null;
        private IList<KeyValueItem<ushort>> _betragMenge = null;
        private IList<KeyValueItem<ushort>> _periode = null;
        private IList<KeyValueItem<ushort>> _monat = null;
        private IList<KeyValueItem<ushort>> _potenz = null;
        private IList<KeyValueItem<ushort>> _grafik = null;

        public virtual IEnumerator<ISpaltenSchema> GetEnumerator()
        {
            return null;
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return null;
        }
    }
}
