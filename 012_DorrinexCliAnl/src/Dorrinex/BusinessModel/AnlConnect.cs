/*
 * Defines the contract between the client and the asset accounting core. It covers the year with
 * its variants, assets, inventories and sites, the inventory entries, and the exception that
 * carries the core's error codes.
 */
using System;
using System.Collections.Generic;

namespace Dorrinex.BusinessModel.Anl.AnlConnect
{
    /// <summary>
    /// Fehler der Anlagenbuchhaltung; ErrorCode ist der Rückgabewert des Kerns.
    /// </summary>
    public class AnlConnectException : Exception
    {
        public AnlConnectException(string message, int errorCode)
            : base(message)
        {
            ErrorCode = errorCode;
        }

        /// <summary>
        /// Only the constructor sets ErrorCode, so it keeps the passed value for the life of the
        /// exception.
        /// </summary>
        public int ErrorCode { get; private set; }
    }

    /// <summary>
    /// Without explicit values, both enums number their members 0 and 1 in the order written.
    /// </summary>
    public enum InventurStatusEnum { INVENTUR_STATUS_OFFEN, INVENTUR_STATUS_ABGESCHLOSSEN }

    public enum InventurEintragStatusEnum { INVENTUR_EINTRAG_STATUS_ORIGNAL, INVENTUR_EINTRAG_STATUS_NEU }

    public interface IAnlWirtschaftsjahr
    {
        IAnlAfAVariantenList AfAVarianten { get; }
        IWirtschaftsgutVerwaltung WirtschaftsgutVerwaltung { get; }
        IAnlInventurVerwaltung InventurVerwaltung { get; }
        IEnumerable<IAnlStandort> StandortVerwaltung { get; }
    }

    public interface IAnlAfAVariantenList
    {
    }

    public interface IWirtschaftsgutVerwaltung
    {
    }

    public interface IAnlStandort
    {
        ulong Nummer { get; }
        /// <summary>
        /// Nullable, unlike Nummer; SetParentStandort takes the same nullable type.
        /// </summary>
        ulong? ParentStandort { get; }
        void SetParentStandort(ulong? standort);
    }

    /// <summary>
    /// In CliAnlInventurVerwaltung, DefaultInventur is the inventory at position 0, or null.
    /// </summary>
    public interface IAnlInventurVerwaltung : IEnumerable<IAnlInventur>
    {
        IAnlInventur DefaultInventur { get; }
        bool IsInventurFilePasswordGenerated { get; }
        void SetInventurFilePasswordIsGenerated(bool isGenerated);
    }

    /// <summary>
    /// An inventory enumerates its entries; each entry carries key, quantity, status, site and
    /// account data, each with a getter and a setter.
    /// </summary>
    public interface IAnlInventur : IEnumerable<IAnlInventurEintrag>
    {
        ulong GetID();
        void SetStandort(ulong standortNummer);
        ulong GetStandort();
        void SetStatus(InventurStatusEnum status);
        InventurStatusEnum GetStatus();
        void DeleteInventur();
    }

    public interface IAnlInventurEintrag
    {
        ulong GetEintragKey();
        void SetEintragKey(ulong key);
        ulong GetZugeordnetesWgId();
        bool IsGeprueft();
        void SetGeprueft(bool geprueft);
        ulong GetStandortnummer();
        void SetStandortnummer(ulong nummer);
        int GetMenge();
        void SetMenge(int menge);
        InventurEintragStatusEnum GetStatus();
        void SetStatus(InventurEintragStatusEnum status);
        ulong GetFibukonto();
        void SetFibukonto(ulong konto);
        ulong GetAnlagennummer();
        void SetAnlagennummer(ulong nummer);
        ulong GetZusatznummer();
        void SetZusatznummer(ulong nummer);
    }

    /// <summary>
    /// Pairs a site with an inventory entry key, each with a getter and a setter.
    /// </summary>
    public interface IAnlInventurWgOhneEtikett
    {
        void SetStandort(ulong standort);
        ulong GetStandort();
        ulong GetInventurEintragKey();
        void SetInventurEintragKey(ulong key);
    }
}
