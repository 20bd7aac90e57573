/*
 * Serves one personnel version. Init takes a private copy of the native block via Module1.Kopie
 * and caches its header values: version number, months, billing days, flags and timestamp. Every
 * getter then reads one named field or child of that copy through Module1. Contact data, PersLa
 * rows, tables, lists and sub-objects such as the Betrieb, standing orders and lohn movements come
 * from children of the version element, and setters write straight into the copy. Aus is how other
 * wrappers build an instance from an XML element.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using Dorrinex.CLI.Base;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Lohn;

namespace weldevialohn
{
    /// <summary>Die Glieder von PersonalVersionImpl, die der Commit nicht enthält: über das native Objekt (die Felder des Elements in den Daten).</summary>
    public unsafe partial class PersonalVersionImpl
    {
        public virtual void Commit() { } // die Daten stehen schon im Speicher
        /// <summary>
        /// Reads any field by path as a string, for callers that need a field without a dedicated
        /// getter.
        /// </summary>
        public virtual string Daten(string path) => Module1.Wert<string>(m_pPersonalVersion, path);
        /// <summary>Nimmt die Version aus den Daten.</summary>
        public virtual void Delete() => Module1.Element(m_pPersonalVersion)?.Remove();
        /// <summary>
        /// Clears RueckrechnungsModus by writing null. StartRueckrechnungsModus sets it to true, so
        /// the field is true only between the two calls.
        /// </summary>
        public virtual void EndRueckrechnungsModus(bool bImport) => Module1.Setze(m_pPersonalVersion, "RueckrechnungsModus", null);
        public virtual bool GetATZAlt() => Module1.Wert<bool>(m_pPersonalVersion, "ATZAlt");
        /// <summary>
        /// ATZ begin and end are read from separate fields, independently of each other and of the
        /// ATZAlt and ATZNeu flags.
        /// </summary>
        public virtual DateTime GetATZBeginn() => Module1.Wert<DateTime>(m_pPersonalVersion, "ATZBeginn");
        public virtual DateTime GetATZEnde() => Module1.Wert<DateTime>(m_pPersonalVersion, "ATZEnde");
        public virtual bool GetATZNeu() => Module1.Wert<bool>(m_pPersonalVersion, "ATZNeu");
        public virtual DateTime GetAbwElstamBeginn() => Module1.Wert<DateTime>(m_pPersonalVersion, "AbwElstamBeginn");
        public virtual DateTime GetAbwElstamGeburtsdatum() => Module1.Wert<DateTime>(m_pPersonalVersion, "AbwElstamGeburtsdatum");
        /// <summary>
        /// AbwUmlagekasse and Umlagekasse (further down) are separate fields; the deviating value
        /// does not replace the other one here.
        /// </summary>
        public virtual string GetAbwUmlagekasse() => Module1.Wert<string>(m_pPersonalVersion, "AbwUmlagekasse");
        public virtual bool GetAbwaelzungPauschsteuer() => Module1.Wert<bool>(m_pPersonalVersion, "AbwaelzungPauschsteuer");
        public virtual string GetAbweichenderKontoinhaber() => Module1.Wert<string>(m_pPersonalVersion, "AbweichenderKontoinhaber");
        public virtual bool GetAnforderung57() => Module1.Wert<bool>(m_pPersonalVersion, "Anforderung57");
        public virtual bool GetAnforderung58() => Module1.Wert<bool>(m_pPersonalVersion, "Anforderung58");
        public virtual DateTime GetArbeitserlaubnisBis() => Module1.Wert<DateTime>(m_pPersonalVersion, "ArbeitserlaubnisBis");
        public virtual DateTime GetArbeitserlaubnisVon() => Module1.Wert<DateTime>(m_pPersonalVersion, "ArbeitserlaubnisVon");
        /// <summary>
        /// Working hours are stored per weekday in seven separate fields.
        /// GetWoechentlicheArbeitszeit and GetSollarbeitszeit read fields of their own and are not
        /// sums of these.
        /// </summary>
        public virtual double GetArbeitszeitDienstag() => Module1.Wert<double>(m_pPersonalVersion, "ArbeitszeitDienstag");
        public virtual double GetArbeitszeitDonnerstag() => Module1.Wert<double>(m_pPersonalVersion, "ArbeitszeitDonnerstag");
        public virtual double GetArbeitszeitFreitag() => Module1.Wert<double>(m_pPersonalVersion, "ArbeitszeitFreitag");
        public virtual double GetArbeitszeitMittwoch() => Module1.Wert<double>(m_pPersonalVersion, "ArbeitszeitMittwoch");
        public virtual double GetArbeitszeitMontag() => Module1.Wert<double>(m_pPersonalVersion, "ArbeitszeitMontag");
        public virtual double GetArbeitszeitSamstag() => Module1.Wert<double>(m_pPersonalVersion, "ArbeitszeitSamstag");
        public virtual double GetArbeitszeitSonntag() => Module1.Wert<double>(m_pPersonalVersion, "ArbeitszeitSonntag");
        public virtual DateTime GetAufenthaltserlaubnisBis() => Module1.Wert<DateTime>(m_pPersonalVersion, "AufenthaltserlaubnisBis");
        public virtual DateTime GetAufenthaltserlaubnisVon() => Module1.Wert<DateTime>(m_pPersonalVersion, "AufenthaltserlaubnisVon");
        public virtual DateTime GetAufhebungsvertragAm() => Module1.Wert<DateTime>(m_pPersonalVersion, "AufhebungsvertragAm");
        public virtual bool GetAusschlussInsolvenzgeldumlage() => Module1.Wert<bool>(m_pPersonalVersion, "AusschlussInsolvenzgeldumlage");
        /// <summary>
        /// Returns the exit date of this version. PersonalCLR.GetAustritt reads the field on the
        /// Personal record instead, so the two can differ.
        /// </summary>
        public virtual DateTime GetAustritt() => Module1.Wert<DateTime>(m_pPersonalVersion, "Austritt");
        /// <summary>
        /// Both values come from the single AutoQualifizierungsgeld child: bAuto from its bAuto
        /// field and the amount from its Wert field.
        /// </summary>
        public virtual double GetAutoQualifizierungsgeld(out bool bAuto)
        {
            XElement e = Module1.Eintrag(m_pPersonalVersion, "AutoQualifizierungsgeld");
            bAuto = Module1.Wert<bool>(e, "bAuto");
            return Module1.Wert<double>(e, "Wert");
        }
        /// <summary>
        /// Each BG list is read on its own from its own child name; nothing here ties the lists
        /// together by position.
        /// </summary>
        public virtual List<string> GetBGGTS() => Module1.Liste<string>(m_pPersonalVersion, "BGGTS");
        public virtual List<string> GetBGMnr() => Module1.Liste<string>(m_pPersonalVersion, "BGMnr");
        public virtual List<string> GetBGTraeger() => Module1.Liste<string>(m_pPersonalVersion, "BGTraeger");
        public virtual List<string> GetBGUnternehmensMitgliedNrs() => Module1.Liste<string>(m_pPersonalVersion, "BGUnternehmensMitgliedNrs");
        public virtual List<string> GetBGUnternehmensNrs() => Module1.Liste<string>(m_pPersonalVersion, "BGUnternehmensNrs");
        /// <summary>
        /// BIC, BLZ, Bankname, IBAN and Kontonummer are each stored fields of the version, and none
        /// is derived from another here, unlike LohnGlobal.GetBIC, which looks a BIC up from the
        /// IBAN.
        /// </summary>
        public virtual string GetBIC() => Module1.Wert<string>(m_pPersonalVersion, "BIC");
        public virtual string GetBLZ() => Module1.Wert<string>(m_pPersonalVersion, "BLZ");
        public virtual string GetBankname() => Module1.Wert<string>(m_pPersonalVersion, "Bankname");
        public virtual bool GetBefreiungVersicherungspflicht109() => Module1.Wert<bool>(m_pPersonalVersion, "BefreiungVersicherungspflicht109");
        public virtual DateTime GetBeginnFreistellungWertugthaben() => Module1.Wert<DateTime>(m_pPersonalVersion, "BeginnFreistellungWertugthaben");
        public virtual DateTime GetBeginnRente() => Module1.Wert<DateTime>(m_pPersonalVersion, "BeginnRente");
        public virtual DateTime GetBeginnWertguthaben() => Module1.Wert<DateTime>(m_pPersonalVersion, "BeginnWertguthaben");
        /// <summary>
        /// The private KV and PV contributions and, further down, the voluntary KVFrw and PVFrw
        /// amounts are four separate fields.
        /// </summary>
        public virtual double GetBeitragKVPrivat() => Module1.Wert<double>(m_pPersonalVersion, "BeitragKVPrivat");
        public virtual double GetBeitragPVPrivat() => Module1.Wert<double>(m_pPersonalVersion, "BeitragPVPrivat");
        /// <summary>
        /// Walks from the version to its Personal, then to the mandant treated as a LohnFirma, and
        /// lets BetriebZu pick that company's Betrieb for this version's element. The pointer found
        /// is wrapped in a new BetriebImpl.
        /// </summary>
        public virtual ILohnBetrieb GetBetrieb() => Module1.Wrap(Module1.BetriebZu((LohnFirma*)Module1.GetMandant(Module1.GetPersonal(m_pPersonalVersion)), Module1.Element(m_pPersonalVersion)), p => new BetriebImpl((LohnBetrieb*)p));
        public virtual string GetBetriebsnummer() => Module1.Wert<string>(m_pPersonalVersion, "Betriebsnummer");
        public virtual string GetEUVersNr() => Module1.Wert<string>(m_pPersonalVersion, "EUVersNr");
        /// <summary>
        /// Returns the entry date of this version. GetErsteintritt reads a separate field, and
        /// PersonalCLR keeps Eintritt and EintrittPersonal on the record itself.
        /// </summary>
        public virtual DateTime GetEintritt() => Module1.Wert<DateTime>(m_pPersonalVersion, "Eintritt");
        /// <summary>
        /// All contact getters share Kontakt, each passing its own child name.
        /// </summary>
        public virtual void GetEmail1(out string nummer, out string notiz, out bool privat) => Kontakt("Email1", out nummer, out notiz, out privat);
        public virtual void GetEmail2(out string nummer, out string notiz, out bool privat) => Kontakt("Email2", out nummer, out notiz, out privat);
        public virtual DateTime GetEndeWertguthaben() => Module1.Wert<DateTime>(m_pPersonalVersion, "EndeWertguthaben");
        public virtual DateTime GetErsteintritt() => Module1.Wert<DateTime>(m_pPersonalVersion, "Ersteintritt");
        public virtual void GetFax(out string nummer, out string notiz, out bool privat) => Kontakt("Fax", out nummer, out notiz, out privat);
        public virtual DataTable GetFehlzeiten(bool monatKuerzung = true, bool beginKuerzung = true) => Module1.Tabelle(m_pPersonalVersion, "Fehlzeiten");
        /// <summary>
        /// The absence-table variants differ only in the child name and in the one filter name and
        /// value handed to Module1.Tabelle: fehlzeitAusKette for the chain and meldegrund for the
        /// status list.
        /// </summary>
        public virtual DataTable GetFehlzeitenKette(string fehlzeitAusKette) => Module1.Tabelle(m_pPersonalVersion, "FehlzeitenKette", "fehlzeitAusKette", fehlzeitAusKette);
        public virtual DataTable GetFehlzeitenMitNullEndungen() => Module1.Tabelle(m_pPersonalVersion, "FehlzeitenMitNullEndungen");
        public virtual DataTable GetFehlzeitenMitStatus(int meldegrund) => Module1.Tabelle(m_pPersonalVersion, "FehlzeitenMitStatus", "meldegrund", meldegrund);
        public virtual DateTime GetFreistellungsphaseBeginn() => Module1.Wert<DateTime>(m_pPersonalVersion, "FreistellungsphaseBeginn");
        public virtual List<string> GetGTS() => Module1.Liste<string>(m_pPersonalVersion, "GTS");
        /// <summary>
        /// Geburtsdatum and GeburtsdatumAsText are separate stored fields; the text form is not
        /// formatted from the date here.
        /// </summary>
        public virtual DateTime GetGeburtsdatum() => Module1.Wert<DateTime>(m_pPersonalVersion, "Geburtsdatum");
        public virtual string GetGeburtsdatumAsText() => Module1.Wert<string>(m_pPersonalVersion, "GeburtsdatumAsText");
        /// <summary>
        /// The country of birth is read as code, sequence number and name from three independent
        /// fields, and the nationality getters further down work the same way.
        /// </summary>
        public virtual string GetGeburtsland() => Module1.Wert<string>(m_pPersonalVersion, "Geburtsland");
        public virtual int GetGeburtslandLfdNr() => Module1.Wert<int>(m_pPersonalVersion, "GeburtslandLfdNr");
        public virtual string GetGeburtslandName() => Module1.Wert<string>(m_pPersonalVersion, "GeburtslandName");
        public virtual string GetGeburtsname() => Module1.Wert<string>(m_pPersonalVersion, "Geburtsname");
        public virtual string GetGeburtsnameVorsatz() => Module1.Wert<string>(m_pPersonalVersion, "GeburtsnameVorsatz");
        public virtual string GetGeburtsnameZusatz() => Module1.Wert<string>(m_pPersonalVersion, "GeburtsnameZusatz");
        public virtual string GetGeburtsort() => Module1.Wert<string>(m_pPersonalVersion, "Geburtsort");
        public virtual bool GetGleitzone(bool abgerechnet, bool nurRV) => Module1.Wert<bool>(m_pPersonalVersion, "Gleitzone");
        public virtual string GetHauptbetriebsnummer() => Module1.Wert<string>(m_pPersonalVersion, "Hauptbetriebsnummer");
        /// <summary>
        /// House number and street (GetStrasse further down) come from Module1 helpers over the
        /// version element, with mitZusatz and mitHausnummer passed on unchanged.
        /// </summary>
        public virtual string GetHausnummer(bool mitZusatz) => Module1.Hausnummer(Module1.Element(m_pPersonalVersion), "", mitZusatz);
        /// <summary>
        /// The yearly and monthly add-on amounts are read from two fields, and the monthly one is
        /// not derived from the yearly one here; the tax-allowance pair further down works the same
        /// way.
        /// </summary>
        public virtual double GetHinzurechnungsbetrag() => Module1.Wert<double>(m_pPersonalVersion, "Hinzurechnungsbetrag");
        public virtual double GetHinzurechnungsbetragMonat() => Module1.Wert<double>(m_pPersonalVersion, "HinzurechnungsbetragMonat");
        public virtual string GetIBAN() => Module1.Wert<string>(m_pPersonalVersion, "IBAN");
        public virtual string GetISO3AbwBetriebsstaetteNation() => Module1.Wert<string>(m_pPersonalVersion, "ISO3AbwBetriebsstaetteNation");
        public virtual DateTime GetImmatrikuiliertBis() => Module1.Wert<DateTime>(m_pPersonalVersion, "ImmatrikuiliertBis");
        public virtual DateTime GetImmatrikuiliertVon() => Module1.Wert<DateTime>(m_pPersonalVersion, "ImmatrikuiliertVon");
        public virtual void GetInternet(out string nummer, out string notiz, out bool privat) => Kontakt("Internet", out nummer, out notiz, out privat);
        public virtual double GetKVFrwBeitrag() => Module1.Wert<double>(m_pPersonalVersion, "KVFrwBeitrag");
        public virtual int GetKennzeichenATZ() => Module1.Wert<int>(m_pPersonalVersion, "KennzeichenATZ");
        public virtual bool GetKindergeld() => Module1.Wert<bool>(m_pPersonalVersion, "Kindergeld");
        public virtual string GetKnappschaftAbkehrgrund() => Module1.Wert<string>(m_pPersonalVersion, "KnappschaftAbkehrgrund");
        public virtual string GetKnappschaftTaetigkeit() => Module1.Wert<string>(m_pPersonalVersion, "KnappschaftTaetigkeit");
        public virtual string GetKonfession() => Module1.Wert<string>(m_pPersonalVersion, "Konfession");
        public virtual string GetKonfessionEg() => Module1.Wert<string>(m_pPersonalVersion, "KonfessionEg");
        public virtual string GetKontonummer() => Module1.Wert<string>(m_pPersonalVersion, "Kontonummer");
        public virtual string GetKrankenkasse(bool nurHauptkasse, bool nurGeringf, bool aktuelleKasse) => Module1.Wert<string>(m_pPersonalVersion, "Krankenkasse");
        public virtual DateTime GetKuendigungAm() => Module1.Wert<DateTime>(m_pPersonalVersion, "KuendigungAm");
        public virtual int GetKuerzungTeilmonat(bool abgerechnet) => Module1.Wert<int>(m_pPersonalVersion, "KuerzungTeilmonat");
        public virtual double GetKugPauschaliert() => Module1.Wert<double>(m_pPersonalVersion, "KugPauschaliert");
        public virtual double GetKugWeiterbildung() => Module1.Wert<double>(m_pPersonalVersion, "KugWeiterbildung");
        /// <summary>
        /// Keeps the lohn movements whose Monat equals aMonat exactly and wraps each in a new
        /// LohnBewegungImpl. GetLohnBewegungenCount applies the same filter without wrapping, so
        /// the two must keep the same condition.
        /// </summary>
        public virtual List<ILohnBewegung> GetLohnBewegungen(DateTime aMonat) => Module1.Kinder(m_pPersonalVersion, "LohnBewegung").Where(e => Module1.Wert<DateTime>(e, "Monat") == aMonat).Select(e => (ILohnBewegung)new LohnBewegungImpl(Module1.Neu<LohnBewegung>(e))).ToList();
        public virtual int GetLohnBewegungenCount(DateTime aMonat) => Module1.Kinder(m_pPersonalVersion, "LohnBewegung").Count(e => Module1.Wert<DateTime>(e, "Monat") == aMonat);
        public virtual void GetMobil1(out string nummer, out string notiz, out bool privat) => Kontakt("Mobil1", out nummer, out notiz, out privat);
        public virtual void GetMobil2(out string nummer, out string notiz, out bool privat) => Kontakt("Mobil2", out nummer, out notiz, out privat);
        public virtual string GetNameZusatzversorgung() => Module1.Wert<string>(m_pPersonalVersion, "NameZusatzversorgung");
        public virtual string GetNamenszusatz() => Module1.Wert<string>(m_pPersonalVersion, "Namenszusatz");
        public virtual double GetPVFrwBeitrag() => Module1.Wert<double>(m_pPersonalVersion, "PVFrwBeitrag");
        public virtual double GetPauschalsteuerFaktor() => Module1.Wert<double>(m_pPersonalVersion, "PauschalsteuerFaktor");
        /// <summary>
        /// One PersLa child, selected by its pos attribute, fills all the out values; the return
        /// value is that child's Wert field.
        /// </summary>
        public virtual int GetPersLa(int pos, out string id, out string lohnartNr, out string lohnartText, out DateTime ab, out DateTime bis, out double betrag, out double stunden, out int kostenst, out int kostentr, out int intervall, out double lohnsatz)
        {
            XElement e = Module1.Eintrag(m_pPersonalVersion, "PersLa", "pos", pos);
            id = Module1.Wert<string>(e, "id");
            lohnartNr = Module1.Wert<string>(e, "lohnartNr");
            lohnartText = Module1.Wert<string>(e, "lohnartText");
            ab = Module1.Wert<DateTime>(e, "ab");
            bis = Module1.Wert<DateTime>(e, "bis");
            betrag = Module1.Wert<double>(e, "betrag");
            stunden = Module1.Wert<double>(e, "stunden");
            kostenst = Module1.Wert<int>(e, "kostenst");
            kostentr = Module1.Wert<int>(e, "kostentr");
            intervall = Module1.Wert<int>(e, "intervall");
            lohnsatz = Module1.Wert<double>(e, "lohnsatz");
            return Module1.Wert<int>(e, "Wert");
        }
        /// <summary>
        /// Returns one PersonalDauerauftragCLR per Dauerauftrag child, in document order.
        /// </summary>
        public virtual List<IPersonalDauerauftrag> GetPersonalDauerauftraege() => Module1.Kinder(m_pPersonalVersion, "Dauerauftrag").Select(e => (IPersonalDauerauftrag)new PersonalDauerauftragCLR(Module1.Neu<PersonalDauerauftrag>(e))).ToList();
        public virtual DateTime GetQualifizierungsgeldVorzeitigesAusscheiden() => Module1.Wert<DateTime>(m_pPersonalVersion, "QualifizierungsgeldVorzeitigesAusscheiden");
        public virtual DateTime GetQuarantaeneAb() => Module1.Wert<DateTime>(m_pPersonalVersion, "QuarantaeneAb");
        public virtual string GetRechtskreis() => Module1.Wert<string>(m_pPersonalVersion, "Rechtskreis");
        public virtual int GetRentenschluessel() => Module1.Wert<int>(m_pPersonalVersion, "Rentenschluessel");
        public virtual double GetSKugPauschaliert() => Module1.Wert<double>(m_pPersonalVersion, "SKugPauschaliert");
        public virtual double GetSKugUmlage() => Module1.Wert<double>(m_pPersonalVersion, "SKugUmlage");
        public virtual double GetSKugWeiterbildung() => Module1.Wert<double>(m_pPersonalVersion, "SKugWeiterbildung");
        public virtual string GetSchBeAktzeichen() => Module1.Wert<string>(m_pPersonalVersion, "SchBeAktzeichen");
        public virtual DateTime GetSchBeAusbBeginn() => Module1.Wert<DateTime>(m_pPersonalVersion, "SchBeAusbBeginn");
        public virtual DateTime GetSchBeAusbEnde() => Module1.Wert<DateTime>(m_pPersonalVersion, "SchBeAusbEnde");
        public virtual DateTime GetSchBeGueltigAb() => Module1.Wert<DateTime>(m_pPersonalVersion, "SchBeGueltigAb");
        public virtual DateTime GetSchBeGueltigBis() => Module1.Wert<DateTime>(m_pPersonalVersion, "SchBeGueltigBis");
        public virtual string GetSchBePersgruppe() => Module1.Wert<string>(m_pPersonalVersion, "SchBePersgruppe");
        public virtual string GetSchBeSitz() => Module1.Wert<string>(m_pPersonalVersion, "SchBeSitz");
        /// <summary>
        /// Sollarbeitszeit and Sollstunden are separate fields, read independently.
        /// </summary>
        public virtual double GetSollarbeitszeit() => Module1.Wert<double>(m_pPersonalVersion, "Sollarbeitszeit");
        public virtual double GetSollstunden() => Module1.Wert<double>(m_pPersonalVersion, "Sollstunden");
        public virtual string GetStaatsangehoerigkeit() => Module1.Wert<string>(m_pPersonalVersion, "Staatsangehoerigkeit");
        public virtual int GetStaatsangehoerigkeitLfdNr() => Module1.Wert<int>(m_pPersonalVersion, "StaatsangehoerigkeitLfdNr");
        public virtual string GetStaatsangehoerigkeitName() => Module1.Wert<string>(m_pPersonalVersion, "StaatsangehoerigkeitName");
        public virtual double GetStammdatenBauFremddatenVJBetragZusatz() => Module1.Wert<double>(m_pPersonalVersion, "StammdatenBauFremddatenVJBetragZusatz");
        public virtual string GetStammdatenBauZVKNummer() => Module1.Wert<string>(m_pPersonalVersion, "StammdatenBauZVKNummer");
        /// <summary>
        /// The stored tax ID is returned as text; LohnGlobal.CheckSteuerId can validate it.
        /// </summary>
        public virtual string GetSteuerId() => Module1.Wert<string>(m_pPersonalVersion, "SteuerId");
        public virtual double GetSteuerfreibetrag() => Module1.Wert<double>(m_pPersonalVersion, "Steuerfreibetrag");
        public virtual double GetSteuerfreibetragMonat() => Module1.Wert<double>(m_pPersonalVersion, "SteuerfreibetragMonat");
        /// <summary>
        /// Steuerklasse is text here, while SteuerklasseAusLeistungsgruppe is an int read from its
        /// own field.
        /// </summary>
        public virtual string GetSteuerklasse() => Module1.Wert<string>(m_pPersonalVersion, "Steuerklasse");
        public virtual int GetSteuerklasseAusLeistungsgruppe() => Module1.Wert<int>(m_pPersonalVersion, "SteuerklasseAusLeistungsgruppe");
        public virtual string GetStrasse(bool mitHausnummer) => Module1.Strasse(Module1.Element(m_pPersonalVersion), "", mitHausnummer);
        public virtual string GetTaetigkeit() => Module1.Wert<string>(m_pPersonalVersion, "Taetigkeit");
        /// <summary>
        /// Each Taetigkeitsschluessel part is read from its own field; GetTaetigkeitsschluessel
        /// does not assemble the parts here.
        /// </summary>
        public virtual string GetTaetigkeitsschluessel() => Module1.Wert<string>(m_pPersonalVersion, "Taetigkeitsschluessel");
        public virtual string GetTaetigkeitsschluesselAusbildung() => Module1.Wert<string>(m_pPersonalVersion, "TaetigkeitsschluesselAusbildung");
        public virtual string GetTaetigkeitsschluesselLfdNr() => Module1.Wert<string>(m_pPersonalVersion, "TaetigkeitsschluesselLfdNr");
        public virtual string GetTaetigkeitsschluesselSchule() => Module1.Wert<string>(m_pPersonalVersion, "TaetigkeitsschluesselSchule");
        public virtual string GetTaetigkeitsschluesselTaetigkeit() => Module1.Wert<string>(m_pPersonalVersion, "TaetigkeitsschluesselTaetigkeit");
        public virtual string GetTaetigkeitsschluesselUeberlassung() => Module1.Wert<string>(m_pPersonalVersion, "TaetigkeitsschluesselUeberlassung");
        public virtual string GetTaetigkeitsschluesselVertrag() => Module1.Wert<string>(m_pPersonalVersion, "TaetigkeitsschluesselVertrag");
        public virtual void GetTelefon1(out string nummer, out string notiz, out bool privat) => Kontakt("Telefon1", out nummer, out notiz, out privat);
        public virtual void GetTelefon2(out string nummer, out string notiz, out bool privat) => Kontakt("Telefon2", out nummer, out notiz, out privat);
        public virtual DateTime GetTodesdatum() => Module1.Wert<DateTime>(m_pPersonalVersion, "Todesdatum");
        public virtual string GetUmlagekasse() => Module1.Wert<string>(m_pPersonalVersion, "Umlagekasse");
        /// <summary>
        /// Taken and unpaid leave come from two fields, and HasUrlaubsabgeltung reads its own flag.
        /// </summary>
        public virtual double GetUrlaubGenommen() => Module1.Wert<double>(m_pPersonalVersion, "UrlaubGenommen");
        public virtual double GetUrlaubUnbezahlt() => Module1.Wert<double>(m_pPersonalVersion, "UrlaubUnbezahlt");
        /// <summary>
        /// Returns null when no VWLVertrag child has this Position; otherwise Module1.Objekt builds
        /// the contract from the element.
        /// </summary>
        public virtual VWLVertrag GetVWLVertrag(int position) => Module1.Eintrag(m_pPersonalVersion, "VWLVertrag", "Position", position) is XElement e ? Module1.Objekt<VWLVertrag>(e) : null;
        public virtual string GetVersicherungsnummer() => Module1.Wert<string>(m_pPersonalVersion, "Versicherungsnummer");
        /// <summary>
        /// Uses the same lookup as GetVWLVertrag, on Versorgungsbezug children.
        /// </summary>
        public virtual Versorgungsbezug GetVersorgungsbezug(int position) => Module1.Eintrag(m_pPersonalVersion, "Versorgungsbezug", "Position", position) is XElement e ? Module1.Objekt<Versorgungsbezug>(e) : null;
        public virtual string GetVersorgungswerk() => Module1.Wert<string>(m_pPersonalVersion, "Versorgungswerk");
        public virtual string GetVersorgungswerkMitglNr() => Module1.Wert<string>(m_pPersonalVersion, "VersorgungswerkMitglNr");
        public virtual bool GetVerzichtRVPflicht() => Module1.Wert<bool>(m_pPersonalVersion, "VerzichtRVPflicht");
        public virtual bool GetWertguthaben() => Module1.Wert<bool>(m_pPersonalVersion, "Wertguthaben");
        public virtual double GetWoechentlicheArbeitszeit() => Module1.Wert<double>(m_pPersonalVersion, "WoechentlicheArbeitszeit");
        /// <summary>
        /// Zahlungsart is an int here, while PersonalDauerauftragCLR.GetZahlung reads a ZahlForm.
        /// </summary>
        public virtual int GetZahlungsart() => Module1.Wert<int>(m_pPersonalVersion, "Zahlungsart");
        public virtual bool HasUrlaubsabgeltung() => Module1.Wert<bool>(m_pPersonalVersion, "HasUrlaubsabgeltung");
        public virtual bool IsKugBeschaeftigter() => Module1.Wert<bool>(m_pPersonalVersion, "IsKugBeschaeftigter");
        /// <summary>
        /// SetDaten, SetDatenMitRueckRechnungsModus and SetDatenUeberRR all write the value with
        /// Module1.Setze in the same way, and none of them reads RueckrechnungsModus.
        /// </summary>
        public virtual void SetDaten(string feld, string Wert) => Module1.Setze(m_pPersonalVersion, feld, Wert);
        public virtual void SetDatenMitRueckRechnungsModus(string feld, string Wert) => Module1.Setze(m_pPersonalVersion, feld, Wert);
        public virtual void SetDatenUeberRR(string feld, string Wert) => Module1.Setze(m_pPersonalVersion, feld, Wert);
        /// <summary>
        /// Marks the version as being in recalculation mode until EndRueckrechnungsModus clears the
        /// field.
        /// </summary>
        public virtual void StartRueckrechnungsModus(bool bImport) => Module1.Setze(m_pPersonalVersion, "RueckrechnungsModus", true);

        /// <summary>Nummer (Adresse), Notiz und privat-Kennzeichen des Kontakts art (Kind art der Version).</summary>
        private void Kontakt(string art, out string nummer, out string notiz, out bool privat)
        {
            // nummer holds whatever the contact kind uses, a number or an address. All three
            // values come from the one child named art.
            XElement e = Module1.Eintrag(m_pPersonalVersion, art);
            nummer = Module1.Wert<string>(e, "nummer");
            notiz = Module1.Wert<string>(e, "notiz");
            privat = Module1.Wert<bool>(e, "privat");
        }

        /// <summary>Eigene Kopie der Version (Destroy gibt sie frei) und ihre Kopfdaten aus den Daten.</summary>
        private void Init(PersonalVersion* pVersion)
        {
            // Works on a copy from Module1.Kopie, so the caller may free pVersion afterwards, as
            // Aus does.
            m_pPersonalVersion = Module1.Kopie(pVersion);
            m_Version = Module1.Wert<int>(m_pPersonalVersion, "Nr");
            m_AbrechnungsMonat = Module1.Wert<DateTime>(m_pPersonalVersion, "Monat");
            m_VerrechnungsMonat = Module1.Wert<DateTime>(m_pPersonalVersion, "VerrechnungsMonat");
            // A VerrechnungsMonat equal to DateTime.MinValue is replaced by the billing month, so
            // such a version counts for its own month.
            if (m_VerrechnungsMonat == DateTime.MinValue)
            {
                m_VerrechnungsMonat = m_AbrechnungsMonat;
            }
            // First and last billing days are clamped to at least 1: a stored 0 or -3 becomes 1,
            // while 15 stays 15.
            m_ErsterAbrechnungstag = Math.Max(1, Module1.Wert<int>(m_pPersonalVersion, "ErsterAbrechnungstag"));
            m_LetzterAbrechnungstag = Math.Max(1, Module1.Wert<int>(m_pPersonalVersion, "LetzterAbrechnungstag"));
            // The remaining header values are cached once here, and later Setze calls on the copy
            // do not update these fields.
            m_Abrechnungszeitpunkt = Module1.Wert<DateTime>(m_pPersonalVersion, "Abrechnungszeitpunkt");
            m_Abgerechnet = Module1.Wert<bool>(m_pPersonalVersion, "Abgerechnet");
            m_Vortrag = Module1.Wert<bool>(m_pPersonalVersion, "Vortrag");
            m_NullAbgerechnet = Module1.Wert<bool>(m_pPersonalVersion, "NullAbgerechnet");
            m_Storniert = Module1.Wert<bool>(m_pPersonalVersion, "Storniert");
            m_Zeitstempel = Module1.Wert<DateTime>(m_pPersonalVersion, "Zeitstempel");
        }

        /// <summary>Wrapper für die Version des Elements; er kopiert sich den Block, der gleich wieder frei wird.</summary>
        internal static PersonalVersionImpl Aus(XElement e)
        {
            // Neu builds a temporary block from the element, which is freed only after the
            // constructor has run. The constructor must therefore be done with p by then, and the
            // wrapper keeps working on its own copy.
            PersonalVersion* p = Module1.Neu<PersonalVersion>(e);
            PersonalVersionImpl version = new PersonalVersionImpl(p, 0);
            Module1.free(p);
            return version;
        }
    }
}
