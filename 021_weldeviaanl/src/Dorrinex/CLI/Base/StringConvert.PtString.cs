/*
 * Clears both native vector fields on init and clean-up, and wraps a native PtString as a managed
 * string whose first character is exposed by reference.
 */
using System.Diagnostics;

namespace Dorrinex.CLI.Base
{
	internal abstract partial class StringConvertBase
	{
		/// <summary>Perform initial marshalling support. Not to be used manually.</summary>
		protected unsafe void InternalInit()
		{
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
			// A null result from Native.Store.Str becomes an empty string, so m_String is never
			// null.
			this.m_String = Native.Store.Str(s) ?? "";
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
