/*
 * Wraps a native TOPRing pointer as a countable, enumerable set of IOP items and releases its
 * reference on Dispose. Count reads the native element count. GetEnumerator creates an
 * OPRingEnumerator that holds its own reference on the same ring.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Dorrinex;
using Dorrinex.CLI;
using Dorrinex.CLI.Base;
using WeldeVia.Definitions.Fibu;
using weldevia;

namespace talrolio
{
	public partial class OPRing : DorrinexConnectObject, WeldeVia.Definitions.Fibu.IOPRing
	{
		protected unsafe TOPRing* m_pTOPRing;

		private unsafe void CleanUpUnmanaged()
		{
			TOPRing* pTOPRing = m_pTOPRing;
			if (pTOPRing != null)
			{
				NativeApi.Release(pTOPRing);
			}
			m_pTOPRing = null;
		}

		private void CleanUpManaged()
		{
			CleanUpUnmanaged();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public unsafe TOPRing* GetTOPRing()
		{
			// Borrowed pointer with no AddRef; it is backed only while this wrapper still holds
			// its reference.
			return m_pTOPRing;
		}

		public virtual unsafe int Count
		{
			get
			{
				// With no ring the count is 0. KeepAlive stops the wrapper from being finalized
				// while lCount is read.
				TOPRing* pTOPRing = m_pTOPRing;
				if (pTOPRing != null)
				{
					int lCount = pTOPRing->lCount;
					GC.KeepAlive(this);
					return lCount;
				}
				GC.KeepAlive(this);
				return 0;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		IEnumerator IEnumerable.GetEnumerator()
		{
			// The non-generic interface forwards to the virtual generic method, so both return the
			// same enumerator type.
			return GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual unsafe IEnumerator<WeldeVia.Definitions.Fibu.IOP> GetEnumerator()
		{
			TOPRing* pTOPRing = m_pTOPRing;
			if (pTOPRing != null)
			{
				return new OPRingEnumerator(pTOPRing);
			}
			// Without a ring the result is null rather than an empty enumerator, so callers must
			// check for null before iterating.
			return null;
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
