/*
 * Keeps a managed string and two native pointer fields. The base class runs InternalInit when
 * constructed and InternalCleanUp on every disposal path. The derived class hands the stored
 * string back unchanged, by reference to a char, or as a char array.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using std;

namespace Dorrinex.CLI.Base
{
	[DebuggerStepThrough]
	internal abstract partial class StringConvertBase : IDisposable
	{
		protected unsafe ci* m_vec_hglobal;

		protected unsafe ci* m_vec_bstr;

		[DebuggerStepThrough]
		protected StringConvertBase()
		{
			InternalInit();
		}

		[DebuggerStepThrough]
		private void ReleaseUnmanaged()
		{
			InternalCleanUp();
		}

		[DebuggerStepThrough]
		private void DisposeManagedResources()
		{
			InternalCleanUp();
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// Both branches run the same cleanup, so the disposing flag does not change what
				// gets released.
				InternalCleanUp();
				return;
			}
			InternalCleanUp();
		}

		public void Dispose()
		{
			Dispose(true);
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
			return m_String;
		}

		[SpecialName]
		[DebuggerStepThrough]
		public string op_Implicit()
		{
			return m_String;
		}

		public unsafe ref char InteriorCharPtr => ref InteriorConstCharPtr;

		public char[] CharArray
		{
			get
			{
				// ToCharArray builds a new array on each call, so editing the result leaves
				// m_String unchanged.
				char[] result = m_String.ToCharArray();
				GC.KeepAlive(this);
				return result;
			}
		}
	}
}
