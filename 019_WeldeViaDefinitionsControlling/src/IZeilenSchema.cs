/*
 * Describes a numbered, labelled schema that keeps two lists of line entries, included and
 * excluded, exposes read-only change and new-state info, and saves itself against an IKostkreis.
 */
using System.Collections.Generic;
using WeldeVia.Definitions.Controlling.DataContainer;

namespace WeldeVia.Definitions.Controlling
{
    public interface IZeilenSchema
    {
        int Nummer { get; set; }

        string Bezeichnung { get; set; }

        IList<ZeilenItem> ListIncluded { get; set; }

        IList<ZeilenItem> ListExcluded { get; set; }

        string ChangeDate { get; }
        string ChangeUser { get; }

        bool IsNew { get; }

        int Save(IKostkreis kostkreis);
    }
}
