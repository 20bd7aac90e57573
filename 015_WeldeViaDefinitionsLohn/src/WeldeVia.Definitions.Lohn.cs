/*
 * Declares the contract for reading and writing one employee's payroll version, a small contract
 * for the selection of a payroll run, and several enums of status, result and payment codes.
 * IPersonalVersion reads field values by path through Daten and writes them through SetDaten and
 * its variants. It brackets a recalculation mode with StartRueckrechnungsModus and
 * EndRueckrechnungsModus, each taking a bImport flag, and offers Commit and Delete. Most of its
 * other members are typed getters for master, tax, social insurance, working time, leave and
 * payment data. Both interfaces extend IDisposable, so whoever obtains one must dispose it.
 * Several enums rely partly on implicit numbering, so the order of their members fixes their
 * integer values.
 */
using System;
using System.Collections.Generic;
using System.Data;

/// <summary>
/// interfaces und enums zugriff auf die personalversionsdaten.
/// </summary>

namespace WeldeVia.Definitions.Lohn
{

    /// <summary>
    /// interface für den zugriff auf die Werte der PersonalVersionen.
    /// </summary>
    public interface IPersonalVersion : IDisposable
    {
        /// <summary>
        /// Liefert die interne Versionsnummer der IPersonalVersion.
        /// </summary>
        int Version { get; }

        /// <summary>
        /// liest die in den Personaldaten bzw. in der Personalversion befindlichen Werte.
        /// </summary>
        /// <param name="path">der Feldpfad des angefragten Feldes</param>
        /// <returns>Wert des angefragten Feldes</returns>
        string Daten(string path);

        /// <summary>
        /// übergibt den neuen Feldwert an die Personalversion.
        /// </summary>
        /// <param name="feld">das Feld aus der Feldliste</param>
        /// <param name="Wert">der neue Wert des angefragten Feldes</param>
        void SetDaten(string feld, string Wert);

        /// <summary>
        /// Has the same feld and Wert signature as SetDaten but is a separate member, so moving a
        /// call from one to the other changes which implementation path runs.
        /// </summary>
        void SetDatenUeberRR(string feld, string Wert);

        /// <summary>
        /// Startet den Rückrechnungsmodus.
        /// </summary>
        /// <param name="bImport">true, start in Einverarbeitung</param>
        void StartRueckrechnungsModus(bool bImport);

        /// <summary>
        /// The signatures do not make this callable only between StartRueckrechnungsModus and
        /// EndRueckrechnungsModus, so any such ordering has to be kept by the implementation or the
        /// caller.
        /// </summary>
        void SetDatenMitRueckRechnungsModus(string feld, string Wert);

        /// <summary>
        /// beendet den Rückrechnungsmodus, siehe StartRueckrechnungsModus.
        /// </summary>
        /// <param name="bImport"></param>
        void EndRueckrechnungsModus(bool bImport);

        /// <summary>
        /// Commit has no return value, so a failure can reach the caller only as an exception.
        /// </summary>
        void Commit();

        /// <summary>
        /// This and the period properties below are get-only in the interface, so callers can read
        /// them through IPersonalVersion but cannot assign them.
        /// </summary>
        System.DateTime Abrechnungszeitpunkt
        {
            get;
        }

        System.DateTime AbrechnungsMonat
        {
            get;
        }

        System.DateTime VerrechnungsMonat
        {
            get;
        }

        /// <summary>
        /// The day numbers come back as plain int with no range in the signature, so callers that
        /// build a DateTime from them must check the value themselves.
        /// </summary>
        int ErsterAbrechnungstag
        {
            get;
        }

        int LetzterAbrechnungstag
        {
            get;
        }

        bool Abgerechnet
        {
            get;
        }

        bool Vortrag
        {
            get;
        }

        bool IsNullAbgerechnet
        {
            get;
        }

        bool Storniert
        {
            get;
        }

        System.DateTime Zeitstempel
        {
            get;
        }

