/*
 * Turns text arriving as a native string handle, an 8-bit or UTF-16 char pointer, or a managed
 * string into one stored managed string, with null input always becoming an empty string, and
 * hands it back as a string, a native 8-bit copy or a reference to its first character.
 */
using System;
using System.Diagnostics;

namespace Dorrinex.CLI.Base
{
    internal abstract partial class StringConvertBase
    {
        /// <summary>Perform initial marshalling support. Not to be used manually.</summary>
        protected unsafe void InternalInit()
        {
            // Init and cleanup both leave the two vector fields null, so a cleaned-up object is
            // back in its initial marshalling state.
            this.m_vec_hglobal = null;
            this.m_vec_bstr = null;
        }

        protected unsafe void InternalCleanUp()
        {
            this.m_vec_hglobal = null;
            this.m_vec_bstr = null;
        }
    }

    internal partial class StringConvert
    {
        [DebuggerStepThrough]
        public unsafe StringConvert(PtString* s)
        {
            this.m_String = Native.Store.Str(s) ?? "";
        }

        [DebuggerStepThrough]
        public unsafe StringConvert(sbyte* s)
        {
            this.m_String = s == null ? "" : new string(s);
        }

        [DebuggerStepThrough]
        public unsafe StringConvert(char* s)
        {
            this.m_String = s == null ? "" : new string(s);
        }

        [DebuggerStepThrough]
        public StringConvert(string s)
        {
            this.m_String = s ?? "";
        }

        [DebuggerStepThrough]
        public static implicit operator string(StringConvert stringConvert)
        {
            // Returns the stored text; the constructors shown never store null, so a converted
            // object yields at least an empty string.
            return stringConvert.m_String;
        }

        /// <summary>Nullterminierte 8-Bit-Kopie des Textes, gültig bis Prozessende.</summary>
        public unsafe sbyte* NativeCharPtr
        {
            get
            {
                return Native.Store.Ansi(this.m_String);
            }
        }

        public unsafe ref char InteriorConstCharPtr
        {
            get
            {
                fixed (char* c = this.m_String)
                {
                    return ref *c;
                }
            }
        }
    }
}
