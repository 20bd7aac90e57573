using System;
using System.Collections.Generic;

namespace Dorrinex.Business.Abschluss.Base
{
    /// <summary>
    /// BilanzInterface
    /// </summary>
    public interface IBilanzSchema : Dorrinex.Business.Base.IBusinessObject, System.IDisposable
	{
		/// <summary>
		/// Schema-Surrogatsschlüssel. Zum eindeutigen Auffinden eines Bilanzschemas. (Produktiv und Mandantenspezifisch)
		/// </summary>
		string Surrogat { get; }


		/// <summary>
		/// Standardnummer
		/// </summary>
		Int64 Nummer { get; }


		/// <summary>
		/// Mandantenschema
		/// </summary>
		bool Mandantenspezifisch { get; }


		/// <summary>
		/// Steuerrechtliches Kanzlei-Schema.
		/// </summary>
		bool KanzleiSchema { get; }


		/// <summary>
		/// Inhaltlicher Bezeichner Sachmerkmal
		/// </summary>
		string Bezeichnung { get; }


		/// <summary>
		/// Gültig ab Datum
		/// </summary>
		DateTime GueltigAb { get; }


		/// <summary>
		/// Basisschema
		/// </summary>
		Int64 BasisSchema { get;}


		/// <summary>
		/// Schematyp</summary>
		SchemaTyp Schematyp { get; }


		/// <summary>
		/// GesellschaftsTyp, ESTGewEVermInd
		/// </summary>
		int GesellschaftsTyp { get; }


		/// <summary>
		/// KFRTyp
		/// </summary>
		int KFRTyp { get; }


		/// <summary>
		/// VFETyp
		/// </summary>
		int VFETyp { get; }


		/// <summary>
		/// Overload without taxonomy returns all positions; the string overload filters by XBRL
		/// taxonomy.
		/// </summary>
		bool GetBilanzPositionen(ref List<IBilanzPosition> listBilanzpositionen);

		bool GetBilanzPosition(Int64 PositionNummer, out IBilanzPosition BilanzPosition);

		bool GetBilanzPositionen(string XBRLTaxonomie, ref List<IBilanzPosition> BilanzPositionen);
	}
}