        /// <summary>
        /// Delete is a separate call from the Dispose inherited from IDisposable, so deleting does
        /// not replace disposing the object.
        /// </summary>
        void Delete();

        DataTable GetFehlzeitenKette(string fehlzeitAusKette);

        /// <summary>
        /// holt die Bewegungen für den Monat
        /// </summary>
        List<ILohnBewegung> GetLohnBewegungen(DateTime aMonat);

        /// <summary>
        /// Anzahl der Bewegungen für den Monat
        /// </summary>
        int GetLohnBewegungenCount(DateTime aMonat);

        /// <summary>
        /// The DataTable results here and in the other Fehlzeiten getters carry their columns only
        /// at runtime, so the compiler does not check column names or types that callers read.
        /// </summary>
        DataTable GetFehlzeitenMitStatus(int meldegrund);

        /// <summary>
        /// Holt die Fehlzeiten
        /// </summary>
        DataTable GetFehlzeiten(bool monatKuerzung = true, bool beginKuerzung = true);

        DataTable GetFehlzeitenMitNullEndungen();

        /// <summary>
        /// The bool argument gives two distinct requests, one with abgerechnet true and one with it
        /// false, and the implementation must answer both.
        /// </summary>
        int GetKuerzungTeilmonat(bool abgerechnet);

        ILohnBetrieb GetBetrieb();
        /// <summary>
        /// PersNr, LfdNr and PersId are uint, so they are never negative, but values above
        /// Int32.MaxValue overflow when stored in an int.
        /// </summary>
        uint GetPersNr();
        uint GetLfdNr();
        uint GetPersId();
        /// <summary>
        /// Three independent flags give eight argument combinations, and the signature leaves the
        /// meaning of each combination to the implementation.
        /// </summary>
        string GetKrankenkasse(bool nurHauptkasse, bool nurGeringf, bool aktuelleKasse);
        string GetAbwUmlagekasse();
        string GetUmlagekasse();
        bool GetAusschlussU1();
        bool GetAusschlussU2();
        bool GetAusschlussInsolvenzgeldumlage();
        bool GetKrankenkasseAusland();
        bool GetAusschlussUV();
        int GetGrundAusschlussUV();
        /// <summary>
        /// The department number uses the same uint type as the parameter of
        /// IVorlauf.IsAbteilungSelected, so it can be passed there without conversion.
        /// </summary>
        uint GetAbteilung();

        string GetBetriebsnummer();

        string GetHauptbetriebsnummer();
        IPersonalAbrechnung GetAbrechnung();
        IPersonal GetPersonal();
        /// <summary>
        /// DateTime is a non-nullable struct, so an unset date cannot be returned as null, and the
        /// implementation has to return some value whose meaning the interface does not name.
        /// </summary>
        DateTime GetErsteintritt();
        DateTime GetEintritt();
        DateTime GetAustritt();
        DateTime GetKuendigungAm();
        DateTime GetAufhebungsvertragAm();
        DateTime GetQuarantaeneAb();
        string GetTitel();
        string GetVorsatzwort();
        string GetNamenszusatz();
        string GetNachname();
        string GetGeburtsname();
        string GetGeburtsnameVorsatz();
        string GetGeburtsnameZusatz();
        string GetVorname();
        string GetGeschlecht();
        int GetFamilienstand();
        string GetLaenderkennzeichen();
        string GetISO3Laenderkennzeichen();

