/*
 * Declares the shared vocabulary of the payroll layer: int-backed enums for contact kinds, status
 * kinds, building trades and report types, plus interfaces that are navigated from the top down.
 * ILohnGlobal hands out ILohnFirma (by number or networkmember id), IPersonal, Lohnart plans and
 * IAllgemeineDaten. ILohnFirma hands out ILohnBetrieb branches, IPersonalListe, personnel
 * versions, IBeitragsnachweis lists and an ILohnFirmaSperrlisteManager, and IPersonal hands out
 * versions. Most of these interfaces derive from IDisposable, so callers can release what they
 * obtain with Dispose or a using block. Changes go through SetDaten-style setters, and Store is a
 * separate call on the interfaces that declare it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Xml.Linq;

namespace WeldeVia.Definitions.Lohn
{
    /// <summary>
    /// Selects which contact the ILohnFirma Ansprechpartner getters answer for, and
    /// Ansprechpartner.Meldeverfahren lists these values for one person. All ten members carry
    /// explicit numbers 0 to 9. Default is the ordinary value 4, not the zero value, so an
    /// uninitialized variable of this type reads as Kug.
    /// </summary>
    public enum ArtAnsprechpartner : int
    {
        Kug = 0,
        Verdiensterhebung = 1,
        eAU = 2,
        euBP = 3,
        Default = 4,
        UB = 5,
        BEAEntgelt = 6,
        BEAPersonal = 7,
        A1 = 8,
        DSAK = 9
    }

    /// <summary>
    /// Keine is 0, so a Versorgungsbezug whose Abfuehrungspflicht was never set reads as Keine.
    /// </summary>
    public enum ArtBeitragsabfuehrungspflicht : int
    {
        Keine = 0,
        KVPV = 1,
        KV = 2,
        Beihilfe = 3
    }

    /// <summary>
    /// The members are not declared in value order and the numbers have gaps. For example, ELO2
    /// comes first but is 16, and 9 and 13 are unused. Code that casts to int or sorts by value
    /// sees the written numbers, so renumbering a member changes what SetStatus receives for it.
    /// </summary>
    public enum ArtStatus : int
    {
        ELO2 = 16,
        LStAnmeldung = 3,
        LStBescheinigung = 4,
        Beitragsmeldung = 5,
        BeitragsmeldungBNZ = 10,
        BeitragsmeldungBNV = 11,
        DEUEVMeldung = 6,
        AAGAntrag = 15,
        ZahlstellenMeldung = 14,
        ZVKMeldung = 7,
        ZVKMeldungMaler = 12,
        Verdiensterhebung = 8,
        MeldungGeruestbau = 118,
        UploadPZ = 119,
        MeldungBAUDD = 120,
        Lohnnachweis = 121
    }

    /// <summary>
    /// ILohnFirma.GetBaugewerbe returns a plain int, so matching its result against these members
    /// needs a cast. BauKein is 0.
    /// </summary>
    public enum Baugewerbe : int
    {
      BauKein = 0,
      BauHauptgewerbe = 1,
      BauDachdecker = 2,
      BauGeruestbau = 3,
      BauGartenLand = 4,
      BauMalerLackierer = 5,
      Tarifbindung_BAT = 6,
      Zeitungsverlag = 7,
    }

    /// <summary>
    /// Used as the key of the dictionary from ILohnFirma.GetMeldungenSofortSenden and as the art
    /// passed to SetMeldungenSofortSenden. DEUEV to DSLN have explicit values 0 to 17.
    /// </summary>
    public enum HauptMeldearten : int
    {
      DEUEV = 0,
      Beitragsnachweis = 1,
      Zahlstellen = 2,
      AAG = 3,
      EEL = 4,
      euBP = 5,
      BEA = 6,
      Verdiensterhebung = 7,
      eKIST = 8,
      A1 = 9,
      KEA = 10,
      eAU = 11,
      LStA = 12,
      LStB = 13,
      ELStAM = 14,
      Baumeldungen = 15,
      DSAS = 16,
      /// <summary>
      /// The eighteen members after DSLN have no explicit values, so they continue the count:
      /// STERSTA is 18, BGBEZA 19, and so on up to KZGLOHN at 35. Inserting a member before or
      /// among them shifts every later value by one.
      /// </summary>
      DSLN = 17,
      // Verfahren der älteren Fassung (weldevialohn): Meldearten nach Datensatz
      STERSTA, BGBEZA, STERAA, ZVSTAMM, SVSTMM, SVBEIT, SVABGM, EDSTAMM, EDLOHN,
      EDAAB, EDABGM, EDABT, MSTERSTA, MSTERAA, DSTAMM, FINKZ, KZBLOHN, KZGLOHN
    }

    /// <summary>
    /// Obtained from ILohnGlobal.GetAllgemeineDaten(GueltigAb). The four rate getters take no
    /// arguments, so any date dependence can only come through the object itself, whose GueltigAb
    /// is settable.
    /// </summary>
    public interface IAllgemeineDaten
    {
        // Eigenschaften
        DateTime GueltigAb { get; set; }
        
        // Funktionen
        double GetKVMonatBBG();
        double GetSatzPV();
        double GetZuschlagKinderlos();
        double GetZuschlagAN();
};

    /// <summary>
    /// A contribution statement, returned in lists by ILohnFirma.GetNachweise(monat, typ).
    /// GetBetrieb leads back to the ILohnBetrieb it belongs to.
    /// </summary>
    public interface IBeitragsnachweis : IDisposable
    {
        // Eigenschaften
        bool Schaetzung { get; }

        // Funktionen
        ILohnBetrieb GetBetrieb();
        int GetStatus();
        String GetKKBetrNr();
        String GetDatensatz(bool original);
        /// <summary>
        /// Reads a numeric value addressed by field name and column index. The result is a double,
        /// so amounts come back as floating point.
        /// </summary>
        double GetWert(String feldname, int spalte);
        /// <summary>
        /// Returns both period bounds through out parameters instead of a return value, so callers
        /// declare two DateTime variables before the call.
        /// </summary>
        void GetZeitraum(out DateTime von, out DateTime bis);
        String GetId();
        String GetOriginalmeldungsId();
        bool IsStornierung();
    }

    /// <summary>
    /// Both GetDaten and SetDaten address fields by name, but SetDaten accepts only bool values.
    /// Store and Delete are separate calls from the setters, and communication data moves as a
    /// whole DataTable in each direction.
    /// </summary>
    public interface IKrankenkasse
    {
        // Funktionen
        string GetDaten(string Feldname);
        DataSet GetBeitragssaetze();
        DataTable GetKommunikationsdaten();
        void SetKommunikationsdaten(DataTable KommDaten);
        void SetDaten(string Feld, bool Wert);
        void Delete();
        void Store();
    };

    /// <summary>
    /// Offers two lookups, by position through GetAt and by number through GetByNummer. It
    /// implements only the non-generic IEnumerable, so a foreach over it yields object and needs an
    /// explicitly typed loop variable or a cast.
    /// </summary>
    public interface IKrankenkasseListe : IEnumerable
    {
        // Funktionen
        int GetCount();
        IKrankenkasse GetAt(int position);
        IKrankenkasse GetByNummer(int nummer);
    };

    /// <summary>
    /// One branch of an ILohnFirma, reached through its GetFiliale and GetFilialen methods. It is
    /// identified by a UInt32 branch number and a Betriebsnummer string, and GetGueltigAb and
    /// GetGueltigBis bound the period it applies to.
    /// </summary>
    public interface ILohnBetrieb : IDisposable
    {
        // Funktionen
        UInt32 GetFilialNr();
        String GetInterneNr();
        String GetBetriebsNr();
        List<String> GetNamen(bool nameFiliale);
        String GetName();
        String GetName2();
        String GetName3();
        String GetPlz();
        String GetStrasse(bool mitHausnummer);
        String GetHausnummer(bool mitZusatz);
        String GetOrt();
        String GetLaenderkennzeichen();
        String GetISO3Laenderkennzeichen();
        /// <summary>
        /// Has the same signature as ILohnFirma.GetErstattungUmlage1, giving the same query at
        /// branch level and at company level.
        /// </summary>
        int GetErstattungUmlage1(DateTime monat, String betrNrKasse);
        string GetBundesland();
        DateTime GetGueltigAb();
        DateTime GetGueltigBis();
        String GetGuid(bool forceNewId);
        Dictionary<String, String> GetKassendaten(String betrNr);
    }

    /// <summary>
    /// The per-client interface that most payroll work runs through. It combines master data
    /// getters, address and contact lookups, personnel and version queries, statement lists and
    /// report triggers. A single field pair, GetDaten and SetDaten, handles by-name access as
    /// strings.
    /// </summary>
    public interface ILohnFirma : IDisposable
    {
        // Funktionen
        String GetDaten(String Feldname);
        void SetDaten(String feld, String Wert);
        int GetLAPlan(DateTime Monat);
        /// <summary>
        /// Maps a start month to a Lohnart plan number. GetLAPlan(Monat) returns a single plan
        /// number for the month asked for.
        /// </summary>
        Dictionary<DateTime, int> GetLAPlaene();
        int GetFirmNr();
        List<String> GetNamen();
        List<String> GetNamen(String betrNr, bool nameFiliale);
        String GetName();
        String GetName2();
        String GetName3();
        String GetBetriebsnummer();
        String GetZahlstellennummer();
        DateTime GetBearbeitungsmonat();
        DateTime GetAbrechnungsmonat();
        DateTime GetRueckrechnungIn();
        List<String> GetKonfessionen(DateTime Monat);
        /// <summary>
        /// SetInsolvenzdaten and GetInsolvenzdaten carry the same seven values in the same order.
        /// The getter returns them as out parameters, so a round trip must keep the positions
        /// aligned.
        /// </summary>
        void SetInsolvenzdaten(DateTime aInsolvenztag, bool bWeiterDorrinex, string sBnrNachInsolvenz, int iMandantAlt, int iMandantWeiter, int iMandantFrei, int iMandantWeiterFrei);
        void GetInsolvenzdaten(out DateTime aInsolvenztag, out bool bWeiterDorrinex, out string sBnrNachInsolvenz, out int iMandantAlt, out int iMandantWeiter, out int iMandantFrei, out int iMandantWeiterFrei);
        void CopyTo(int iFirmNrNeu);
        /// <summary>
        /// The overloads differ in scope: this one selects a branch by UInt32 number and
        /// Betriebsnummer, the parameterless one takes none, and GetFilialen returns the full list.
        /// </summary>
        ILohnBetrieb GetFiliale(UInt32 filialNr, String betrNr);
        ILohnBetrieb GetFiliale();
        List<ILohnBetrieb> GetFilialen();
        Dictionary<int, String> GetKostenstellen();
        Dictionary<int, String> GetKostentraeger();
        bool DoKostIntegration();
        /// <summary>
        /// The returned ILohnartTexte exposes LohnartenTextTyp, so callers can compare it with the
        /// type they asked for.
        /// </summary>
        ILohnartTexte GetLohnartTexte(DateTime gueltigAb, uint lohnartenTextTyp);
        String GetPortalId();
        /// <summary>
        /// Returns four identifiers at once through out parameters. GetPortalId returns a single
        /// one.
        /// </summary>
        void GetPortalIds(out String portalId, out String kanzleiId, out String mandantId, out String networkmemberId);
        bool IsHybridActivated();
        bool HasHybridLohn();
        bool HasHiddenPZ();
        bool HaseAUDirekt();
        bool HaseDokumente();
        bool DoSendADSMessages();
        void SetTestmandant(int i);
        int GetTestmandant();
        int GetAnzahlArbeitnehmerADS(DateTime monat);
        int GetAnzahlArbeitnehmer(DateTime monat, bool abgerechnet, bool vortrag);
        IPersonalListe GetPersonalListe();
        List<IPersonalVersion> GetRRPersonalVersionen(DateTime rrAb, DateTime rrBis);
        List<IPersonalVersion> GetPersonalVersionen(UInt32 persNr, UInt32 lfdNr, DateTime ab, DateTime bis);
        /// <summary>
        /// mitProgressBar has a default of false. C# compiles that default into each call site, so
        /// callers that omit it pass false.
        /// </summary>
        List<IPersonalVersion> GetPersonalVersionen(DateTime ab, DateTime bis, bool mitProgressBar = false);
        /// <summary>
        /// The overloads of GetLastPersonalVersionen return the flag nichtabgerechnete and a text
        /// through out parameters next to the list. The four-bool overload instead filters by
        /// checked, unchecked and cancelled state.
        /// </summary>
        List<IPersonalVersion> GetLastPersonalVersionen(DateTime monat, out bool nichtabgerechnete, out string text);
        List<IPersonalVersion> GetVerrechnetePersonalVersionen (DateTime verrechnungsMonat);
        List<IPersonalVersion> GetLastPersonalVersionen(DateTime monat, DateTime maxVerrechnung, out bool nichtabgerechnete, out string text);
        List<IPersonalVersion> GetLastPersonalVersionen(DateTime monat, bool mitgepruefte, bool mitNichtGeprueft, bool mitStorniert);
        List<IPersonalVersion> GetPersonalVersionen(DateTime monat, bool mitgepruefte, bool mitNichtGeprueft, bool mitStorniert, bool uniquePerMonth);
        List<IPersonalVersion> GetLastVersionen(DateTime ab, DateTime bis, bool nurAbgerechnete, bool mitProgressBar);
        List<IPersonalVersion> GetFirstPersonalVersionen(DateTime monat, out bool nichtabgerechnete, out string text);
        List<IPersonalVersion> GetPersonalVersionen(DateTime monat, int nVersion, out bool nichtabgerechnete, out String text);
        List<IPersonalVersion> GetOffenePersonalVersionen(DateTime monat);
        bool HasPersonalVersionen(DateTime monat);
        /// <summary>
        /// Takes a raw IntPtr handle instead of a managed key. IPersonal.GetVersion and
        /// ILohnGlobal.GetLohnart follow the same pattern.
        /// </summary>
        IPersonalVersion GetPersonalVersion(IntPtr pointer);
        /// <summary>
        /// Takes the personnel number as uint and the running number as int. IPersonal exposes both
        /// as Int64, and ILohnProjekt.GetPersonalByNummer takes int and int, so callers convert
        /// between these widths.
        /// </summary>
        IPersonal GetPersonalByNummer(uint iPersNr, int iLfdNr);
        IPersonal GetPersonalByNetworkmemberId(String networkmemberId);
        IPersonal GetPersonalByNetworkmemberId(String networkmemberId, DateTime abrMonat);
        HashSet<DateTime> GetRueckrechnungsMonate(DateTime abrMonat, String betriebsnummer);
        String GetTarifbindung();
        DataTable GetA1Einsatzorte();
        DataTable GetA1Einsatzorte(bool includeGuid);
        List<UInt32> GetKonsolidierteMandanten(DateTime aMonat, Int32 iWOID);
        bool GetIsKonsolidiert(DateTime aMonat);
        DataTable GetAbrZeitraeume(int minJahr, int maxJahr);
        int DeleteArbeitnehmerDaten(int jahr, bool withConfirmation);
        /// <summary>
        /// Returns one DataTable and, through weitere, a flag next to it.
        /// </summary>
        DataTable GetBGListe(DateTime monat, out bool weitere);
        int GetUmlage1(DateTime monat);
        int GetErstattungUmlage1(DateTime monat, String betrNrKasse);
        int GetUmlage2(DateTime monat);
        int GetFinanzamtNr();
        String GetSteuerNr();
        int GetPeriodeLstAnmeld();
        string GetBundesland();
        String GetPlz();
        /// <summary>
        /// Several address getters come in pairs, one for the company and one keyed by a
        /// Betriebsnummer string.
        /// </summary>
        String GetPlz(String betrNr);
        String GetStrasse(bool mitHausnummer);
        String GetStrasse(String betrNr, bool mitHausnummer);
        String GetHausnummer(bool mitZusatz);
        String GetAdresszusatz();
        String GetOrt();
        String GetOrt(String betrNr);
        String GetLaenderkennzeichen();
        String GetISO3Laenderkennzeichen();
        String GetPostfachPlz();
        String GetPostfach();
        String GetPostfachOrt() ;
        String GetPostfachLaenderkennzeichen();
        String GetAbwName1();
        String GetAbwName2();
        String GetAbwName3();
        String GetAbwStrasse(bool mitHausnummer);
        String GetAbwHausnummer(bool mitZusatz);
        String GetAbwPostfach();
        String GetAbwOrt();
        String GetAbwPLZ();
        String GetAbwLaenderkennz();
        String GetAbwLand();
        int GetAbwArt();
        int GetRechtsformDSBD();
        int GetRechtsformZusatzDSBD();
        String GetTelefon();
        String GetFax();
        String GetEmail();
        /// <summary>
        /// The only property on this interface, and it is read-only.
        /// </summary>
        bool TeilnahmeInsolvenzgeldumlage { get; }
        List<IBeitragsnachweis> GetNachweise(DateTime monat, int typ);
        bool HasFibu();
        bool HasAbwFibuMandant();
        int GetAbwFibuMandant();
        String GetAbwFibuMandantName();
        int GetGroessenklasseZahlstelle();
        void SetDatumLetzterUpload(DateTime monat);
        String GetKugNr(UInt32 nr, DateTime monat);
        String GetBauKugNr();
        bool GetKugKea(UInt32 nr, DateTime monat);
        String GetArbeitsausfallnummer(UInt32 nr, DateTime monat);
        bool IsTransferKug(UInt32 nr, DateTime monat);
        String GetBauArbeitsausfallnummer();
        String GetNameAbteilung(UInt32 nr);
        List<Ansprechpartner> GetMandantenAnsprechpartner();
        String GetAnsprechpartner(ArtAnsprechpartner art);
        String GetAnsprechpartnerNachname(ArtAnsprechpartner art);
        String GetAnsprechpartnerVorname(ArtAnsprechpartner art);
        String GetAnredeAnsprechpartner(ArtAnsprechpartner art);
        String GetGeschlechtAnsprechpartner(ArtAnsprechpartner art);
        String GetAnsprechpartnerTelefon(ArtAnsprechpartner art);
        String GetAnsprechpartnerFax(ArtAnsprechpartner art);
        String GetAnsprechpartnerMail(ArtAnsprechpartner art);
        String GetAnsprechpartnerStrasse(ArtAnsprechpartner artx, bool mitZusatz);
        String GetAnsprechpartnerHausnummer(ArtAnsprechpartner art, bool mitZusatz);
        String GetAnsprechpartnerPlz(ArtAnsprechpartner art);
        String GetAnsprechpartnerOrt(ArtAnsprechpartner art);
        String GetAGKreditInstitut();
        String GetKugIBAN();
        int GetBaugewerbe();
        string GetZVKNummer();
        DateTime GetLetzterMonatBNW();
        string GetNameAbrechnungsstelle();
        string GetBetriebsnummerAbrechnungsstelle();
        string GetStrasseAbrechnungsstelle();
        string GetPLZAbrechnungsstelle();
        string GetOrtAbrechnungsstelle();
        String GetAnsprechpartnerStelleNachname(ArtAnsprechpartner art);
        String GetAnsprechpartnerStelleVorname(ArtAnsprechpartner art);
        String GetAnredeAnsprechpartnerStelle(ArtAnsprechpartner art);
        String GetAnsprechpartnerStelleTelefon(ArtAnsprechpartner art);
        String GetAnsprechpartnerStelleMail(ArtAnsprechpartner art);
        String GetAnsprechpartnerStelleStrasse(ArtAnsprechpartner artx, bool mitZusatz);
        String GetAnsprechpartnerStelleHausnummer(ArtAnsprechpartner art, bool mitZusatz);
        String GetAnsprechpartnerStellePlz(ArtAnsprechpartner art);
        String GetAnsprechpartnerStelleOrt(ArtAnsprechpartner art);
        bool gueltZRvorhanden(string betriebsnummer, DateTime monat, bool isBetriebsstaette);
        /// <summary>
        /// Returns nine values through out parameters. The input isBetriebsstaette comes last,
        /// after all the outs, so positional calls must place it at the end.
        /// </summary>
        void GetEStatistikDaten(DateTime monat, string betriebsnummer, out String berichtseinheitId, out int empfaenger, out int tarifbindung, out int fusion,
                                              out int kurzarbeit, out int saisonkurzarbeit, out int streik, out int sonstiges, out string bemerkungen, bool isBetriebsstaette);
        DateTime GetTechnischerEintritt();
        DateTime GetTechnischerAustritt();
        void SetStatus(DateTime monat, ArtStatus art, Status s);
        /// <summary>
        /// The dictionary is keyed by HauptMeldearten. SetMeldungenSofortSenden changes one entry
        /// per call.
        /// </summary>
        Dictionary<HauptMeldearten, bool> GetMeldungenSofortSenden();
        void SetMeldungenSofortSenden(HauptMeldearten art, bool senden);
        int GetTagBescheinigungLfz();
        int GetWirtschaftsbereich();
        int GetA1Rechtsform();
        int GetA1Wirtschaftssektor();
        bool GetA1Umsatz();
        bool GetA1Arbeitnehmer();
        int GetA1Schriftwechsel();
        bool IstHybridA1StammdatenUploadDurchgefuert();
        void SetHybridA1StammdatenUploadDurchgefuert(bool durchgefuert);
        string GetAbgebendeStelleBetriebsnummer();
        string GetAbgebendeStelleBezeichnung();
        int GetAbgebendeStelleNummer();
        bool GetEnergiepreispauschale2022Beruecksichtigen();
        DateTime GetEnergiepreispauschale2022Abrechnungsmonat();
        /// <summary>
        /// Personnel numbers are ulong here and the running number is ushort, while most lookups on
        /// this interface use uint and int.
        /// </summary>
        bool CreateNewPersonal(ulong nPersonalNr);
        bool CreateNewPersonal(ulong nPersonalNr, ushort nLfdNr);
        /// <summary>
        /// CreateEELMeldung and CreateBEAMeldung share one shape. Each takes a form ID string plus
        /// person and month, and reports a count through numMeldungen. IPersonal lists and deletes
        /// unsent forms by the same kind of string ID.
        /// </summary>
        void CreateEELMeldung(string formularID, ulong persNr, ushort lfdNr, DateTime meldemonat, out int numMeldungen);
        void CreateBEAMeldung(string formularID, ulong persNr, ushort lfdNr, DateTime meldemonat, out int numMeldungen);

        double GetWAZVersioniert (DateTime monat);

        /// <summary>
        /// Returns a manager that is IDisposable, bound to the given user name.
        /// </summary>
        ILohnFirmaSperrlisteManager GetPersonalSperrlisteManager(string benutzerName);

    }

    /// <summary>
    /// Works on personnel IDs of type ulong through Add, Remove and Contains. Store is a separate
    /// call from these. Serialize yields a string and Parse takes one, and OverlapsWith compares
    /// this manager with another instance.
    /// </summary>
    public interface ILohnFirmaSperrlisteManager : IDisposable
    {
        void AddPersonal(ulong persId);
        void RemovePersonal(ulong persId);
        bool ContainsPersonal(ulong id);
        void Store();
        bool OverlapsWith(ILohnFirmaSperrlisteManager other);
        bool ValidateSperrlisteStr(string sperrliste);
        string Serialize();
        void Parse(string sperrlisteStr);
    }
    /// <summary>
    /// The top-level entry point of the payroll layer. It returns clients through GetLohnFirma (by
    /// number or by networkmember id), persons, Lohnart plans and general data. It also holds
    /// account checks, ADS message handling and the upload operations.
    /// </summary>
    public interface ILohnGlobal : IGlobalProjectDataFactory, IDisposable
    {
        void AktualisiereKrankenkassen(bool mitAltenBeitragSaetzen);
        string GetKrankenkassenName(String Betriebsnummer);
        void GetKrankenkasseAdresse(String betriebsnummer, out String strasse, out String plz, out String ort);
        string DoBerufsgenossenschaftAuswahl(IntPtr parent, DateTime aMonat);
        DataSet GetBeitragssaetze(string KKBetrNr, DateTime aGueltigBis);
        List<ILohnart> GetLohnartenZuMonat(int iNummer, DateTime aGueltigAb);
        ILohnartListe GetLaPlan(int iNr);
        /// <summary>
        /// Maps a plan number to an unnamed Tuple of a string and a bool, read through Item1 and
        /// Item2.
        /// </summary>
        Dictionary<int, Tuple<String, bool>> GetLaPlaene();
        List<ILohnart> GetVerknuepfteLohnarten(int iNummer);
        List<ILohnart> GetZeitraeumeLohnart(int iNummer, int iPlan);
        DataTable GetLAAenderungen();
        void SetLAAenderungen(DataTable tab);
        ILohnart GetLohnart(IntPtr p);
        IVorlauf GetVorlauf();
        ILohnFirma GetLohnFirma(UInt32 firmNr);
        ILohnFirma GetLohnFirma(string networkmemberId);
        /// <summary>
        /// Addresses a person with three UInt32 values, client number, personnel number and running
        /// number, without going through ILohnFirma first.
        /// </summary>
        IPersonal GetPersonal(UInt32 firmNr, UInt32 persNr, UInt32 persLfdNr);
        IAllgemeineDaten GetAllgemeineDaten(DateTime GueltigAb);
        string GetBankname(string BIC);
        string GetBIC(string IBAN);
        bool CheckIBAN(string IBAN);
        int CheckSteuerId(string steuerId);
        List<ILohnFirma> GetLohnFirmen();
        List<ILohnFirma> GetSelectedFirmen();
        List<String> ShowMandantenAuswahl(bool bAllowCreate);
        /// <summary>
        /// Takes an already loaded XDocument, while ReadADSDateiPDF takes a file path plus a
        /// message GUID and timestamp. Both return an int.
        /// </summary>
        int ReadADSDatei(XDocument doc, string messageId);
        int ReadADSDateiPDF(string file, string messageId, Guid meldungsGuid, DateTime zeitstempel);
        String GetLohnVersion();
        string GetBfwVersion();
        String GetProdId();
        String GetModId();
        String GetKundennummer();
        String GetKundeName();
        String SendADSMessage(string file, string bundle, string mimeType, string queue);
        int GetNextADSDateiNr();
        bool HasPortal();
        bool HasPortalDb();
        string GetBetriebsnummerAbrechnungsstelle();
        string GetBetriebsnummerAbrechnungsstelle(uint mandant);
        int DeleteProtokollDaten();
        int CheckLocalTime();
        bool IsModIdValid();
        void DoInitialUploadOneClick(uint firmNr);
        void DoInitialUploadHybrid(uint firmNr);
        void GetEStatistikUser(out string user, out string passwort);
        bool HasBBSRight(uint firmNr);
        bool IsDebugMode(int level);
        void GetCurDb(out string logic, out string name);
        void InitLohnFelder();
        int StartAbrechnung(Dictionary<string, string> options, bool errMonat);
        List<Tuple<uint, string>> GetUmsetzungsTabelle(string feldname, uint baufirma);
        bool HasKanzleiLizenz();
        /// <summary>
        /// The three DoUploadHybrid overloads place their leading arguments in different orders:
        /// (int, string), (int mandant, bool initial, ...) and (bool initial, int mandant, ...).
        /// Overload resolution picks by type, so swapping the first two arguments selects a
        /// different method.
        /// </summary>
        void DoUploadHybrid(int firmNr, string json);
        void DoUploadHybrid(int mandant, bool initial, string absender, DateTime von, DateTime bis, string fileName, bool fixMonths);
        void DoUploadHybrid(bool initial, int mandant, string absender, DateTime monat, string fileAn);
        void DoPartialFullSyncForRequest(int firmNr, string json);
        void DoUpdateOnlineSummary(int firmNr, string status);
        void DoUpdateOnlineArbeitnehmerSummary(string arbeitnehmerId, string status);
        bool IsQuarinexOrLorbezoLmgOwner();
    }

    /// <summary>
    /// Accesses persons within a project, by number, by networkmember id or as lists. Personnel
    /// changes arrive as XDocument instances.
    /// </summary>
    public interface ILohnProjekt : IProject, IDisposable
    {
        // Funktionen
        IPersonal GetPersonalByNummer(int iPersNr, int iLfdNr);
        IPersonal GetPersonalByNetworkmemberId(String networkmemberId);
        IPersonal GetPersonalByNetworkmemberId(String networkmemberId, string employmentPeriodId);
        IPersonalListe GetPersonalListe();
        IPersonalListe GetPersonalListe(DateTime Monat, bool bMitVerrechnete);
        List<IPersonal> GetPersonalOneClick(DateTime Monat);
        List<PersonalVersionBeschreibung> GetPersonalDescriptions();
        int GetIndividuellenLAPlan(DateTime aAbrechnungsMonat);
        int UpdatePersonalDaten(XDocument Aenderungen);
        /// <summary>
        /// The list overload adds doMarkAsDone. The single-document overload has no such flag. Both
        /// return an int.
        /// </summary>
        int UpdatePersonalDaten(List<XDocument> Aenderungen, bool doMarkAsDone);
        DateTime GetBearbeitungsmonat();
        Dictionary<DateTime, int> GetLAPlaene();
        /// <summary>
        /// Writes one entry of the month-to-plan mapping that GetLAPlaene returns.
        /// </summary>
        void SetLAPlan(DateTime dt, int nr);
        string GetKanzleistempel();
        int UpdateKinderDaten(List<XDocument> Aenderungen, bool fix);
        void ErzeugeThemenmanagerEintrag(DateTime datum, String infotext, String verweis);
    }

    /// <summary>
    /// Modified is a settable flag next to SetDaten, Store and Refresh. GetDaten reads a field
    /// either by name or by numeric field ID, and GetAsDateTime reads a named field as a date.
    /// </summary>
    public interface ILohnart : IDisposable
    {
        // Eigenschaften
        bool Modified { get; set; }

        // Funktionen
        bool IsProgrammLA();
        String GetDaten(String Feldname);
        String GetDaten(int FeldID);
        DateTime GetAsDateTime(string Feldname);
        void SetDaten(String Feldname, String Wert);
        void Store();
        void Refresh();
        ILohnart GetVerknuepfteLohnart();
        int GetNummer();
        int GetPlan();
        DateTime GetGueltigAb();
    }

    /// <summary>
    /// GetByNummer and CreateLohnart take a number together with gueltigAb, so a Lohnart in this
    /// list is addressed by both values. DeleteZeitraumLohnart additionally takes a Timestamp and a
    /// force flag, and returns an int.
    /// </summary>
    public interface ILohnartListe : IEnumerable, IDisposable
    {
        // Funktionen
        int GetCount();
        ILohnart GetAt(int position);
        string GetName();
        void SetName(string name);
        ILohnart GetByNummer(int nummer, DateTime gueltigAb);
        ILohnart CreateLohnart(int nummer, DateTime gueltigAb);
        int DeleteZeitraumLohnart(int nummer, DateTime gueltigAb, DateTime Timestamp, bool force);
        bool IsBasislohnartenplan();
    }

    /// <summary>
    /// GetLaText returns an int and delivers the text through an out parameter. bStandard is the
    /// only option it takes.
    /// </summary>
    public interface ILohnartTexte : IDisposable
    {
        // Eigenschaften
        UInt32 LohnartenTextTyp { get; }

        // Funktionen
        int GetLaText(UInt32 wLaNr, bool bStandard, out String sLaText);
    }

    /// <summary>
    /// A person with numbers exposed as Int64. Versions are retrieved through the GetVersion
    /// overloads, and Prev/Next navigation comes as paired Has and Get methods.
    /// </summary>
    public interface IPersonal : IDisposable
    {
        // Eigenschaften
        Int64 Nummer { get; }
        Int64 NummerAlt { get; }
        /// <summary>
        /// NummerNeu is the only one of these properties with a setter.
        /// </summary>
        Int64 NummerNeu { get; set; }
        Int64 LaufendeNummer { get; }
        Int64 PID { get; }
        String Name { get; }
        String RvVersNr { get; }

        // Funktionen
        Guid GetEmploymentPeriod();
        IPersonalVersion GetVersion(IntPtr version);
        /// <summary>
        /// Month and year are passed as separate ints here, unlike the DateTime months used
        /// elsewhere. Each longer overload adds one more bool filter.
        /// </summary>
        IPersonalVersion GetVersion(int version, int monat, int jahr);
        IPersonalVersion GetLetzteAbgerechneteVersion();
        IPersonalVersion GetVersion(int version, int monat, int jahr, bool bNichtAbgerechnet);
        IPersonalVersion GetVersion(int version, int monat, int jahr, bool bNichtAbgerechnet, bool bNichtGeprueft);
        IPersonal CopyTo(UInt32 mandant, Int64 personalnummer, DateTime monat, bool mitSvNummer);
        /// <summary>
        /// Returns an int and hands the new version back through an out parameter.
        /// </summary>
        int CreateVersion(DateTime abrechnungsmonat, int versionsnr, out IPersonalVersion version);
        List<IPersonalVersion> GetVersionen(DateTime abrechnungsmonat);
        String GetPortalId();
        bool IsStorniert();
        DateTime GetEintritt();
        DateTime GetEintrittPersonal();
        void SetEintrittPersonal(DateTime value);
        void Store();
        DateTime GetAustritt();
        MitarbeiterStatus GetStatus();
        bool IsKalenderErfAusgeschlossen();
        bool HasPrevPersonal();
        bool HasNextPersonal();
        IPersonal GetPrevPersonal();
        IPersonal GetNextPersonal(); 
        List<Tuple<DateTime, DateTime>> GetMeldegrund61Zeitraeume();
        List<String> GetUnverschickteEELFormulare();
        void DeleteEELFormular(string formularID);
        List<String> GetUnverschickteBEAFormulare();
        void DeleteBEAFormular(string formularID);
        /// <summary>
        /// Each value is addressed by four keys: field name, position, validity start and billing
        /// month. GetDaten reads it back as a string using the same four keys.
        /// </summary>
        void SetDaten(string feld, int position, DateTime gueltigAb, DateTime abrMonat, string wert);
        string GetDaten(string feld, int position, DateTime gueltigAb, DateTime abrMonat);
        /// <summary>
        /// Stores a double per field, position and month. GetSchnittFeld reads it with the same
        /// three keys.
        /// </summary>
        void SetSchnittFeld(string feld, int position, DateTime schnittMonat, double wert);
        double GetSchnittFeld(string feld, int position, DateTime schnittMonat);
    }

    /// <summary>
    /// GetBetrag and SetBetrag address amounts by field name, and SetBetrag returns an int.
    /// GetEUBPLohnarten returns EUBPLohnart objects keyed by string, together with separate error
    /// and warning lists through out parameters.
    /// </summary>
    public interface IPersonalAbrechnung : IDisposable
    {
        // Eigenschaften
        DateTime AenderungsDatum { get; }

        // Funktionen
        double GetBetrag(String feldname);
        int SetBetrag(String feldname, double betrag);
        Dictionary<String, EUBPLohnart> GetEUBPLohnarten(out List<String> errors, out List<String> warnings);
        bool GetWertguthabenOst();
        bool GetWertguthabenWest();
        double GetKVZusatzSatz();
        double GetU1Prozentsatz();
    }
    public interface IPersonalDauerauftrag : IDisposable
    {
        //Funktionen
        ZahlForm GetZahlung();
        string GetEmpfaenger();
        double GetBetrag();
        double GetArbeitnehmerbeitrag();
        enum_bAVVetragGeprueft GetbAVVetragGeprueft();
        /// <summary>
        /// SetbAVVetragGeprueft and UebernehmenbAVVertrag take the same pair of arguments, a check
        /// state and a Lohnart number.
        /// </summary>
        void SetbAVVetragGeprueft(enum_bAVVetragGeprueft bAVVetragGeprueft, int lohnArt);
        void UebernehmenbAVVertrag(enum_bAVVetragGeprueft bAVVetragGeprueft, int lohnArt);
        string GetVertragID();
        bool GetBRSGSVAG();
        ZahlungsPeriode GetZahlungsPeriode();
        String GetArbeitgeberLohnArt();
        String GetArbeitgeberLohnArtText();
    }

    /// <summary>
    /// GetNext takes no argument, so the position it advances from can only be state held inside
    /// the list object.
    /// </summary>
    public interface IPersonalListe : IEnumerable, IDisposable
    {
        // Funktionen
        int GetCount();
        IPersonal GetAt(int personalnummer);
        IPersonal GetNext();
    }
}
