/*
 * Contract for a disposable provider of employee-level payroll data: generic lookups of a T by
 * personnel number and sequence number or by network member id within a version period, all
 * records of a period, personnel infos, and an import of records for a client that returns an int.
 */
namespace Common.Business.Lohn.Data.Provider.Contract
{
    using System;
    using System.Collections.Generic;

    using Business.Lohn.Data.Contract;
    using Business.Lohn.Data.Contract.Models;

    public interface IPersonalLohnWeldeViaDataProvider : IDisposable
    {
        T Find<T>(uint mandantenNr, int personalNr, int personalLfdNr, int version, int versionMonat, int versionJahr, bool lazy = false);

        T Find<T>(uint mandantenNr, string networkMemberId, int version, int versionMonat, int versionJahr, bool lazy = false);

        IEnumerable<T> FindAll<T>(uint mandantenNr, int version, int versionMonat, int versionJahr, bool lazy = false);

        PersonalInfoModel FindPersonalInfo(uint mandantenNr, int personalNr, int personalLfdNr);

        IEnumerable<PersonalInfoModel> FindPersonalInfos(uint mandantenNr);

        int Import(uint mandantenNr, IEnumerable<Import> imports);
    }
}
