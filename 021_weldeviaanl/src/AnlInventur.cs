/*
 * Wraps one native inventory object. The constructor takes a reference on the native pointer, the
 * getters and setters forward to AnlNative, and Dispose gives the reference back. Each setter
 * brackets its change with BeginEdit and EndEdit on the object's own context. It writes only when
 * BeginEdit returns 0 and otherwise returns that code with nothing changed. Enumeration hands the
 * same native pointer to AnlInventurEnumerator, which takes its own reference, so entries are read
 * from the native object rather than cached here.
 */
using System;
using System.Collections.Generic;
using WeldeVia.Definitions.Anl;
using weldevia;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Collections;

namespace weldeviaanl
{
	public unsafe class AnlInventur : DorrinexConnectObject,
									  IAnlInventur
	{
		private ANL.TAnlInventur* m_pTAnlInventur;

		public AnlInventur(ANL.TAnlInventur* pTInventur)
		{
			// Since the field was just cleared, the release branch cannot run; the net effect is
			// to store pTInventur and take one reference when it is not null. On any exception the
			// base object is disposed before the exception is rethrown.
			m_pTAnlInventur = null;
			try
			{
				if (m_pTAnlInventur != pTInventur)
				{
					if (m_pTAnlInventur != null) AnlNative.ReleaseObject((TObject*)m_pTAnlInventur);
					m_pTAnlInventur = pTInventur;
					if (pTInventur != null) AnlNative.AddRefObject((TObject*)pTInventur);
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
			if (m_pTAnlInventur != null) AnlNative.ReleaseObject((TObject*)m_pTAnlInventur);
			m_pTAnlInventur = null;
		}

		public virtual UInt64 GetID()
		{
            UInt64 id = AnlNative.InventurGetID(m_pTAnlInventur);

			// KeepAlive keeps this wrapper reachable until the native call has returned, so the
			// finalizer path cannot release the pointer while the call still uses it.
			GC.KeepAlive(this);
			return id;
		}

		public virtual Int32 SetStandort(UInt64 standortNummer)
		{
			Int32 lRetVal = AnlNative.BeginEdit((ANL.TAnlObject*)m_pTAnlInventur, AnlNative.GetContext((ANL.TAnlObject*)m_pTAnlInventur));
			if (lRetVal == 0)
			{
                // The UInt64 number is cast to UInt32, which in an unchecked context keeps only
                // the low 32 bits, so 4294967301 is stored as 5. The native setter's result, not
                // BeginEdit's, is returned.
                lRetVal = AnlNative.InventurSetStandort(m_pTAnlInventur, (UInt32)standortNummer);
				AnlNative.EndEdit((ANL.TAnlObject*)m_pTAnlInventur);
			}

			GC.KeepAlive(this);
			return lRetVal;
		}

		public virtual UInt64 GetStandort()
		{
            UInt64 standortNummer = AnlNative.InventurGetStandort(m_pTAnlInventur);

			GC.KeepAlive(this);
			return standortNummer;
		}

		public virtual Int32 SetStatus(InventurStatusEnum status)
		{
			Int32 lRetVal;
			Int32 aavaStatus;

			lRetVal = AnlNative.BeginEdit((ANL.TAnlObject*)m_pTAnlInventur, AnlNative.GetContext((ANL.TAnlObject*)m_pTAnlInventur));
			if (lRetVal == 0)
			{
				switch (status)
				{
					// Any enum value other than the two named ones is written as 0, the same code
					// as KONFIGURATION. The result of InventurSetStatus is not passed on; only
					// BeginEdit's result is returned.
					case InventurStatusEnum.INVENTUR_STATUS_KONFIGURATION:    aavaStatus = 0;	// KONFIGURATION
						break;
					case InventurStatusEnum.INVENTUR_STATUS_BEARBEITUNG:    aavaStatus = 1;	// BEARBEITUNG
						break;
					default:                       aavaStatus = 0;	// KONFIGURATION
						break;
				}
				AnlNative.InventurSetStatus(m_pTAnlInventur, aavaStatus);
				AnlNative.EndEdit((ANL.TAnlObject*)m_pTAnlInventur);
			}

			GC.KeepAlive(this);
			return lRetVal;
		}

		public virtual InventurStatusEnum GetStatus()
		{
			InventurStatusEnum status;
            Int32 aavaStatus = AnlNative.InventurGetStatus(m_pTAnlInventur);

			// Native codes other than 0 and 1 also map to KONFIGURATION, matching the default that
			// SetStatus writes.
			switch (aavaStatus)
			{
				case 0: status = InventurStatusEnum.INVENTUR_STATUS_KONFIGURATION;	// configuration
					break;
				case 1: status = InventurStatusEnum.INVENTUR_STATUS_BEARBEITUNG;	// processing
					break;
				default: status = InventurStatusEnum.INVENTUR_STATUS_KONFIGURATION;
					break;
			}

			GC.KeepAlive(this);
			return status;
		}

		public virtual Int32 DeleteInventur()
		{
			Int32 lRetVal;

			lRetVal = AnlNative.BeginEdit((ANL.TAnlObject*)m_pTAnlInventur, AnlNative.GetContext((ANL.TAnlObject*)m_pTAnlInventur));
			if (lRetVal == 0)
			{
                // EndEdit runs whatever InventurDelete returns, and that result becomes the return
                // value.
                lRetVal = AnlNative.InventurDelete(m_pTAnlInventur);
				AnlNative.EndEdit((ANL.TAnlObject*)m_pTAnlInventur);
			}

			GC.KeepAlive(this);
			return lRetVal;
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			
			return GetEnumerator();
		}

		public virtual IEnumerator<IAnlInventurEintrag> GetEnumerator()
		{
			// The enumerator takes its own native reference, so it keeps the native inventory
			// referenced independently of this wrapper's reference.
			return new AnlInventurEnumerator(m_pTAnlInventur);
		}

		/// <summary>
		/// Returns the stored pointer without AddRefObject, so the caller gets no reference of its
		/// own; after Dispose the field is null.
		/// </summary>
		public ANL.TAnlInventur* GetTAnlInventur()
		{
			ANL.TAnlInventur* pDummy;
			pDummy = m_pTAnlInventur;
			return pDummy;
		}

		/// <summary>
		/// Both disposing and finalizing release the native reference through Class_Destructor,
		/// which nulls the field so that a second call releases nothing. base.Dispose runs in the
		/// finally either way.
		/// </summary>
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
