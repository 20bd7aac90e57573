// KostenStellen-Daten für Kostenstellenliste

namespace WeldeVia.Definitions.Controlling.DataContainer
{
    /// <summary>
    /// Data holder for one cost-centre row. Every property has a public setter and no checks.
    /// Strings start as null. Nummer and LeitKostenStelle are long, the same width as the Int64
    /// numbers of IKostenstelle.
    /// </summary>
    public class KostenStellenItem
    {
        public long Nummer { get; set; }
        public string Bezeichnung { get; set; }
        public bool Bereich { get; set; }
        public bool Abgerechnet { get; set; }
        public string KurzBezeichnung { get; set; }
        public int TraegerFunktion { get; set; }
        public string Verantwortlicher { get; set; }
        public long LeitKostenStelle { get; set; }
        /// <summary>
        /// The settlement date is kept as text here, not as a DateTime.
        /// </summary>
        public string DatumAbgerechnetStr { get; set; }
        public bool Vortrag { get; set; }
        public bool HasChildren { get; set; }

        public bool IsDetailed { get; set; }

        public bool IsExpanded { get; set; }

        public bool IsWithoutRange { get; set; }
        public bool IsAddParentBefore { get; set; }
    }
}
