/*
 * Wraps native accounting handles (fiscal year, ledger accounts, personal accounts, a
 * reconciliation helper) in managed objects that take a reference with an addref call when built
 * and drop it with a decref call on disposal. BilanzInfo turns a numeric report key into a column
 * layout (Auswertungsart) and serves balance positions, caching the loaded list in m_Positionen
 * for the report kind last used. Konto hands out either a SachKontoExt or a PersKontoExt view of
 * the same native account, depending on whether the native side flags it as a personal account.
 * The GC.KeepAlive calls keep each wrapper reachable until the end of the method, so its release
 * cannot run while its native pointer is still in use.
 */
using System;
using System.Collections.Generic;
using WeldeVia.Definitions.Fibu;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Enums;
using weldevia;

namespace talrolio
{
	/// <summary>
	/// Pairs a caller-supplied item list with a fixed report kind; the list reference is kept as
	/// given, not copied.
	/// </summary>
	public class AuswPositionDefinition : IAuswPositionDefinition	{
		private List<IAuswItemDefinition> _listendefinition;
		public AuswPositionDefinition(List<IAuswItemDefinition> listendefinition)
		{
			this._listendefinition = listendefinition;
		}
	
		/// <summary>
		/// Always reports Zuordnung, whatever the list holds.
		/// </summary>
		public virtual AuswertungsDefinitionArt AuswertungsDefinitionArt { get { return AuswertungsDefinitionArt.Zuordnung; } }
		public virtual List<IAuswItemDefinition> Listendefinition { get { return _listendefinition; } }
	}
    
	public partial class BilanzInfo : DorrinexConnectObject, IBilanzInfo    {
		/// <summary>
		/// Native fiscal-year pointer; _ClearMyData releases it with a decref call and then sets it
		/// to null.
		/// </summary>
		protected unsafe TFibuWJ* m_pWJ;
		protected unsafe UeberleitungsHelper* m_pUeberleitung;
		protected BilanzInfoParameter m_BilanzInfoParameter;
		protected UInt32 m_Buchungskreis;
		/// <summary>
		/// Report kind used by the last position lookup; when a later call passes a different Art,
		/// m_Positionen is replaced by an empty list before reloading.
		/// </summary>
		protected Auswertungsart m_CurrentAuswertungsart;
		protected List<IBilanzPosition> m_Positionen;

