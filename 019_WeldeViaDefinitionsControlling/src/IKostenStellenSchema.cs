using WeldeVia.Definitions.Controlling.DataContainer;
using System;
using System.Collections.Generic;

namespace WeldeVia.Definitions.Controlling
{
    /// <summary>
    /// GetAt takes a position, and GetKostenStellenSchema takes the schema number. FirstFreeNr is
    /// meant as the `nummer` for Create.
    /// </summary>
    public interface IKostenStellenSchemenContainer : IEnumerable<IKostenStellenSchema>, IDisposable
    {
        /// <summary>
        /// Erste freie Nummer
        /// </summary>
        Int32 FirstFreeNr { get; }

        /// <summary>
        /// Schema an Position holen
        /// </summary>
        /// <param name="position"></param>
        /// <returns></returns>
        IKostenStellenSchema GetAt(Int32 position);

        /// <summary>
        /// Kostenstellenschema zum ansteuern holen
        /// </summary>
        /// <param name="nummer"></param>
        /// <param name="kostenStellenSchema">IKostenStellenSchema</param>
        /// <returns></returns>
        Int32 GetKostenStellenSchema(Int32 nummer, out IKostenStellenSchema kostenStellenSchema);

        /// <summary>
        /// Kostenstellenschema erstellen
        /// </summary>
        /// <param name="kostenStellenSchema"></param>
        /// <param name="nummer"></param>
        /// <param name="bezeichnung"></param>
        /// <param name="liste"></param>
        /// <returns></returns>
        int Create(out IKostenStellenSchema kostenStellenSchema, int nummer, string bezeichnung, string liste);
    }

    /// <summary>
    /// LockObject, UnLockObject and Save report an Int32 status code.
    /// </summary>
    public interface IKostenStellenSchema
    {
        /// <summary>
        /// Nummer des Kostenstellenschemas
        /// </summary>
        Int32 Nummer
        {
            // Nummer can be changed. OriginalCreatedNumber is a separate read-only number and does
            // not follow changes to Nummer.
            get;
            set;
        }

        int OriginalCreatedNumber { get; }

        /// <summary>
        /// Bezeichnung des Kostenstellenschemas
        /// </summary>
        String Bezeichnung
        {
            get;
            set;
        }

        /// <summary>
        /// Liste der enthaltenen Kostenstellen im Kreis
        /// </summary>
        IList<KostenStellenItem> ListIncluded
        {
            // Setting either list replaces the whole list, not single entries.
            get;
            set;
        }
        /// <summary>
        /// Liste der ausgeschlossenen Kostenstellen im Kreis
        /// </summary>
        IList<KostenStellenItem> ListExcluded
        {
            get;
            set;
        }

        /// <summary>
        /// Kostenstellenauswahl
        /// </summary>
        Int32 KStSelection
        {
            get;
            set;
        }

        /// <summary>
        /// ChangeDate is text, not a DateTime. Parse it before comparing dates.
        /// </summary>
        String ChangeDate
        {
            get;
        }

        String ChangeUser
        {
            get;
        }

        /// <summary>
        /// Zeigt an, ob Schema neu ist
        /// </summary>
        bool IsNew { get; }

        /// <summary>
        /// Locked
        /// </summary>
        /// <returns></returns>
        Int32 LockObject();

        /// <summary>
        /// UnLocked
        /// </summary>
        /// <returns></returns>
        Int32 UnLockObject();

        /// <summary>
        /// Kostenstellenschema speichern
        /// </summary>
        /// <returns></returns>
        Int32 Save(IKostkreis kostkreis);
    }
}
