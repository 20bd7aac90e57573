/*
 * Wraps one native FibuBelegI pointer as a managed booking object and exposes its state as
 * properties. The constructor takes its own reference on the document with AddRef. Dispose,
 * through CleanUpManaged or CleanUpUnmanaged, releases the access object and then the document,
 * and nulls both fields, so a second cleanup finds nulls and releases nothing. Some origin tests
 * read the native booking directly; others compare the Herkunft property with the managed origin
 * enum, onto which ConvertHerkunft maps native origin values.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Dorrinex;
using Dorrinex.CLI;
using Dorrinex.CLI.Base;
using weldevia;

namespace talrolio
{
	public partial class Buchung : DorrinexConnectObject, WeldeVia.Definitions.Fibu.IBuchung
	{
		/// <summary>
		/// Counted reference to the native document. Null is allowed and makes IsFestgeschrieben
		/// and IsSmartBuchenBuchung return false.
		/// </summary>
		protected unsafe FibuBelegI* m_pTFibuBeleg;

		/// <summary>
		/// Set to null by the constructor. Cleanup still releases it if it has been filled in by
		/// then.
		/// </summary>
		protected unsafe TBuchungsAccess* m_pTBuAccess;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public unsafe Buchung(FibuBelegI* pTFibuBeleg)
		{
			// Stays false if anything in the try throws, so the finally block disposes the base
			// part of the half-built object.
			bool flag = false;
			try
			{
				m_pTFibuBeleg = pTFibuBeleg;
				if (pTFibuBeleg != null)
				{
					// The wrapper holds its own reference, balanced by the Release in
					// CleanUpUnmanaged; the caller keeps its own.
					NativeApi.AddRef(pTFibuBeleg);
				}
				m_pTBuAccess = null;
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

		private unsafe void CleanUpUnmanaged()
		{
			FibuBelegI* pTFibuBeleg;
			// Releases the access object first, then the document. Nulling each field makes a
			// repeated call do nothing.
			TBuchungsAccess* pTBuAccess = m_pTBuAccess;
			if (pTBuAccess != null)
			{
				NativeApi.Release(pTBuAccess);
			}
			m_pTBuAccess = null;
			pTFibuBeleg = m_pTFibuBeleg;
			if (pTFibuBeleg != null)
			{
				NativeApi.Release(pTFibuBeleg);
			}
			m_pTFibuBeleg = null;
		}

		private void CleanUpManaged()
		{
			CleanUpUnmanaged();
		}

		public virtual unsafe bool IsFestgeschrieben
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				global::Buchung* pBuchung;
				FibuBelegI* pTFibuBeleg;
				bool result = false;
				// Reads through two pointers, document then its booking, and either being null
				// yields false. Otherwise the result is true only when the native Herkunft field
				// equals 2; for example, Herkunft 0 gives false.
				pTFibuBeleg = m_pTFibuBeleg;
				if (pTFibuBeleg != null)
				{
					pBuchung = pTFibuBeleg->m_pBuchung;
					if (pBuchung != null)
					{
						result = pBuchung->Herkunft == 2;
					}
				}
				// Keeps the wrapper reachable until the native reads are done, so its finalizer
				// cannot release the document in between.
				GC.KeepAlive(this);
				return result;
			}
		}

		public virtual bool IsAnlAfaBuchung
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return Herkunft == WeldeVia.Definitions.Fibu.Buchungsherkunft.ANLAGEN_ABSCHREIBUNGEN;
			}
		}

		public virtual bool IsLohnBuchung
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return Herkunft == WeldeVia.Definitions.Fibu.Buchungsherkunft.LOHN_UND_GEHALT;
			}
		}

		public virtual unsafe bool IsSmartBuchenBuchung
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// True only when a document is present and the native check agrees. With no
				// document the result is false and no native call is made.
				FibuBelegI* pTFibuBeleg = m_pTFibuBeleg;
				if (pTFibuBeleg != null && NativeApi.IsSmartBuchen(pTFibuBeleg))
				{
					GC.KeepAlive(this);
					return true;
				}
				return false;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static WeldeVia.Definitions.Fibu.Buchungsherkunft ConvertHerkunft(eBuchungsherkunft eBuchHerkunft)
		{
			// Maps each listed native origin one-to-one onto the managed enum. For example,
			// eBH_LohnUndGehalt becomes LOHN_UND_GEHALT, the value IsLohnBuchung compares against.
			switch (eBuchHerkunft)
			{
			case eBuchungsherkunft.eBH_FIBU_Neu:
				return WeldeVia.Definitions.Fibu.Buchungsherkunft.FIBU_NEU;
			case eBuchungsherkunft.eBH_FIBU_Geaendert:
				return WeldeVia.Definitions.Fibu.Buchungsherkunft.FIBU_GEAENDERT;
			case eBuchungsherkunft.eBH_Anfangsbestaende:
				return WeldeVia.Definitions.Fibu.Buchungsherkunft.ANFANGSBESTAENDE;
			case eBuchungsherkunft.eBH_Jahresabschluss:
				return WeldeVia.Definitions.Fibu.Buchungsherkunft.JAHRESABSCHLUSS;
			case eBuchungsherkunft.eBH_KostenModul:
				return WeldeVia.Definitions.Fibu.Buchungsherkunft.KOSTENMODUL;
			case eBuchungsherkunft.eBH_LohnUndGehalt:
				return WeldeVia.Definitions.Fibu.Buchungsherkunft.LOHN_UND_GEHALT;
			case eBuchungsherkunft.eBH_AnlagenAbschreibungen:
				return WeldeVia.Definitions.Fibu.Buchungsherkunft.ANLAGEN_ABSCHREIBUNGEN;
			case eBuchungsherkunft.eBH_Umwertungen:
				return WeldeVia.Definitions.Fibu.Buchungsherkunft.UMWERTUNGEN;
			case eBuchungsherkunft.eBH_SEPA_Ueberweisung:
				return WeldeVia.Definitions.Fibu.Buchungsherkunft.SEPA_UEBERWEISUNG;
			case eBuchungsherkunft.eBH_BankumsatzVerbucht:
				return WeldeVia.Definitions.Fibu.Buchungsherkunft.BANKUMSATZ_VERBUCHT;
			case eBuchungsherkunft.eBH_SmartBooking:
				return WeldeVia.Definitions.Fibu.Buchungsherkunft.SMART_BOOKING;
			// Any unlisted native value maps to NIX instead of throwing.
			default:
				return WeldeVia.Definitions.Fibu.Buchungsherkunft.NIX;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Both paths run the same native cleanup. The finally makes base disposal run even
			// when a release throws, and the flag tells the base whether it runs from Dispose or
			// from the finalizer.
			if (disposing)
			{
				try
				{
					CleanUpManaged();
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
					CleanUpUnmanaged();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
