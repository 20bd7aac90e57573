/*
 * Steps through the entries of a native TOPRing and holds its own reference on the ring until
 * Dispose. It starts before the first entry, with position -1 and no current item. Current throws
 * until an item is set, and Reset returns to that starting state without releasing the ring.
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

namespace talrolio
{
	public partial class OPRing
	{
		protected partial class OPRingEnumerator : IEnumerator<WeldeVia.Definitions.Fibu.IOP>, IEnumerator, IDisposable
		{
			protected unsafe TOPRing* m_pTOPRing;

			protected int m_lCurPos;

			protected WeldeVia.Definitions.Fibu.IOP _current;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public unsafe OPRingEnumerator(TOPRing* pTOPRing)
			{
				m_pTOPRing = null;
				m_lCurPos = -1;
				_current = null;
				// The field is null here, so this only stores and AddRefs the incoming ring. That
				// reference keeps the ring alive even after the owning OPRing is disposed.
				TOPRing* pTOPRing2 = m_pTOPRing;
				if (pTOPRing != pTOPRing2)
				{
					if (pTOPRing2 != null)
					{
						NativeApi.Release(pTOPRing2);
					}
					m_pTOPRing = pTOPRing;
					if (pTOPRing != null)
					{
						NativeApi.AddRef(pTOPRing);
					}
				}
				GC.KeepAlive(this);
			}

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

			/// <summary>
			/// Non-generic access forwards to the typed property, so both throw in the same cases.
			/// </summary>
			object IEnumerator.Current
			{
				get
				{
					return Current;
				}
			}

			public virtual WeldeVia.Definitions.Fibu.IOP Current
			{
				get
				{
					WeldeVia.Definitions.Fibu.IOP current = _current;
					if (current == null)
					{
						// Thrown while _current is null, as right after construction and after
						// Reset.
						throw new InvalidOperationException();
					}
					return current;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual void Reset()
			{
				m_lCurPos = -1;
				_current = null;
			}

			[HandleProcessCorruptedStateExceptions]
			protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
				if (disposing)
				{
					CleanUpManaged();
				}
				else
				{
					CleanUpUnmanaged();
				}
			}

			public void Dispose()
			{
				Dispose(disposing: true);
				GC.SuppressFinalize(this);
				GC.KeepAlive(this);
			}
		}
	}
}
