using WeldeVia.Definitions.Controlling.DataContainer;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace WeldeVia.Definitions.Controlling
{
    /// <summary>
    /// GetAt takes a position, and GetSpaltenSchema takes the schema number. FirstFreeNr is meant
    /// as the `nummer` for Create.
    /// </summary>
    public interface ISpaltenSchemenContainer : IEnumerable<ISpaltenSchema>, IDisposable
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
        ISpaltenSchema GetAt(Int32 position);

        /// <summary>
        /// Spaltenschema zum ansteuern holen
        /// </summary>
        /// <param name="nummer"></param>
        /// <param name="spaltenSchema">ISpaltenSchema</param>
        /// <returns></returns>
        Int32 GetSpaltenSchema(Int32 nummer, out ISpaltenSchema spaltenSchema);

        /// <summary>
        /// Spaltenschema erstellen
        /// </summary>
        /// <param name="spaltenSchema"></param>
        /// <param name="nummer"></param>
        /// <param name="bezeichnung"></param>
        /// <param name="liste"></param>
        /// <returns></returns>
        Int32 Create(out ISpaltenSchema spaltenSchema, Int32 nummer, String bezeichnung, String liste);

        /// <summary>
        /// `items` is typed object, so callers must cast it to whatever the implementation builds
        /// for typeStr.
        /// </summary>
        Int32 GetKeyValueItems(String typeStr, out Object items);
    }

    /// <summary>
    /// The Int32 results of LockObject, UnLockObject and Save are status codes.
    /// </summary>
    public interface ISpaltenSchema
    {
        /// <summary>
        /// Nummer des Spaltenschemas
        /// </summary>
        Int32 Nummer
        {
            get;
            set;
        }

        /// <summary>
        /// Read-only and separate from Nummer, which can be changed.
        /// </summary>
        int OriginalCreatedNumber { get; }

        /// <summary>
        /// Bezeichnung des Spaltenschemas
        /// </summary>
        String Bezeichnung
        {
            get;
            set;
        }

        /// <summary>
        /// Format
        /// </summary>
        Int32 Format
        {
            get;
            set;
        }

        /// <summary>
        /// BasisBereich Nummer
        /// </summary>
        UInt32 BasisBereich
        {
            // BasisBereich, VergleichsZeile and DurchschnittZeile are UInt32, while IZeile numbers
            // are Int32. Negative numbers cannot be stored here.
            get;
            set;
        }

        /// <summary>
        /// Vergleichszeile
        /// </summary>
        UInt32 VergleichsZeile
        {
            get;
            set;
        }

        /// <summary>
        /// Durchschitt-Zeile
        /// </summary>
        UInt32 DurchschnittZeile
        {
            get;
            set;
        }

        Boolean IsWaechter
        {
            get;
            set;
        }

        Boolean IsNrSpalte
        {
            get;
            set;
        }

        Boolean IsKStGrouping
        {
            get;
            set;
        }

        /// <summary>
        /// Liste von den Spalten
        /// </summary>
        BindingList<SpaltenItem> ListSpalten
        {
            // BindingList raises ListChanged on add, remove and replace. Setting this property
            // swaps out the whole list.
            get;
            set;
        }

        /// <summary>
        /// ChangeDate is text, not a DateTime.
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
        /// Spaltenschema speichern
        /// </summary>
        /// <returns></returns>
        Int32 Save();
    }
}