        string GetISO3AbwBetriebsstaetteNation();
        string GetPLZ();
        string GetOrt();
        /// <summary>
        /// The bool flags choose whether the street includes the house number and whether the house
        /// number includes its suffix. One address can therefore come back in more than one form.
        /// </summary>
        string GetStrasse(bool mitHausnummer);
        string GetHausnummer(bool mitZusatz);
        string GetAnschriftZusatz();
        string GetEUVersNr();
        DateTime GetGeburtsdatum();
        string GetGeburtsdatumAsText();
        string GetGeburtsort();
        string GetGeburtsland();
        int GetGeburtslandLfdNr();
        string GetGeburtslandName();
        string GetStaatsangehoerigkeit();
        string GetStaatsangehoerigkeitName();
        int GetStaatsangehoerigkeitLfdNr();
        DateTime GetTodesdatum();
        string GetRechtskreis();
        bool GetPVSachsen();
        string GetAbweichenderKontoinhaber();
        string GetKontonummer();
        string GetBLZ();
        string GetIBAN();
        string GetBIC();
        string GetBankname();
        int GetZahlungsart();
        string GetSteuerklasse();
        string GetSteuerklasseMitPauschal();
        bool GetIsBeschrSteuerpflicht();
        bool IsPauschalVersteuert();
        bool IsGeringfPauschalVersteuert();

        /// <summary>
        /// Amounts, factors and hours in this interface are double, so sums of them carry binary
        /// rounding and should be rounded before cents are compared or printed.
        /// </summary>
        double GetPauschalsteuerFaktor();
        bool GetAbwaelzungPauschsteuer();
        int GetSteuerklasseAusLeistungsgruppe();
        bool GetKirchensteuerpflicht();
        double GetAbwKappungKirchensteuer();
        string GetKonfession();
        string GetKonfessionEg();
        double GetKinderfreibetrag();
        double GetSteuerfreibetrag();
        double GetSteuerfreibetragMonat();
        double GetHinzurechnungsbetrag();
        double GetHinzurechnungsbetragMonat();
        double GetFaktor();
        double GetGewFreibetrag();
        DateTime GetAbwElstamBeginn();
        bool GetAusschlussElstam();
        DateTime GetAbwElstamGeburtsdatum();
        bool GetIsHauptbeschaeftigung();
        string GetSteuerId();
        string GetTaetigkeit();

        string GetTaetigkeitsschluessel();

        string GetTaetigkeitsschluesselTaetigkeit();

        string GetTaetigkeitsschluesselSchule();

        string GetTaetigkeitsschluesselAusbildung();

        string GetTaetigkeitsschluesselVertrag();

        string GetTaetigkeitsschluesselUeberlassung();

        string GetTaetigkeitsschluesselLfdNr();
        int GetPersonengruppe();

        bool IsMehrfachmeldung2022();
        int GetBeitragsgruppeKV();

        /// <summary>
        /// Unlike the other Beitragsgruppe getters, the RV group takes a bool, so the same person
        /// can yield two different RV codes.
        /// </summary>
        int GetBeitragsgruppeRV(bool mitVW);

        /// <summary>
        /// Holt Beitragsgruppe Arbeitslosenversicherung
        /// </summary>
        int GetBeitragsgruppeAV();

        /// <summary>
        /// Holt Beitragsgruppe Pflegeversicherung
        /// </summary>
        int GetBeitragsgruppePV();

        bool GetGeringverdiener();
        bool GetMehrfachbeschaeftigung();
        double GetFremdEntgeltLfd();
        double GetFremdEntgeltEbz();

        double GetMeBeKVPflichtLfd();

        double GetMeBeKVPflichtEbz();

        double GetMeBeRVPflichtLfd();

        double GetMeBeRVPflichtEbz();

        double GetMeBeAVPflichtLfd();

        double GetMeBeAVPflichtEbz();

        bool GetMeBeEinkuenfteUeberBBG();

        int GetMeBeRechtskreis();

        int GetMeBeSVTage();

        bool GetMehrfachbezug();

        int GetStatuskennzeichen();

        bool IsSaisonarbeiter();

        bool IsKVPrivatVersichert();

        bool IsKVFreiwilligVersichert();
        double GetBeitragKVPrivat();
        double GetBeitragPVPrivat();
        double GetKVFrwBeitrag();
        double GetPVFrwBeitrag();
        double GetKVBasisabsicherung();
        double GetPVBasisabsicherung();

        string GetVersorgungswerk();

