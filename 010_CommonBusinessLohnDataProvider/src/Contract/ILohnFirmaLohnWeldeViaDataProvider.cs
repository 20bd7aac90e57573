/*
 * Contract for a disposable provider of company-level payroll data: the company, valid
 * denominations, wage-type texts, cost accounting and salary models, each chosen by client number
 * and, except for the salary models, a date or accounting month.
 */
namespace Common.Business.Lohn.Data.Provider.Contract
{
    using System;
    using System.Collections.Generic;

    using Business.Lohn.Data.Contract;

    public interface ILohnFirmaLohnWeldeViaDataProvider : IDisposable
    {
        LohnFirma FindFirma(uint mandantenNr, DateTime abrechnungsMonat, bool lazy = false);

        List<string> GetValidKonfessionen(uint mandantenNr, DateTime datum);

        string GetLohnartenText(uint mandantenNr, DateTime datum, uint nummer, uint abwTextTyp);

        Kostenrechnung GetKostenrechnung(uint mandantenNr, DateTime abrechnungsMonat);

        ImportFile GetGehaltsModelle(uint mandantenNr);
    }
}
