/*
 * The Fibu journal wrappers pass their native pointers, cast to the base native type, straight to
 * the base constructors. The container enumerator reads entries by index: the first MoveNext reads
 * 0, each later call reads the next index, and it stops at the first index that yields no entry.
 */
using WeldeVia.Definitions.Fibu;
using weldevia;
using System;
using System.Runtime.InteropServices;

namespace talrolio;

public partial class FibuActionJournalEntry
{
	public unsafe FibuActionJournalEntry(TFibuActionJournalEntry* pTFibuActionJournalEntry)
		: base((TActionJournalEntry*)pTFibuActionJournalEntry)
	{
	}
}

public partial class FibuActionJournalManager
{
	public unsafe FibuActionJournalManager(TFibuActionJournalManager* pTFibuActionJournalManager)
		: base((TActionJournalManager*)pTFibuActionJournalManager)
	{
	}
}

public partial class FibuActionJournalContainer
{
	protected partial class FibuActionJournalEnumerator
	{
		protected int m_nPos;

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual unsafe bool MoveNext()
		{
			// m_bReadFirst restarts the walk at index 0.
			m_nPos = m_bReadFirst ? 0 : m_nPos + 1;
			m_bReadFirst = false;
			TFibuActionJournalEntry* pEntry = m_pTFibuActionJournalContainer == null ? null : NativeMethods.TFibuActionJournalContainer_GetAt(m_pTFibuActionJournalContainer, m_nPos);
			_CurrentEntry = pEntry == null ? null : new FibuActionJournalEntry(pEntry);
			GC.KeepAlive(this);
			return _CurrentEntry != null;
		}
	}
}
