/*
 * Describes a client and its master data. IMandant opens projects per subject area and year and
 * loads evaluation groups. IMandantenDaten gives, for a date, the legal form, VAT id, contacts,
 * calendar years and fiscal years. IKontakt holds name lines, addresses, communication entries,
 * tax numbers and bank details, plus either company or person data as IsFirma and IsPerson
 * indicate. IKanzlei resolves addresses and Guids per location. IKalenderjahr pairs each Hat flag
 * with the periods or deadline that belong to it, while ICpmFiscalYear exposes a fiscal year
 * read-only. Fachbereich is immutable once constructed.
 */
using System;
using System.Collections.Generic;

namespace WeldeVia.Definitions
{
    public interface IMandant : IDisposable
    {
        uint MandantNr { get; }
        string Name { get; }
        bool IsKanzlei { get; }
        /// <summary>
        /// The date is nullable, so callers may pass no date. What the data then refers to is left
        /// to the implementation.
        /// </summary>
        IMandantenDaten GetMandantenDaten(DateTime? datum);
        /// <summary>
        /// vj defaults to 0, so callers such as the Anl example pass only the subject area.
        /// </summary>
        IProject GetProject(ProjektSachgebiet prj, int vj = 0);
        List<Auswertungskreis> LoadAuswertungskreise();
    }

    public interface IMandantenDaten
    {
        bool IsAbstract { get; }
        Rechtsform Rechtsform { get; set; }
        string UmsatzsteuerIdentnummer { get; set; }
        MandantenType MandantTyp { get; }
        string GlaeubigerId { get; set; }
        DateTime? Gruendungsdatum { get; set; }
        List<IKalenderjahr> Kalenderjahre { get; }
        List<ICpmFiscalYear> CpmFiscalYears { get; }
        IKontakt GetKontaktInterface(Enums.KontaktType eKontaktType);
        /// <summary>
        /// Overload that adds KontaktInterfaceOptions. Its only member, None, is the zero value.
        /// </summary>
        IKontakt GetKontaktInterface(Enums.KontaktType eKontaktType, KontaktInterfaceOptions options);
        List<IKontakt> GetStandorte();
        List<IKontakt> GetSonstigeAdressen();
        /// <summary>
        /// Takes a start year and returns the same element type as Kalenderjahre.
        /// CpmFiscalYearsFromYear does the same for CpmFiscalYears.
        /// </summary>
        List<IKalenderjahr> KalenderjahreAbJahr(int startJahr);
        List<ICpmFiscalYear> CpmFiscalYearsFromYear(int startYear);
    }

    public interface IKanzlei
    {
        uint Nr { get; set; }
        string KanzleiName { get; set; }
        /// <summary>
        /// Nullable, so an office can exist without this id, unlike its required Nr.
        /// </summary>
        uint? KanzleiId { get; set; }
        uint KanzleiTopfId { get; }
        Guid? GUID { get; }
        Adresse GetAdresse();
        Adresse GetAdresse(uint standortNr);
        Guid GetStandortGuid(uint standortNr);
        /// <summary>
        /// The uint in each tuple has the type that GetAdresse(uint standortNr) and GetStandortGuid
        /// expect.
        /// </summary>
        List<Tuple<string, uint>> GetStandortListe();
    }

    public interface IKontakt
    {
        bool IsAbstract { get; }
        Enums.KontaktType KontaktType { get; set; }
        string TypBeschreibung { get; set; }
        string Name { get; set; }
        string Name2 { get; set; }
        string Name3 { get; set; }
        string Name4 { get; set; }
        string Kurzname { get; set; }
        /// <summary>
        /// Read-only flags that match the FirmenDaten and PersonDaten views below.
        /// </summary>
        bool IsFirma { get; }
        bool IsPerson { get; }
        /// <summary>
        /// A list despite the singular name, so one contact can hold several addresses.
        /// </summary>
        List<Adresse> Adresse { get; set; }
        List<Kommunikation> Kommunikation { get; set; }
        IKontaktFirma FirmenDaten { get; }
        IKontaktPerson PersonDaten { get; }
        List<SteuernummerFinanzamt> SteuernummerFinanzamtListe { get; }
        List<Bankverbindung> Bankverbindungen { get; }
    }

    public interface IKontaktFirma
    {
        bool IsAbstract { get; }
        string Bezeichnung { get; set; }
        string LangBezeichnung { get; set; }
    }

