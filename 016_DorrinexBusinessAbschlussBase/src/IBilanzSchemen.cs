using System;
using System.Collections.Generic;

namespace Dorrinex.Business.Abschluss.Base
{
    /// <summary>
    /// Enum SchemaTyp
    /// </summary>
    public enum SchemaTyp
	{
		/// <summary>
		/// Matched by the KFRTyp and VFETyp properties of IBilanzSchema.
		/// </summary>
		Standard,
		KFR,
        VFE
	}


	public interface IBilanzSchemen : Dorrinex.Business.Base.IBusinessObject, System.IDisposable
	{
		/// <summary>
		/// Initialisierung der Klasse
		/// </summary>
		bool Initialize(BaseConfiguration baseConfig);


		/// <summary>
		/// Sucht ein Bilanzschema anhand der Schemanummer.
		/// </summary>
		bool GetBilanzSchema(Int64 schemaNr, bool mandantenspezifisch, out IBilanzSchema bilSchema);


        /// <summary>
        /// Filter selects standard, client-specific or all schemas.
        /// </summary>
        bool GetBilanzSchemen(BilanzschemaConfiguration.SchemenFilter filter, ref List<IBilanzSchema> listSchemen);


		/// <summary>
		/// Retourniert eine Liste von Bilanzschemen unter Angabe des Kontenrahmens
		/// </summary>
		bool GetStandardSchemen(Int64 KontenrahmenNummer, ref List<IBilanzSchema> ListBilanzSchemen);
		

		/// <summary>
		/// Gibt ein Standardschema anhand Kontenrahmen- und Schemennummer zurück, welches am bzw. bis zum übergebenen Gültigkeitsdatum gilt
		/// </summary>
		/// <returns>false falls ein Fehler auftrat</returns>
		bool GetStandardSchema(Int64 KontenrahmenNummer, Int64 SchemaNummer, DateTime GueltigAb, out IBilanzSchema BilanzSchema);
        /// <summary>
        /// <para>Gibt ein Standardschema anhand Kontenrahmen- und Schemennummer zurück, welches am bzw. bis zum übergebenen Gültigkeitsdatum gilt.</para>
        /// <para>Wird ein Datum angegeben, bei dem es Gültigkeitsänderungen gab, kann man mit ExactDate auswählen, ob das an dem Stichtag ausgelaufene</para>
        /// <para>oder geltende Schema verwendet wird.</para>
        /// </summary>
        /// <param name="ExactDate">Entscheidungsparameter, falls das Schema an einem Stichtag geändert wurde, ob das ältere oder das neuere Schema zurückgegeben wird.</param>
        bool GetStandardSchema(Int64 KontenrahmenNummer, Int64 SchemaNummer, DateTime GueltigAb, out IBilanzSchema BilanzSchema, bool ExactDate);


		/// <summary>
		/// Client schemas depend on the fiscal-year end, not the beginning.
		/// </summary>
		bool GetMandantenSchemen(Int64 MandantNummer, DateTime WirtschaftsjahrEnde, ref List<IBilanzSchema> ListMandantenSchemen);


		bool GetMandantenSchema(Int64 MandantNummer, DateTime WirtschaftsjahrEnde, Int64 SchemaNummer, out IBilanzSchema BilanzSchema);


        /// <summary>
        /// Opens an interactive selection dialog; not for unattended use.
        /// </summary>
        bool StartBilanzSchemaSuchDlg(out IBilanzSchema selectedBilSchema);

        /// <summary>
        /// Füllt ein DataSet mit den Bilanzschemen und gibt dessen Guid zurück.
        /// </summary>
        bool FillEBilSchemenDataSet(out String guidDataSet);
    }
}
