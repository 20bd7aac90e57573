/*
 * Enumerates the details of a booking through a native TBuchungsAccess object, one position at a
 * time. The enumerator holds its own reference on that object and releases it on Dispose. MoveNext
 * and Current both call GetCurrent for the entry at the current position, and Current returns a
 * cached detail first when one is set.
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

namespace talrolio
{
	public partial class Buchung
	{
		protected partial class BuchungEnumerator : IEnumerator, IDisposable
		{
			/// <summary>
			/// Kept as a plain reference; cleanup does not dispose the parent booking.
			/// </summary>
			protected Buchung _parentBuchung;

			protected unsafe TBuchungsAccess* m_pTBuAccess;

			protected BuchungsDetail _CurrentBuchungsDetail;

			protected int m_lCurrentPos;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public unsafe BuchungEnumerator(Buchung parentBuchung, TBuchungsAccess* pTBuAccess)
			{
				_parentBuchung = parentBuchung;
				m_pTBuAccess = pTBuAccess;
				if (pTBuAccess != null)
				{
					NativeApi.AddRef(pTBuAccess);
				}
				// -1 means before the first entry. MoveNext increments before reading, so the
				// first call reads position 0.
				m_lCurrentPos = -1;
				_CurrentBuchungsDetail = null;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected unsafe BuchungEnumerator()
			{
				_parentBuchung = null;
				m_pTBuAccess = null;
				m_lCurrentPos = -1;
				_CurrentBuchungsDetail = null;
			}

			private unsafe void CleanUpUnmanaged()
			{
				_CurrentBuchungsDetail = null;
				TBuchungsAccess* pTBuAccess = m_pTBuAccess;
				if (pTBuAccess != null)
				{
					NativeApi.Release(pTBuAccess);
				}
				m_pTBuAccess = null;
			}

			private void CleanUpManaged()
			{
				CleanUpUnmanaged();
			}

			public virtual object Current
			{
				get
				{
					object current;
					// A cached detail takes precedence over a fresh GetCurrent call.
					BuchungsDetail currentBuchungsDetail = _CurrentBuchungsDetail;
					if (currentBuchungsDetail != null)
					{
						return currentBuchungsDetail;
					}
					_CurrentBuchungsDetail = null;
					current = GetCurrent();
					if (current == null)
					{
						// GetCurrent returning null is reported as InvalidOperationException.
						throw new InvalidOperationException();
					}
					return current;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: MarshalAs(UnmanagedType.U1)]
			public virtual bool MoveNext()
			{
				// Advances first, then returns true only when GetCurrent finds an entry at the new
				// position.
				m_lCurrentPos++;
				int result;
				if (GetCurrent() == null)
				{
					result = 0;
				}
				else
				{
					result = 1;
				}
				return result != 0;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual void Reset()
			{
				// Only rewinds the position; the native access object stays referenced.
				m_lCurrentPos = -1;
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
				// After the native reference is released, the finalizer has nothing left to do.
				GC.SuppressFinalize(this);
				GC.KeepAlive(this);
			}
		}
	}
}
