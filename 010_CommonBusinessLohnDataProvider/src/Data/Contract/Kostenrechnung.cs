namespace Common.Business.Lohn.Data.Contract
{
    /// <summary>
    /// The cost centres and cost units of a firm.
    /// </summary>
    public class Kostenrechnung
    {
        public Element[] Kostenstellen { get; set; }

        public Element[] Kostentraeger { get; set; }
    }

    public class Element
    {
        public int nummer { get; set; }

        public string bezeichnung { get; set; }
    }
}
