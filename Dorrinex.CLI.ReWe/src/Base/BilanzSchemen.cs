/*
 * Serves balance-sheet schemas by building a BilanzInfo for the client and date on each request
 * and wrapping it in a BilanzSchema. The schema number and the client-specific flag come from that
 * client's fiscal year, and the positions are its year-end list. Each wrapper owns its BilanzInfo
 * and disposes it, together with the projects it opened, in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorrinex.Business.Abschluss.Base;
using weldevia;

namespace Dorrinex.CLI.ReWe.Base
{
    /// <summary>
    /// Die Bilanzschemen (016, geladen über BilanzFactory) über weldevia.fibu: das Schema eines
    /// Wirtschaftsjahres eines Mandanten (Nummer und Mandantenspezifisch aus dem Jahr) mit dessen
    /// Positionen. Standardschemen eines Kontenrahmens führt die Datendatei nicht.
    /// </summary>
    public class BilanzSchemen : IBilanzSchemen
    {
        private BaseConfiguration _config;

        public virtual bool Initialize(BaseConfiguration baseConfig)
        {
            _config = baseConfig;
            // Succeeds only when the library can be read; no client is loaded at this point.
            return BOLibraryConnector.ReadLibrary() != null;
        }

        /// <summary>Das Schema des Jahres des Mandanten, in dem das Datum liegt; null ohne.</summary>
        private static BilanzSchema Schema(long mandant, DateTime datum)
        {
            var info = new BilanzInfo();
            // MitNullWerten keeps positions with value 0, so the schema lists all of them. A
            // failed Initialize disposes the info at once, releasing any project it opened.
            if (info.Initialize(new BilanzConfiguration { Mandantennummer = mandant, WJBeginn = datum, MitNullWerten = true }))
                return new BilanzSchema(info);
            info.Dispose();
            return null;
        }

        public virtual bool GetBilanzSchema(long schemaNr, bool mandantenspezifisch, out IBilanzSchema bilSchema)
        {
            // The schema always comes from the configured client and date; schemaNr and
            // mandantenspezifisch only decide whether it is returned.
            BilanzSchema schema = Schema(_config.Mandantennummer, _config.WJBeginn);
            bilSchema = schema != null && schema.Nummer == schemaNr && schema.Mandantenspezifisch == mandantenspezifisch ? schema : null;
            return bilSchema != null;
        }

        public virtual bool GetBilanzSchemen(BilanzschemaConfiguration.SchemenFilter filter, ref List<IBilanzSchema> listSchemen)
        {
            BilanzSchema schema = Schema(_config.Mandantennummer, _config.WJBeginn);
            listSchemen = new List<IBilanzSchema>();
            // Alle admits the schema. Mandantenspezifisch admits it only when it is
            // client-specific, and any other filter only when it is not. The list holds at most
            // one schema.
            if (schema != null && (filter == BilanzschemaConfiguration.SchemenFilter.Alle || schema.Mandantenspezifisch == (filter == BilanzschemaConfiguration.SchemenFilter.Mandantenspezifisch)))
                listSchemen.Add(schema);
            return true;
        }

        public virtual bool GetStandardSchemen(long KontenrahmenNummer, ref List<IBilanzSchema> ListBilanzSchemen)
        {
            ListBilanzSchemen = new List<IBilanzSchema>();
            return true;
        }

        public virtual bool GetStandardSchema(long KontenrahmenNummer, long SchemaNummer, DateTime GueltigAb, out IBilanzSchema BilanzSchema)
        {
            // Delegates to the overload with ExactDate false.
            return GetStandardSchema(KontenrahmenNummer, SchemaNummer, GueltigAb, out BilanzSchema, false);
        }

        public virtual bool GetStandardSchema(long KontenrahmenNummer, long SchemaNummer, DateTime GueltigAb, out IBilanzSchema BilanzSchema, bool ExactDate)
        {
            BilanzSchema = null;
            return false;
        }

        public virtual bool GetMandantenSchemen(long MandantNummer, DateTime WirtschaftsjahrEnde, ref List<IBilanzSchema> ListMandantenSchemen)
        {
            BilanzSchema schema = Schema(MandantNummer, WirtschaftsjahrEnde);
            // Only a client-specific schema is listed; otherwise the list is empty and the result
            // is still true.
            ListMandantenSchemen = schema != null && schema.Mandantenspezifisch ? new List<IBilanzSchema> { schema } : new List<IBilanzSchema>();
            return true;
        }

        public virtual bool GetMandantenSchema(long MandantNummer, DateTime WirtschaftsjahrEnde, long SchemaNummer, out IBilanzSchema BilanzSchema)
        {
            BilanzSchema schema = Schema(MandantNummer, WirtschaftsjahrEnde);
            // Requires a client-specific schema whose number matches SchemaNummer.
            BilanzSchema = schema != null && schema.Mandantenspezifisch && schema.Nummer == SchemaNummer ? schema : null;
            return BilanzSchema != null;
        }

        /// <summary>Den Suchdialog hat nur die native Oberfläche.</summary>
        public virtual bool StartBilanzSchemaSuchDlg(out IBilanzSchema selectedBilSchema)
        {
            selectedBilSchema = null;
            return false;
        }

        public virtual bool FillEBilSchemenDataSet(out string guidDataSet)
        {
            guidDataSet = null;
            return false;
        }

        public void Dispose()
        {
        }
    }

    /// <summary>Das Schema eines Wirtschaftsjahres mit seinen Positionen (zum Jahresende).</summary>
    public class BilanzSchema : IBilanzSchema
    {
        /// <summary>
        /// Owned by this schema: disposing the schema disposes the info and the projects it holds.
        /// </summary>
        private readonly BilanzInfo _info;

        internal BilanzSchema(BilanzInfo info)
        {
            _info = info;
        }

        /// <summary>
        /// Client number and schema number joined by a slash, such as 1001/3.
        /// </summary>
        public string Surrogat => _info.Mandant.MandantNr + "/" + Nummer;
        public long Nummer => _info.WJ.Bilanzschema;
        public bool Mandantenspezifisch => _info.WJ.IsMandantSpezifisch;
        public bool KanzleiSchema => false;
        public string Bezeichnung => "Bilanzschema " + Nummer;
        /// <summary>
        /// Valid from the start of the fiscal year the schema was read from.
        /// </summary>
        public DateTime GueltigAb => _info.WJ.Beginn;
        public long BasisSchema => 0;
        public SchemaTyp Schematyp => SchemaTyp.Standard;
        public int GesellschaftsTyp => 0;
        public int KFRTyp => 0;
        public int VFETyp => 0;

        public bool GetBilanzPositionen(ref List<IBilanzPosition> listBilanzpositionen)
        {
            // A new list over the year-end positions; the positions themselves are shared with the
            // info.
            listBilanzpositionen = _info.Jahresende.ToList();
            return true;
        }

        public bool GetBilanzPosition(long PositionNummer, out IBilanzPosition BilanzPosition)
        {
            return _info.GetBilanzPosition(PositionNummer, out BilanzPosition);
        }

        /// <summary>Die Positionen, deren XBRL-Tag in der Taxonomie (Präfix) liegt.</summary>
        public bool GetBilanzPositionen(string XBRLTaxonomie, ref List<IBilanzPosition> BilanzPositionen)
        {
            // Prefix match on the tag: bs.eqLiab selects both bs.eqLiab.equity and
            // bs.eqLiab.equity.profitLoss.
            BilanzPositionen = _info.Jahresende.Where(b => b.XBRL.StartsWith(XBRLTaxonomie)).ToList();
            return true;
        }

        public void Dispose()
        {
            _info.Dispose();
        }
    }
}
