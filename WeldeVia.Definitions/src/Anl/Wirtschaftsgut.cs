/*
 * Contracts for an asset (Wirtschaftsgut) and the parts reached from it: master data, special
 * depreciation, cost distributions per cost circle, shift usage, movements and special items, each
 * disposable. A cost distribution list enumerates distributions and can delete one of them. Each
 * distribution enumerates KostVerteilungItem rows that pair a number with a share.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace WeldeVia.Definitions.Anl
{
    public interface IWirtschaftsgutVerwaltung : IEnumerable, IDisposable
    {
        int GetAnzahl();
        void ClearFilter();
    }

    public interface IWirtschaftsgut : IDisposable
    {
        ulong ZusatzNummer { get; }
        IWirtschaftsgutStammDaten StammDaten { get; }
        uint BuchungsKreisOderVariante { get; }
        int GetWirtschaftsgutID();
        int BeginUpdate();
        int CommitUpdate();
        ISonderAfA SonderAfA { get; }
        /// <summary>
        /// kostKreis selects Kostenstelle or Kostentraeger, so an asset can have one distribution
        /// list for each circle.
        /// </summary>
        IKostVerteilungList GetKostVerteilungen(KostKreis kostKreis);
        ISchichtNutzung SchichtNutzung { get; }
        IBewegungenVerwaltung Bewegungen { get; }
        ISonderPostenVerwaltung SonderPosten { get; }
    }

    public interface IWirtschaftsgutStammDaten : IDisposable
    {
        int SetStammKostenStelle(KostKreis kostKreis, ulong nummer);
        int GetMenge();
        int SetMenge(int menge);
        double GetEinheitswert();
        int SetEinheitswert(double einheitsWert);
        WirtschaftsgutZugangsart GetZugangsart();
        int SetZugangsart(WirtschaftsgutZugangsart art);
        Gueterklasse GetGueterklasse();
        int SetGueterklasse(Gueterklasse gueterklasse);
    }

    public interface ISonderAfA : IDisposable
    {
        SonderAfAArt SonderAfAArt { get; }
        int SetBGZ(int nBGZ);
        int GetBGZ();
        int SetSonderAfASatz(double safaSatz);
        double GetSonderAfASatz();
        /// <summary>
        /// SetVolumen takes the manual flag together with an optional amount, and GetVolumen
        /// returns the volume while reporting that flag through its out parameter.
        /// </summary>
        int SetVolumen(bool bManuell, decimal? volumenManuell);
        decimal GetVolumen(out bool bManuell);
    }

    public interface IKostVerteilungList : IEnumerable<IKostVerteilung>, IDisposable
    {
        bool DeleteKostVerteilung(IKostVerteilung verteilung);
        int Count { get; }
    }

    public interface IKostVerteilung : IEnumerable<KostVerteilungItem>, IDisposable
    {
        /// <summary>
        /// Adds a row that pairs nummer with its share prozent, which is the pair a
        /// KostVerteilungItem holds when the distribution is enumerated.
        /// </summary>
        bool CreateAufteilung(ulong nummer, double prozent);
    }

    /// <summary>Eine Zeile einer Kostenverteilung: Kostenstelle bzw. Kostenträger und ihr Anteil.</summary>
    public class KostVerteilungItem
    {
        public ulong Nummer { get; set; }
        public double Prozent { get; set; }
    }

    public interface ISchichtNutzung : IEnumerable<ISchichtItem>, IDisposable { }

    public interface ISchichtItem : IDisposable
    {
        DateTime Von { get; }
        /// <summary>
        /// Bis is nullable while Von is not, so a period can have a start and no end.
        /// </summary>
        DateTime? Bis { get; }
        SchichtNutzungArt Nutzung { get; }
        double Satz { get; }
    }

    public interface ISonderPostenVerwaltung : IEnumerable<ISonderPosten>, IDisposable { }

    public interface ISonderPosten : IDisposable
    {
        ulong Nummer { get; }
        SonderPostenArt Art { get; }
    }
}
