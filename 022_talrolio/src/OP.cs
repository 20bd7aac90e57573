/*
 * Wraps a native TOP pointer as an IOP object and holds one reference on it from construction
 * until Dispose. GetTOP returns the raw pointer without taking a reference. GetOPRing builds a
 * ring wrapper over the same pointer, but only when Ausgeziffert is true.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Dorrinex;
using Dorrinex.CLI;
using Dorrinex.CLI.Base;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Fibu;
using weldevia;

namespace talrolio
{
	public partial class OP : DorrinexConnectObject, WeldeVia.Definitions.Fibu.IOP
	{
		protected unsafe TOP* m_pTOP;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public unsafe OP(TOP* pTOP)
		{
			m_pTOP = null;
			bool flag = false;
			try
			{
				// The field was just set to null, so this swap only stores the new pointer and
				// AddRefs it when non-null; the Release branch cannot run here.
				TOP* pTOP2 = m_pTOP;
				if (pTOP != pTOP2)
				{
					if (pTOP2 != null)
					{
						NativeApi.Release(pTOP2);
					}
					m_pTOP = pTOP;
					if (pTOP != null)
					{
						NativeApi.AddRef(pTOP);
					}
				}
				GC.KeepAlive(this);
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

		private unsafe void CleanUpUnmanaged()
		{
			TOP* pTOP = m_pTOP;
			if (pTOP != null)
			{
				NativeApi.Release(pTOP);
			}
			m_pTOP = null;
		}

		private void CleanUpManaged()
		{
			CleanUpUnmanaged();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public unsafe TOP* GetTOP()
		{
			// No AddRef is made. The caller borrows this wrapper's reference, and the pointer
			// stops being backed by it once the wrapper is disposed.
			return m_pTOP;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual unsafe IOPRing GetOPRing()
		{
			// Stays null when Ausgeziffert is false, so callers must check the result.
			OPRing oPRing = null;
			if (Ausgeziffert)
			{
				oPRing = new OPRing(m_pTOP);
			}
			return oPRing;
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					CleanUpManaged();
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
					CleanUpUnmanaged();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
