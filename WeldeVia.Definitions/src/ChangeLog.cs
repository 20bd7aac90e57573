/*
 * Contracts for change log entries and the action journal. An entry gives its project id and name
 * and its extended data as an XElement. The journal manager tells whether journaling is on for a
 * synchronization partner and object type.
 */
using System.Xml.Linq;

namespace WeldeVia.Definitions
{
    public interface IChangeLogEntry
    {
        int PrjId { get; }
        string PrjName { get; }
        XElement GetExtendedDataXElement();
    }

    public interface IChangeLogEntryManager
    {
        void CancelAction();
    }

    public class ChangeLogEntryParam { }

    public interface IActionJournalManager
    {
        bool IsActionJournalActive(SynchronizationPartner syncPartner, ActionJournalCriteria.ObjectType objectType);
        int BeginFinalizeSynchronization();
        int AbortFinalizeSynchronization();
        int CommitFinalizeSynchronization();
    }

    public class ActionJournalCriteria
    {
        public enum ObjectType { None, Customer, Firm, Organization, Manager, Document }
    }

    public enum SynchronizationPartner { eDatev, ePortal, eGdpdu }
    public enum ActionJournalLockMode { eLockNone, eLockRead }
}
