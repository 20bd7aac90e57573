/*
 * Base for string converters that keeps two native pointer vectors. InternalInit sets them up in
 * the constructor and InternalCleanUp frees them.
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
		protected unsafe PointerVector* m_vec_hglobal;

		protected unsafe PointerVector* m_vec_bstr;

		[DebuggerStepThrough]
		protected StringConvertBase()
		{
			InternalInit();
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Runs the same cleanup whether disposing is true or false, because the flag is not
			// checked.
			InternalCleanUp();
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
