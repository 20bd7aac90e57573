/*
 * Enumerates IOP items with native helpers: a TOPProcessor and a project held by counted
 * reference, and two KontoNummer objects owned outright. Current throws while no item is set, and
 * Dispose frees all four native objects.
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
	public partial class OPs
	{
		protected partial class OPsEnumerator : IEnumerator<WeldeVia.Definitions.Fibu.IOP>, IEnumerator, IDisposable
		{
			protected unsafe TOPProcessor* m_pTOPProc;

			protected unsafe TFibuProjectImp* m_pTProject;

			/// <summary>
			/// Owned, not reference-counted, objects. Cleanup runs DestroyKontoNummer and then
			/// frees the memory with delete, so no other holder may keep these pointers.
			/// </summary>
			protected unsafe KontoNummer* m_pAufsatzKtoNr;

			protected unsafe KontoNummer* m_pFilterKtoNr;

			protected WeldeVia.Definitions.Fibu.IOP _current;

			private unsafe void CleanUpUnmanaged()
			{
				KontoNummer* pFilterKtoNr;
				KontoNummer* pAufsatzKtoNr;
				TFibuProjectImp* pTProject;
				// Releases the counted references first, then destroys and frees the two owned
				// KontoNummer objects. Every field ends null, so a second cleanup skips them.
				TOPProcessor* pTOPProc = m_pTOPProc;
				if (pTOPProc != null)
				{
					NativeApi.Release(pTOPProc);
				}
				m_pTOPProc = null;
				pTProject = m_pTProject;
				if (pTProject != null)
				{
					NativeApi.Release(pTProject);
				}
				m_pTProject = null;
				pAufsatzKtoNr = m_pAufsatzKtoNr;
				if (pAufsatzKtoNr != null)
				{
					NativeApi.DestroyKontoNummer(pAufsatzKtoNr);
					NativeApi.delete(pAufsatzKtoNr, 24u);
				}
				m_pAufsatzKtoNr = null;
				pFilterKtoNr = m_pFilterKtoNr;
				if (pFilterKtoNr != null)
				{
					NativeApi.DestroyKontoNummer(pFilterKtoNr);
					NativeApi.delete(pFilterKtoNr, 24u);
				}
				m_pFilterKtoNr = null;
			}

			private void CleanUpManaged()
			{
				CleanUpUnmanaged();
			}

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
						// With _current null, as right after construction, both the typed and the
						// non-generic Current throw InvalidOperationException.
						throw new InvalidOperationException();
					}
					return current;
				}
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
