/*
 * Contracts for the asset accounting project. The project hands out fiscal years by a date inside
 * them, an IAB collection narrowed by an IABFilter, and subsidy provider names by number. Each
 * fiscal year opens its own managers for ledger mappings, assets, locations and inventories, and
 * each inventory enumerates its entries. Locations, inventories and entries refer to one another
 * by ulong numbers and keys rather than by object, and their setters return an int.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace WeldeVia.Definitions.Anl
{
    public interface IAnlProject : IProject
    {
        int AnzahlWJ { get; }
        /// <summary>
        /// The date may be any day inside the wanted fiscal year, not only its Beginn.
        /// </summary>
        IAnlWirtschaftsjahr GetWJ(DateTime dateInWj);
        IInvestitionsabzugsbetragVerwaltung GetIABVerwaltung(IABFilter filter);
        IFoerdergeberVerwaltung GetFoerdergeberVerwaltung();
    }

    public interface IAnlWirtschaftsjahr : IDisposable
    {
        DateTime Beginn { get; }
        DateTime Ende { get; }
        bool IsFestgeschrieben { get; }
        StatusWj Status { get; }
        IAnlFibuZuordnungsVerwaltung FibuZuordnungsVerwaltung { get; }
        IWirtschaftsgutVerwaltung WirtschaftsgutVerwaltung { get; }
        IAnlStandortVerwaltung StandortVerwaltung { get; }
        IAnlInventurVerwaltung GetInventurVerwaltung();
        int JahresabschlussEndgueltig();
    }

    public interface IAnlFibuZuordnungsVerwaltung : IDisposable
    {
        int GetAnzahl();
    }

    public interface IFoerdergeberVerwaltung : IDisposable
    {
        string GetName(ulong nummer);
    }

    public interface IAnlStandortVerwaltung : IEnumerable<IAnlStandort>, IDisposable { }

    public interface IAnlStandort : IDisposable
    {
        ulong Nummer { get; }
        /// <summary>
        /// The parent is returned as a number, not an object, so moving up the location tree means
        /// finding the IAnlStandort whose Nummer matches it.
        /// </summary>
        ulong GetParentStandort();
        int SetParentStandort(ulong standort);
    }

    public interface IAnlInventurVerwaltung : IEnumerable<IAnlInventur>, IDisposable { }

    public interface IAnlInventur : IEnumerable<IAnlInventurEintrag>, IDisposable
    {
        ulong GetID();
        int SetStandort(ulong standortNummer);
        ulong GetStandort();
        int SetStatus(InventurStatusEnum status);
        InventurStatusEnum GetStatus();
        int DeleteInventur();
    }

    public interface IAnlInventurEintrag : IDisposable
    {
        ulong GetEintragKey();
        int SetEintragKey(ulong key);
        ulong GetZugeordnetesWgId();
        bool IsGeprueft();
        int SetGeprueft(bool geprueft);
        ulong GetStandortnummer();
        int SetStandortnummer(ulong nummer);
        int GetMenge();
        int SetMenge(int menge);
        InventurEintragStatusEnum GetStatus();
        int SetStatus(InventurEintragStatusEnum status);
        ulong GetFibukonto();
        int SetFibukonto(ulong konto);
        ulong GetAnlagennummer();
        int SetAnlagennummer(ulong nummer);
        ulong GetZusatznummer();
        int SetZusatznummer(ulong nummer);
    }

    public interface IAnlInventurWgOhneEtikett : IDisposable
    {
        int SetStandort(ulong standort);
        ulong GetStandort();
        ulong GetInventurEintragKey();
        int SetInventurEintragKey(ulong key);
    }

    /// <summary>Filter der IAB-Verwaltung: mit oder ohne die IABs im Papierkorb.</summary>
    public class IABFilter
    {
        public bool Papierkorb { get; set; }

        /// <summary>
        /// Value equality on Papierkorb alone: two separate filters with the same flag are equal,
        /// and null or an object of another type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            IABFilter filter = obj as IABFilter;
            return filter != null && filter.Papierkorb == Papierkorb;
        }

        /// <summary>
        /// Matches Equals: bool.GetHashCode gives 1 for true and 0 for false, so equal filters
        /// always share a hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return Papierkorb.GetHashCode();
        }
    }
}
