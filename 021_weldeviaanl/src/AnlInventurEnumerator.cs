/*
 * Enumerates the entries of a native inventory object and holds its own reference on that object
 * from construction until disposal. Current wraps the native entry stored in m_pTCurrentEintrag in
 * a new AnlInventurEintrag on every read, and that wrapper takes a separate native reference.
 * Current returns null while no entry is stored.
 */
using System;
using System.Collections.Generic;
using WeldeVia.Definitions.Anl;
using System.Runtime.InteropServices;
using System.Collections;
using System.Runtime.ExceptionServices;
using System.Diagnostics.CodeAnalysis;

namespace weldeviaanl
{
	public unsafe partial class AnlInventurEnumerator : IEnumerator<IAnlInventurEintrag>
	{
		private ANL.TAnlInventur* m_pTAnlInventur;
		private Int32 m_lCurrentPos;
		private ANL.TAnlInventurEintrag* m_pTCurrentEintrag;

		public AnlInventurEnumerator(ANL.TAnlInventur* pTInventur)
		{
			m_pTAnlInventur = null;
			// -1 marks the position before the first entry.
			m_lCurrentPos = -1;
			m_pTCurrentEintrag = null;

			if (m_pTAnlInventur != pTInventur)
			{
				if (m_pTAnlInventur != null) AnlNative.ReleaseObject((TObject*)m_pTAnlInventur);
				m_pTAnlInventur = pTInventur;
				if (pTInventur != null) AnlNative.AddRefObject((TObject*)pTInventur);
			}
			GC.KeepAlive(this);
		}

		private void DisposeManaged()
		{
			Class_Destructor();
		}

		private void Class_Destructor()
		{
			if (m_pTAnlInventur != null) AnlNative.ReleaseObject((TObject*)m_pTAnlInventur);
			m_pTAnlInventur = null;
		}

		object IEnumerator.Current
		{
			get { return Current; }
		}

		public virtual IAnlInventurEintrag Current
		{
			get
			{
                AnlInventurEintrag dummy = null;

                if (m_pTCurrentEintrag != null)
                {
                    // Each read builds a fresh wrapper, so two reads of Current give different
                    // objects, each holding its own reference until it is disposed.
                    dummy = new AnlInventurEintrag(m_pTCurrentEintrag);
                }

                return dummy;
			}
		}

		public virtual void Reset()
		{
			m_lCurrentPos = -1;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if ((disposing))
			{
				DisposeManaged();
			}
			else
			{
				Class_Destructor();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			// KeepAlive keeps the enumerator reachable until both preceding calls have finished.
			GC.KeepAlive(this);
		}
	}
}