        string GetVersorgungswerkMitglNr();

        bool GetOefentlicherDienst();

        bool GetZVBau();

        bool GetBaulohn();

        string GetNameZusatzversorgung();
        double GetWoechentlicheArbeitszeit();
        double GetArbeitszeitMontag();
        double GetArbeitszeitDienstag();
        double GetArbeitszeitMittwoch();
        double GetArbeitszeitDonnerstag();
        double GetArbeitszeitFreitag();
        double GetArbeitszeitSamstag();
        double GetArbeitszeitSonntag();
        int GetGrundAenderungArbeitszeit();
        double GetDurchschnittArbeitszeit();

        /// <summary>
        /// Two flags give four argument combinations, so callers must pass the same pair each time
        /// they want comparable answers.
        /// </summary>
        bool GetGleitzone(bool abgerechnet, bool nurRV);
        bool GetGleitzoneBestandsschutz2023();
        bool GetGleitzoneBefreiungKVPV();
        bool GetGleitzoneBefreiungAV();
        bool GetVerzichtANAnteilRV();
        bool GetVerzichtRVFreiheit();
        bool GetVerzichtRVFreiheit120();
        bool GetVerzichtRVPflicht();
        bool GetBefreiungVersicherungspflicht109();
        bool GetWertguthaben();
        DateTime GetBeginnWertguthaben();
        DateTime GetEndeWertguthaben();
        DateTime GetBeginnFreistellungWertugthaben();
        bool GetElterneigenschaft();
        bool GetKindergeld();
        bool GetVersorgungsbezug();
        bool GetRentenbezug();
        int GetRentenschluessel();
        int GetKennzeichenATZ();
        bool GetATZAlt();
        bool GetATZNeu();
        bool IsWiedereingliederung();
        DateTime GetATZBeginn();
        DateTime GetATZEnde();
        DateTime GetFreistellungsphaseBeginn();
        bool GetKnappschaft();
        /// <summary>
        /// Each List getter returns its own list, and the interface does not tie their lengths or
        /// orders to each other. Pairing entries by index, for example GTS with GTSProzent, depends
        /// on the implementation.
        /// </summary>
        List<string> GetBGTraeger();
        List<string> GetBGMnr();
        List<string> GetBGUnternehmensNrs();
        List<string> GetBGUnternehmensMitgliedNrs();
        List<string> GetBGGTS();
        List<string> GetGTS();
        List<int> GetGTSProzent();
        string GetKnappschaftTaetigkeit();
        int GetKnappschaftBesonderheit();
        string GetKnappschaftAbkehrgrund();
        double GetResturlaubVorjahr();
        double GetUrlaubGenommen();
        double GetUrlaubUnbezahlt();
        double GetResturlaub();
        double GetUrlaubLfdJahr();
        string GetVersicherungsnummer();
        bool GetWeiterbildung();
        DateTime GetBeginnRente();
        bool GetAnforderung57();
        bool GetAnforderung58();
        int GetKugBezugsmonate();
        int GetKugLeistungssatz();
        bool IsKugBeschaeftigter();
        bool IsAzubi();
        double GetKugPauschaliert();
        double GetKugUmlage();
        double GetKugWeiterbildung();
        double GetSKugPauschaliert();
        double GetSKugUmlage();
        double GetSKugWeiterbildung();
        double GetKugZuschussProz();
        bool GetKugZuschussKeineErrechnung();
        int GetKugSteuerklasse();
        double GetKugStdSatz();
        int GetMitarbeiterStatus();
        double GetSollarbeitszeit();

        int GetTagBescheinigungLfz(bool bDefaultMandant);

        List<IPersonalDauerauftrag> GetPersonalDauerauftraege();
        ushort GetLohnarttexttyp();

