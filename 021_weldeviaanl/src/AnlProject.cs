using System;
using System.Collections.Generic;
using WeldeVia.Definitions.Anl;

///////////////////////////////////////////////////////////////////////////////
// Dateiname      : AnlProject.cs 
///////////////////////////////////////////////////////////////////////////////
namespace weldeviaanl
{
    using System.Runtime.CompilerServices;
    using unsigned = System.UInt32;
    using TAnlDatum = System.UInt32;
    using TAnlJahr = System.Int32;
    using ANL;
    using weldevia;
    using WeldeVia;
    using WeldeVia.Definitions;
    using WeldeVia.Definitions.Anl;

	// --------------------
	// *****   AnlProjectKlasse   ******
	public partial class AnlProject : DorrinexConnectObject, IAnlProject
	{

		/// <summary>
		/// Sucht im Cache das Wirtschaftsjahr, in dem das angegebene Datum liegt.
		/// </summary>
		private IAnlWirtschaftsjahr FindWJFromCache(DateTime dateInWj)
		{
			// The first fiscal year whose span contains the date wins; both ends are inclusive,
			// and null means none matched.
			IAnlWirtschaftsjahr wjGefunden = null;
			foreach (IAnlWirtschaftsjahr wj in m_WirtschaftsjahrCache)
			{
				// Begin and end are both inclusive, so a date exactly on the last day of one year
				// and the first day of the next finds the earlier year if it comes first in the
				// cache.
				if (wj.Beginn <= dateInWj && wj.Ende >= dateInWj)
				{
					wjGefunden = wj;
					break;
				}
			}
			GC.KeepAlive(this);
			return wjGefunden;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public unsafe AnlProject()
		{
			Boolean bContructed = false;
			try
			{
				// TAnlProject-Zeiger
				m_pTAnlProject = null;

				// TAnlWJahre. Das Objekt wird bei Open zugewiesen.
				m_pTAnlWJahre = null;

				// Lokalen Cache vorbereiten.
				m_pIABVerwaltung = null;
				// The trash flag is only meaningful once an IAB manager exists; false here is just
				// the starting value.
				m_bIABVerwaltungPapierkorb = false;
				m_FoerderGeberVerwaltung = null;

				// Cache leeren.
				m_WirtschaftsjahrCache = new List<IAnlWirtschaftsjahr>();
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
		/// Gibt die Referenzen auf Projekt und Wirtschaftsjahre frei.
		/// </summary>
		private unsafe void ReleaseNative()
		{
			// The project and fiscal year set are released independently; each field is nulled so
			// a repeated release does nothing.
			TAnlProjectImp* pTAnlProject = m_pTAnlProject;
			if (pTAnlProject != null)
				((TObject*)pTAnlProject)->DekrementiereReferenzzaehlung();
			m_pTAnlProject = null;

			TAnlWJahre* pTAnlWJahre = m_pTAnlWJahre;
			if (pTAnlWJahre != null)
				((TObject*)pTAnlWJahre)->DekrementiereReferenzzaehlung();
			m_pTAnlWJahre = null;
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


		#region ::IAnlProject::
		#region Implementation of IAnlProject

		/// <summary>
		/// Die Methode liefert, ob das Projekt abstrakt ist.
		/// </summary>
		public virtual bool IsAbstract
		{
			get
			{
				return false;
			}
		}
		/// <summary>
		/// Die Methode liefert den Projektnamen.
		/// </summary>
		public virtual string ProjektName
		{
			get
			{
				// Name and short name are the same fixed value for this subject area.
				return "Anl";
			}
		}
		/// <summary>
		/// Die Methode liefert das Projektkuerzel.
		/// </summary>
		public virtual string ProjektKuerzel
		{
			get
			{
				return "Anl";
			}
		}
		/// <summary>
		/// Die Methode liefert die Projekt_ID.
		/// </summary>
		public virtual ProjektSachgebiet ProjectID
		{
			get
			{
				return ProjektSachgebiet.Anl;
			}
		}
		/// <summary>
		/// Die Methode liefert das Veranlagungsjahr.
		/// </summary>
		public virtual Int32 Veranlagungsjahr
		{
			get
			{
				// Das Veranlagungsjahr hat im Sachgebiet Anl keine Bedeutung
				return 0;
			}
		}
		/// <summary>
		/// Die Methode liefert die Anzahl der Wirtschaftsjahre.
		/// </summary>
		public virtual unsafe Int32 AnzahlWJ
		{
			get
			{
				Int32 iRet = 0;
				// Without an open project the count is 0 rather than an error.
				if (m_pTAnlProject != null)
				{
					// GetTAnlWJahre is called only when a project is open.
					iRet = GetTAnlWJahre()->GibWJAnzahl();

				}
				GC.KeepAlive(this);
				return iRet;
			}
		}
		/// <summary>
		/// Die Methode liefert die IAB-Verwaltung mit vorab gefülltem IAB-Filter zurück.
		/// </summary>
		/// <returns>IInvestitionsabzugsbetragVerwaltung</returns>
		public virtual unsafe IInvestitionsabzugsbetragVerwaltung GetIABVerwaltung(IABFilter filter)
		{
			//filter kann nicht null sein, sonst exception
			if (filter == null)
				throw new Exception("Es wurde versucht, die Investitionsabzugsbetragsverwaltung ohne Angabe eines Filters zu holen.");

			/*
			m_bIABVerwaltungPapierkorb gibt an, ob der letzte IAB verwendete Filter den Papierkorb mit einschließt
			 */


			IInvestitionsabzugsbetragVerwaltung iABVerwaltung = m_pIABVerwaltung;
			if (iABVerwaltung != null)
			{
				// A cached manager with a different filter is discarded, so the branch below
				// builds a new one.
				if (!(((InvestitionsabzugsbetragVerwaltung)iABVerwaltung).Filter.Equals(filter)))
				{
					m_pIABVerwaltung = null;
				}
			}
			// A new manager is built only when a project is open; otherwise null is returned.
			if (m_pIABVerwaltung == null)
			{
				TAnlProjectImp* pTAnlProject = m_pTAnlProject;
				if (pTAnlProject!= null)
				{
					m_pIABVerwaltung = new InvestitionsabzugsbetragVerwaltung(pTAnlProject ,filter);
					// The trash setting is remembered next to the manager, so the next call can
					// compare it without asking the filter.
					m_bIABVerwaltungPapierkorb = filter.Papierkorb;
				}
			}
			else
			{
				// Even when the filters are equal, a changed trash setting forces a rebuild.
				if (m_bIABVerwaltungPapierkorb != filter.Papierkorb)
				{
					// The old manager is dropped before the project check, so without an open
					// project null is returned.
					m_pIABVerwaltung = null;
					
					TAnlProjectImp* pTAnlProject = m_pTAnlProject;
					if (pTAnlProject != null)
					{
						m_pIABVerwaltung = new InvestitionsabzugsbetragVerwaltung(pTAnlProject, filter);
						m_bIABVerwaltungPapierkorb = filter.Papierkorb;
					}
				}
			} 

			GC.KeepAlive(this);
			return m_pIABVerwaltung;
		}
		/// <summary>
		/// Die Methode liefert die Foerdergeberverwaltung
		/// </summary>
		/// <returns>IFoerdergeberVerwaltung</returns>
		public virtual unsafe IFoerdergeberVerwaltung GetFoerdergeberVerwaltung()
		{
			// Created once per project and reused; it receives the project pointer as it stands at
			// first access, which may be null.
			if (m_FoerderGeberVerwaltung == null) {
				m_FoerderGeberVerwaltung = new FoerdergeberVerwaltung(m_pTAnlProject);
			} 
			return m_FoerderGeberVerwaltung;

		}
		#endregion
		#endregion
		#region Old Stuff :-)
		private unsafe TAnlProjectImp* m_pTAnlProject;
		private unsafe TAnlWJahre* m_pTAnlWJahre;

		private IInvestitionsabzugsbetragVerwaltung m_pIABVerwaltung; // IABVerwaltung, wird bei erstem Aufruf von GetIABVerwaltung aktualisiert.
		private bool m_bIABVerwaltungPapierkorb; // status der IABVerwaltung
		
		private IFoerdergeberVerwaltung m_FoerderGeberVerwaltung; // FoerderGeberVerwaltung

		private List<IAnlWirtschaftsjahr> m_WirtschaftsjahrCache; // Cache der Wirtschaftsjahre
		#endregion
	}
}
namespace Dorrinex.CLI.Base
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using unsigned = System.UInt32;
	using System.Runtime.ExceptionServices;

	[DebuggerStepThrough]
	internal abstract partial class StringConvertBase : IDisposable
	{
		protected unsafe std.vector* m_vec_hglobal;
		protected unsafe std.vector* m_vec_bstr;

		[DebuggerStepThrough]
		protected StringConvertBase()
		{
			InternalInit();
		}

		~StringConvertBase()
		{
			Dispose(false);
		}

		protected virtual void Dispose(bool bDestructing)
		{
			InternalCleanUp();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}

	[DebuggerStepThrough]
	internal partial class StringConvert : StringConvertBase
	{
		protected string m_String;

		[DebuggerStepThrough]
		public override string ToString()
		{
			return m_String;
		}

		[DebuggerStepThrough]
		public static implicit operator string(StringConvert stringConvert)
		{
			return stringConvert.m_String;
		}

		public ref char InteriorCharPtr
		{
			get
			{
				return ref InteriorConstCharPtr;
			}
		}

		public char[] CharArray
		{
			get
			{
				char[] zeichen = m_String.ToCharArray();
				GC.KeepAlive(this);
				return zeichen;
			}
		}
	}
}
namespace weldeviaanl
{
	using System;
	using System.Collections.Generic;
	using Dorrinex.CLI.Base;
	using System.Runtime.CompilerServices;
	using System.Runtime.ExceptionServices;
	using ANL;
	using WeldeVia.Definitions.Anl;
	using weldevia;
	using WeldeVia;

	public partial class AuswPosition : DorrinexConnectObject, IAuswPosition
	{
		protected unsafe TAnlWeldeViaReportLine* m_pReportLine;
		private List<IAuswPosition> _unterpositionen;
		private AnlAuswertungEbene _ebene;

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


		/// <summary>
		/// Die wichtigste Komponente, der Zeiger auf die "interne" Repräsentation der AuswPosition.
		/// </summary>
		public unsafe TAnlWeldeViaReportLine* GetReportLine()
		{
			return this.m_pReportLine;
		}


		#region IAuswPosition Members

		public virtual unsafe ulong Nummer
		{
			get
			{
				ulong uiRet = 0;

				if (_ebene != null)
				{
					switch (_ebene._art)
					{
						case PositionsArt.Abschreibung:
							// The account number used depends on the level's position type:
							// depreciation, asset register or balance-sheet account.
							uiRet = (ulong)m_pReportLine->iKontoNummerAbschreibung.GibNummer();
							break;

						case PositionsArt.Anlageverzeichnis:
							uiRet = (ulong)m_pReportLine->iKontoNummerAnlage.GibNummer();
							break;

						case PositionsArt.BilanzPosition:
							uiRet = (ulong)m_pReportLine->iKontoNummerBilanz.GibNummer();
							break;

						case PositionsArt.Wirtschaftsgut:
							// For asset positions the solution list number is used; an unknown
							// type or a missing level gives 0.
							uiRet = (uint)m_pReportLine->iLoesungslistennummer;
							break;
					}
				}

				return uiRet;
			}
		}
		/// <summary>
		/// Die Methode liefert die Bezeichnung einer Position eines Auswertungslayouts.
		/// </summary>
		/// <value></value>
		public virtual unsafe string Bezeichnung
		{
			get
			{
				// The internal description is copied into a managed string so the result stays
				// valid after the report line is released.
				string bez = new string(((PtString*)&m_pReportLine->cInterneBeschreibung)->GibZeichen());
				GC.KeepAlive(this);
				return bez;
			}
		}
		/// <summary>
		/// Die Methode liefert die Positiontsart einer Position eines Auswertungslayouts.
		/// </summary>
		/// <value></value>
		public virtual PositionsArt PosArt
		{
			get
			{
				if (_ebene != null)
				{
					PositionsArt posArtRet = _ebene._art;
					GC.KeepAlive(this);
					return posArtRet;
				}
				GC.KeepAlive(this);
				return PositionsArt.Unbekannt;
			}
		}
		/// <summary>
		/// Die Methode liefert die "Unterpositionen" der aktuellen Position, die jeweils eine weiter
		/// gehende Detaillierung des systemdefinierten Auswertungslayouts darstellen.
		/// </summary>
		/// <value></value>
		public virtual List<IAuswPosition> Unterpositionen
		{
			get
			{
				// Created on first access, so callers always get a list, never null, and add to
				// the same instance.
				if (_unterpositionen == null)
				{
					_unterpositionen = new List<IAuswPosition>();
				}
				return _unterpositionen;
			}
		}
		#endregion


	}
}
namespace weldeviaanl
{
	using System;
	using System.Collections.Generic;
	using Dorrinex.CLI.Base;
	using System.Runtime.ExceptionServices;
	using ANL;
	using WeldeVia;
	using WeldeVia.Definitions.Anl;

	public class AuswPositionBilanzPosition : AuswPosition, IAuswPositionBilanzPosition
	{
		/// <summary>
		/// Die einzige Konstruktionsmöglichkeit. Eine TAnlWeldeViaReportLine-Instanz wird
		/// benötigt, um eine AuswPositionBilanzPosition-Instanz aufzubauen.
		/// </summary>
		public unsafe AuswPositionBilanzPosition(TAnlWeldeViaRepAnalyzer* pRepAnalyzer, TAnlWeldeViaReportLine* pReportLine, AnlAuswertungEbene ebene)
			: base(pRepAnalyzer, pReportLine, ebene)
		{
		}

		private void DisposeManaged()
		{
		}

		private void ReleaseNative()
		{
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




		#region IAuswPositionBilanzPosition Members

		public virtual unsafe string XBRLTaxonomie
		{
			get
			{
				// The converter is always disposed in finally, even if the string conversion
				// throws.
				StringConvert xbrlTaxonomie = new StringConvert((PtString*)&m_pReportLine->cXBRLTaxonomie);
				try
				{
					string xbrlTaxonomieString = xbrlTaxonomie;
					GC.KeepAlive(this);
					return xbrlTaxonomieString;
				}
				finally
				{
					xbrlTaxonomie.Dispose();
				}
			}
		}

		#endregion
	}
}