		/// <summary>
		/// Convert.ToInt32 throws FormatException for non-numeric text and turns a null key into 0,
		/// which falls outside every case and yields null.
		/// </summary>
		public virtual Auswertungsart GetAuswertungsart(string uniqueKey)
		{
            Auswertungsart result = GetAuswertungsart(Convert.ToInt32(uniqueKey));
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Maps a 1-based key to a column layout and returns null for any key without a case;
		/// GetAuswertungsArten relies on that null to stop probing.
		/// </summary>
		protected Auswertungsart GetAuswertungsart(Int32 nummer)
		{
			Auswertungsart result = null;
		

			// The switch is on the zero-based value, so key 1 selects case 0, key 3 selects case
			// 2, and so on; keys 6 and 7 reuse the two-column layout of key 1.
			switch (nummer - 1)
			{
				case 0:
				case 5:
				case 6:
					{
						var gesamtliste = new List<AuswertungSpaltendefinition>();
		
						// The first column takes m_BilanzInfoParameter.Periode, so the parameter
						// must be set before any layout is built; every later column passes 15
						// instead.
						gesamtliste.Add(
							new AuswertungSpaltendefinition(
								"Aktuelles Jahr", 
								"", 
								"", 
								true, 
								0, 
								1, 
								m_BilanzInfoParameter.Periode)
							);
		
		
						// The fifth argument counts up from 0 in column order; this column gets 1.
						gesamtliste.Add(
							new AuswertungSpaltendefinition(
								"Vorjahr", 
								"", 
								"", 
								true, 
								1, 
								1, 
								15)
							);
	
						result = new Auswertungsart(nummer, "2 Jahre", gesamtliste);
                        // UniqueId holds the key as decimal text, so passing it to the string
                        // overload gives the same layout back.
                        result.UniqueId = nummer.ToString();
					

		
						break;
					}
				case 1:
					{
						var gesamtliste = new List<AuswertungSpaltendefinition>();
		
						gesamtliste.Add(
							new AuswertungSpaltendefinition(
								"Aktuelles Jahr", 
								"", 
								"", 
								true, 
								0, 
								1, 
								m_BilanzInfoParameter.Periode)
							);
		
		
						gesamtliste.Add(
							new AuswertungSpaltendefinition(
								"1. Vorjahr", 
								"", 
								"", 
								true, 
								1, 
								1, 
								15)
							);
		
						// The fifth argument continues 2, 3, 4 across the three older years.
						gesamtliste.Add(
							new AuswertungSpaltendefinition(
								"2. Vorjahr", 
								"", 
								"", 
								true, 
								2, 
								1, 
								15)
							);
		
						gesamtliste.Add(
							new AuswertungSpaltendefinition(
								"3. Vorjahr", 
								"", 
								"", 
								true, 
								3, 
								1, 
								15)
							);
		
						gesamtliste.Add(
							new AuswertungSpaltendefinition(
								"4. Vorjahr", 
								"", 
								"", 
								true, 
								4, 
								1, 
								15)
							);
    
						// Key 2 builds five columns, the current year plus four prior years.
						result = new Auswertungsart(nummer, "5 Jahre", gesamtliste);
                        result.UniqueId = nummer.ToString();
					
						break;
					}
				case 2:
					{
						var gesamtliste = new List<AuswertungSpaltendefinition>();
		
						// Key 3 builds three columns for the current year followed by the same
						// three for the prior year, six in all, numbered 0 to 5.
						gesamtliste.Add(
							new AuswertungSpaltendefinition(
								"Handelsbilanz \nAktuelles Jahr", 
								"", 
								"", 
								true, 
								0, 
								1, 
								m_BilanzInfoParameter.Periode)
							);	
	
						gesamtliste.Add(
							new AuswertungSpaltendefinition(
								"Steuerbilanz \nAktuelles Jahr", 
								"", 
								"", 
								true, 
								1, 
								1, 
								15)
							);	
	
						gesamtliste.Add(
							new AuswertungSpaltendefinition(
								"Abweichung \nAktuelles Jahr", 
								"", 
								"", 
								true, 
								2, 
								1, 
								15)
							);	
						gesamtliste.Add(
							new AuswertungSpaltendefinition(
								"Handelsbilanz \n1. Vorjahr", 
								"", 
								"", 
								true, 
								3, 
								1, 
								15)
							);	
	
						gesamtliste.Add(
							new AuswertungSpaltendefinition(
								"Steuerbilanz \n1. Vorjahr", 
								"", 
								"", 
								true, 
								4, 
								1, 
								15)
							);	
	
						gesamtliste.Add(
							new AuswertungSpaltendefinition(
								"Abweichung \n1. Vorjahr", 
								"", 
								"", 
								true, 
								5, 
								1, 
								15)
							);
    
						result = new Auswertungsart(nummer, "Überleitung Bilanz", gesamtliste);
                        result.UniqueId = nummer.ToString();
					
						break;
					}
				case 3:
					{
						var gesamtliste = new List<AuswertungSpaltendefinition>();
		
						gesamtliste.Add(
							new AuswertungSpaltendefinition(
								"Aktuelles Jahr", 
								"", 
								"", 
								true, 
								0, 
								1, 
								m_BilanzInfoParameter.Periode)
							);
    
						// Key 4 is the only layout with a single column.
						result = new Auswertungsart(nummer, "Standard", gesamtliste);
                        result.UniqueId = nummer.ToString();
					
						break;
					}
				case 4:
					{
						var gesamtliste = new List<AuswertungSpaltendefinition>();
		
						gesamtliste.Add(
							new AuswertungSpaltendefinition(
								"Handelsbilanz \nAktuelles Jahr", 
								"", 
								"", 
								true, 
								0, 
								1, 
								m_BilanzInfoParameter.Periode)
							);
		
			
						gesamtliste.Add(
							new AuswertungSpaltendefinition(
								"Steuerbilanz \nAktuelles Jahr", 
								"", 
								"", 
								true, 
								1, 
								1, 
								15)
							);
		
			
						gesamtliste.Add(
							new AuswertungSpaltendefinition(
								"Abweichung \nAktuelles Jahr", 
								"", 
								"", 
								true, 
								2, 
								1, 
								15)
							);
    
						// Key 5 builds the three current-year columns of key 3 without the
						// prior-year block.
						result = new Auswertungsart(nummer, "Überleitung GuV", gesamtliste);
                        result.UniqueId = nummer.ToString();
					
						break;
					}
			}

			GC.KeepAlive(this);
			return result;
		}



		


		/// <summary>
		/// Releases both native references and nulls the pointers, so a second call finds nothing
		/// left to release.
		/// </summary>
		private unsafe void _ClearMyData()
		{
			if (m_pWJ != null)
				tfibu.TFibuWJ_decref(m_pWJ);
			m_pWJ = null;

			if (m_pUeberleitung != null)
				bilanz.UeberleitungsHelper_decref(m_pUeberleitung);
			m_pUeberleitung = null;
		}
	 
		/// <summary>
		/// Dispose(true) reaches the release through this wrapper, while Dispose(false) calls
		/// _ClearMyData directly; both end the same way.
		/// </summary>
		private void ClearMyData()
		{
			_ClearMyData();
		}

        /// <summary>
        /// Returns the stored parameter object itself, so changes made by the caller affect later
        /// layouts and filters.
        /// </summary>
        public virtual BilanzInfoParameter GetParameter()
		{
			return this.m_BilanzInfoParameter;
		}

		/// <summary>
		/// Resets the cache when the report kind changes, records art as current, reloads into
		/// m_Positionen, then returns the first position whose XBRLTaxonomie equals taxonomie
		/// (ordinal string comparison), or null when none matches.
		/// </summary>
		public virtual IBilanzPosition GetPosition(string taxonomie, Auswertungsart art)
		{
			IBilanzPosition result;

			
			// Once a kind has been recorded, art must not be null, because art.Art is read here.
			if (m_CurrentAuswertungsart != null)
                if (m_CurrentAuswertungsart.Art != art.Art)
                {
                    m_CurrentAuswertungsart = null;
                    m_Positionen = new List<IBilanzPosition>();
                }
        
			m_CurrentAuswertungsart = art;

			BilanzPositionsFilter Filter = new BilanzPositionsFilter();
			// The as-cast leaves the type unchanged; only the null check matters, and without a
			// parameter the filter keeps its default MitNullwert.
			BilanzInfoParameter parameter = m_BilanzInfoParameter as BilanzInfoParameter;

			if (parameter != null)
				Filter.MitNullwert = parameter.MitNullwert;

			LoadBilanzPositionen(ref m_Positionen, Filter);

			// Linear scan; if several positions share a taxonomy, the first one in list order is
			// returned.
			foreach (var postition in m_Positionen)
				if (postition.XBRLTaxonomie == taxonomie)
				{
					result = postition;
					GC.KeepAlive(this);
					return result;
				}
			

			return null;
		}

		/// <summary>
		/// Works like the taxonomy overload but matches on the Position number.
		/// </summary>
		public virtual IBilanzPosition GetPosition(uint position, Auswertungsart art)
		{
			IBilanzPosition result;

			
			if (m_CurrentAuswertungsart != null)
                if (m_CurrentAuswertungsart.Art != art.Art)
                {
                    m_CurrentAuswertungsart = null;
                    m_Positionen = new List<IBilanzPosition>();
                }
        
			m_CurrentAuswertungsart = art;
            BilanzPositionsFilter Filter = new BilanzPositionsFilter();
			BilanzInfoParameter parameter = m_BilanzInfoParameter as BilanzInfoParameter;

			if (parameter != null)
				Filter.MitNullwert = parameter.MitNullwert;

			LoadBilanzPositionen(ref m_Positionen, Filter);

			foreach (var postition in m_Positionen)
				if (postition.Position == position)
				{
					result = postition;
					GC.KeepAlive(this);
					return result;
				}
			

			return null;
		}

		/// <summary>
		/// Loads into a fresh local list with the caller's filter, so m_Positionen is left as is
		/// while m_CurrentAuswertungsart still becomes art.
		/// </summary>
		public virtual IBilanzPosition GetPositionFiltered(uint position, Auswertungsart art, BilanzPositionsFilter Filter)
		{
			IBilanzPosition Ergebniss;

			List<IBilanzPosition> Positionen = null;
			if (m_CurrentAuswertungsart != null)
                if (m_CurrentAuswertungsart.Art != art.Art)
                    m_CurrentAuswertungsart = null;
        
			m_CurrentAuswertungsart = art;
			Positionen = new List<IBilanzPosition>();

			LoadBilanzPositionen(ref Positionen, Filter);

			foreach (var postition in Positionen)
				if (postition.Position == position)
				{
					Ergebniss = postition;
					GC.KeepAlive(this);
					return Ergebniss;
				}
			

			return null;
		}

		/// <summary>
		/// Returns the cached list itself, so the caller holds the same object that later calls
		/// reload or replace.
		/// </summary>
		public virtual List<IBilanzPosition> GetBilanzPositionen(Auswertungsart art)
		{
           
            if (m_CurrentAuswertungsart != null)
                if (m_CurrentAuswertungsart.Art != art.Art)
                { 
                    m_CurrentAuswertungsart = null;
                    m_Positionen = new List<IBilanzPosition>();
                }
        
			m_CurrentAuswertungsart = art;
            BilanzPositionsFilter Filter = new BilanzPositionsFilter();
			BilanzInfoParameter parameter = m_BilanzInfoParameter as BilanzInfoParameter;

			if (parameter != null)
				Filter.MitNullwert = parameter.MitNullwert; 
            
			LoadBilanzPositionen(ref m_Positionen, Filter);

			return m_Positionen;
		}

		/// <summary>
		/// Builds a new list on every call with the caller's filter; nothing is cached.
		/// </summary>
		public virtual List<IBilanzPosition> GetBilanzPositionenFiltered(Auswertungsart art, BilanzPositionsFilter Filter)
		{
			List<IBilanzPosition> Ergebniss = null;

			if (m_CurrentAuswertungsart != null)
                if (m_CurrentAuswertungsart.Art != art.Art)
                    m_CurrentAuswertungsart = null;
        
			m_CurrentAuswertungsart = art;
			Ergebniss = new List<IBilanzPosition>();

			LoadBilanzPositionen(ref Ergebniss, Filter); 

			return Ergebniss;
		}

		/// <summary>
		/// Reloads the cache with a null filter and counts it, but only after a report kind has
		/// been recorded by an earlier call; before that it returns 0 without loading.
		/// </summary>
		public virtual int Count()
		{
            if (m_CurrentAuswertungsart != null)
            {
                BilanzPositionsFilter filter = null;
                LoadBilanzPositionen(ref m_Positionen, filter);

                    var result = m_Positionen.Count;
				GC.KeepAlive(this);
				return result;
            }

            GC.KeepAlive(this);
            return 0;
        }

		/// <summary>
		/// Probes keys 1, 2, 3 and so on until GetAuswertungsart returns null; with the cases above
		/// this yields seven entries, keys 1 to 7, with key 8 ending the loop.
		/// </summary>
		public virtual List<Auswertungsart> GetAuswertungsArten()
		{
			var result = new List<Auswertungsart>();
			Int32 index = 1;
			var item = GetAuswertungsart(index);
            
			if (item != null)
				do
				{
					result.Add(item);
					index = index + 1;
					item = GetAuswertungsart(index);

				} while (item != null);
	
		
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Key 1 gives the two-column current-year/prior-year layout.
		/// </summary>
		public virtual Auswertungsart GetDefaultAuswertungsart()
		{
			Auswertungsart result = GetAuswertungsart(1);

		
			return result;
		}

		/// <summary>
		/// Both branches release the native references first; the finally block makes sure
		/// base.Dispose runs with the same flag even if a release throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					ClearMyData();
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
					_ClearMyData();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}

	/// <summary>
	/// Holds only a counted reference to a fiscal year, released on disposal.
	/// </summary>
	public class BilanzOptionen : DorrinexConnectObject, IBilanzOptionen    {
		protected unsafe TFibuWJ* m_pWJ;

		/// <summary>
		/// A null pointer is accepted and stored as is; if addref throws, passed stays false and
		/// the finally block disposes the base object before the exception leaves the constructor.
		/// </summary>
		public unsafe BilanzOptionen(TFibuWJ* pWJ)
		{
			bool passed = false;

			try
			{
				this.m_pWJ = pWJ;

				if (pWJ != null)
					tfibu.TFibuWJ_addref(pWJ);

				GC.KeepAlive(this);
				passed = true;
			}
			finally
			{
				if (!passed)
					base.Dispose(true);
			}
		}

		private unsafe void _ClearMyData()
		{
			if (m_pWJ != null)
				tfibu.TFibuWJ_decref(m_pWJ);
			m_pWJ = null;
		}

		private void ClearMyData()
		{
			_ClearMyData();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					ClearMyData();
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
					_ClearMyData();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}

	public partial class SachKontoExt : DorrinexConnectObject, ISachKonto    {
		/// <summary>
		/// Counted reference to the native account; the constructor adds it and _ClearMyData drops
		/// it.
		/// </summary>
		protected unsafe TFibuKonto* m_pTFibuKonto;

		/// <summary>
		/// Takes its own reference, so it stays usable after the Konto that created it is disposed.
		/// </summary>
		public unsafe SachKontoExt(TFibuKonto* pTFibuKonto)
		{
			bool passed = false;

			try
			{
				this.m_pTFibuKonto = pTFibuKonto;

				if (pTFibuKonto != null)
					tfibu.TFibuKonto_addref(pTFibuKonto);

				GC.KeepAlive(this);
				passed = true;
			}
			finally
			{
				if (!passed)
					base.Dispose(true);
			}
		}



		public virtual ulong ReferenzkontoNr { get { return this.GetReferenzkontoNr(); } }

		/// <summary>
		/// Reads the field once into a local; a null pointer, for example after disposal, gives
		/// false without a native call.
		/// </summary>
		public virtual unsafe bool IsFinanzkonto()
		{
			bool result;
            var pTFibuKonto = m_pTFibuKonto;

            if (pTFibuKonto != null)
                result =  dorrinex.TFibuKonto_IsFinanzkonto(pTFibuKonto);
            else
            {
                GC.KeepAlive(this);
                return false;
            }
			GC.KeepAlive(this);
			return result;
		}

		public virtual unsafe bool IsSteuerkonto()
		{
			bool result;
            var pTFibuKonto = m_pTFibuKonto;

            if (pTFibuKonto != null)
                result =  dorrinex.TFibuKonto_IsSteuerkonto(pTFibuKonto);
            else
            {
                GC.KeepAlive(this);
                return false;
            }
            GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// A cash account is one whose native account type equals ktKasse; a null pointer gives
		/// false.
		/// </summary>
		public virtual unsafe bool IsKassenkonto()
		{
			bool result;
            var pTFibuKonto = m_pTFibuKonto;

            if (pTFibuKonto != null)
                result = dorrinex.TFibuKonto_GetKontotyp(pTFibuKonto) == TFibuKonto.KontoTyp.ktKasse;
            else
                result = false;
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Always 0, whatever the account.
		/// </summary>
		public virtual int MaxUnterkontoNummmerLaenge
		{
			get {return 0;}
		}

		private unsafe void _ClearMyData()
		{
			if (m_pTFibuKonto != null)
				tfibu.TFibuKonto_decref(m_pTFibuKonto);
			m_pTFibuKonto = null;
		}

		private void ClearMyData()
		{
			_ClearMyData();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					ClearMyData();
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
					_ClearMyData();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}

	/// <summary>
	/// Holds a counted reference to a native personal account, taken in the constructor and dropped
	/// on disposal.
	/// </summary>
	public class PersKontoExt : DorrinexConnectObject, IPersKonto    {
		protected unsafe TPersonenKonto* m_pTPersKonto;

		/// <summary>
		/// Same guard as the other wrappers: if addref fails, the base object is disposed before
		/// the exception propagates.
		/// </summary>
		public unsafe PersKontoExt(TPersonenKonto* pTPersKonto)
		{
			bool passed = false;

			try
			{
				this.m_pTPersKonto = pTPersKonto;

				if (pTPersKonto != null)
					tfibu.TPersonenKonto_addref(pTPersKonto);

				GC.KeepAlive(this);
				passed = true;
			}
			finally
			{
				if (!passed)
					base.Dispose(true);
			}
		}

		private unsafe void _ClearMyData()
		{
			if (m_pTPersKonto != null)
				tfibu.TPersonenKonto_decref(m_pTPersKonto);
			m_pTPersKonto = null;
		}

		private void ClearMyData()
		{
			_ClearMyData();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					ClearMyData();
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
					_ClearMyData();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}

	/// <summary>
	/// Not derived from DorrinexConnectObject and has no finalizer. The account reference taken in
	/// the constructor is released only when Dispose is called.
	/// </summary>
	public partial class PersKontoAnsprechpartner : IKontakt	{
		protected unsafe TPersonenKonto * m_pTPersKonto;

		/// <summary>
		/// No try/finally is needed here, since there is no base object to dispose if addref
		/// throws.
		/// </summary>
		public unsafe PersKontoAnsprechpartner(TPersonenKonto * pTPersKonto)
		{
			m_pTPersKonto = pTPersKonto;

			if (pTPersKonto != null)
				tfibu.TPersonenKonto_addref(pTPersKonto);

			GC.KeepAlive(this);
		}
	
		private unsafe void _ClearMyData()
		{
			if (m_pTPersKonto != null)
				tfibu.TPersonenKonto_decref(m_pTPersKonto);
			m_pTPersKonto = null;
		}

		private void ClearMyData()
		{
			_ClearMyData();
		}
		/// <summary>
		/// Always Kontakt; assigned values are ignored.
		/// </summary>
		public virtual WeldeVia.Definitions.Enums.KontaktType KontaktType { get { return WeldeVia.Definitions.Enums.KontaktType.Kontakt; }
                    set {} }
		public virtual string TypBeschreibung { get { throw new Exception("invalid operation, not (yet?) implemented"); }
                    set {throw new Exception("invalid operation, not (yet?) implemented"); } }
		public virtual string Kurzname { get { return ""; }
                    set { throw new Exception("invalid operation, not (yet?) implemented"); } }
		/// <summary>
		/// Only Name is read through from the account; Kurzname and Name2 to Name4 always return an
		/// empty string.
		/// </summary>
		public virtual string Name { get { return GetAnsprechpartnerName(); }
                    set { throw new Exception("invalid operation, not (yet?) implemented"); } }
		public virtual string Name2 { get { return ""; }
                    set { throw new Exception("invalid operation, not (yet?) implemented"); } }
		public virtual string Name3 { get { return ""; }
                    set { throw new Exception("invalid operation, not (yet?) implemented"); } }
		public virtual string Name4 { get { return ""; }
                    set { throw new Exception("invalid operation, not (yet?) implemented"); } }
		/// <summary>
		/// Each read returns a new empty list, so items added to it are not kept.
		/// </summary>
		public virtual List<Adresse> Adresse { get { return new List<Adresse>(); }
                    set { throw new Exception("invalid operation, not (yet?) implemented"); } }
		public virtual List<Kommunikation> Kommunikation { get { return new List<Kommunikation>(); }
                    set { throw new Exception("invalid operation, not (yet?) implemented"); } }
		public virtual IKontaktFirma FirmenDaten { get {  return null; } }
		public virtual bool IsFirma { get { return false; } }
		/// <summary>
		/// Always describes a person: IsFirma is false, IsPerson is true and FirmenDaten is null.
		/// </summary>
		public virtual bool IsPerson { get { return true; } }
		public virtual List<SteuernummerFinanzamt> SteuernummerFinanzamtListe { get { return new List<SteuernummerFinanzamt>(); } }
		public virtual List<Bankverbindung> Bankverbindungen { get { return new List<Bankverbindung>(); } }
		/// <summary>
		/// Each read creates a new random Guid, so two reads of the same object never return the
		/// same value.
		/// </summary>
		public virtual Guid? GUID { get { var result = System.Guid.NewGuid(); GC.KeepAlive(this); return result; } }

		/// <summary>
		/// Both branches release the account reference the same way; calling it again does nothing,
		/// because the pointer is already null.
		/// </summary>
		protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ClearMyData();
	            }
		    else
		    {
		        _ClearMyData();
		    }
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}

	public partial class PersKontoAnsprechpartnerKontakt : IKontaktPerson	{
		/// <summary>
		/// Holds only the contact name and no native resource, so disposal releases nothing.
		/// </summary>
		protected string _ansprechpartnerName;

		public PersKontoAnsprechpartnerKontakt(string ansprechpartnerName)
		{
			_ansprechpartnerName = ansprechpartnerName;
		}
	
		private void _ClearMyData()
		{
		}

		private void ClearMyData()
		{
		}
		/// <summary>
		/// Returns the name given to the constructor; this setter and all the others ignore the
		/// value.
		/// </summary>
		public virtual string Name { get { return _ansprechpartnerName; }
                    set {} }
		public virtual string Vorname { get { return ""; }
                    set {} }
		public virtual string Titel { get { return ""; }
                    set {} }
		public virtual string Anrede { get { return ""; }
                    set {} }
		public virtual string AkadGrad { get { return ""; }
                    set {} }
		public virtual DateTime? Geburtstag { get { return null; }
                    set {} }
		public virtual string eTIN { get { return ""; }
                    set {} }
		public virtual string SteuerIdentnummer { get { return ""; }
                    set {} }
		public virtual string Beruf { get { return ""; }
                    set {} }

		protected virtual void Dispose(bool disposing)
        {
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}

	public partial class Konto : DorrinexConnectObject, IKonto    {
		/// <summary>
		/// Counted reference to the native account, shared with the SachKontoExt, PersKontoExt and
		/// Kontierungen objects created from it.
		/// </summary>
		protected unsafe TFibuKonto* m_pTFibuKonto;

		public unsafe Konto(TFibuKonto* pTFibuKonto)
		{
			bool passed = false;

			try
			{
				this.m_pTFibuKonto = pTFibuKonto;

				if (pTFibuKonto != null)
					tfibu.TFibuKonto_addref(pTFibuKonto);

				GC.KeepAlive(this);
				passed = true;
			}
			finally
			{
				if (!passed)
					base.Dispose(true);
			}
		}

		private unsafe void _ClearMyData()
		{
			if (m_pTFibuKonto != null)
				tfibu.TFibuKonto_decref(m_pTFibuKonto);
			m_pTFibuKonto = null;
		}

		private void ClearMyData()
		{
			_ClearMyData();
		}

		/// <summary>
		/// True when built with a null pointer or after disposal has released the account.
		/// </summary>
		public unsafe bool IsNull()
		{
			return m_pTFibuKonto == null;
		}

		public virtual ulong Nummer { get { return this.GetNummer(); } }
		public virtual string Kurzbezeichnung { get { return this.GetKurzbezeichnung(); } }
		public virtual string Langbezeichnung { get { return this.GetLangbezeichnung(); } }

		/// <summary>
		/// Returns null for a null pointer or a personal account; otherwise a new wrapper that
		/// takes its own reference and must be disposed by the caller.
		/// </summary>
		public virtual unsafe ISachKonto GetSachKonto()
		{
			ISachKonto result = null;
            var pTFibuKonto = m_pTFibuKonto;

            if (pTFibuKonto != null && !dorrinex.TFibuKonto_IstPersonenkonto(pTFibuKonto))
				result = new SachKontoExt(m_pTFibuKonto);
			return result;
		}

		/// <summary>
		/// Reinterprets the same native pointer as TPersonenKonto*, and only after the native side
		/// reports it as a personal account.
		/// </summary>
		public virtual unsafe IPersKonto GetPersKonto()
		{
			IPersKonto result = null;
            var pTFibuKonto = m_pTFibuKonto;

            if (pTFibuKonto != null && dorrinex.TFibuKonto_IstPersonenkonto(pTFibuKonto))
                result = new PersKontoExt((TPersonenKonto*)m_pTFibuKonto);
			return result;
		}

		/// <summary>
		/// Returns null when the account pointer is null; otherwise a new Kontierungen object built
		/// on the same native account.
		/// </summary>
		public virtual unsafe IKontierungen GetKontierungen()
		{
            var pTFibuKonto = m_pTFibuKonto;

            if (pTFibuKonto != null)
                return new Kontierungen(pTFibuKonto);
            return null;
		}

		/// <summary>
		/// As in the other wrappers, the account reference is dropped first and base.Dispose then
		/// runs in the finally block with the same flag.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					ClearMyData();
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
					_ClearMyData();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
    }
}