        DateTime GetImmatrikuiliertVon();
        DateTime GetImmatrikuiliertBis();
        DateTime GetArbeitserlaubnisVon();
        DateTime GetArbeitserlaubnisBis();
        DateTime GetAufenthaltserlaubnisVon();
        DateTime GetAufenthaltserlaubnisBis();
        string GetSchBePersgruppe();
        int GetSchBeWoArbeitz();
        int GetSchBeDienststel();
        string GetSchBeSitz();
        string GetSchBeAktzeichen();
        DateTime GetSchBeGueltigAb();
        DateTime GetSchBeGueltigBis();
        DateTime GetSchBeAusbBeginn();
        DateTime GetSchBeAusbEnde();
        int GetStammKostenst();
        int GetStammKostentr();
        /// <summary>
        /// C# requires every out parameter to be assigned before return, so callers always receive
        /// a nummer, notiz and privat value even when nothing is stored. The same triple is used
        /// for every contact channel below.
        /// </summary>
        void GetTelefon1(out string nummer, out string notiz, out bool privat);
        void GetTelefon2(out string nummer, out string notiz, out bool privat);
        void GetMobil1(out string nummer, out string notiz, out bool privat);
        void GetMobil2(out string nummer, out string notiz, out bool privat);
        void GetFax(out string nummer, out string notiz, out bool privat);
        void GetEmail1(out string nummer, out string notiz, out bool privat);
        void GetEmail2(out string nummer, out string notiz, out bool privat);
        void GetInternet(out string nummer, out string notiz, out bool privat);

        /// <summary>
        /// pos selects an entry, and all eleven out values are assigned on return. The int result
        /// is the only non-out result, and its meaning is not stated here.
        /// </summary>
        int GetPersLa(int pos, out string id, out string lohnartNr, out string lohnartText, out DateTime ab, out DateTime bis, out double betrag, out double stunden, out int kostenst, out int kostentr, out int intervall, out double lohnsatz);

        /// <summary>
        /// Unlike SetAbgerechnet, this setter takes a bool, so the flag read by
        /// GetVortragImportiert can be both set and cleared through the interface.
        /// </summary>
        void SetVortragImportiert(bool set);
        bool GetVortragImportiert();
        /// <summary>
        /// Takes no argument, so the interface offers no way to undo this call.
        /// </summary>
        void SetAbgerechnet();
        bool HasUrlaubsabgeltung();

        string GetStammdatenBauZVKNummer();
        bool GetStammdatenBauBerufsgruppeStationaer();
        /// <summary>
        /// The position is a plain int, and the interface states neither its base nor its upper
        /// bound.
        /// </summary>
        double GetStammdatenGetLohnsatz(int position);
        double GetStammdatenBauFremddatenVJBetrag();
        double GetStammdatenBauFremddatenVJTage();
        double GetStammdatenBauFremddatenVJBetragZusatz();
        bool GetStammdatenBauIsSchwerbehindert();

        double GetStammdatenBauStundenLohnausgleich();

        double GetStammdatenWoechentlicheArbeitszeit();

        int GetStammdatenBauBerufsgruppe();

        int GetStammdatenStatus();
        double GetSollstunden();
        double GetQualifizierungsgeldStdSatz();
        /// <summary>
        /// bAuto is always assigned on return, so callers get the flag alongside the double result
        /// without a second call.
        /// </summary>
        double GetAutoQualifizierungsgeld(out bool bAuto);
        DateTime GetQualifizierungsgeldVorzeitigesAusscheiden();
        bool GetQualifizierungsgeldTeilnahme();
        double GetQualifizierungsgeldAABetragRM();
        double GetQualifizierungsgeldSollEntgeltRM();
        double GetQualifizierungsgeldIstEntgeltRM();
        double GetQualifizierungsgeldSollentgPauschalRM();
        double GetQualifizierungsgeldIstentgPauschalRM();

        /// <summary>
        /// The count and GetVWLVertrag(position) belong together, but whether positions start at 0
        /// or 1 is left to the implementation, so loops must match it.
        /// </summary>
        int GetAnzahlVWLVertraege();
        VWLVertrag GetVWLVertrag(int position);

