/*
 * Exposes a native action-journal container as an enumerable of journal entries. The container
 * takes its own native reference, and so does each enumerator it hands out, so an enumerator keeps
 * the container alive until the enumerator itself is disposed, whatever happens to the container.
 * Current throws until an entry has been read, and Reset returns the enumerator to its freshly
 * constructed state.
 */
using WeldeVia.Definitions.Fibu;
using weldevia;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace talrolio;

public partial class FibuActionJournalContainer : DorrinexConnectObject, IFibuActionJournalContainer
{
	protected partial class FibuActionJournalEnumerator : IEnumerator<IFibuActionJournalEntry>, IEnumerator, IDisposable
	{
		protected unsafe TFibuActionJournalContainer* m_pTFibuActionJournalContainer;

		protected FibuActionJournalEntry _CurrentEntry;

		protected bool m_bReadFirst;

		/// <summary>
		/// Takes a reference on the container, which ReleaseNativeObjects gives back; Dispose
		/// reaches it on either path.
		/// </summary>
		public unsafe FibuActionJournalEnumerator(TFibuActionJournalContainer* pTFibuActionJournalContainer)
		{
			m_pTFibuActionJournalContainer = pTFibuActionJournalContainer;
			if (pTFibuActionJournalContainer != null)
			{
				NativeMethods.AddRef((TObject*)pTFibuActionJournalContainer);
			}
			m_bReadFirst = true;
		}

		protected unsafe FibuActionJournalEnumerator()
		{
			m_pTFibuActionJournalContainer = null;
			m_bReadFirst = true;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			ReleaseNativeObjects();
		}

		private unsafe void ReleaseNativeObjects()
		{
			TFibuActionJournalContainer* pTFibuActionJournalContainer;
			// The current entry is dropped first, so after disposal Current throws
			// InvalidOperationException instead of returning a stale entry.
			_CurrentEntry = null;
			pTFibuActionJournalContainer = m_pTFibuActionJournalContainer;
			if (pTFibuActionJournalContainer != null)
			{
				NativeMethods.Release((TObject*)pTFibuActionJournalContainer);
			}
			m_pTFibuActionJournalContainer = null;
		}

		object IEnumerator.Current => Current;

		public virtual IFibuActionJournalEntry Current
		{
			get
			{
				FibuActionJournalEntry currentEntry = _CurrentEntry;
				if (currentEntry == null)
				{
					throw new InvalidOperationException();
				}
				return currentEntry;
			}
		}

		public virtual void Reset()
		{
			_CurrentEntry = null;
			m_bReadFirst = true;
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}

	protected unsafe TFibuActionJournalContainer* m_pTFibuActionJournalContainer;

	public unsafe FibuActionJournalContainer(TFibuActionJournalContainer* pTFibuActionJournalContainer)
	{
		bool flag = false;
		// flag becomes true only after the reference is taken; if anything throws first, the
		// finally block disposes the base object.
		try
		{
			m_pTFibuActionJournalContainer = pTFibuActionJournalContainer;
			if (pTFibuActionJournalContainer != null)
			{
				NativeMethods.AddRef((TObject*)pTFibuActionJournalContainer);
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

	IEnumerator IEnumerable.GetEnumerator()
	{
		return GetEnumerator();
	}

	public virtual unsafe IEnumerator<IFibuActionJournalEntry> GetEnumerator()
	{
		// Each call builds a new enumerator with its own native reference and its own current
		// entry, so parallel enumerations do not share position.
		return new FibuActionJournalEnumerator(m_pTFibuActionJournalContainer);
	}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Explicit disposal goes through Destroy, while finalization goes straight to
		// ReleaseNativeObjects; both end by disposing the base with the matching flag, even if the
		// release throws.
		if (disposing)
		{
			try
			{
				Destroy();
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
				ReleaseNativeObjects();
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}

	private unsafe void ReleaseNativeObjects()
	{
		TFibuActionJournalContainer* pTFibuActionJournalContainer = m_pTFibuActionJournalContainer;
		if (pTFibuActionJournalContainer != null)
		{
			NativeMethods.Release((TObject*)pTFibuActionJournalContainer);
		}
		m_pTFibuActionJournalContainer = null;
	}

	private void Destroy()
	{
		ReleaseNativeObjects();
	}
}
