using System;
using System.Diagnostics;

namespace Dorrinex.CLI.Base
{
    // weldevia.kanzlei's own copy, made from the fuller copies of the other parts: only what its
    // callers use (PtString* and string in, string out).
    [DebuggerStepThrough]
    internal abstract class StringConvertBase : IDisposable
    {
        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    [DebuggerStepThrough]
    internal class StringConvert : StringConvertBase
    {
        protected string m_String;

        public unsafe StringConvert(PtString* s)
        {
            this.m_String = Native.Store.Str(s) ?? "";
        }

        public StringConvert(string s)
        {
            this.m_String = s ?? "";
        }

        public override string ToString()
        {
            return this.m_String;
        }

        public static implicit operator string(StringConvert stringConvert)
        {
            return stringConvert.m_String;
        }
    }
}
