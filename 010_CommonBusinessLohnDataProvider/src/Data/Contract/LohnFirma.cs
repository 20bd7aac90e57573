namespace Common.Business.Lohn.Data.Contract
{
    using System;

    /// <summary>
    /// The payroll data of a client firm in a billing month, as the firm mapper fills it from the
    /// element LohnFirma of the personal schema (field names as there).
    /// </summary>
    public class LohnFirma
    {
        public int FirmNr { get; set; }

        public string Name { get; set; }

        public string Name2 { get; set; }

        public string Betriebsnummer { get; set; }

        public int LAPlan { get; set; }

        public DateTime Bearbeitungsmonat { get; set; }
    }
}
