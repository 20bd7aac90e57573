/*
 * Exposes a company's payroll data held in the native object m_pFirma. Plain fields are read by
 * name through Module1, and keyed entries (per month, number, kind or business number) are located
 * with Module1.Eintrag. Child elements are wrapped anew on each call as BetriebImpl,
 * BeitragsnachweisImpl or PersonalCLR objects. All employee-version queries go through the private
 * Versionen method, which wraps every Version element, filters with a predicate, optionally keeps
 * the highest version per employee and month, and disposes the wrappers it does not return.
 * Getters taking a business number fall back to the company's own field when no branch matches.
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
    /// <summary>Die Glieder von FirmaImpl, die der Commit nicht enthält: über das native Objekt (die Felder des Elements in den Daten).</summary>
    public unsafe partial class FirmaImpl
    {
        /// <summary>
        /// The new company number is cast to uint without a check, so in the default unchecked
        /// context -1 becomes 4294967295.
        /// </summary>
        public virtual void CopyTo(int iFirmNrNeu) => Module1.FirmaKopieren(m_pFirma, (uint)iFirmNrNeu);
        /// <summary>Legt das Formular beim Arbeitnehmer als unverschickt ab (siehe IPersonal.GetUnverschickteBEAFormulare).</summary>
        public virtual void CreateBEAMeldung(string formularID, ulong persNr, ushort lfdNr, DateTime meldemonat, out int numMeldungen)
        {
            // Files the form under the UnverschickteBEAFormulare list and passes out the count
            // that FormularAblegen returns; the EEL variant below differs only in the list name.
            numMeldungen = Module1.FormularAblegen(m_pFirma, "UnverschickteBEAFormulare", formularID, persNr, lfdNr, meldemonat);
        }
        /// <summary>Legt das Formular beim Arbeitnehmer als unverschickt ab (siehe IPersonal.GetUnverschickteEELFormulare).</summary>
        public virtual void CreateEELMeldung(string formularID, ulong persNr, ushort lfdNr, DateTime meldemonat, out int numMeldungen)
        {
            numMeldungen = Module1.FormularAblegen(m_pFirma, "UnverschickteEELFormulare", formularID, persNr, lfdNr, meldemonat);
        }
        /// <summary>
        /// Without a running number the employee is created with lfdNr 0.
        /// </summary>
        public virtual bool CreateNewPersonal(ulong nPersonalNr) => CreateNewPersonal(nPersonalNr, 0);
        public virtual bool CreateNewPersonal(ulong nPersonalNr, ushort nLfdNr) => Module1.NeuesPersonal(m_pFirma, nPersonalNr, nLfdNr);
        /// <summary>
        /// Returns the result of VersionenLoeschen for the company and year.
        /// </summary>
        public virtual int DeleteArbeitnehmerDaten(int jahr, bool withConfirmation) => Module1.VersionenLoeschen(m_pFirma, jahr);
        public virtual bool DoKostIntegration() => Module1.Wert<bool>(m_pFirma, "DoKostIntegration");
        public virtual DataTable GetA1Einsatzorte(bool includeGuid) => Module1.Tabelle(m_pFirma, "A1Einsatzorte");
        public virtual string GetAGKreditInstitut() => Module1.Wert<string>(m_pFirma, "AGKreditInstitut");
        public virtual string GetAbgebendeStelleBetriebsnummer() => Module1.Wert<string>(m_pFirma, "AbgebendeStelleBetriebsnummer");
        public virtual string GetAbgebendeStelleBezeichnung() => Module1.Wert<string>(m_pFirma, "AbgebendeStelleBezeichnung");
        public virtual int GetAbgebendeStelleNummer() => Module1.Wert<int>(m_pFirma, "AbgebendeStelleNummer");
        /// <summary>
        /// The year bounds go to Module1.Tabelle as the named arguments minJahr and maxJahr.
        /// </summary>
        public virtual DataTable GetAbrZeitraeume(int minJahr, int maxJahr) => Module1.Tabelle(m_pFirma, "AbrZeitraeume", "minJahr", minJahr, "maxJahr", maxJahr);
        public virtual DateTime GetAbrechnungsmonat() => Module1.Wert<DateTime>(m_pFirma, "Abrechnungsmonat");
        public virtual int GetAbwArt() => Module1.Wert<int>(m_pFirma, "AbwArt");
        public virtual int GetAbwFibuMandant() => Module1.Wert<int>(m_pFirma, "AbwFibuMandant");
        public virtual string GetAbwFibuMandantName() => Module1.Wert<string>(m_pFirma, "AbwFibuMandantName");
        public virtual string GetAbwHausnummer(bool mitZusatz) => Module1.Hausnummer(Module1.Element(m_pFirma), "Abw", mitZusatz);
        public virtual string GetAbwLaenderkennz() => Module1.Wert<string>(m_pFirma, "AbwLaenderkennz");
        public virtual string GetAbwLand() => Module1.Wert<string>(m_pFirma, "AbwLand");
        public virtual string GetAbwName1() => Module1.Wert<string>(m_pFirma, "AbwName1");
        public virtual string GetAbwName2() => Module1.Wert<string>(m_pFirma, "AbwName2");
        public virtual string GetAbwName3() => Module1.Wert<string>(m_pFirma, "AbwName3");
        public virtual string GetAbwOrt() => Module1.Wert<string>(m_pFirma, "AbwOrt");
        public virtual string GetAbwPLZ() => Module1.Wert<string>(m_pFirma, "AbwPLZ");
        public virtual string GetAbwPostfach() => Module1.Wert<string>(m_pFirma, "AbwPostfach");
        public virtual string GetAbwStrasse(bool mitHausnummer) => Module1.Strasse(Module1.Element(m_pFirma), "Abw", mitHausnummer);
        public virtual string GetAdresszusatz() => Module1.Wert<string>(m_pFirma, "Adresszusatz");
        /// <summary>
        /// Every contact getter first finds the Ansprechpartner entry of the given kind and then
        /// reads one attribute of it; the Stelle variants read the separate AnsprechpartnerStelle
        /// entries under the same attribute names.
        /// </summary>
        public virtual string GetAnredeAnsprechpartner(ArtAnsprechpartner art) => Module1.Wert<string>(EintragAnsprechpartner(art), "Anrede");
        public virtual string GetAnredeAnsprechpartnerStelle(ArtAnsprechpartner art) => Module1.Wert<string>(EintragAnsprechpartnerStelle(art), "Anrede");
        public virtual string GetAnsprechpartner(ArtAnsprechpartner art) => Module1.Wert<string>(EintragAnsprechpartner(art), "Name");
        public virtual string GetAnsprechpartnerFax(ArtAnsprechpartner art) => Module1.Wert<string>(EintragAnsprechpartner(art), "Fax");
        public virtual string GetAnsprechpartnerHausnummer(ArtAnsprechpartner art, bool mitZusatz) => Module1.Hausnummer(EintragAnsprechpartner(art), "", mitZusatz);
        public virtual string GetAnsprechpartnerMail(ArtAnsprechpartner art) => Module1.Wert<string>(EintragAnsprechpartner(art), "Email");
        public virtual string GetAnsprechpartnerNachname(ArtAnsprechpartner art) => Module1.Wert<string>(EintragAnsprechpartner(art), "Nachname");
        public virtual string GetAnsprechpartnerOrt(ArtAnsprechpartner art) => Module1.Wert<string>(EintragAnsprechpartner(art), "Ort");
        public virtual string GetAnsprechpartnerPlz(ArtAnsprechpartner art) => Module1.Wert<string>(EintragAnsprechpartner(art), "Plz");
        public virtual string GetAnsprechpartnerStelleHausnummer(ArtAnsprechpartner art, bool mitZusatz) => Module1.Hausnummer(EintragAnsprechpartnerStelle(art), "", mitZusatz);
        public virtual string GetAnsprechpartnerStelleMail(ArtAnsprechpartner art) => Module1.Wert<string>(EintragAnsprechpartnerStelle(art), "Email");
        public virtual string GetAnsprechpartnerStelleNachname(ArtAnsprechpartner art) => Module1.Wert<string>(EintragAnsprechpartnerStelle(art), "Nachname");
        public virtual string GetAnsprechpartnerStelleOrt(ArtAnsprechpartner art) => Module1.Wert<string>(EintragAnsprechpartnerStelle(art), "Ort");
        public virtual string GetAnsprechpartnerStellePlz(ArtAnsprechpartner art) => Module1.Wert<string>(EintragAnsprechpartnerStelle(art), "Plz");
        public virtual string GetAnsprechpartnerStelleStrasse(ArtAnsprechpartner artx, bool mitZusatz) => Module1.Strasse(EintragAnsprechpartnerStelle(artx), "", mitZusatz);
        public virtual string GetAnsprechpartnerStelleTelefon(ArtAnsprechpartner art) => Module1.Wert<string>(EintragAnsprechpartnerStelle(art), "Telefon");
        public virtual string GetAnsprechpartnerStelleVorname(ArtAnsprechpartner art) => Module1.Wert<string>(EintragAnsprechpartnerStelle(art), "Vorname");
        public virtual string GetAnsprechpartnerStrasse(ArtAnsprechpartner artx, bool mitZusatz) => Module1.Strasse(EintragAnsprechpartner(artx), "", mitZusatz);
        public virtual string GetAnsprechpartnerTelefon(ArtAnsprechpartner art) => Module1.Wert<string>(EintragAnsprechpartner(art), "Telefon");
        public virtual string GetAnsprechpartnerVorname(ArtAnsprechpartner art) => Module1.Wert<string>(EintragAnsprechpartner(art), "Vorname");
        /// <summary>
        /// The filter runs before the latest version per employee and month is picked, so the
        /// filter decides which versions compete. Example: for January, version 1 is settled and
        /// version 2 is open; with abgerechnet true, version 2 is filtered out, version 1 remains,
        /// and the employee counts once. With vortrag false, carried-forward versions are dropped.
        /// </summary>
        public virtual int GetAnzahlArbeitnehmer(DateTime monat, bool abgerechnet, bool vortrag) => Versionen(v => v.AbrechnungsMonat == monat && (!abgerechnet || v.Abgerechnet) && (vortrag || !v.Vortrag), true).Count;
        /// <summary>
        /// Counts every latest version of the month except carried-forward ones, whether settled or
        /// not.
        /// </summary>
        public virtual int GetAnzahlArbeitnehmerADS(DateTime monat) => GetAnzahlArbeitnehmer(monat, false, false);
        /// <summary>
        /// The entry is keyed by both nr and monat, and its Wert attribute is the result.
        /// </summary>
        public virtual string GetArbeitsausfallnummer(UInt32 nr, DateTime monat) => Module1.Wert<string>(Module1.Eintrag(m_pFirma, "Arbeitsausfallnummer", "nr", nr, "monat", monat), "Wert");
        /// <summary>Die Berufsgenossenschaften des Monats (Kinder BGListe Monat=); alle auf einmal, weitere gibt es nicht.</summary>
        public virtual DataTable GetBGListe(DateTime monat, out bool weitere)
        {
            // The whole list comes back in one call, so weitere is always false.
            weitere = false;
            return Module1.Tabelle(m_pFirma, "BGListe", "Monat", monat);
        }
        public virtual string GetBauArbeitsausfallnummer() => Module1.Wert<string>(m_pFirma, "BauArbeitsausfallnummer");
        public virtual string GetBauKugNr() => Module1.Wert<string>(m_pFirma, "BauKugNr");
        public virtual DateTime GetBearbeitungsmonat() => Module1.Wert<DateTime>(m_pFirma, "Bearbeitungsmonat");
        public virtual string GetBetriebsnummer() => Module1.Wert<string>(m_pFirma, "Betriebsnummer");
        public virtual string GetBetriebsnummerAbrechnungsstelle() => Module1.Wert<string>(m_pFirma, "BetriebsnummerAbrechnungsstelle");
        public virtual string GetBundesland() => Module1.Wert<string>(m_pFirma, "Bundesland");
        /// <summary>Ein Feld der Firma; Schlüssel/Wert-Daten (Name#n) aus den Kindern Daten Feld Wert, fehlt der Eintrag: null.</summary>
        public virtual string GetDaten(String Feldname) => Feldname.Contains("#") ? (string)Module1.Eintrag(m_pFirma, "Daten", "Feld", Feldname)?.Attribute("Wert") : Module1.Wert<string>(m_pFirma, Feldname);
        public virtual void GetEStatistikDaten(DateTime monat, string betriebsnummer, out String berichtseinheitId, out int empfaenger, out int tarifbindung, out int fusion, out int kurzarbeit, out int saisonkurzarbeit, out int streik, out int sonstiges, out string bemerkungen, bool isBetriebsstaette)
        {
            // All nine out values come from one EStatistikDaten entry matched by monat and
            // betriebsnummer, so they always describe the same month and business.
            XElement e = Module1.Eintrag(m_pFirma, "EStatistikDaten", "monat", monat, "betriebsnummer", betriebsnummer);
            berichtseinheitId = Module1.Wert<string>(e, "berichtseinheitId");
            empfaenger = Module1.Wert<int>(e, "empfaenger");
            tarifbindung = Module1.Wert<int>(e, "tarifbindung");
            fusion = Module1.Wert<int>(e, "fusion");
            kurzarbeit = Module1.Wert<int>(e, "kurzarbeit");
            saisonkurzarbeit = Module1.Wert<int>(e, "saisonkurzarbeit");
            streik = Module1.Wert<int>(e, "streik");
            sonstiges = Module1.Wert<int>(e, "sonstiges");
            bemerkungen = Module1.Wert<string>(e, "bemerkungen");
        }
        public virtual string GetEmail() => Module1.Wert<string>(m_pFirma, "Email");
        public virtual DateTime GetEnergiepreispauschale2022Abrechnungsmonat() => Module1.Wert<DateTime>(m_pFirma, "Energiepreispauschale2022Abrechnungsmonat");
        public virtual int GetErstattungUmlage1(DateTime monat, String betrNrKasse) => Module1.Wert<int>(Module1.Eintrag(m_pFirma, "ErstattungUmlage1", "monat", monat, "betrNrKasse", betrNrKasse), "Wert");
        public virtual string GetFax() => Module1.Wert<string>(m_pFirma, "Fax");
        /// <summary>
        /// The first Betrieb child in document order, or null when the company has none.
        /// </summary>
        public virtual ILohnBetrieb GetFiliale() => GetFilialen().FirstOrDefault();
        /// <summary>
        /// A null or empty betrNr matches any business number, so (3, "") returns the first branch
        /// with FilialNr 3.
        /// </summary>
        public virtual ILohnBetrieb GetFiliale(UInt32 filialNr, String betrNr) => GetFilialen().FirstOrDefault(b => b.GetFilialNr() == filialNr && (string.IsNullOrEmpty(betrNr) || b.GetBetriebsNr() == betrNr));
        /// <summary>
        /// Wraps every Betrieb child in a new BetriebImpl on each call; every lookup by business
        /// number rebuilds this list.
        /// </summary>
        public virtual List<ILohnBetrieb> GetFilialen() => Module1.Kinder(m_pFirma, "Betrieb").Select(e => (ILohnBetrieb)new BetriebImpl(Module1.Neu<LohnBetrieb>(e))).ToList();
        public virtual int GetFinanzamtNr() => Module1.Wert<int>(m_pFirma, "FinanzamtNr");
        public virtual string GetGeschlechtAnsprechpartner(ArtAnsprechpartner art) => Module1.Wert<string>(EintragAnsprechpartner(art), "Geschlecht");
        public virtual string GetHausnummer(bool mitZusatz) => Module1.Hausnummer(Module1.Element(m_pFirma), "", mitZusatz);
        public virtual void GetInsolvenzdaten(out DateTime aInsolvenztag, out bool bWeiterDorrinex, out string sBnrNachInsolvenz, out int iMandantAlt, out int iMandantWeiter, out int iMandantFrei, out int iMandantWeiterFrei)
        {
            // Reads all insolvency values from the single Insolvenzdaten entry, under the
            // attribute names that SetInsolvenzdaten writes.
            XElement e = Module1.Eintrag(m_pFirma, "Insolvenzdaten");
            aInsolvenztag = Module1.Wert<DateTime>(e, "aInsolvenztag");
            bWeiterDorrinex = Module1.Wert<bool>(e, "bWeiterDorrinex");
            sBnrNachInsolvenz = Module1.Wert<string>(e, "sBnrNachInsolvenz");
            iMandantAlt = Module1.Wert<int>(e, "iMandantAlt");
            iMandantWeiter = Module1.Wert<int>(e, "iMandantWeiter");
            iMandantFrei = Module1.Wert<int>(e, "iMandantFrei");
            iMandantWeiterFrei = Module1.Wert<int>(e, "iMandantWeiterFrei");
        }
        /// <summary>
        /// The company counts as consolidated when at least one consolidated mandant exists for the
        /// month, queried with iWOID 0.
        /// </summary>
        public virtual bool GetIsKonsolidiert(DateTime aMonat) => GetKonsolidierteMandanten(aMonat, 0).Count > 0;
        /// <summary>Die Konfessionen (Kinder Konfession Wert= GueltigAb=), die im Monat gelten.</summary>
        public virtual List<String> GetKonfessionen(DateTime Monat) => Module1.Kinder(m_pFirma, "Konfession").Where(e => Module1.Wert<DateTime>(e, "GueltigAb") <= Monat).Select(e => Module1.Wert<string>(e, "Wert")).ToList();
        public virtual List<UInt32> GetKonsolidierteMandanten(DateTime aMonat, Int32 iWOID) => Module1.Liste<uint>(m_pFirma, "KonsolidierteMandanten", "aMonat", aMonat, "iWOID", iWOID);
        public virtual Dictionary<int, String> GetKostenstellen() => Module1.Nummern(m_pFirma, "Kostenstelle");
        public virtual Dictionary<int, String> GetKostentraeger() => Module1.Nummern(m_pFirma, "Kostentraeger");
        public virtual string GetKugIBAN() => Module1.Wert<string>(m_pFirma, "KugIBAN");
        public virtual bool GetKugKea(UInt32 nr, DateTime monat) => Module1.Wert<bool>(Module1.Eintrag(m_pFirma, "KugKea", "nr", nr, "monat", monat), "Wert");
        public virtual string GetKugNr(UInt32 nr, DateTime monat) => Module1.Wert<string>(Module1.Eintrag(m_pFirma, "KugNr", "nr", nr, "monat", monat), "Wert");
        /// <summary>
        /// Maps each LAPlan child's Monat to its Nr, read as a number and cast to int; two plans
        /// with the same Monat make ToDictionary throw an ArgumentException.
        /// </summary>
        public virtual Dictionary<DateTime, int> GetLAPlaene() => Module1.Kinder(m_pFirma, "LAPlan").ToDictionary(e => Module1.Wert<DateTime>(e, "Monat"), e => (int)Module1.Zahl(e, "Nr"));
        /// <summary>Der Lohnartenplan, der im Monat gilt (der letzte Eintrag ab oder vor dem Monat); 0 ohne Plan.</summary>
        public virtual int GetLAPlan(DateTime Monat) => GetLAPlaene().Where(p => p.Key <= Monat).OrderBy(p => p.Key).Select(p => p.Value).LastOrDefault();
        public virtual string GetLaenderkennzeichen() => Module1.Wert<string>(m_pFirma, "Laenderkennzeichen");
        /// <summary>Die letzten Versionen des Monats, die bis maxVerrechnung verrechnet sind.</summary>
        public virtual List<IPersonalVersion> GetLastPersonalVersionen(DateTime monat, DateTime maxVerrechnung, out bool nichtabgerechnete, out string text)
        {
            // The latest version per employee (nVersion 0) is chosen first and only then filtered
            // by VerrechnungsMonat. An employee whose latest version was settled after
            // maxVerrechnung therefore drops out instead of falling back to an earlier version.
            // nichtabgerechnete and text describe the list before this filter.
            List<IPersonalVersion> list = GetPersonalVersionen(monat, 0, out nichtabgerechnete, out text).Where(v => v.VerrechnungsMonat <= maxVerrechnung).ToList();
            return list;
        }
        /// <summary>
        /// Geprueft decides checked status, cancelled versions stay only with mitStorniert, and
        /// only the highest version per employee and month remains.
        /// </summary>
        public virtual List<IPersonalVersion> GetLastPersonalVersionen(DateTime monat, bool mitgepruefte, bool mitNichtGeprueft, bool mitStorniert) => Versionen(v => v.AbrechnungsMonat == monat && Geprueft(v, mitgepruefte, mitNichtGeprueft) && (mitStorniert || !v.Storniert), true);
        /// <summary>
        /// Both month bounds are inclusive; nurAbgerechnete keeps only settled versions before the
        /// latest per employee and month is picked.
        /// </summary>
        public virtual List<IPersonalVersion> GetLastVersionen(DateTime ab, DateTime bis, bool nurAbgerechnete, bool mitProgressBar) => Versionen(v => v.AbrechnungsMonat >= ab && v.AbrechnungsMonat <= bis && (!nurAbgerechnete || v.Abgerechnet), true);
        public virtual DateTime GetLetzterMonatBNW() => Module1.Wert<DateTime>(m_pFirma, "LetzterMonatBNW");
        /// <summary>
        /// Module1.Wrap turns the native text enumeration into a LohnartTexteImpl.
        /// </summary>
        public virtual ILohnartTexte GetLohnartTexte(DateTime gueltigAb, uint lohnartenTextTyp) => Module1.Wrap(Module1.GetLohnartTexte(m_pFirma, gueltigAb, lohnartenTextTyp), p => new LohnartTexteImpl((LohnartTextEnum*)p));
        public virtual List<Ansprechpartner> GetMandantenAnsprechpartner() => Module1.Kinder(m_pFirma, "Ansprechpartner").Select(Module1.Objekt<Ansprechpartner>).ToList();
        /// <summary>Je Meldeart, ob sie sofort gesendet wird (die Verfahrensnummern wie in SetMeldungenSofortSenden).</summary>
        public virtual Dictionary<HauptMeldearten, bool> GetMeldungenSofortSenden() => s_Verfahren.ToDictionary(v => v.Key, v => Module1.SofortSenden(m_pFirma, v.Value));

        /// <summary>
        /// Pairs each report kind with the number passed to Module1.SofortSenden; a kind added here
        /// appears in GetMeldungenSofortSenden without further changes.
        /// </summary>
        private static readonly Dictionary<HauptMeldearten, int> s_Verfahren = new Dictionary<HauptMeldearten, int>
        {
            { HauptMeldearten.STERSTA, 1100 }, { HauptMeldearten.BGBEZA, 1200 }, { HauptMeldearten.STERAA, 1300 }, { HauptMeldearten.ZVSTAMM, 1500 },
            { HauptMeldearten.SVSTMM, 1700 }, { HauptMeldearten.SVBEIT, 1900 }, { HauptMeldearten.SVABGM, 1910 }, { HauptMeldearten.EDSTAMM, 2024 },
            { HauptMeldearten.EDLOHN, 2023 }, { HauptMeldearten.EDAAB, 2020 }, { HauptMeldearten.EDABGM, 2070 }, { HauptMeldearten.EDABT, 2080 },
            { HauptMeldearten.MSTERSTA, 1400 }, { HauptMeldearten.MSTERAA, 1401 }, { HauptMeldearten.DSTAMM, 1800 }, { HauptMeldearten.FINKZ, 1924 },
            { HauptMeldearten.KZBLOHN, 2001 }, { HauptMeldearten.KZGLOHN, 2000 },
        };
        /// <summary>
        /// Keeps statements whose Monat equals monat exactly and whose Typ equals typ. Each one
        /// gets a new native object from Module1.Neu and the business that Module1.BetriebZu
        /// assigns to its element.
        /// </summary>
        public virtual List<IBeitragsnachweis> GetNachweise(DateTime monat, int typ) => Module1.Kinder(m_pFirma, "Beitragsnachweis").Where(e => Module1.Wert<DateTime>(e, "Monat") == monat && Module1.Zahl(e, "Typ") == typ).Select(e => (IBeitragsnachweis)new BeitragsnachweisImpl(Module1.Neu<Beitragsnachweis>(e), Module1.BetriebZu(m_pFirma, e))).ToList();
        public virtual string GetName() => Module1.Wert<string>(m_pFirma, "Name");
        public virtual string GetName2() => Module1.Wert<string>(m_pFirma, "Name2");
        public virtual string GetName3() => Module1.Wert<string>(m_pFirma, "Name3");
        public virtual string GetNameAbrechnungsstelle() => Module1.Wert<string>(m_pFirma, "NameAbrechnungsstelle");
        /// <summary>
        /// The department is the Abteilung entry whose Nr equals nr, and its Name attribute is
        /// returned.
        /// </summary>
        public virtual string GetNameAbteilung(UInt32 nr) => Module1.Wert<string>(Module1.Eintrag(m_pFirma, "Abteilung", "Nr", nr), "Name");
        public virtual List<String> GetNamen() => new[] { GetName(), GetName2(), GetName3() }.Where(n => n != "").ToList();
        /// <summary>
        /// The pattern match fails on null, so without nameFiliale, or without a branch for betrNr,
        /// the company's own names are returned.
        /// </summary>
        public virtual List<String> GetNamen(String betrNr, bool nameFiliale) => nameFiliale && Betrieb(betrNr) is ILohnBetrieb b ? b.GetNamen(true) : GetNamen();
        /// <summary>
        /// Returns every unsettled version of the month, not only the latest per employee.
        /// </summary>
        public virtual List<IPersonalVersion> GetOffenePersonalVersionen(DateTime monat) => Versionen(v => v.AbrechnungsMonat == monat && !v.Abgerechnet, false);
        public virtual string GetOrt() => Module1.Wert<string>(m_pFirma, "Ort");
        /// <summary>
        /// Falls back to the company's Ort both when no branch matches and when the branch's own
        /// Ort is null, since ?? applies to the result of the whole call chain.
        /// </summary>
        public virtual string GetOrt(String betrNr) => Betrieb(betrNr)?.GetOrt() ?? GetOrt();
        public virtual string GetOrtAbrechnungsstelle() => Module1.Wert<string>(m_pFirma, "OrtAbrechnungsstelle");
        public virtual string GetPLZAbrechnungsstelle() => Module1.Wert<string>(m_pFirma, "PLZAbrechnungsstelle");
        public virtual int GetPeriodeLstAnmeld() => Module1.Wert<int>(m_pFirma, "PeriodeLstAnmeld");
        /// <summary>
        /// PersonalCLR.Aus receives the Personal entry whose NetworkmemberId matches.
        /// </summary>
        public virtual IPersonal GetPersonalByNetworkmemberId(String networkmemberId) => PersonalCLR.Aus(Module1.Eintrag(m_pFirma, "Personal", "NetworkmemberId", networkmemberId));
        public virtual IPersonal GetPersonalByNetworkmemberId(String networkmemberId, DateTime abrMonat) => GetPersonalByNetworkmemberId(networkmemberId);
        /// <summary>
        /// An exact match on Nr and LfdNr wins. Failing that, lfdNr 0 also finds a Personal child
        /// with that Nr and no LfdNr attribute at all, so (12, 0) finds Nr=12 without LfdNr. For
        /// any other lfdNr, a miss passes null to PersonalCLR.Aus.
        /// </summary>
        public virtual IPersonal GetPersonalByNummer(uint iPersNr, int iLfdNr) => PersonalCLR.Aus(Module1.Eintrag(m_pFirma, "Personal", "Nr", iPersNr, "LfdNr", iLfdNr) ?? (iLfdNr == 0 ? Module1.Kinder(m_pFirma, "Personal").FirstOrDefault(e => Module1.Zahl(e, "Nr") == iPersNr && e.Attribute("LfdNr") == null) : null));
        public virtual IPersonalListe GetPersonalListe() => new PersonalListe(Module1.GetPersonalEnum(m_pFirma, default(DateTime), false));
        /// <summary>
        /// Both bounds are inclusive, and every version in the range is returned, not only the
        /// latest.
        /// </summary>
        public virtual List<IPersonalVersion> GetPersonalVersionen(DateTime ab, DateTime bis, bool mitProgressBar = false) => Versionen(v => v.AbrechnungsMonat >= ab && v.AbrechnungsMonat <= bis, false);
        /// <summary>
        /// uniquePerMonth decides whether only the highest version per employee and month is kept.
        /// </summary>
        public virtual List<IPersonalVersion> GetPersonalVersionen(DateTime monat, bool mitgepruefte, bool mitNichtGeprueft, bool mitStorniert, bool uniquePerMonth) => Versionen(v => v.AbrechnungsMonat == monat && Geprueft(v, mitgepruefte, mitNichtGeprueft) && (mitStorniert || !v.Storniert), uniquePerMonth);
        /// <summary>
        /// Je Arbeitnehmer die letzte (nVersion 0) oder erste (1) Version des Monats; nichtabgerechnete
        /// sagt, ob eine davon nicht abgerechnet ist, text nennt deren Personalnummern.
        /// </summary>
        public virtual List<IPersonalVersion> GetPersonalVersionen(DateTime monat, int nVersion, out bool nichtabgerechnete, out String text)
        {
            // Groups the month's versions by PersNr and LfdNr and sorts each group by Version
            // ascending. nVersion 1 takes the first version and any other value takes the last, so
            // versions 1, 2 and 3 give 1 for nVersion 1 and 3 for nVersion 0.
            List<IPersonalVersion> list = Versionen(v => v.AbrechnungsMonat == monat, false).GroupBy(v => Tuple.Create(v.GetPersNr(), v.GetLfdNr()))
                .Select(g => nVersion == 1 ? g.OrderBy(v => v.Version).First() : g.OrderBy(v => v.Version).Last()).ToList();
            // The report values look only at the chosen versions. If the open ones belong to
            // employees 12 and 15, nichtabgerechnete is true and text is "12, 15"; with none open,
            // text is empty.
            List<IPersonalVersion> offen = list.Where(v => !v.Abgerechnet).ToList();
            nichtabgerechnete = offen.Count > 0;
            text = string.Join(", ", offen.Select(v => v.GetPersNr()));
            return list;
        }
        /// <summary>
        /// Both persNr and lfdNr must match exactly, and the month bounds are inclusive.
        /// </summary>
        public virtual List<IPersonalVersion> GetPersonalVersionen(UInt32 persNr, UInt32 lfdNr, DateTime ab, DateTime bis) => Versionen(v => v.GetPersNr() == persNr && v.GetLfdNr() == lfdNr && v.AbrechnungsMonat >= ab && v.AbrechnungsMonat <= bis, false);
        public virtual string GetPlz() => Module1.Wert<string>(m_pFirma, "Plz");
        public virtual string GetPlz(String betrNr) => Betrieb(betrNr)?.GetPlz() ?? GetPlz();
        public virtual string GetPortalId() => Module1.Wert<string>(m_pFirma, "PortalId");
        public virtual void GetPortalIds(out String portalId, out String kanzleiId, out String mandantId, out String networkmemberId)
        {
            // All four IDs come from the single PortalIds entry.
            XElement e = Module1.Eintrag(m_pFirma, "PortalIds");
            portalId = Module1.Wert<string>(e, "portalId");
            kanzleiId = Module1.Wert<string>(e, "kanzleiId");
            mandantId = Module1.Wert<string>(e, "mandantId");
            networkmemberId = Module1.Wert<string>(e, "networkmemberId");
        }
        public virtual string GetPostfach() => Module1.Wert<string>(m_pFirma, "Postfach");
        public virtual string GetPostfachLaenderkennzeichen() => Module1.Wert<string>(m_pFirma, "PostfachLaenderkennzeichen");
        public virtual string GetPostfachOrt() => Module1.Wert<string>(m_pFirma, "PostfachOrt");
        public virtual string GetPostfachPlz() => Module1.Wert<string>(m_pFirma, "PostfachPlz");
        /// <summary>
        /// Retroactive versions are those in the inclusive range whose VerrechnungsMonat differs
        /// from their AbrechnungsMonat.
        /// </summary>
        public virtual List<IPersonalVersion> GetRRPersonalVersionen(DateTime rrAb, DateTime rrBis) => Versionen(v => v.AbrechnungsMonat >= rrAb && v.AbrechnungsMonat <= rrBis && v.VerrechnungsMonat != v.AbrechnungsMonat, false);
        public virtual int GetRechtsformDSBD() => Module1.Wert<int>(m_pFirma, "RechtsformDSBD");
        public virtual int GetRechtsformZusatzDSBD() => Module1.Wert<int>(m_pFirma, "RechtsformZusatzDSBD");
        public virtual DateTime GetRueckrechnungIn() => Module1.Wert<DateTime>(m_pFirma, "RueckrechnungIn");
        /// <summary>
        /// Versions settled in abrMonat but belonging to another month contribute that month, and
        /// the set removes duplicates. Example: January versions of two employees plus one February
        /// version, all settled in March, give {January, February}.
        /// </summary>
        public virtual HashSet<DateTime> GetRueckrechnungsMonate(DateTime abrMonat, String betriebsnummer) => new HashSet<DateTime>(Versionen(v => v.VerrechnungsMonat == abrMonat && v.AbrechnungsMonat != abrMonat, false).Select(v => v.AbrechnungsMonat));
        public virtual string GetSteuerNr() => Module1.Wert<string>(m_pFirma, "SteuerNr");
        public virtual string GetStrasse(bool mitHausnummer) => Module1.Strasse(Module1.Element(m_pFirma), "", mitHausnummer);
        public virtual string GetStrasse(String betrNr, bool mitHausnummer) => Betrieb(betrNr)?.GetStrasse(mitHausnummer) ?? GetStrasse(mitHausnummer);
        public virtual string GetStrasseAbrechnungsstelle() => Module1.Wert<string>(m_pFirma, "StrasseAbrechnungsstelle");
        public virtual string GetTarifbindung() => Module1.Wert<string>(m_pFirma, "Tarifbindung");
        public virtual DateTime GetTechnischerAustritt() => Module1.Wert<DateTime>(m_pFirma, "TechnischerAustritt");
        public virtual DateTime GetTechnischerEintritt() => Module1.Wert<DateTime>(m_pFirma, "TechnischerEintritt");
        public virtual string GetTelefon() => Module1.Wert<string>(m_pFirma, "Telefon");
        /// <summary>
        /// The Umlage1 and Umlage2 rates are the Wert attributes of entries keyed by monat.
        /// </summary>
        public virtual int GetUmlage1(DateTime monat) => Module1.Wert<int>(Module1.Eintrag(m_pFirma, "Umlage1", "monat", monat), "Wert");
        public virtual int GetUmlage2(DateTime monat) => Module1.Wert<int>(Module1.Eintrag(m_pFirma, "Umlage2", "monat", monat), "Wert");
        public virtual List<IPersonalVersion> GetVerrechnetePersonalVersionen(DateTime verrechnungsMonat) => Versionen(v => v.VerrechnungsMonat == verrechnungsMonat, false);
        public virtual double GetWAZVersioniert(DateTime monat) => Module1.Wert<double>(Module1.Eintrag(m_pFirma, "WAZVersioniert", "monat", monat), "Wert");
        public virtual int GetWirtschaftsbereich() => Module1.Wert<int>(m_pFirma, "Wirtschaftsbereich");
        public virtual string GetZVKNummer() => Module1.Wert<string>(m_pFirma, "ZVKNummer");
        public virtual string GetZahlstellennummer() => Module1.Wert<string>(m_pFirma, "Zahlstellennummer");
        public virtual bool HasAbwFibuMandant() => Module1.Wert<bool>(m_pFirma, "HasAbwFibuMandant");
        public virtual bool HasFibu() => Module1.Wert<bool>(m_pFirma, "HasFibu");
        /// <summary>
        /// Builds and filters the whole version list only to test whether it is empty.
        /// </summary>
        public virtual bool HasPersonalVersionen(DateTime monat) => Versionen(v => v.AbrechnungsMonat == monat, false).Count > 0;
        public virtual bool IsTransferKug(UInt32 nr, DateTime monat) => Module1.Wert<bool>(Module1.Eintrag(m_pFirma, "IsTransferKug", "nr", nr, "monat", monat), "Wert");
        public virtual void SetDaten(String feld, String Wert) => Module1.Setze(m_pFirma, feld, Wert);
        public virtual void SetDatumLetzterUpload(DateTime monat) => Module1.Setze(m_pFirma, "DatumLetzterUpload", monat);
        /// <summary>
        /// Writes the seven values into the entry that EintragAnlegen returns for Insolvenzdaten,
        /// under the same names GetInsolvenzdaten reads back.
        /// </summary>
        public virtual void SetInsolvenzdaten(DateTime aInsolvenztag, bool bWeiterDorrinex, string sBnrNachInsolvenz, int iMandantAlt, int iMandantWeiter, int iMandantFrei, int iMandantWeiterFrei) => Module1.Werte(Module1.EintragAnlegen(m_pFirma, "Insolvenzdaten"), "aInsolvenztag", aInsolvenztag, "bWeiterDorrinex", bWeiterDorrinex, "sBnrNachInsolvenz", sBnrNachInsolvenz, "iMandantAlt", iMandantAlt, "iMandantWeiter", iMandantWeiter, "iMandantFrei", iMandantFrei, "iMandantWeiterFrei", iMandantWeiterFrei);
        /// <summary>
        /// The status entry is addressed by Monat and Art, and its Wert holds s.
        /// </summary>
        public virtual void SetStatus(DateTime monat, ArtStatus art, Status s) => Module1.Werte(Module1.EintragAnlegen(m_pFirma, "Status", "Monat", monat, "Art", art), "Wert", s);
        public virtual bool gueltZRvorhanden(string betriebsnummer, DateTime monat, bool isBetriebsstaette) => Module1.Wert<bool>(Module1.Eintrag(m_pFirma, "gueltZRvorhanden", "betriebsnummer", betriebsnummer, "monat", monat), "Wert");

        /// <summary>
        /// Raises the reference count of a non-null pointer, so this wrapper holds a counted
        /// reference to the native company, and reads TeilnahmeInsolvenzgeldumlage once.
        /// GC.KeepAlive keeps this instance reachable until the end of the constructor.
        /// </summary>
        public FirmaImpl(LohnFirma* pFirma)
        {
            m_pFirma = pFirma;
            if (pFirma != null)
            {
                Module1.TObject_IncRefCount((TObject*)pFirma);
            }
            m_TeilnahmeInsolvenzgeldumlage = Module1.Wert<bool>(pFirma, "TeilnahmeInsolvenzgeldumlage");
            GC.KeepAlive(this);
        }

        /// <summary>Der Ansprechpartner der Art (Kind Ansprechpartner bzw. AnsprechpartnerStelle Art=).</summary>
        private XElement EintragAnsprechpartner(ArtAnsprechpartner art) => Module1.Eintrag(m_pFirma, "Ansprechpartner", "Art", art);

        private XElement EintragAnsprechpartnerStelle(ArtAnsprechpartner art) => Module1.Eintrag(m_pFirma, "AnsprechpartnerStelle", "Art", art);

        /// <summary>
        /// Returns the first branch whose BetriebsNr equals betrNr, or null; the branch-aware
        /// getters use that null to fall back to company fields.
        /// </summary>
        private ILohnBetrieb Betrieb(string betrNr) => GetFilialen().FirstOrDefault(b => b.GetBetriebsNr() == betrNr);

        /// <summary>Geprüfte Versionen (Feld Geprueft) nur mit mitgepruefte, die übrigen nur mit mitNichtGeprueft.</summary>
        private static bool Geprueft(PersonalVersionImpl v, bool mitgepruefte, bool mitNichtGeprueft) => v.Daten("Geprueft") == "1" ? mitgepruefte : mitNichtGeprueft;

        /// <summary>
        /// Versionen aller Arbeitnehmer der Firma, die die Auswahl treffen; mit letzte nur die letzte
        /// (höchste Nummer) je Arbeitnehmer und Monat. Die übrigen werden freigegeben.
        /// </summary>
        private List<IPersonalVersion> Versionen(Func<PersonalVersionImpl, bool> auswahl, bool letzte)
        {
            // Wraps every Version element of every Personal child on each call, so the cost grows
            // with the company's total number of versions.
            List<PersonalVersionImpl> alle = Module1.Kinder(m_pFirma, "Personal").SelectMany(p => p.Elements("Version"))
                .Select(PersonalVersionImpl.Aus).ToList();
            // The predicate runs before grouping, so the latest version is chosen among matching
            // versions only.
            List<PersonalVersionImpl> treffer = alle.Where(auswahl).ToList();
            if (letzte)
                treffer = treffer.GroupBy(v => Tuple.Create(v.GetPersNr(), v.GetLfdNr(), v.AbrechnungsMonat)).Select(g => g.OrderBy(v => v.Version).Last()).ToList();
            // Disposes every wrapper that is not returned, so only the returned ones stay live,
            // and those are left to the caller.
            alle.Except(treffer).ToList().ForEach(v => v.Dispose());
            // Keeps this instance reachable until all wrappers have been built and disposed.
            GC.KeepAlive(this);
            return treffer.Cast<IPersonalVersion>().ToList();
        }
    }
}
