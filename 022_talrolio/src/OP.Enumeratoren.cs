/*
 * Walks the open items of a fiscal year through native processor and ring objects. OPs creates its
 * processor lazily and hands it to each OPsEnumerator, which takes its own reference and asks the
 * processor for the item after the current one. OPRing fetches the ring an item is settled in, and
 * OPRingEnumerator steps through that ring by index. OPRingeEnumerator runs over the items and
 * yields each ring once, recording every member in a visited set so that later members of a
 * delivered ring are skipped.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace talrolio
{
	public partial class OP
	{
		public virtual unsafe bool Ausgeziffert
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result = false;
				TOP* pTOP = m_pTOP;
				if (pTOP != null)
				{
					result = NativeApi.TOP_IsAusgeziffert(pTOP);
				}
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>Die Kontierung der Buchung, aus der der Posten stammt (auf seinem Konto); null ohne.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual unsafe WeldeVia.Definitions.Fibu.IBuchungsDetail GetKontierung()
		{
			TKontierung* pTKontierung = m_pTOP == null ? null : NativeApi.TOP_GetKontierung(m_pTOP);
			Kontierung result = pTKontierung == null ? null : new Kontierung(pTKontierung);
			GC.KeepAlive(this);
			return result;
		}
	}

	public partial class OPs
	{
		/// <summary>Die Posten nach dem Filter; die Auswahl wird beim ersten Aufruf nach SetFilter angelegt.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual unsafe IEnumerator<WeldeVia.Definitions.Fibu.IOP> GetEnumerator()
		{
			// The processor is built once per OPs, with the Ausgeziffert flag the filter has at
			// that moment, and kept with its own reference; later calls reuse it.
			if (m_pTOPProc == null && m_pTFibuWJ != null)
			{
				m_pTOPProc = NativeApi.TFibuWJ_GetOPProcessor(m_pTFibuWJ, _filter.Ausgeziffert);
				NativeApi.AddRef(m_pTOPProc);
			}
			return new OPsEnumerator(m_pTOPProc, m_pTProject, _filter);
		}

		protected partial class OPsEnumerator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public unsafe OPsEnumerator(TOPProcessor* pTOPProc, TFibuProjectImp* pTProject, WeldeVia.Definitions.Fibu.OPFilter filter)
			{
				// The enumerator takes its own references on processor and project, separate from
				// the ones the OPs instance holds.
				m_pTOPProc = pTOPProc;
				if (pTOPProc != null)
				{
					NativeApi.AddRef(pTOPProc);
				}
				m_pTProject = pTProject;
				if (pTProject != null)
				{
					NativeApi.AddRef(pTProject);
				}
				m_pAufsatzKtoNr = null;
				// Account number 0 means no account filter, so a null number object is passed to
				// the processor.
				m_pFilterKtoNr = filter.KontoNr == 0 ? null : NativeApi.NewKontoNummer(filter.KontoNr);
				_current = null;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: MarshalAs(UnmanagedType.U1)]
			public virtual unsafe bool MoveNext()
			{
				// The current item's native pointer serves as the cursor; on the first call, or
				// after Reset, it is null and the processor starts from its first item.
				TOP* pAktuell = _current is OP op ? op.GetTOP() : null;
				// A current value that yields no native pointer ends the walk rather than
				// restarting it from the first item.
				if (_current != null && pAktuell == null)
				{
					return false;
				}
				TOP* pTOP = m_pTOPProc == null ? null : NativeApi.TOPProcessor_GetNaechsten(m_pTOPProc, m_pFilterKtoNr, pAktuell);
				_current = pTOP == null ? null : new OP(pTOP);
				GC.KeepAlive(this);
				return _current != null;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual void Reset()
			{
				_current = null;
			}
		}
	}

	public partial class OPRing
	{
		/// <summary>Der Ring, in dem der Posten ausgeziffert ist.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public unsafe OPRing(TOP* pTOP)
		{
			m_pTOPRing = null;
			bool flag = false;
			// If anything throws before flag is set, the finally block disposes through the base
			// class before the exception leaves the constructor.
			try
			{
				if (pTOP != null)
				{
					m_pTOPRing = NativeApi.TOP_GetOPRing(pTOP);
					if (m_pTOPRing != null)
					{
						NativeApi.AddRef(m_pTOPRing);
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

		protected partial class OPRingEnumerator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: MarshalAs(UnmanagedType.U1)]
			public virtual unsafe bool MoveNext()
			{
				_current = null;
				// m_lCurPos advances only while the next index is below lCount: with lCount 3,
				// positions 0, 1 and 2 are delivered and the next call returns false. A null item
				// from the ring also ends the walk.
				if (m_pTOPRing != null && m_lCurPos + 1 < m_pTOPRing->lCount)
				{
					m_lCurPos++;
					TOP* pTOP = NativeApi.TOPRing_GetAt(m_pTOPRing, m_lCurPos);
					_current = pTOP == null ? null : new OP(pTOP);
				}
				GC.KeepAlive(this);
				return _current != null;
			}
		}
	}

	public partial class OPRinge
	{
		protected partial class OPRingeEnumerator
		{
			/// <summary>Der Ring des nächsten ausgezifferten Postens, der in keinem schon gelieferten Ring steht.</summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: MarshalAs(UnmanagedType.U1)]
			public virtual unsafe bool MoveNext()
			{
				_current = null;
				if (_enum == null)
				{
					if (_ops == null)
					{
						return false;
					}
					_enum = _ops.GetEnumerator();
					// The enumerator and the visited set are created together on the first call,
					// so both exist on every later call.
					m_pVisitedOPs = NativeApi.NewOPSet();
				}
				while (_enum.MoveNext())
				{
					OP op = _enum.Current as OP;
					// An item already in the visited set belongs to a ring that has been
					// delivered, so it is skipped.
					if (op == null || NativeApi.OPSet_Contains(m_pVisitedOPs, op.GetTOP()))
					{
						continue;
					}
					OPRing ring = new OPRing(op.GetTOP());
					// An item without a native ring is not settled in one; the empty wrapper is
					// disposed and the walk goes on.
					if (ring.GetTOPRing() == null)
					{
						ring.Dispose();
						continue;
					}
					// Every member of the ring enters the visited set: for a ring of items A, B
					// and C found at A, the later items B and C yield nothing.
					for (int i = 0; i < ring.Count; i++)
					{
						TOP* pTOP = NativeApi.TOPRing_GetAt(ring.GetTOPRing(), i);
						NativeApi.OPSet_Insert(m_pVisitedOPs, pTOP);
						Native.Store.Free(pTOP);
					}
					_current = ring;
					GC.KeepAlive(this);
					return true;
				}
				return false;
			}
		}
	}
}
