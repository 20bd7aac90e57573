using System;
using WeldeVia.Definitions.Anl;

///////////////////////////////////////////////////////////////////////////////
// Dateiname      : AnlWirtschaftsjahr.cs 
///////////////////////////////////////////////////////////////////////////////
namespace weldeviaanl
{
	using ANL;
	using weldevia;
	using WeldeVia;
	using WeldeVia.Definitions.Anl;

	// --------------------
	// *****   AnlWirtschaftsjahrKlasse   ******
	public partial class AnlWirtschaftsjahr : DorrinexConnectObject, IAnlWirtschaftsjahr
	{

		/// <summary>
		/// Constructor.
		/// </summary>
		public unsafe AnlWirtschaftsjahr(TAnlWj* pTAnlWj)
		{
			// Flags whether the try block finished, so the finally knows to dispose the base after
			// a failure.
			Boolean bContructed = false;
			try
			{
				// Member initialisieren.
				m_FibuZuordnungsVerwaltung = null;
				m_WirtschaftsgutVerwaltung = null;
				m_KostenStellenVerwaltung = null;
				m_KostenTraegerVerwaltung = null;
				m_StandortVerwaltung = null;

				// TAnlWj-Zeiger zuweisen.
				m_pTAnlWj = pTAnlWj;

				// A null fiscal year is allowed; IsFestgeschrieben and Status then report false
				// and Unwichtig.
				if (pTAnlWj != null)
					((TObject*)pTAnlWj)->InkrementiereReferenzzaehlung(); // Referenzzählung des Objekts hochsetzen.

				GC.KeepAlive(this);

				bContructed = true;
			}
			finally
			{
				if (!bContructed)
					base.Dispose(true);
			}
		}

		private void DisposeManaged()
		{
			ReleaseNative();
		}

		/// <summary>
		/// Gibt die Referenz auf das Wirtschaftsjahr frei.
		/// </summary>
		private unsafe void ReleaseNative()
		{
			TAnlWj* pTAnlWj = m_pTAnlWj;
			if (pTAnlWj != null)
				((TObject*)pTAnlWj)->DekrementiereReferenzzaehlung();
			m_pTAnlWj = null;
		}

		/// <summary>
		/// Die Methode liefert true, wenn das Wirtschaftsjahr festgeschrieben ist.
		/// </summary>
		public virtual unsafe bool IsFestgeschrieben
		{
			get
			{
				TAnlWj* pTAnlWj = m_pTAnlWj;
				// Only the status BAS_Beschreibungsdaten_festgeschrieben counts as committed;
				// every other status, and a missing year, gives false.
				if (pTAnlWj != null && pTAnlWj->GibStatus() == ePerStatus.BAS_Beschreibungsdaten_festgeschrieben)
				{
					GC.KeepAlive(this);
					return true;
				}
				return false;
			}
		}
		/// <summary>
		/// Die Methode liefert den Status des Wirtschaftsjahres.
		/// </summary>
		public virtual unsafe StatusWj Status
		{
			get
			{
				TAnlWj* pTAnlWj = m_pTAnlWj;
				// Without a native year the status is Unwichtig, the same value as for any
				// unmapped status.
				if (pTAnlWj == null)
					return StatusWj.Unwichtig;
				ePerStatus iPerStatus = pTAnlWj->GibStatus();
				switch (iPerStatus)
				{
					case ePerStatus.BAS_Primaerverwaltung:
						//EA	Einnahme-Ausgabe-Rechnung
						return StatusWj.EinnahmenAusgabenrechnung;
					case ePerStatus.BAS_Beschreibungsdaten_alles_unsaniert:
						//BV	Buchhalterische Vorbereitung
						return StatusWj.BuchhalterischeVorbereitung;
					case ePerStatus.BAS_Beschreibungsdaten_festgeschrieben:
						//JA	Jahresabschluss-Rechnung
						return StatusWj.Jahresabschlussrechnung;
					// Any status not listed above, including ones added later, maps to Unwichtig.
					default:
						//UW	nicht relevant (unwichtig)
						GC.KeepAlive(this);
						return StatusWj.Unwichtig;
				}
			}
		}
		/// <summary>
		/// Die Methode liefert die Instanz der FiBu-Zuordnungsverwaltung.
		/// </summary>
		public virtual unsafe IAnlFibuZuordnungsVerwaltung FibuZuordnungsVerwaltung
		{
			get
			{
				// The manager is created once and cached; later calls return the same instance
				// bound to this fiscal year.
				if (m_FibuZuordnungsVerwaltung == null)
				{
					m_FibuZuordnungsVerwaltung = new AnlFibuZuordnungsVerwaltung(m_pTAnlWj);
				}
				return m_FibuZuordnungsVerwaltung;
			}
		}
		/// <summary>
		/// Die Methode liefert die Instanz der Wirtschaftsgutverwaltung.
		/// </summary>
		public virtual unsafe IWirtschaftsgutVerwaltung WirtschaftsgutVerwaltung
		{
			get
			{
				if (m_WirtschaftsgutVerwaltung == null)
				{
					m_WirtschaftsgutVerwaltung = new WirtschaftsgutVerwaltung(m_pTAnlWj);
				}
				return m_WirtschaftsgutVerwaltung;
			}
		}

