/*
 * Wraps a native company, its data and its context pointer behind ILohnFirma. Most getters read
 * m_pFirma and call the matching Module1 function when it is non-null. Otherwise they return a
 * fixed default: 0, false, or 3 for GetTagBescheinigungLfz. GC.KeepAlive keeps the wrapper
 * reachable until the native call has returned. The A1 upload setter and SetMeldungenSofortSenden
 * follow their change with SetDbProdChanged on the int at byte offset 68. Disposal runs
 * ReleaseUnmanaged and then the base Dispose. The native pointers are released and zeroed only
 * while Module1.GetCurrentBOManager is non-null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using weldevia;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Lohn;
using weldevialohn;

namespace weldevialohn
{
	public unsafe partial class FirmaImpl : DorrinexConnectObject, ILohnFirma
	{
		/// <summary>
		/// Native company. Each getter tests it for null before calling Module1, and
		/// ReleaseUnmanaged releases and zeroes it.
		/// </summary>
		protected LohnFirma* m_pFirma;

		/// <summary>
		/// Native company data. Within this class only ReleaseUnmanaged touches it.
		/// </summary>
		protected LohnFirmaDaten* m_pDaten;

		protected TBaseContext* m_pContext;

		/// <summary>
		/// Backs TeilnahmeInsolvenzgeldumlage, which returns it without consulting the native
		/// company.
		/// </summary>
		protected bool m_TeilnahmeInsolvenzgeldumlage;

		/// <summary>
		/// Releases the company, its data and the context in that order, zeroing each field. A
		/// second call therefore finds null pointers and releases nothing. If GetCurrentBOManager
		/// returns null, nothing is released and all three pointers keep their values.
		/// </summary>
		private void ReleaseUnmanaged()
		{
			FirmaImpl firmaImpl = this;
			LohnFirma* ptr;
			LohnFirmaDaten* pDaten;
			TBaseContext* ptr2;
			if (Module1.GetCurrentBOManager()!=null)
			{
				ptr = firmaImpl.m_pFirma;
                if (ptr!=null)
				{
					Module1.TObject_Release((TObject*)ptr);
				}
                // Zeroing after release sends later getters down their null-pointer default path
                // instead of into a released object.
                firmaImpl.m_pFirma = (LohnFirma*)0;
				pDaten = firmaImpl.m_pDaten;
                if (pDaten!=null)
				{
					Module1.TObject_Release((TObject*)pDaten);
				}
				firmaImpl.m_pDaten = (LohnFirmaDaten*)0;
				ptr2 = firmaImpl.m_pContext;
				// The context is passed to Module1.hpa before it is released with TObject_Release, and this
				// order is kept. The field is read again afterwards instead of reusing ptr2.
				if (ptr2!=null)
				{
					Module1.hpa(ptr2);
					ptr2 = firmaImpl.m_pContext;
					if (ptr2!=null)
					{
						Module1.TObject_Release((TObject*)ptr2);
					}
					firmaImpl.m_pContext = (TBaseContext*)0;
				}
			}
		}

		private void DisposeManagedResources()
		{
			ReleaseUnmanaged();
		}

		public virtual int GetFirmNr()
		{
			LohnFirma* ptr = m_pFirma;
			if (ptr!=null)
			{
				// The native unsigned number is cast to int. A value such as 3000000000 would come
				// back as -1294967296.
				uint num = Module1.GetFirmNr(ptr);
				GC.KeepAlive(this);
				return (int)num;
			}
			GC.KeepAlive(this);
			return 0;
		}

		public virtual string GetISO3Laenderkennzeichen()
		{
			// Delegates to GetLaenderkennzeichen and maps its result with
			// LohnGlobal.GetISO3Laenderkennzeichen. This method reads no native pointer itself.
			string iSO3Laenderkennzeichen = LohnGlobal.GetISO3Laenderkennzeichen(GetLaenderkennzeichen());
			GC.KeepAlive(this);
			return iSO3Laenderkennzeichen;
		}

		/// <summary>
		/// Two instances are equal when Module1.GetFirmaNr gives the same value for both native companies.
		/// An object of any other type is never equal.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
            FirmaImpl firmaImpl = obj as FirmaImpl;
			if ((object)firmaImpl != null)
			{
				if (Module1.GetFirmaNr(firmaImpl.m_pFirma) == Module1.GetFirmaNr(m_pFirma))
				{
					GC.KeepAlive(this);
					return true;
				}
				return false;
			}
			return false;
		}

		/// <summary>
		/// Hashes the same Module1.GetFirmaNr value that Equals compares, so equal instances
		/// produce equal hash codes.
		/// </summary>
		public override int GetHashCode()
		{
			int result = Module1.GetFirmaNr(m_pFirma).GetHashCode();
			GC.KeepAlive(this);
			return result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool IsHybridActivated()
		{
			LohnFirma* ptr = m_pFirma;
			if (ptr != null)
			{
				bool result = Module1.IsHybridActivated(ptr);
				GC.KeepAlive(this);
				return result;
			}
			GC.KeepAlive(this);
			return false;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool HasHybridLohn()
		{
			LohnFirma* ptr = m_pFirma;
			if (ptr != null)
			{
				bool result = Module1.HasHybridLohn(ptr);
				GC.KeepAlive(this);
				return result;
			}
			GC.KeepAlive(this);
			return false;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool HasHiddenPZ()
		{
			LohnFirma* ptr = m_pFirma;
			if (ptr != null)
			{
				bool flag;
				// When ibo returns false, the answer comes from ibn alone. Otherwise the result is
				// true if ibm is true or ibl is 3 or more. For example, ibm false with ibl 2 gives
				// false, and ibl 3 gives true.
				if (!Module1.ibo())
				{
					bool result = Module1.ibn(ptr);
					GC.KeepAlive(this);
					return result;
				}
				if (!Module1.ibm(ptr) && Module1.ibl(ptr) < 3)
				{
					flag = false;
				}
				else
				{
					flag = true;
				}
				GC.KeepAlive(this);
				return flag;
			}
			GC.KeepAlive(this);
			return false;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool HaseAUDirekt()
		{
			LohnFirma* ptr = m_pFirma;
			if (ptr != null)
			{
				bool result = Module1.HaseAUDirekt(ptr);
				GC.KeepAlive(this);
				return result;
			}
			GC.KeepAlive(this);
			return false;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool HaseDokumente()
		{
			LohnFirma* ptr = m_pFirma;
			if (ptr != null)
			{
				bool result = Module1.HaseDokumente(ptr);
				GC.KeepAlive(this);
				return result;
			}
			GC.KeepAlive(this);
			return false;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool DoSendADSMessages()
		{
			LohnFirma* ptr = m_pFirma;
			if (ptr != null)
			{
				bool result = Module1.DoSendADSMessages(ptr);
				GC.KeepAlive(this);
				return result;
			}
			GC.KeepAlive(this);
			return false;
		}

		public virtual void SetTestmandant(int testArt)
		{
			LohnFirma* ptr = m_pFirma;
			if (ptr != null)
			{
				// The int passes through unchanged as LohnFirma.ArtTestmandant. GetTestmandant
				// casts the enum back to int, so the same number round-trips.
				Module1.SetTestmandant(ptr, (LohnFirma.ArtTestmandant)testArt);
			}
			GC.KeepAlive(this);
		}

		public virtual int GetTestmandant()
		{
			LohnFirma* ptr = m_pFirma;
			if (ptr != null)
			{
				LohnFirma.ArtTestmandant artTestmandant = Module1.GetTestmandant(ptr);
				GC.KeepAlive(this);
				return (int)artTestmandant;
			}
			GC.KeepAlive(this);
			return 0;
		}

		public virtual List<IPersonalVersion> GetLastPersonalVersionen(DateTime monat, out bool nichtabgerechnete, out string text)
		{
			// Passes 0 as the selector, while GetFirstPersonalVersionen passes 1 to the same
			// method. Both out values come straight from GetPersonalVersionen.
			return GetPersonalVersionen(monat, 0, out nichtabgerechnete, out text);
		}

		public virtual List<IPersonalVersion> GetFirstPersonalVersionen(DateTime monat, out bool nichtabgerechnete, out string text)
		{
			return GetPersonalVersionen(monat, 1, out nichtabgerechnete, out text);
		}

		public virtual IPersonalVersion GetPersonalVersion(IntPtr pointer)
		{
			// Each call creates a new PersonalVersionImpl. Two calls with the same pointer give
			// two separate wrapper instances.
			return new PersonalVersionImpl(pointer);
		}

		public virtual System.Data.DataTable GetA1Einsatzorte()
		{
			// Forwards to the bool overload with false.
			return GetA1Einsatzorte(false);
		}

		public virtual int GetA1Schriftwechsel()
		{
			LohnFirma* ptr = m_pFirma;
			if (ptr != null)
			{
				int result = Module1.GetA1Schriftwechsel(ptr);
				GC.KeepAlive(this);
				return result;
			}
			GC.KeepAlive(this);
			return 0;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool IstHybridA1StammdatenUploadDurchgefuert()
		{
			LohnFirma* ptr = m_pFirma;
			if (ptr != null)
			{
				bool result = Module1.IstHybridA1StammdatenUploadDurchgefuert(ptr);
				GC.KeepAlive(this);
				return result;
			}
			GC.KeepAlive(this);
			return false;
		}

		public virtual void SetHybridA1StammdatenUploadDurchgefuert([MarshalAs(UnmanagedType.U1)] bool durchgefuert)
		{
			LohnFirma* ptr = m_pFirma;
            // After the flag changes, Module1.SetDbProdChanged is called with the int stored at byte offset 68
            // of the company. SetMeldungenSofortSenden and GetPersonalSperrlisteManager read the
            // same offset.
            if (ptr!=null)
			{
				Module1.SetHybridA1StammdatenUploadDurchgefuert(ptr, durchgefuert);
				Module1.SetDbProdChanged(*(int*)((byte*)m_pFirma + 68), false);
			}
			GC.KeepAlive(this);
		}

		public virtual bool TeilnahmeInsolvenzgeldumlage
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_TeilnahmeInsolvenzgeldumlage;
			}
		}

		public virtual int GetGroessenklasseZahlstelle()
		{
			LohnFirma* ptr = m_pFirma;
			if (ptr != null)
			{
				int result = Module1.GetGroessenklasseZahlstelle(ptr);
				GC.KeepAlive(this);
				return result;
			}
			GC.KeepAlive(this);
			return 0;
		}

		public virtual int GetTagBescheinigungLfz()
		{
			LohnFirma* ptr = m_pFirma;
			if (ptr != null)
			{
				int result = Module1.GetFirmaTagBescheinigungLfz(ptr);
				GC.KeepAlive(this);
				return result;
			}
			GC.KeepAlive(this);
			// With no company this returns 3 rather than 0, unlike the other int getters in this
			// class.
			return 3;
		}

		public virtual int GetA1Rechtsform()
		{
			LohnFirma* ptr = m_pFirma;
			if (ptr != null)
			{
				int result = Module1.GetA1Rechtsform(ptr);
				GC.KeepAlive(this);
				return result;
			}
			GC.KeepAlive(this);
			return 0;
		}

		public virtual int GetA1Wirtschaftssektor()
		{
			LohnFirma* ptr = m_pFirma;
			if (ptr != null)
			{
				int result = Module1.GetA1Wirtschaftssektor(ptr);
				GC.KeepAlive(this);
				return result;
			}
			GC.KeepAlive(this);
			return 0;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool GetA1Umsatz()
		{
			LohnFirma* ptr = m_pFirma;
			if (ptr != null)
			{
				bool result = Module1.GetA1Umsatz(ptr);
				GC.KeepAlive(this);
				return result;
			}
			GC.KeepAlive(this);
			return false;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool GetA1Arbeitnehmer()
		{
			LohnFirma* ptr = m_pFirma;
			if (ptr != null)
			{
				bool result = Module1.GetA1Arbeitnehmer(ptr);
				GC.KeepAlive(this);
				return result;
			}
			GC.KeepAlive(this);
			return false;
		}

		public virtual int GetBaugewerbe()
		{
			LohnFirma* ptr = m_pFirma;
			if (ptr != null)
			{
				// The native ushort widens to int without a sign change, so results range from 0
				// to 65535.
				ushort num = Module1.GetBaugewerbe(ptr);
				GC.KeepAlive(this);
				return num;
			}
			GC.KeepAlive(this);
			return 0;
		}

		/// <summary>
		/// Each HauptMeldearten value maps to a fixed numeric code passed to Module1.SetMeldungSofortSenden; for
		/// example, STERSTA maps to 1100. An enum value with no case here changes nothing, but SetDbProdChanged
		/// is still called afterwards.
		/// </summary>
		public virtual void SetMeldungenSofortSenden(HauptMeldearten art, [MarshalAs(UnmanagedType.U1)] bool senden)
		{
			LohnFirma* ptr = m_pFirma;
            if (ptr!=null)
			{
				switch (art)
				{
				// The codes do not follow enum order. For example, EDSTAMM sends 2024 while EDLOHN
				// sends 2023.
				case HauptMeldearten.STERSTA:
					Module1.SetMeldungSofortSenden(ptr, 1100, senden);
					break;
				case HauptMeldearten.BGBEZA:
					Module1.SetMeldungSofortSenden(ptr, 1200, senden);
					break;
				case HauptMeldearten.STERAA:
					Module1.SetMeldungSofortSenden(ptr, 1300, senden);
					break;
				case HauptMeldearten.ZVSTAMM:
					Module1.SetMeldungSofortSenden(ptr, 1500, senden);
					break;
				case HauptMeldearten.SVSTMM:
					Module1.SetMeldungSofortSenden(ptr, 1700, senden);
					break;
				case HauptMeldearten.SVBEIT:
					Module1.SetMeldungSofortSenden(ptr, 1900, senden);
					break;
				case HauptMeldearten.SVABGM:
					Module1.SetMeldungSofortSenden(ptr, 1910, senden);
					break;
				case HauptMeldearten.EDSTAMM:
					Module1.SetMeldungSofortSenden(ptr, 2024, senden);
					break;
				case HauptMeldearten.EDLOHN:
					Module1.SetMeldungSofortSenden(ptr, 2023, senden);
					break;
				case HauptMeldearten.EDAAB:
					Module1.SetMeldungSofortSenden(ptr, 2020, senden);
					break;
				case HauptMeldearten.EDABGM:
					Module1.SetMeldungSofortSenden(ptr, 2070, senden);
					break;
				case HauptMeldearten.EDABT:
					Module1.SetMeldungSofortSenden(ptr, 2080, senden);
					break;
				case HauptMeldearten.MSTERSTA:
					Module1.SetMeldungSofortSenden(ptr, 1400, senden);
					break;
				case HauptMeldearten.MSTERAA:
					Module1.SetMeldungSofortSenden(ptr, 1401, senden);
					break;
				case HauptMeldearten.DSTAMM:
					Module1.SetMeldungSofortSenden(ptr, 1800, senden);
					break;
				case HauptMeldearten.FINKZ:
					Module1.SetMeldungSofortSenden(ptr, 1924, senden);
					break;
				case HauptMeldearten.KZBLOHN:
					Module1.SetMeldungSofortSenden(ptr, 2001, senden);
					break;
				case HauptMeldearten.KZGLOHN:
					Module1.SetMeldungSofortSenden(ptr, 2000, senden);
					break;
				}
				Module1.SetDbProdChanged(*(int*)((byte*)m_pFirma + 68), false);
			}
			GC.KeepAlive(this);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool GetEnergiepreispauschale2022Beruecksichtigen()
		{
			LohnFirma* ptr = m_pFirma;
			// Starts at false so that a missing company yields false. GC.KeepAlive then runs on
			// both paths after the native call.
			bool result = false;
            if (ptr!=null)
			{
				result = Module1.GetEnergiepreispauschale2022(ptr);
			}
			GC.KeepAlive(this);
			return result;
		}

		public virtual ILohnFirmaSperrlisteManager GetPersonalSperrlisteManager(string benutzerName)
		{
			LohnFirma* ptr = m_pFirma;
            // A manager is created only when the company exists and the int at offset 68 is
            // non-zero. Otherwise null is returned, and callers must handle it.
            if (ptr!=null && *(int*)((byte*)ptr + 68)!=0)
			{
				GC.KeepAlive(this);
				// The manager gets the same raw m_pFirma pointer that this wrapper releases and
				// zeroes in ReleaseUnmanaged.
				return new FirmaSperrlisteManager(m_pFirma, benutzerName);
			}
			return null;
		}

		/// <summary>
		/// Whichever way disposing is set, both branches end in ReleaseUnmanaged. base.Dispose runs
		/// in a finally block, so the base still disposes if the native release throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeManagedResources();
					return;
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
			try
			{
				ReleaseUnmanaged();
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
	}
}