        double GetVWLAnteilAG();

        bool GetKeinKrankentagegeldPKV();
        bool GetKVOhneKrankengeld();

        double GetEELBruttoMan();
        double GetEELNettoMan();

        bool GetAVAusMonatlBez();

        bool GetSV1Prz();

        bool GetVereinfachPKV();

        int GetVersnrHerkunftPZ();

        int GetAnzahlKinderU25();

        bool CheckMindestanforderungHybrid();

        /// <summary>
        /// Same count-plus-position pattern as the VWL contracts, so the same base question applies
        /// to GetVersorgungsbezug.
        /// </summary>
        int GetAnzahlVersorgungsbezuege();
        Versorgungsbezug GetVersorgungsbezug(int position);
    }

    /// <summary>
    /// Describes a run selection: a settlement month, the selected client numbers as uint, and a
    /// membership test per department. Like IPersonalVersion it must be disposed.
    /// </summary>
    public interface IVorlauf : IDisposable
    {
        DateTime GetAbrMonat();
        List<uint> GetSelectedMandanten();
        bool IsAbteilungSelected(uint nr);
    }

    /// <summary>
    /// Offen, Teilweise and Komplett take 0, 1 and 2 implicitly, and NichtBenoetigt is pinned to 9.
    /// Inserting a member before Komplett would shift the stored values of the later implicit
    /// members.
    /// </summary>
    public enum Status
    {
        Offen,      //- noch keine Berechnung oder Teilberechnung erfolgt
        Teilweise,  //- Teilberechnung erfolgt - noch nicht alle Werte berechnet
        Komplett,   //- Berechnung liegt komplett vor
        /// <summary>
        /// The gap between 2 and 9 means a cast from an int such as 5 still yields a Status value
        /// that matches no named member.
        /// </summary>
        NichtBenoetigt = 9
    }

    /// <summary>
    ///Ergebniscodes der Ausfuehrung von chkSteuerID 
    /// </summary>
    public enum SteuerIDPruefungFehler
    {
        /// <summary>
        /// Success is 0 and every declared failure is negative, so a result below 0 covers all
        /// named errors.
        /// </summary>
        chkSteuerID_OK = 0,
        chkSteuerID_Length = -1,
        chkSteuerID_PZ = -2,
        chkSteuerID_Numeric = -3,
        chkSteuerID_Leading0 = -4,
        chkSteuerID_Multi = -5
    }

    /// <summary>
    /// Monatlich through Alle12Monate take 0 to 3 by declaration order.
    /// </summary>
    public enum ZahlungsPeriode
    {
        Monatlich,
        Alle3Monate,
        Alle6Monate,
        Alle12Monate
    }

    /// <summary>
    /// Keiner through Beamter take 0 to 3, so default(MitarbeiterStatus) is Keiner.
    /// </summary>
    public enum MitarbeiterStatus
    {
        Keiner,
        Angestellt,
        Gewerblich,
        Beamter
    }

    /// <summary>
    /// Uses the same 0 to 3 layout as ZahlungsPeriode, but the two are distinct types, so
    /// converting between them needs an explicit cast by value.
    /// </summary>
    public enum ZahlungsIntervallVWL
    {
        monatlich,
        vierteljaehrlich,
        halbjaehrlich,
        jaehrlich
    }

    /// <summary>
    /// The int base is the default anyway. BerechnungUndef is 0, so an unassigned field of this
    /// type reads as BerechnungUndef, followed by VonHundert 1 and ImHundert 2.
    /// </summary>
    public enum enum_BerechnungUmHundert :int
    {
        BerechnungUndef,
        BerechnungVonHundert,
        BerechnungImHundert
    }

