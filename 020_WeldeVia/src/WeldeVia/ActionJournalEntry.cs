/*
 * Wraps a native action-journal entry pointer: a non-null pointer passes Conditions.Required on
 * construction and Conditions.Release on disposal, and data fields are read natively in between.
 */
using System;
using System.Runtime.InteropServices;
using WeldeVia.Definitions;

namespace weldevia
{
	/// <summary>
	/// Managed wrapper of one action-journal entry; the data fields are read from the native entry.
	/// </summary>
	public class ActionJournalEntry : DorrinexConnectObject
	{
		protected unsafe TActionJournalEntry* m_pTActionJournalEntry;

		public unsafe ActionJournalEntry(TActionJournalEntry* pTActionJournalEntry)
		{
			bool init = false;
			try
			{
				m_pTActionJournalEntry = pTActionJournalEntry;
				if (pTActionJournalEntry != null)
				{
					Conditions.Required((TObject*)pTActionJournalEntry);
				}
				GC.KeepAlive(this);
				init = true;
			}
			finally
			{
				if (!init)
				{
					base.Dispose(true);
				}
			}
		}

		public virtual unsafe string GetDataField(ActionJournalEntryDataFieldType dataFieldType)
		{
			string result = m_pTActionJournalEntry == null ? "" : TActionJournalEntry.GetDataField(m_pTActionJournalEntry, dataFieldType);
			// GC.KeepAlive keeps the wrapper reachable until the native read has returned, so it
			// cannot be collected mid-call.
			GC.KeepAlive(this);
			return result;
		}

		protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			try
			{
				if (m_pTActionJournalEntry != null)
				{
					Conditions.Release((TObject*)m_pTActionJournalEntry);
				}
				// Nulling the pointer makes a repeated Dispose skip Release and turns later
				// GetDataField calls into empty results.
				m_pTActionJournalEntry = null;
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
	}
}