		/// <summary>
		/// Die Methode liefert die Instanz der Standortverwaltung.
		/// </summary>
		public virtual unsafe IAnlStandortVerwaltung StandortVerwaltung
		{
			get
			{
				if (m_StandortVerwaltung == null)
				{
					// Created on first access and then reused, so all callers share one location
					// manager and its reference on the fiscal year.
					m_StandortVerwaltung = new AnlStandortVerwaltung(m_pTAnlWj);
				}
				return m_StandortVerwaltung;
			}
		}
		/// <summary>
		/// Methode liefert die Inventurverwaltung.
		/// </summary>
		/// <returns>IAnlInventurVerwaltung</returns>
		public virtual unsafe IAnlInventurVerwaltung GetInventurVerwaltung()
		{
			// Unlike the other managers this one is not cached; each call returns a new instance
			// the caller has to dispose.
			return new AnlInventurverwaltung(m_pTAnlWj);
		}

		/// <summary>
		/// Methode schließt den Jahresabschluss des Wirtschaftsjahres endgültig ab.
		/// </summary>
		/// <returns>Statuscode</returns>
		public unsafe Int32 JahresabschlussEndgueltig()
		{
			// false is passed through unchanged; the return value is the native status code, or -1
			// without a year.
			TAnlWj* pTAnlWj = m_pTAnlWj;
			if (pTAnlWj == null)
				return -1;
			Int32 iRet = pTAnlWj->JahresabschlussEndgueltig(false);
			GC.KeepAlive(this);
			return iRet;
		}
		/// <summary>
		/// Destruktor.
		/// </summary>
		protected override void Dispose(Boolean bDestructing)
		{
			// The disposing branch runs managed cleanup before the base dispose; the finalizer
			// branch only releases the native reference.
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

		#region Old Stuff :-)

		private unsafe TAnlWj* m_pTAnlWj;
		private AnlFibuZuordnungsVerwaltung m_FibuZuordnungsVerwaltung; // Verwaltung aller FibuZuordnungen
		private WirtschaftsgutVerwaltung m_WirtschaftsgutVerwaltung; // Verwaltung aller WGs
		private AnlKostVerwaltung m_KostenStellenVerwaltung; // Verwaltung aller Kostenstellen
		private AnlKostVerwaltung m_KostenTraegerVerwaltung; // Verwaltung aller Kostenträger
		private AnlStandortVerwaltung m_StandortVerwaltung; // Verwaltung aller Standorte

		#endregion
	}
}
