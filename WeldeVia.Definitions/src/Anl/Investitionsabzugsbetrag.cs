/*
 * Contracts for investment deduction amounts (IAB). The collection is read through a count and a
 * uint index, and each IAB lists its receipts and acquisitions as Lists. A receipt offers
 * BeginUpdate, CommitUpdate and AbortUpdate beside its getters and setters for the main-receipt
 * flag and id.
 */
using System;
using System.Collections.Generic;

namespace WeldeVia.Definitions.Anl
{
    public interface IInvestitionsabzugsbetragVerwaltung : IDisposable
    {
        uint GetAnzahlIABs();
        IInvestitionsabzugsbetrag GetIAB(uint index);
    }

    public interface IInvestitionsabzugsbetrag : IDisposable
    {
        List<IInvestitionsabzugsbetragBeleg> GetBelege();
        List<IIabAnschaffung> GetAnschaffungen();
    }

    public interface IInvestitionsabzugsbetragBeleg : IDisposable
    {
        int BeginUpdate();
        int CommitUpdate();
        int AbortUpdate();
        bool GetAenderungHauptbeleg();
        int SetAenderungHauptbeleg(bool hauptbeleg);
        ulong GetAenderungHauptbelegID();
        int SetAenderungHauptbelegID(ulong hauptbelegID);
    }

    public interface IIabAnschaffung : IDisposable
    {
        uint IABId { get; }
    }
}
