/*
 * Walks a two-level native sequence. The year's batch object yields booking lists one after
 * another, and each list yields its entries, which are wrapped as Buchung. Each list and entry
 * pointer gets a reference when stored and is released when the next one replaces it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace talrolio
{
	public partial class Buchungen
	{
		protected partial class BuchungenEnumerator
		{
			/// <summary>
			/// Geht durch die Buchungsstapel des Jahres und in jedem durch seine Buchungen; nach Reset
			/// beginnt es wieder beim ersten Stapel.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: MarshalAs(UnmanagedType.U1)]
			public virtual unsafe bool MoveNext()
			{
				_CurrentBuchung = null;
				if (m_pTFibuWJ == null)
				{
					return false;
				}
				// The batch object is fetched only once; clearing the flag makes later calls skip
				// this step.
				if (m_bMustReadFirstBuStapel)
				{
					m_pTBuStapelWJ = Module1.TFibuWJ_GetBuchungsstapel(m_pTFibuWJ);
					if (m_pTBuStapelWJ != null)
					{
						NativeApi.AddRef(m_pTBuStapelWJ);
					}
					m_bMustReadFirstBuStapel = false;
				}
				if (m_pTBuStapelWJ == null)
				{
					return false;
				}
				if (m_pTBuchungen == null)
				{
					m_pTBuchungen = Module1.TBuchungsstapelWJ_GetNaechsten(m_pTBuStapelWJ, null);
					if (m_pTBuchungen != null)
					{
						NativeApi.AddRef(m_pTBuchungen);
					}
					m_bMustReadFirstFibuBeleg = true;
				}
				while (m_pTBuchungen != null)
				{
					// A null predecessor asks for the list's first entry; otherwise the entry
					// returned last is passed in to get the one after it.
					FibuBelegI* pTFibuBeleg = Module1.TBuchungen_GetNaechsten(m_pTBuchungen, m_bMustReadFirstFibuBeleg ? null : m_pTFibuBeleg);
					m_bMustReadFirstFibuBeleg = false;
					if (m_pTFibuBeleg != null)
					{
						NativeApi.Release(m_pTFibuBeleg);
					}
					m_pTFibuBeleg = pTFibuBeleg;
					if (pTFibuBeleg != null)
					{
						NativeApi.AddRef(pTFibuBeleg);
						_CurrentBuchung = new Buchung(pTFibuBeleg);
						GC.KeepAlive(this);
						return true;
					}
					// The next list is fetched before the current one is released. The loop then
					// reads that list's first entry, so empty lists are skipped.
					TBuchungen* pTBuchungen = Module1.TBuchungsstapelWJ_GetNaechsten(m_pTBuStapelWJ, m_pTBuchungen);
					NativeApi.Release(m_pTBuchungen);
					m_pTBuchungen = pTBuchungen;
					if (pTBuchungen != null)
					{
						NativeApi.AddRef(pTBuchungen);
					}
					m_bMustReadFirstFibuBeleg = true;
				}
				GC.KeepAlive(this);
				return false;
			}
		}
	}
}
