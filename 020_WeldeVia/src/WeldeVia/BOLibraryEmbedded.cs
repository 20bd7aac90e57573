/*
 * Specializes the library for embedded use, with slots for a saved library and a saved context
 * that start out empty. Disposal runs the embedded release first and the base library's disposal
 * afterwards. The base step sits in a finally block, so it still runs if the embedded release
 * throws.
 */
using System.Collections.Concurrent;
using WeldeVia.Definitions;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace weldevia
{
    public partial class BOLibraryEmbedded : BOLibrary
    {
        protected BOLibrary _savedLibrary;
        protected BOContext _savedContext;

        public BOLibraryEmbedded()
        {
            // The flag becomes true only after both fields are set. If an assignment threw, the
            // finally block disposes the base part before the exception leaves the constructor.
            bool flag = false;
            try
            {
                this._savedLibrary = null;
                this._savedContext = null;
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        private void DisposeEmbedded()
        {
            if (!this.m_Disposed)
            {
                this.ReleaseEmbedded();
                this.m_Disposed = true;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeEmbedded();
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
                    this.ReleaseEmbedded();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }

}
