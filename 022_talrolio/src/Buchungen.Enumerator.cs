/*
 * Enumerates bookings from a native TFibuWJ object through a chain of native objects: the TFibuWJ,
 * a TBuchungsstapelWJ, a TBuchungen and the current FibuBelegI. Only the TFibuWJ is supplied and
 * referenced at construction; the other three start null and both MustRead flags start true. Reset
 * drops the document and the TBuchungen but keeps the TFibuWJ and the TBuchungsstapelWJ. Current
 * throws until a booking wrapper is set.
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
	public partial class Buchungen
	{
		protected partial class BuchungenEnumerator : IEnumerator, IDisposable
		{
			protected unsafe TFibuWJ* m_pTFibuWJ;

			protected unsafe TBuchungsstapelWJ* m_pTBuStapelWJ;

			protected unsafe TBuchungen* m_pTBuchungen;

			protected unsafe FibuBelegI* m_pTFibuBeleg;

			protected Buchung _CurrentBuchung;

			protected bool m_bMustReadFirstBuStapel;

			protected bool m_bMustReadFirstFibuBeleg;

			protected WeldeVia.Definitions.Fibu.BuchungenFilter _filter;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public unsafe BuchungenEnumerator(TFibuWJ* pTFibuWJ, WeldeVia.Definitions.Fibu.BuchungenFilter filter)
			{
				m_pTFibuWJ = pTFibuWJ;
				if (pTFibuWJ != null)
				{
					// The enumerator takes its own reference, so the TFibuWJ stays alive even if
					// the Buchungen object that created it is disposed first.
					NativeApi.AddRef(pTFibuWJ);
				}
				_CurrentBuchung = null;
				// Fixed for the life of this enumerator; a later Buchungen.SetFilter replaces only
				// the collection's own field.
				_filter = filter;
				m_pTBuStapelWJ = null;
				m_pTBuchungen = null;
				m_pTFibuBeleg = null;
				m_bMustReadFirstBuStapel = true;
				m_bMustReadFirstFibuBeleg = true;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected unsafe BuchungenEnumerator()
			{
				m_pTFibuWJ = null;
				_CurrentBuchung = null;
				m_pTBuStapelWJ = null;
				m_pTBuchungen = null;
				m_pTFibuBeleg = null;
				m_bMustReadFirstBuStapel = true;
				m_bMustReadFirstFibuBeleg = true;
			}

			private unsafe void CleanUpUnmanaged()
			{
				TFibuWJ* pTFibuWJ;
				TBuchungsstapelWJ* pTBuStapelWJ;
				TBuchungen* pTBuchungen;
				FibuBelegI* pTFibuBeleg;
				// Disposes the current wrapper so it drops its own native references. Then it
				// releases document, TBuchungen, TBuchungsstapelWJ and TFibuWJ in that order,
				// nulling each field so a second call does nothing.
				Buchung currentBuchung = _CurrentBuchung;
				if (currentBuchung != null)
				{
					currentBuchung.Dispose();
				}
				_CurrentBuchung = null;
				pTFibuBeleg = m_pTFibuBeleg;
				if (pTFibuBeleg != null)
				{
					NativeApi.Release(pTFibuBeleg);
				}
				m_pTFibuBeleg = null;
				pTBuchungen = m_pTBuchungen;
				if (pTBuchungen != null)
				{
					NativeApi.Release(pTBuchungen);
				}
				m_pTBuchungen = null;
				pTBuStapelWJ = m_pTBuStapelWJ;
				if (pTBuStapelWJ != null)
				{
					NativeApi.Release(pTBuStapelWJ);
				}
				m_pTBuStapelWJ = null;
				pTFibuWJ = m_pTFibuWJ;
				if (pTFibuWJ != null)
				{
					NativeApi.Release(pTFibuWJ);
				}
				m_pTFibuWJ = null;
			}

			private void CleanUpManaged()
			{
				CleanUpUnmanaged();
			}

			public virtual object Current
			{
				get
				{
					Buchung currentBuchung = _CurrentBuchung;
					// Null right after construction and after Reset, so reading Current at those
					// points throws.
					if (currentBuchung == null)
					{
						throw new InvalidOperationException();
					}
					return currentBuchung;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual unsafe void Reset()
			{
				// Clears the current wrapper and releases the document and TBuchungen. Only the
				// TFibuWJ and TBuchungsstapelWJ references survive a Reset.
				_CurrentBuchung = null;
				TBuchungen* pTBuchungen;
				FibuBelegI* pTFibuBeleg = m_pTFibuBeleg;
				if (pTFibuBeleg != null)
				{
					NativeApi.Release(pTFibuBeleg);
				}
				m_pTFibuBeleg = null;
				pTBuchungen = m_pTBuchungen;
				if (pTBuchungen != null)
				{
					NativeApi.Release(pTBuchungen);
				}
				m_pTBuchungen = null;
			}

			[HandleProcessCorruptedStateExceptions]
			protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
				// Both branches run the same release chain.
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
