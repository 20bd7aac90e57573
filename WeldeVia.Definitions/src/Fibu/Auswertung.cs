/*
 * Declares the contracts for reading Bilanz, BWA and KKE evaluations, along with the plain data
 * classes they pass around. A caller gets an info object and picks an Auswertungsart: the default,
 * one found by unique key, or one from the list. It then asks for that Auswertungsart's positions,
 * and each position reports its amounts through a value list and Wert(int). Auswertungsart carries
 * its column layout as AuswertungSpaltendefinition entries. Position definitions nest as a tree of
 * IAuswItemDefinition items, and the parameter classes hold settings with no logic of their own.
 */
using System;
using System.Collections.Generic;

namespace WeldeVia.Definitions.Fibu
{
    public interface IBilanzInfo : IDisposable
    {
        Auswertungsart GetAuswertungsart(string uniqueKey);
        BilanzInfoParameter GetParameter();
        /// <summary>
        /// There are two ways to reach one position within an Auswertungsart: by its XBRL taxonomy
        /// string or by its Position number.
        /// </summary>
        IBilanzPosition GetPosition(string taxonomie, Auswertungsart art);
        IBilanzPosition GetPosition(uint position, Auswertungsart art);
        /// <summary>
        /// The filtered variants take a BilanzPositionsFilter, whose only setting is MitNullwert;
        /// the unfiltered calls take no filter.
        /// </summary>
        IBilanzPosition GetPositionFiltered(uint position, Auswertungsart art, BilanzPositionsFilter Filter);
        List<IBilanzPosition> GetBilanzPositionen(Auswertungsart art);
        List<IBilanzPosition> GetBilanzPositionenFiltered(Auswertungsart art, BilanzPositionsFilter Filter);
        int Count();
        List<Auswertungsart> GetAuswertungsArten();
        Auswertungsart GetDefaultAuswertungsart();
    }

    public interface IBilanzOptionen : IDisposable { }

    /// <summary>
    /// Amounts come both as the Bilanzwerte list of PositionsWert and as a decimal from Wert(int
    /// index), and Bereich places the position under Aktiva, Passiva or GuV.
    /// </summary>
    public interface IBilanzPosition : IDisposable
    {
        uint Position { get; }
        string Kuerzel { get; }
        string Bezeichnung { get; }
        string XBRLTaxonomie { get; }
        List<PositionsWert> Bilanzwerte { get; }
        decimal Wert(int index);
        Bereich Bereich { get; }
        PositionsArt PositionsArt { get; }
        string Gliederung { get; }
        IAuswPositionDefinition GetDefinition();
    }

    public interface IBwaInfo : IDisposable
    {
        Auswertungsart GetAuswertungsart(string uniqueKey);
        Auswertungsart GetDefaultAuswertungsart();
        BwaInfoParameter GetParameter();
        IBwaPosition GetPosition(uint position, Auswertungsart auswertungsart);
        List<IBwaPosition> GetBwaPositionen(Auswertungsart auswertungsart);
    }

    /// <summary>
    /// Besides its amounts, a BWA row carries chart flags (Grafik, BalkenGrafik, LinienGrafik,
    /// GrafikVZUmkehren) and print formatting flags (FormatBold, FormatShaded,
    /// ZeileNichtAndrucken).
    /// </summary>
    public interface IBwaPosition : IDisposable
    {
        uint Position { get; }
        string Kuerzel { get; }
        string Bezeichnung { get; }
        List<PositionsWert> Bilanzwerte { get; }
        decimal Wert(int index);
        PositionsArt PositionsArt { get; }
        string BwaTaxonomie { get; }
        bool Grafik { get; }
        bool BalkenGrafik { get; }
        bool LinienGrafik { get; }
        bool GrafikVZUmkehren { get; }
        bool FormatBold { get; }
        bool FormatShaded { get; }
        bool ZeileNichtAndrucken { get; }
    }

    public interface IKKEInfo : IDisposable
    {
        Auswertungsart GetAuswertungsart(string uniqueKey);
        List<Auswertungsart> GetAuswertungsArten();
        Auswertungsart GetDefaultAuswertungsart();
        /// <summary>
        /// KKEModus starts with Undefined, so a default KKEModus value reads as Undefined.
        /// </summary>
        KKEModus GetModus(int jahresIndex);
    }

    /// <summary>
    /// Unlike the Bilanz and BWA positions, this interface does not extend IDisposable and holds
    /// its amounts as KKEWert items; it also adds an XBRLDimension next to the taxonomy.
    /// </summary>
    public interface IKKEPosition
    {
        uint Position { get; }
        string Kuerzel { get; }
        string Bezeichnung { get; }
        string XBRLTaxonomie { get; }
        string XBRLDimension { get; }
        List<KKEWert> Bilanzwerte { get; }
        PositionsArt PositionsArt { get; }
        IAuswPositionDefinition GetDefinition();
        string Gliederung { get; }
        decimal Wert(int index);
    }

    public interface IKumulierung : IDisposable { }

