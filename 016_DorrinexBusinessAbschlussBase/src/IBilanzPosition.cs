using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorrinex.Business.Abschluss.Base
{
    /// <summary>
    /// IBilanzPosition.
    /// </summary>
    public interface IBilanzPosition : Dorrinex.Business.Base.IBusinessObject, System.IDisposable
	{
		/// <summary>
		/// PositionsNummer.
		/// </summary>
		Int64 Nummer { get; }


		/// <summary>
		/// XBRL-Tag
		/// </summary>
		string XBRL { get; }


		/// <summary>
		/// Dimension qualifier used alongside the XBRL tag.
		/// </summary>
		string XBRLDimension { get; }

		/// <summary>
		/// BilanzPositionsbezeichnung
		/// </summary>
		string Bezeichnung { get; }


		/// <summary>
		/// Istsumme
		/// </summary>
		bool Summe { get; }


		/// <summary>
		/// LaengeArray, Maximal 20
		/// </summary>
		double[] GetWerte(int anzahlJahre);


		/// <summary>
		/// Gliederungsnummer
		/// </summary>
		string Gliederung { get; }

		/// <summary>
		/// Whether the value is shown when printing, independent of whether it is a sum.
		/// </summary>
		Boolean PrintWert { get; }

        /// <summary>
        /// Art der Gliederung von der Position
        /// </summary>
        Gliederungsart GliederungsArt { get; }


		/// <summary>
		/// Account ranges that feed this position; Konten holds the resolved individual accounts.
		/// </summary>
		List<Kontenpaar> KontenPaare { get; }


		/// <summary>
		/// Bezugsbereich (Aktiva, Passiva, GuV)
		/// </summary>
		Bereich Gliederungsbereich { get; }


		/// <summary>the accounts managed by this position</summary>
		List<Konto> Konten { get; }


		/// <summary>
		/// Ist diese Position eine Fehlbetragsposition?
		/// </summary>
		bool IsFehlbetrag { get; }


		/// <summary>
		/// Position's (unprefixed) parent node number
		/// </summary>
		Nullable<Int64> ParentNummer { get; }


		/// <summary>Explaining text from bilanzschema base data which is overwritten by statutory explanations from XBRL usually.
		/// Should be stored in XBRL instance document gliederung/general.
		/// </summary>
		string ErlaeuterungsText { get; }
	}
}
