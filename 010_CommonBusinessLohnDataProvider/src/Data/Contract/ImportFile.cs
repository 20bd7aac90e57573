namespace Common.Business.Lohn.Data.Contract
{
    using System.Collections.Generic;

    /// <summary>
    /// The salary models of a firm, each with its lines.
    /// </summary>
    public class ImportFile
    {
        public List<GehaltsModell> gehaltmodelle { get; set; } = new List<GehaltsModell>();
    }

    public class GehaltsModell
    {
        public int id { get; set; }

        public string name { get; set; }

        public string hinweis { get; set; }

        public List<GehaltsModellZeile> zeilen { get; set; } = new List<GehaltsModellZeile>();
    }

    public class GehaltsModellZeile
    {
        public int ModellNummer { get; set; }

        public int feld { get; set; }

        public bool anzeige { get; set; }

        public string bezeichung { get; set; }

        public int startmonat { get; set; }

        public Zyklus zyklus { get; set; }

        public int lohnart { get; set; }
    }

    /// <summary>
    /// How often a salary model line comes due.
    /// </summary>
    public enum Zyklus
    {
        Monat,
        Quartal,
        Halbjahr,
        Jahr
    }
}
