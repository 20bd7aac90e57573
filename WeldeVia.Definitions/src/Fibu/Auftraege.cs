/*
 * Declares three kinds of filing orders (disclosure, DiFin, E-Bilanz) as extensions of IAuftrag,
 * each with its definition file path. Their containers list orders and report the client analysis
 * status for a client, a firm flag, a year and a month. The file also places AuftragsZeitraum,
 * ActionJournalEntryDataFieldType and CertInfo into other namespaces.
 */
using System;
using System.Collections.Generic;
using WeldeVia.Definitions.Enums;

namespace WeldeVia.Definitions.Fibu
{
    public interface IOffenlegung : IAuftrag
    {
        string DefinitionFilePath { get; }
        string XBRLFilePath { get; }
        string MetadataFilePath { get; }
        AuftragsZeitraum Zeitraum { get; }
        DateTime AuftragDatum { get; set; }
        DateTime PeriodeVon { get; set; }
        void Save();
    }

    public interface IDifin : IAuftrag
    {
        string DefinitionFilePath { get; }
        AuftragsZeitraum Zeitraum { get; }
    }

    public interface IEBilanz : IAuftrag
    {
        string DefinitionFilePath { get; }
    }

    public interface IOffenlegungContainer : IAuftragContainer, IDisposable
    {
        /// <summary>
        /// IDifinContainer and IEBilanzContainer declare the same signature, but there is no common
        /// interface for it, so code that covers all three must branch on the container type.
        /// </summary>
        MandantenanalyseStatus GetStatusMandantenanalyse(uint mandant, bool kanzlei, int jahr, int monat);
    }

    public interface IDifinContainer : IAuftragContainer, IDisposable
    {
        MandantenanalyseStatus GetStatusMandantenanalyse(uint mandant, bool kanzlei, int jahr, int monat);
    }

    public interface IEBilanzContainer : IAuftragContainer, IDisposable
    {
        MandantenanalyseStatus GetStatusMandantenanalyse(uint mandant, bool kanzlei, int jahr, int monat);
    }

    public enum Module { Offenlegung, DiFin, EBilanz }
    public enum MandantenanalyseStatus { Nicht_implementiert, Empfangen, Fehler, Abgeschlossen }
}

namespace WeldeVia.Definitions.Enums
{
    public enum AuftragsZeitraum { Aktuell, Jahr }
}

namespace WeldeVia.Definitions
{
    public enum ActionJournalEntryDataFieldType { AE_ExtensionTxt }

    public class CertInfo { }
}
