/*
 * Wraps one native inventory entry behind getter and setter pairs that forward to AnlNative. The
 * wrapper holds one reference on the native entry from construction until Dispose or finalization
 * releases it. Each setter opens an edit with BeginEdit on the entry's own context. It writes and
 * closes with EndEdit only when BeginEdit returned 0; otherwise it leaves the entry unchanged and
 * returns the BeginEdit code. The numeric getters return UInt64 while the setters pass UInt32, so
 * only the low 32 bits of a written number reach the native entry.
 */
using System;
using WeldeVia.Definitions.Anl;
using weldevia;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace weldeviaanl
{
	public unsafe class AnlInventurEintrag : DorrinexConnectObject,
											 IAnlInventurEintrag
	{
		private ANL.TAnlInventurEintrag* m_pTInventurEintrag;

		public AnlInventurEintrag(ANL.TAnlInventurEintrag* pTEintrag)
		{
			// With the field just cleared, only the AddRefObject branch can run. A failure
			// disposes the base object and rethrows.
			m_pTInventurEintrag = null;
			try
			{
				if (m_pTInventurEintrag != pTEintrag)
				{
					if (m_pTInventurEintrag != null) AnlNative.ReleaseObject((TObject*)m_pTInventurEintrag);
					m_pTInventurEintrag = pTEintrag;
					if (pTEintrag != null) AnlNative.AddRefObject((TObject*)pTEintrag);
				}
				GC.KeepAlive(this);
			}
			catch (Exception)
			{
				base.Dispose(true);
				throw;
			}
		}

		/// <summary>
		/// On Dispose(true) this releases the native reference through Class_Destructor.
		/// </summary>
		private void DisposeManaged()
		{
			Class_Destructor();
		}

		/// <summary>
		/// Nulling the field after release makes repeated calls harmless, because the null check
		/// then skips ReleaseObject.
		/// </summary>
		private void Class_Destructor()
		{
			if (m_pTInventurEintrag != null) AnlNative.ReleaseObject((TObject*)m_pTInventurEintrag);
			m_pTInventurEintrag = null;
		}

		public virtual UInt64 GetEintragKey()
		{
            UInt64 key = AnlNative.InventurEintragGetEintragKey(m_pTInventurEintrag);

			GC.KeepAlive(this);
			return key;
		}

		public virtual Int32 SetEintragKey(UInt64 key)
		{
			Int32 lRetVal = AnlNative.BeginEdit((ANL.TAnlObject*)m_pTInventurEintrag, AnlNative.GetContext((ANL.TAnlObject*)m_pTInventurEintrag));
			if (lRetVal == 0)
			{
				// Unlike the other setters of this class, this one returns the native setter's
				// result, so a nonzero value may come from either BeginEdit or the write itself.
				lRetVal = AnlNative.InventurEintragSetEintragKey(m_pTInventurEintrag, (UInt32)key);
				AnlNative.EndEdit((ANL.TAnlObject*)m_pTInventurEintrag);
			}

			GC.KeepAlive(this);
			return lRetVal;
		}

        public virtual UInt64 GetZugeordnetesWgId()
        {
            UInt64 wgId = AnlNative.InventurEintragGetZugeordnetesWgId(m_pTInventurEintrag);

            GC.KeepAlive(this);
            return (UInt64)wgId;
        }

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual Boolean IsGeprueft()
		{
            Boolean isGeprueft = AnlNative.InventurEintragIsGeprueft(m_pTInventurEintrag);

			GC.KeepAlive(this);
            return isGeprueft;
		}

		public virtual Int32 SetGeprueft([MarshalAs(UnmanagedType.U1)] Boolean geprueft)
		{
			Int32 lRetVal = AnlNative.BeginEdit((ANL.TAnlObject*)m_pTInventurEintrag, AnlNative.GetContext((ANL.TAnlObject*)m_pTInventurEintrag));
			if (lRetVal == 0)
			{
                // The write's own result is dropped, so a return of 0 only means BeginEdit
                // succeeded. The same holds for every setter below this one.
                AnlNative.InventurEintragSetGeprueft(m_pTInventurEintrag, geprueft);
				AnlNative.EndEdit((ANL.TAnlObject*)m_pTInventurEintrag);
			}

			GC.KeepAlive(this);
			return lRetVal;
		}

		public virtual UInt64 GetStandortnummer()
		{
            UInt64 nummer = AnlNative.InventurEintragGetStandortnummer(m_pTInventurEintrag);

			GC.KeepAlive(this);
			return nummer;
		}

		public virtual Int32 SetStandortnummer(UInt64 nummer)
		{
			Int32 lRetVal = AnlNative.BeginEdit((ANL.TAnlObject*)m_pTInventurEintrag, AnlNative.GetContext((ANL.TAnlObject*)m_pTInventurEintrag));
			if (lRetVal == 0)
			{
				// In an unchecked context the cast keeps the low 32 bits, so 4294967296 is written
				// as 0.
				AnlNative.InventurEintragSetStandortnummer(m_pTInventurEintrag, (UInt32)nummer);
				AnlNative.EndEdit((ANL.TAnlObject*)m_pTInventurEintrag);
			}

			GC.KeepAlive(this);
			return lRetVal;
		}

		public virtual Int32 GetMenge()
		{
            Int32 menge = AnlNative.InventurEintragGetMenge(m_pTInventurEintrag);

			GC.KeepAlive(this);
			return menge;
		}

		public virtual Int32 SetMenge(Int32 menge)
		{
			Int32 lRetVal = AnlNative.BeginEdit((ANL.TAnlObject*)m_pTInventurEintrag, AnlNative.GetContext((ANL.TAnlObject*)m_pTInventurEintrag));
			if (lRetVal == 0)
			{
                // The quantity goes through as a signed Int32 with no range check here, so
                // negative values reach the native entry unchanged.
                AnlNative.InventurEintragSetMenge(m_pTInventurEintrag, menge);
				AnlNative.EndEdit((ANL.TAnlObject*)m_pTInventurEintrag);
			}

			GC.KeepAlive(this);
			return lRetVal;
		}

		public virtual InventurEintragStatusEnum GetStatus()
		{
			InventurEintragStatusEnum invenStatus = InventurEintragStatusEnum.EINTRAG_STATUS_AKTIV;
            Int32 status = AnlNative.InventurEintragGetStatus(m_pTInventurEintrag);

			// Codes other than 0 and 1 leave the initial AKTIV value, so an unknown native status
			// reads as active.
			switch (status)
			{
				case 0: invenStatus = InventurEintragStatusEnum.EINTRAG_STATUS_AKTIV;
					break;
				case 1: invenStatus = InventurEintragStatusEnum.EINTRAG_STATUS_GELÖSCHT;
					break;
			}

			GC.KeepAlive(this);
			return invenStatus;
		}

		public virtual Int32 SetStatus(InventurEintragStatusEnum status)
		{
			Int32 aavaStatus = 0;
            Int32 lRetVal = AnlNative.BeginEdit((ANL.TAnlObject*)m_pTInventurEintrag, AnlNative.GetContext((ANL.TAnlObject*)m_pTInventurEintrag));
			if (lRetVal == 0)
			{
				// Because aavaStatus starts at 0, an enum value outside the two cases is written
				// as 0, the active code.
				switch (status)
				{
					case InventurEintragStatusEnum.EINTRAG_STATUS_AKTIV: aavaStatus = 0;	// aktiv
						break;
					case InventurEintragStatusEnum.EINTRAG_STATUS_GELÖSCHT: aavaStatus = 1;	//gelöscht
						break;
				}
				AnlNative.InventurEintragSetStatus(m_pTInventurEintrag, aavaStatus);
				AnlNative.EndEdit((ANL.TAnlObject*)m_pTInventurEintrag);
			}

			GC.KeepAlive(this);
			return lRetVal;
		}

		public virtual UInt64 GetFibukonto()
		{
            UInt64 konto = AnlNative.InventurEintragGetFibukonto(m_pTInventurEintrag);

			GC.KeepAlive(this);
			return konto;
		}

		public virtual Int32 SetFibukonto(UInt64 konto)
		{
			Int32 lRetVal = AnlNative.BeginEdit((ANL.TAnlObject*)m_pTInventurEintrag, AnlNative.GetContext((ANL.TAnlObject*)m_pTInventurEintrag));
			if (lRetVal == 0)
			{
                // The account number is cut to UInt32 like the other numeric setters, and the
                // native result is not returned.
                AnlNative.InventurEintragSetFibukonto(m_pTInventurEintrag, (UInt32)konto);
				AnlNative.EndEdit((ANL.TAnlObject*)m_pTInventurEintrag);
			}

			GC.KeepAlive(this);
			return lRetVal;
		}

		public virtual UInt64 GetAnlagennummer()
		{
            UInt64 nummer = AnlNative.InventurEintragGetAnlagennummer(m_pTInventurEintrag);

			GC.KeepAlive(this);
			return nummer;
		}

		public virtual Int32 SetAnlagennummer(UInt64 nummer)
		{
			Int32 lRetVal = AnlNative.BeginEdit((ANL.TAnlObject*)m_pTInventurEintrag, AnlNative.GetContext((ANL.TAnlObject*)m_pTInventurEintrag));
			if (lRetVal == 0)
			{
				AnlNative.InventurEintragSetAnlagennummer(m_pTInventurEintrag, (UInt32)nummer);
				AnlNative.EndEdit((ANL.TAnlObject*)m_pTInventurEintrag);
			}

			GC.KeepAlive(this);
			return lRetVal;
		}

		public virtual UInt64 GetZusatznummer()
		{
            UInt64 nummer = AnlNative.InventurEintragGetZusatznummer(m_pTInventurEintrag);

			GC.KeepAlive(this);
			return nummer;
		}

		public virtual Int32 SetZusatznummer(UInt64 nummer)
		{
			Int32 lRetVal = AnlNative.BeginEdit((ANL.TAnlObject*)m_pTInventurEintrag, AnlNative.GetContext((ANL.TAnlObject*)m_pTInventurEintrag));
			if (lRetVal == 0)
			{
                AnlNative.InventurEintragSetZusatznummer(m_pTInventurEintrag, (UInt32)nummer);
				AnlNative.EndEdit((ANL.TAnlObject*)m_pTInventurEintrag);
			}

			GC.KeepAlive(this);
			return lRetVal;
		}

		/// <summary>
		/// Both paths end in Class_Destructor, so the native reference is released whether the
		/// object is disposed or finalized; base.Dispose then runs in the finally.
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
