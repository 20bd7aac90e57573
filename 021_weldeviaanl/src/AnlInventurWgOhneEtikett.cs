/*
 * Wraps a native record and exposes its location number and an inventory-entry key through
 * AnlNative calls. The constructor takes one reference on the native record, and Class_Destructor
 * releases it on both disposal paths. Setters write inside a BeginEdit/EndEdit pair and skip the
 * write when BeginEdit returns nonzero.
 */
using System;
using WeldeVia.Definitions.Anl;
using weldevia;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace weldeviaanl
{
	public unsafe class AnlInventurWgOhneEtikett : DorrinexConnectObject,
												   IAnlInventurWgOhneEtikett
	{
		private ANL.TAnlInventurWgOhneEtikett* m_pTWgOhneEtikett;

		public AnlInventurWgOhneEtikett(ANL.TAnlInventurWgOhneEtikett* pTWgOhneEtikett)
		{
			// With the field just cleared, only the AddRefObject branch can run. A failure
			// disposes the base object and rethrows.
			m_pTWgOhneEtikett = null;
			try
			{
				if (m_pTWgOhneEtikett != pTWgOhneEtikett)
				{
					if (m_pTWgOhneEtikett != null) AnlNative.ReleaseObject((TObject*)m_pTWgOhneEtikett);
					m_pTWgOhneEtikett = pTWgOhneEtikett;
					if (pTWgOhneEtikett != null) AnlNative.AddRefObject((TObject*)pTWgOhneEtikett);
				}
				GC.KeepAlive(this);
			}
			catch (Exception)
			{
				base.Dispose(true);
				throw;
			}
		}

		private void DisposeManaged()
		{
			Class_Destructor();
		}

		private void Class_Destructor()
		{
			if (m_pTWgOhneEtikett != null) AnlNative.ReleaseObject((TObject*)m_pTWgOhneEtikett);
			m_pTWgOhneEtikett = null;
		}

		public virtual Int32 SetStandort(UInt64 standort)
		{
			Int32 lRetVal = AnlNative.BeginEdit((ANL.TAnlObject*)m_pTWgOhneEtikett, AnlNative.GetContext((ANL.TAnlObject*)m_pTWgOhneEtikett));
			if (lRetVal == 0)
			{
				// The write's own result is dropped and the location is cut to its low 32 bits, so
				// a return of 0 only shows that BeginEdit succeeded.
				AnlNative.WgOhneEtikettSetStandort(m_pTWgOhneEtikett, (UInt32)standort);
				AnlNative.EndEdit((ANL.TAnlObject*)m_pTWgOhneEtikett);
			}

			GC.KeepAlive(this);
			return lRetVal;
		}

		public virtual UInt64 GetStandort()
		{
			UInt64 standort = AnlNative.WgOhneEtikettGetStandort(m_pTWgOhneEtikett);

			GC.KeepAlive(this);
			return standort;
		}

		public virtual UInt64 GetInventurEintragKey()
		{
			UInt64 key = AnlNative.WgOhneEtikettGetInventurEintragKey(m_pTWgOhneEtikett);

			GC.KeepAlive(this);
			return key;
		}

		public virtual Int32 SetInventurEintragKey(UInt64 key)
		{
			Int32 lRetVal = AnlNative.BeginEdit((ANL.TAnlObject*)m_pTWgOhneEtikett, AnlNative.GetContext((ANL.TAnlObject*)m_pTWgOhneEtikett));
			if (lRetVal == 0)
			{
                // Here the native setter's result replaces BeginEdit's, so a failing write is
                // reported to the caller.
                lRetVal = AnlNative.WgOhneEtikettSetInventurEintragKey(m_pTWgOhneEtikett, (UInt32)key);
				AnlNative.EndEdit((ANL.TAnlObject*)m_pTWgOhneEtikett);
			}

			GC.KeepAlive(this);
			return lRetVal;
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if ((disposing))
			{
				try {
					DisposeManaged();
				}
				finally {
					base.Dispose(true);
				}
			}
			else
			{
				try {
					Class_Destructor();
				} finally {
					base.Dispose(false);
				}
			}
		}
	}
}
