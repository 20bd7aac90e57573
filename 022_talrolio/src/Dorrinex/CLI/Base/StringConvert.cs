/*
 * Holds a managed string and returns it as-is through ToString or the implicit conversion, or as a
 * copied character array.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using std;

namespace Dorrinex.CLI.Base
{
	[DebuggerStepThrough]
	internal partial class StringConvert : StringConvertBase
	{
		protected string m_String;

		[DebuggerStepThrough]
		public override string ToString()
		{
			return m_String;
		}

		[SpecialName]
		[DebuggerStepThrough]
		public string op_Implicit()
		{
			return m_String;
		}

		public ref char InteriorCharPtr => ref InteriorConstCharPtr;

		public char[] CharArray
		{
			get
			{
				// Builds a fresh array on each call. It is null when no string is held, and no
				// exception is thrown.
				char[] result = m_String?.ToCharArray();
				GC.KeepAlive(this);
				return result;
			}
		}
	}
}