    /// <summary>
    /// NichtGeprueft is 0 and is the default. The members after it count up to 4 for
    /// FuenfzehnProzentImHundert.
    /// </summary>
    public enum enum_bAVVetragGeprueft : int
    {
        NichtGeprueft,
        KeineEinsparungVonSVBeitraegen,
        AGPflichtzuschussMitSeparatemVertrag,
        FuenfzehnProzentVonHundert,
        FuenfzehnProzentImHundert,
        // Ergebnisse der älteren Fassung (weldevialohn) für ungeprüfte Verträge
        bAV_LAGE_NICHT_GEEIGNET,
        /// <summary>
        /// Continues the implicit count, so bAV_LAGE_NICHT_GEEIGNET is 5 and this member is 6.
        /// </summary>
        bAV_LAGE_NICHT_GEEIGNET_WEITERLEITEN_REMA
    }

    /// <summary>
    /// Numbering mixes implicit and pinned values. ZahlFormKein is 0, Gehalt 1 and Abschlag 2, then
    /// VWL is pinned to 5, so 3 and 4 have no member.
    /// </summary>
    public enum ZahlForm
    {
        ZahlFormKein,             //ohne
        ZahlFormGehalt,           //Gehalt
        ZahlFormAbschlag,         //Abschlag
        /// <summary>
        /// From VWL = 5 the count runs on: Dauerauftrag is 6, Gehaltsumw 7, and so on up to
        /// Gruppenunfall at 30.
        /// </summary>
        ZahlFormVWL = 5,          //VWL
        ZahlFormDauerauftrag,     //Dauerauftrag
        ZahlFormGehaltsumw,       //Gehaltsumw
        ZahlFormGehaltsumwAlt,    //Gehaltsumw alte Berechnung
        ZahlFormDirektvers,       //Direktvers.
        ZahlFormPensionskasse,    //Pensionskasse
        ZahlFormPensionskasseDV,  //Pensionskasse
        ZahlFormPensionsfonds,    //Pensionsfonds
        ZahlFormPfaendung,        //Saldopfändung
        ZahlFormUnterhalt,        //Unterhaltspfändung
        ZahlFormKindergeldPfd,    //Kindergeldpfändung
        ZahlFormDarlehen,         //Darlehenstilgung AN
        ZahlFormAGDarlehen,       //Darlehenstilgung AG
        ZahlFormZusatzrenteBau,   //ZURBau
        ZahlFormAGKosten,         //Auslagen AKR
        ZahlFormPersonal,         //Personaldaten
        ZahlFormKKBeitrag,
        ZahlFormKKVersorg,

        ZahlFormFALohnsteuer,
        ZahlFormZVKULAK,
        ZahlFormZVKOFD,
        ZahlFormUnterstuetzung,   //Anteilige Unterstuetzung
        ZahlFormDirektzusage,     //Direktzusage
        ZahlFormEigenvorsorge,    //Eigenvorsorge
        ZahlFormZVKAllg,
        ZahlFormGruppenunfall,
        /// <summary>
        /// GruppenunfallFirma is pinned to 35, out of order with its neighbours, and the next
        /// member is pinned again rather than following on at 36.
        /// </summary>
        ZahlFormGruppenunfallFirma = 35,
        /// <summary>
        /// The count restarts at 31, so AbschlagAusland is 32, KKGeringfuegig 33 and KKVersorgsWerk
        /// 34, which fills the values left below 35.
        /// </summary>
        ZahlFormGehaltAusland = 31,     //Gehalt Ausland
        ZahlFormAbschlagAusland,        //Abschlag Ausland
        ZahlFormKKGeringfuegig,     // KK-Geringfuegigkeits-Umlage AG
        ZahlFormKKVersorgsWerk,     // KK-Versorgungswerke-Umlage AG
        /// <summary>
        /// Pinned to 36, the first value after GruppenunfallFirma's 35. AuslSV follows as 37 and
        /// Kindergeld as 38, and adding a member here would take 39.
        /// </summary>
        ZahlFormWertguthaben = 36,  // Wertguthaben
        ZahlFormAuslSV,              //AuslSV
        ZahlFormKindergeld

    }
}
