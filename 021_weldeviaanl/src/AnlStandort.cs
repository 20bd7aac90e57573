using System;
using System.Runtime.ExceptionServices;
using WeldeVia.Definitions.Anl;

///////////////////////////////////////////////////////////////////////////////
// Dateiname      : AnlStandort.cs 
///////////////////////////////////////////////////////////////////////////////
namespace weldeviaanl
{
	using unsigned = System.UInt32;
	using AnlStandortNummer = System.UInt64;
	using ANL;
	using weldevia;
	using WeldeVia;
	using WeldeVia.Definitions.Anl;

	// --------------------
	// *****   AnlStandortKlasse   ******
	public partial class AnlStandort : DorrinexConnectObject, IAnlStandort
	{

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="pTStandort"> Standort.		 </param>
		public unsafe AnlStandort(TAnlStandort* pTStandort)
		{
			Boolean  bContructed = false;
			try
			{
				// TAnlObject-Zeiger zuweisen
				m_pTStandort = pTStandort;		// Der jeweilige Standortzeiger.

				// A null pointer is accepted and stored as is; the wrapper then holds no
				// reference, but Nummer and the parent accessors dereference it without a check.
				if (pTStandort != null)
					((TObject*)pTStandort)->InkrementiereReferenzzaehlung(); // Referenzzählung der Objekts hochsetzen.

				GC.KeepAlive(this);
				bContructed = true;
			}
			finally
			{
				// If construction throws, the base is disposed so nothing is left half-built.
				if (!bContructed)
					base.Dispose(true);
			}
		}

		private void DisposeManaged()
		{
			ReleaseNative();
		}

		/// <summary>
		/// Gibt die Referenz auf den Standort frei.
		/// </summary>
		private unsafe void ReleaseNative()
		{
			// The reference taken in the constructor is given back exactly once, because the field
			// is nulled afterwards.
			TAnlStandort* pTStandort = m_pTStandort;
			if (pTStandort != null)
				((TObject*)pTStandort)->DekrementiereReferenzzaehlung();
			m_pTStandort = null;
		}

		/// <summary>
		/// Destruktor.
		/// </summary>
		protected override void Dispose(Boolean bDestructing)
		{
			if (bDestructing)
			{
				try
				{
					DisposeManaged();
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
					ReleaseNative();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
		#region ::IAnlStandort::
		#region Implementation of IAnlStandort

		/// <summary>
		/// Die Methode liefert die Standortnummer.
		/// </summary>
		/// <value></value>
		public virtual unsafe UInt64 Nummer
		{
			get
			{
				UInt64 uiNummer = m_pTStandort->GibStandortNummer();

				GC.KeepAlive(this);
				return uiNummer;
			}
		}
		/// <summary>
		/// Gibt die Nummer des Übergeordneten Standorts zurück oder 0 falls kein übergeordneter Standort gesetzt ist.
		/// </summary>
		/// <returns>AnlStandortNummer</returns>
		public virtual unsafe UInt64 GetParentStandort()
		{
			UInt64 uiStandort = m_pTStandort->GibUebergeordnetenStandort();

			GC.KeepAlive(this);
			return uiStandort;
		}

		/// <summary>
		/// Setzt den übergeordneten Standort
		/// </summary>
		/// <param name="standort">AnlStandortNummer: Nummer des übergeordneten Standorts</param>
		/// <returns>Int32: Rückgabewert</returns>
		public virtual unsafe Int32 SetParentStandort(UInt64 standort)
		{
			TAnlStandort* pTStandort = m_pTStandort;
			TAnlContext* pContext = GetContext();
			// The change must be prepared against the context first; a nonzero result skips the
			// update and is returned unchanged.
			Int32 iRet = ((TAnlObject*)pTStandort)->BereiteAenderungVor(pContext);
			if (iRet == 0)
			{
				// The 64-bit location number is narrowed to 32 bits, so values above 4294967295
				// lose their upper bits.
				iRet = m_pTStandort->SetzeUebergeordnetenStandort((uint)standort);
				// Carry-forward into following years runs before the object is written, and runs
				// even if setting the parent returned an error code.
				VortragenInFolgeJahre();
				((TAnlObject*)m_pTStandort)->SchreibePerObjekt();
			}
			GC.KeepAlive(this);
			return iRet;
		}
		#endregion
		#endregion


		#region Old Stuff :-)
		/// <summary>
		/// Der jeweilige Standortzeiger.
		/// </summary>
		private unsafe TAnlStandort* m_pTStandort; // TAnlStandort-Zeiger.
		#endregion
	}
}
