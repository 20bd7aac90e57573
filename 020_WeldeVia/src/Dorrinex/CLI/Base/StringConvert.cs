/*
 * Wraps a managed string alongside two native vector pointers. The abstract base sets up native
 * state in its constructor through InternalInit and tears it down through InternalCleanUp when
 * disposed. The derived class exposes the held string as text, as a character reference and as a
 * copied array. Instances should be disposed so the native cleanup runs.
 */
using System;
using System.Diagnostics;
using Dorrinex.CLI.Base;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Dorrinex.CLI.Base
{
    [DebuggerStepThrough]
    internal abstract partial class StringConvertBase : IDisposable
    {
        protected unsafe std.NativeVector* m_vec_hglobal;
        protected unsafe std.NativeVector* m_vec_bstr;

        [DebuggerStepThrough]
        protected StringConvertBase() : base()
        {
            this.InternalInit();
        }

        /// <summary>
        /// Both branches run InternalCleanUp, so native state is released on either disposal path.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.InternalCleanUp();
            }
            else
            {
                this.InternalCleanUp();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    [DebuggerStepThrough]
    internal partial class StringConvert : StringConvertBase
    {
        protected string m_String;

        [DebuggerStepThrough]
        public override string ToString()
        {
            return this.m_String;
        }

        [DebuggerStepThrough]
        [SpecialName]
        public string op_Implicit()
        {
            return this.m_String;
        }

        public ref char InteriorCharPtr
        {
            get
            {
                return ref this.InteriorConstCharPtr;
            }
        }

        public char[] CharArray
        {
            get
            {
                char[] result = this.m_String.ToCharArray();
                // Keeps the instance reachable until the copy exists, so the collector cannot
                // treat it as unreachable partway through the call.
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