    public interface IAuswPositionDefinition
    {
        AuswertungsDefinitionArt AuswertungsDefinitionArt { get; }
        List<IAuswItemDefinition> Listendefinition { get; }
    }

    /// <summary>
    /// Each item can hold its own Listendefinition, so a position's definition is a tree walked
    /// recursively from IAuswPositionDefinition.Listendefinition.
    /// </summary>
    public interface IAuswItemDefinition
    {
        string Bereich { get; }
        ulong Von { get; }
        ulong Bis { get; }
        string Taxonomie { get; }
        WertartAuswItemDefinition Wertart { get; }
        List<IAuswItemDefinition> Listendefinition { get; }
    }

    /// <summary>Eine Auswertungsart (Spaltenaufbau) mit Nummer und Bezeichnung.</summary>
    public class Auswertungsart
    {
        /// <summary>
        /// Sets only Art, Bezeichnung and Spalten; UniqueId stays null until it is set separately.
        /// </summary>
        public Auswertungsart(int art, string bezeichnung, List<AuswertungSpaltendefinition> spalten)
        {
            Art = art;
            Bezeichnung = bezeichnung;
            Spalten = spalten;
        }

        public int Art { get; set; }
        public string Bezeichnung { get; set; }
        public string UniqueId { get; set; }
        public List<AuswertungSpaltendefinition> Spalten { get; set; }
    }

    public class AuswertungSpaltendefinition
    {
        /// <summary>
        /// The argument order is ueberschrift, unterschrift, format, sichtbar, index, jahr,
        /// periode; swapping index, jahr and periode still compiles, because all three are int.
        /// </summary>
        public AuswertungSpaltendefinition(string ueberschrift, string unterschrift, string format, bool sichtbar, int index, int jahr, int periode)
        {
            Ueberschrift = ueberschrift;
            Unterschrift = unterschrift;
            Format = format;
            Sichtbar = sichtbar;
            Index = index;
            Jahr = jahr;
            Periode = periode;
        }

        public string Ueberschrift { get; set; }
        public string Unterschrift { get; set; }
        public string Format { get; set; }
        public bool Sichtbar { get; set; }
        public int Index { get; set; }
        public int Jahr { get; set; }
        public int Periode { get; set; }
    }

    public class BilanzInfoParameter
    {
        /// <summary>
        /// MitNullwert appears here and in BilanzPositionsFilter, and each class holds its own copy
        /// of the setting.
        /// </summary>
        public bool MitNullwert { get; set; }
        public int Periode { get; set; }
    }

    public class BilanzPositionsFilter
    {
        public bool MitNullwert { get; set; }
    }

    public class BwaInfoParameter
    {
        /// <summary>
        /// Reference-type settings such as Auswertungskreis, Berichtspfad, KumulierungsMandanten,
        /// Vermerk and Waehrung start null, and nothing here fills in defaults.
        /// </summary>
        public Auswertungskreis Auswertungskreis { get; set; }
        public string Berichtspfad { get; set; }
        public Buchungszustand BuchungszustandAbruf { get; set; }
        public int BwaDichte { get; set; }
        public int BwaRahmen { get; set; }
        public bool FremdKonten { get; set; }
        public List<uint> KumulierungsMandanten { get; set; }
        public decimal KursBasis { get; set; }
        public decimal KursFremd { get; set; }
        public bool Mandantenspezifisch { get; set; }
        public bool MitVermerk { get; set; }
        public int Periode { get; set; }
        public bool PersonenKonten { get; set; }
        public bool UnterKonten { get; set; }
        public string Vermerk { get; set; }
        public string Waehrung { get; set; }
    }

    public class KumulierungsInfoParameter { }

    public class AuswSchemaInfos
    {
        public int RahmenNr { get; set; }
        public string Bezeichnung { get; set; }
    }

    public class Buchungskreis
    {
        public int Nummer { get; set; }
        public string Bezeichnung { get; set; }
    }

    public class PositionsWert
    {
        public decimal Betrag { get; set; }
    }

    public class KKEWert
    {
        public decimal Betrag { get; set; }
    }

    public enum Buchungszustand { Vollstaendig }
    public enum AuswertungsDefinitionArt { Zuordnung }
    public enum PositionsArt { Default }
    public enum Bereich { Aktiva, Passiva, GuV }
    public enum WertartAuswItemDefinition { Saldo }
    public enum KKEModus { Undefined, Hafter, Bestand, Erwerb }
}

namespace WeldeVia.Definitions
{
    using WeldeVia.Definitions.Fibu;

    public partial class Auswertungskreis
    {
        public Auswertungskreis() { }

        /// <summary>
        /// Keeps the caller's list reference itself, so later changes to that list show through
        /// Buchungskreise; the parameterless constructor leaves it null.
        /// </summary>
        public Auswertungskreis(string bezeichnung, int nummer, List<Buchungskreis> buchungskreise)
        {
            Bezeichnung = bezeichnung;
            Nummer = nummer;
            Buchungskreise = buchungskreise;
        }

        public List<Buchungskreis> Buchungskreise { get; set; }
    }
}