    public interface IKontaktPerson
    {
        bool IsAbstract { get; }
        string Name { get; set; }
        string Vorname { get; set; }
        string Titel { get; set; }
        string Anrede { get; set; }
        string AkadGrad { get; set; }
        DateTime? Geburtstag { get; set; }
        string eTIN { get; set; }
        string SteuerIdentnummer { get; set; }
        string Beruf { get; set; }
    }

    public interface IKind
    {
        bool IsAbstract { get; }
        IKontakt Kontakt { get; set; }
    }

    public interface IAnsprechpartner { }

    public partial class Auswertungskreis
    {
        public int Nummer { get; set; }
        public string Bezeichnung { get; set; }
    }

    public interface IKalenderjahr
    {
        Guid GUID { get; set; }
        bool IsPseudojahr { get; set; }
        /// <summary>
        /// Beginn and Ende are settable here but read-only in ICpmFiscalYear.
        /// </summary>
        DateTime Beginn { get; set; }
        DateTime Ende { get; set; }
        bool HatAngabenZurLohnsteueranmeldung { get; set; }
        bool VerspaeteteAbgabeLohnsteueranmeldung { get; set; }
        List<ICpmPeriode> LstAZeitraeume { get; set; }
        bool HatAngabenZurUStVA { get; set; }
        List<ICpmPeriode> UStVAZeitraeume { get; set; }
        bool Dauerfristverlaengerung { get; set; }
        bool HatBetrieblicheStE { get; set; }
        /// <summary>
        /// A plain DateTime, so a deadline that is never set reads as DateTime.MinValue rather than
        /// null.
        /// </summary>
        DateTime FristverlaengerungBetrieblicheStE { get; set; }
        bool HatEStErklaerung { get; set; }
        DateTime FristverlaengerungESt { get; set; }
        bool HatSvBeitraege { get; set; }
        /// <summary>
        /// Write-only: the social insurance period can be assigned but not read back through this
        /// interface.
        /// </summary>
        CpmSvPeriode SvZeitraum { set; }
        bool HatSteuerberatungRegelmaessig { get; set; }
        List<ICpmPeriode> StbZeitraeume { get; set; }
        bool HatUnternehmensberatungRegelmaessig { get; set; }
        List<ICpmPeriode> UbZeitraeume { get; set; }
        bool HatZmMeldung { get; set; }
        List<ICpmPeriode> ZmZeitraeume { get; set; }
    }

    public interface ICpmFiscalYear
    {
        Guid GUID { get; set; }
        /// <summary>
        /// Only GUID is settable; the other year data is read-only to callers.
        /// </summary>
        bool IsPseudojahr { get; }
        DateTime Beginn { get; }
        DateTime Ende { get; }
        Enums.JahresabschlussTyp JahresAbschluss { get; }
        Enums.CpmPeriode JahresAbschlussFrist { get; }
    }

    public interface ICpmPeriode
    {
        Enums.CpmPeriode Periode { get; set; }
        /// <summary>
        /// Each period has a kind and a start date; no end date is stored with it.
        /// </summary>
        DateTime From { get; set; }
    }

    public class Adresse
    {
        public string Strasse { get; set; }
        public string Postleitzahl { get; set; }
        public string Ort { get; set; }
        public string Land { get; set; }
    }

    public class Kommunikation
    {
        public string Art { get; set; }
        public string Wert { get; set; }
    }

    public class Bankverbindung { }
    public class SteuernummerFinanzamt { }
    public class SteuernummerFinanzamtDaten { }
    public class Gesellschafter { }
    public class CpmSvPeriode { }

    public class Fachbereich
    {
        /// <summary>
        /// The constructor sets all four values, and the getter-only properties keep them unchanged
        /// afterwards.
        /// </summary>
        public Fachbereich(Guid guid, string name, string beschreibung, bool isAnsprechpartner)
        {
            GUID = guid; Name = name; Beschreibung = beschreibung; IsAnsprechpartner = isAnsprechpartner;
        }
        public Guid GUID { get; }
        public string Name { get; }
        public string Beschreibung { get; }
        public bool IsAnsprechpartner { get; }
    }

    /// <summary>
    /// Undefined is the zero value, so a type that is never set matches none of the real kinds.
    /// </summary>
    public enum MandantenType { Undefined, Mandant, Kanzlei, MgL_Kunden }
    public enum Rechtsform { }
    public enum KontaktInterfaceOptions { None }
}
