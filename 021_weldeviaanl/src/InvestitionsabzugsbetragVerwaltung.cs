/*
 * Exposes the investment deduction (IAB) records of a project through a native management object.
 * GetAnzahlIABs reads the record count from that object. Filter returns the stored filter, which
 * AnlProject compares with Equals to decide whether its cached instance can be reused. On dispose,
 * both branches reach ReleaseNative before calling the base Dispose.
 */
using System;
using WeldeVia.Definitions.Anl;

///////////////////////////////////////////////////////////////////////////////
// Dateiname      : InvestitionsabzugsbetragVerwaltung.cs 
// Beschreibung : Verwaltungsklasse für die InvestitionsabzugsbetragVerwaltung
///////////////////////////////////////////////////////////////////////////////
namespace weldeviaanl
{
	using System.Dynamic;
	using unsigned = System.UInt32;
	using weldevia;
	using WeldeVia;
	using WeldeVia.Definitions.Anl;

	/// <summary>
	/// Verwaltung für das InvestitionsabzugsbetragVerwaltung
	/// </summary>
	public partial class InvestitionsabzugsbetragVerwaltung : DorrinexConnectObject, IInvestitionsabzugsbetragVerwaltung
	{

		private void DisposeManaged()
		{
			ReleaseNative();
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


		#region IInvestitionsabzugsbetragVerwaltung Members

		/// <summary>
		///  ermittelt die Anzahl der IAB-Datensätze im Projekt.
		/// </summary>
		/// <returns></returns>
		public virtual unsafe uint GetAnzahlIABs()
		{
			// KeepAlive keeps this object from being finalized while the native count call is
			// still running.
			uint uiRet = m_pIABVerwaltung->GibAnzahl();
			GC.KeepAlive(this);
			return uiRet;
		}

		/// <summary>
		/// When this filter differs from a newly requested one, AnlProject.GetIABVerwaltung builds
		/// a new instance and does not reuse this one.
		/// </summary>
		public  IABFilter Filter {
			get
			{
				return _filter;
			}
		}
		#endregion
		#region Old Stuff :-)
		private IABFilter _filter;
		protected unsafe TAnlProjectImp* m_pTAnlProjekt;
		protected unsafe ANL.AnlInvestitionsabzugsbetragVerwaltung* m_pIABVerwaltung;
		#endregion
	}
}
