using System;
using System.Collections.Generic;

namespace Dorrinex.Business.Abschluss.Base
{
	/// <summary>
	/// Selects which account value a Kontenpaar range contributes; Saldo is the default.
	/// </summary>
	public enum Wertart
	{
		Saldo = 0,
		Soll = 1,
		Haben = 2,
		Anfangsbestand = 3,
		SollSaldo = 4,
		HabenSaldo = 5,
		Umsatz = 6,
		VZSoll = 7,
		VZHaben = 8
	}


    /// <summary>
    /// Distinct from BilanzConfiguration.Bereich: numbering differs (Aktiva is 2 here, 1 there), so
    /// never cast one to the other.
    /// </summary>
    public enum Bereich
    {
        Undefiniert = 0,
        AktivaPassiva = 1,
        Aktiva = 2,
        Passiva = 3,
        GuV = 4
    }


	public class Konto
	{
		public Int32 KontoNummer { get; private set; }


		public string Bezeichnung { get; private set; }


		public double Wert { get; private set; }

		public Konto(Int32 KontoNummer, string Bezeichnung, double Wert)
		{
			this.KontoNummer = KontoNummer;
			this.Bezeichnung = Bezeichnung;
			this.Wert = Wert;
		}
	}


	public enum Gliederungsart
	{
		Hauptpunkt = 0,
		Unterpunkt = 1,
		Position = 2,
		Davonposition = 3,
		Teilposition = 4,
		KeineGliederung = 5,
		PflichtDavonposition = 6,
		/// <summary>
		/// 2. Unterebene
		/// </summary>
		SubPositionLevel2 = 7,
		/// <summary>
		/// 3. Unterebene
		/// </summary>
		SubPositionLevel3 = 8,
		/// <summary>
		/// 4. Unterebene
		/// </summary>
		SubPositionLevel4 = 9,
		/// <summary>
		/// Textposition
		/// </summary>
		TextPosition = 10,
		SeparatePosition = 11,
		NumberedTotal=12,
		Total = 13
	}

    
	public class Kontenpaar
	{
		/// <summary>
		/// Account range bounds are doubles, as is KontoAuflistungEintrag.KontoNummer, while
		/// Konto.KontoNummer is Int32.
		/// </summary>
		public double VonKonto;


		public double BisKonto;


		public Wertart WertArt;


		public Kontenpaar()
		{
			VonKonto = 0;
			BisKonto = 0;
			WertArt = Wertart.Saldo;
		}
	}

    public class Konsolidierungsmandant
    {
        public ulong MandantNummer = 0;

        public string MandantBezeichnung = "";

        /// <summary>
        /// Null unless child clients are attached; walk the tree with a null check.
        /// </summary>
        public List<Konsolidierungsmandant> Tochtermandanten = null;
    }

    public class KontoAuflistungEintrag
    {
        /// <summary>
        /// Kontonummer des Summensaldos (wenn Summensaldo), sonst Nummer des Gliederungselements
        /// </summary>
        public double KontoNummer { get; set; }
        /// <summary>
        /// Bezeichnnung des Gliederungselements
        /// </summary>
        public string Bezeichnung { get; set; }
        /// <summary>
        /// Typ des Kontos bzw. Gliederungselements
        /// </summary>
        public int Typ { get; set; }
        /// <summary>
        /// Anfangsbestände in der Länge der AnzahlWirtschaftsjahre von diesem KontoAuflistungsEintrag, absteigend sortiert (also letztes Jahr oben in der Liste)
        /// </summary>
        public double[] AB { get; set; }
        /// <summary>
        /// Sollumsätze in der Länge der AnzahlWirtschaftsjahre von diesem KontoAuflistungsEintrag, absteigend sortiert (also letztes Jahr oben in der Liste)
        /// </summary>
        public double[] Soll { get; set; }
        /// <summary>
        /// Habenumsätze in der Länge der AnzahlWirtschaftsjahre von diesem KontoAuflistungsEintrag, absteigend sortiert (also letztes Jahr oben in der Liste)
        /// </summary>
        public double[] Haben { get; set; }
        /// <summary>
        /// Saldi in der Länge der AnzahlWirtschaftsjahre von diesem KontoAuflistungsEintrag, absteigend sortiert (also letztes Jahr oben in der Liste)
        /// </summary>
        public double[] Saldo { get; set; }
        /// <summary>
        /// Umbuchung-Soll/-Haben-Salden in der Länge der AnzahlWirtschaftsjahre von diesem KontoAuflistungsEintrag, absteigend sortiert (also letztes Jahr oben in der Liste)
        /// </summary>
        public double[] Umbuchung { get; set; }
    }
}
