/*
 * Holds the settings for a balance-sheet evaluation: the client number and fiscal-year start from
 * BaseConfiguration, an evaluation-circle selection, a schema selection and output options. A new
 * BilanzConfiguration starts with both nested selections unset, a regular Bilanz, two years, no
 * zero-value rows and Periode 15. The two IsSet methods tell callers whether a nested selection
 * was actually filled in. BilanzFactory passes the whole object to IBilanzInfo.Initialize.
 */
using System;

namespace Dorrinex.Business.Abschluss.Base
{
    public class BilanzConfiguration : BaseConfiguration
    {
        /// <summary>
        /// Bilanzbereich.
        /// </summary>
        public enum Bereich
        {
            Undefined = 0,
            Aktiva = 1,
            Passiva = 2,
            GuV = 3,
        }

        /// <summary>
        /// Bilanzart.
        /// </summary>
        public enum Bilanzart
        {
            Bilanz = 1,
            Eroeffnungsbilanz = 2,
            Anpassungsbilanz = 4,
        }

        /// <summary>
        /// Bilanzierungsart
        /// </summary>
        public enum Bilanzierungsart
        {
            Undefined = 0,
            Handelsbilanz = 1,
            Steuerbilanz = 2
        }


		/// <summary>
		/// The setter is protected, so outside code changes this selection by editing the instance
		/// the constructor creates rather than replacing it; the same holds for Bilanzschema.
		/// </summary>
		public AuswertungskreisConfiguration Auswertungskreis
		{
			get;
			protected set;
		}

        public BilanzschemaConfiguration Bilanzschema
        {
            get;
            protected set;
        }

        public bool Konsolidiert { get; set; }

        /// <summary>
        /// Bilanzart
        /// </summary>
        public Bilanzart Art { get; set; }

        /// <summary>
        /// Anzahl Jahre in der Bilanzauswertung
        /// </summary>
        public int AnzahlJahre { get; set; }

        /// <summary>
        /// Mit Nullwerten heißt, dass Positionen ohne Werte in der Ausgabe enthalten sind. Fall false=ohne Nullwerte wird als Default verwendet.
        /// </summary>
        public bool MitNullWerten { get; set; }

        public int Periode { get; set; }

        /// <summary>
        /// Creating both nested objects here means callers can set their properties straight away
        /// without a null check.
        /// </summary>
        public BilanzConfiguration()
        {
            this.Auswertungskreis = new AuswertungskreisConfiguration();
            this.Bilanzschema = new BilanzschemaConfiguration();
            this.Art = Bilanzart.Bilanz;
			this.AnzahlJahre = 2;
			this.MitNullWerten = false;
			this.Periode = 15;
        }
    }

	public class BaseConfiguration
	{
		public long Mandantennummer { get; set; }

		public DateTime WJBeginn { get; set; }

		public BaseConfiguration()
		{
			this.Mandantennummer = 0;
			this.WJBeginn = DateTime.MinValue;
		}
	}

	public class AuswertungskreisConfiguration
	{
		public Int64 Nummer { get; set; }

		public BilanzConfiguration.Bilanzierungsart Bilanzierungsart { get; set; }				

		public AuswertungskreisConfiguration()
		{
			this.Nummer = -1;
			this.Bilanzierungsart = BilanzConfiguration.Bilanzierungsart.Undefined;
		}


		/// <summary>
		/// Either field alone is enough. Nummer 0 with Undefined returns true, while the defaults
		/// of -1 and Undefined return false.
		/// </summary>
		public bool IsSet()
		{
			if (this.Nummer >= 0)
			{
				return true;
			}
			if (this.Bilanzierungsart != BilanzConfiguration.Bilanzierungsart.Undefined)
			{
				return true;
			}
			return false;
		}
	}

	public class BilanzschemaConfiguration : BaseConfiguration
	{
		/// <summary>
		/// Filter f. BilanzschemenSuchen
		/// </summary>
		public enum SchemenFilter
		{
			Alle,
			Standard,
			Mandantenspezifisch
		}
		

		public Int64 Nummer { get; set; }

		public bool Mandantenspezifisch { get; set; }
	

		/// <summary>
		/// Only a positive Nummer counts, so the default 0 is unset, unlike
		/// AuswertungskreisConfiguration where 0 counts as set. Mandantenspezifisch plays no part
		/// here.
		/// </summary>
		public bool IsSet()
		{
			if (this.Nummer > 0)
			{
				return true;
			}
			return false;
		}
	}
}
