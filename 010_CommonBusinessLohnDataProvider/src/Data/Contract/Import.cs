namespace Common.Business.Lohn.Data.Contract
{
    using System;

    /// <summary>
    /// One changed field of an employee (number and sequence number) from a month on; a list of
    /// them goes as XML to the payroll project.
    /// </summary>
    public class Import
    {
        public int personalNr { get; set; }

        public int personalLfdNr { get; set; }

        public string feld { get; set; }

        public string wert { get; set; }

        public DateTime gueltigAb { get; set; }
    }
}
