/*
 * Enumerates IOPRing items over an IOPs collection that it is given but never disposes. It keeps
 * an inner IOP enumerator and a native OPSet of visited entries; both start null and are torn down
 * by Reset, which also clears the current ring. Dispose does nothing beyond Reset, so the IOPs
 * stays usable by its owner afterwards.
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
using std;

namespace talrolio
{
	public partial class OPRinge
	{
		protected partial class OPRingeEnumerator : IEnumerator<WeldeVia.Definitions.Fibu.IOPRing>, IEnumerator, IDisposable
		{
			protected WeldeVia.Definitions.Fibu.IOPs _ops;

			protected WeldeVia.Definitions.Fibu.IOPRing _current;

			protected System.Collections.Generic.IEnumerator<WeldeVia.Definitions.Fibu.IOP> _enum;

			/// <summary>
			/// Native set owned by this enumerator and freed by Reset.
			/// </summary>
			protected unsafe OPSet* m_pVisitedOPs;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public unsafe OPRingeEnumerator(WeldeVia.Definitions.Fibu.IOPs ops)
			{
				_ops = ops;
				_current = null;
				_enum = null;
				m_pVisitedOPs = null;
			}

			private void CleanUpUnmanaged()
			{
				// Both cleanup paths reuse Reset, so disposing and resetting release the same
				// objects.
				Reset();
			}

			private void CleanUpManaged()
			{
				Reset();
			}

			object IEnumerator.Current
			{
				get
				{
					return Current;
				}
			}

			public virtual WeldeVia.Definitions.Fibu.IOPRing Current
			{
				get
				{
					WeldeVia.Definitions.Fibu.IOPRing current = _current;
					if (current == null)
					{
						// Null right after construction and after Reset.
						throw new InvalidOperationException();
					}
					return current;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual unsafe void Reset()
			{
				// Destroys the set, frees its memory and nulls the field, so a second Reset skips
				// it. The inner enumerator is disposed and nulled the same way.
				OPSet* pVisitedOPs = m_pVisitedOPs;
				if (pVisitedOPs != null)
				{
					NativeApi.DestroyOPSet(pVisitedOPs, pVisitedOPs);
					NativeApi.delete(pVisitedOPs, 8u);
					m_pVisitedOPs = null;
				}
				System.Collections.Generic.IEnumerator<WeldeVia.Definitions.Fibu.IOP> obj = _enum;
				if (obj != null)
				{
					obj.Dispose();
					_enum = null;
				}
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
