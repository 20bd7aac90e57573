/*
 * Answers queries on the global payroll data by reading and writing XML elements through Module1.
 * LohnDaten() supplies the global element, and lohnart plans (LaPlan with Lohnart children),
 * banks, conversion tables, ADS files and messages, and protocol entries live as its children.
 * Company and plan lookups turn native pointers or elements into wrappers (FirmaImpl,
 * LohnartListe, LohnartImpl). GC.KeepAlive(this) after those steps keeps this instance reachable
 * until the wrapping is done. Health-insurance queries build a fresh KrankenkasseListe on each
 * call, and the IBAN and tax-ID checks work only on the string they are given.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Numerics;
using System.Xml.Linq;
using Dorrinex.CLI.Base;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Lohn;

namespace weldevialohn
{
    /// <summary>
    /// Die Glieder von LohnGlobal, die der Commit nicht enthält: über die globalen Lohndaten des
    /// Kerns (Element Lohn), seine Firmen (LohnFirma) und Krankenkassen.
    /// </summary>
    public unsafe partial class LohnGlobal
    {
        /// <summary>Systemlohnarten: Kinder SystemLohnart Wert= der Lohndaten.</summary>
        public static bool IsSystemLohnart(uint nummer) => Module1.Liste<uint>(Module1.LohnDaten(), "SystemLohnart").Contains(nummer);

        /// <summary>
        /// Returns null when Module1 has no company with this number. Otherwise it returns a new
        /// FirmaImpl over the native pointer, which the caller disposes; GetPersonal does so with
        /// using.
        /// </summary>
        public virtual ILohnFirma GetLohnFirma(uint firmNr)
        {
            LohnFirma* ptr = Module1.GetLohnFirma(firmNr);
            ILohnFirma result = ptr != null ? new FirmaImpl(ptr) : null;
            // Keeps this instance reachable until the pointer has been wrapped, so the garbage
            // collector cannot reclaim it in the middle of the native lookup.
            GC.KeepAlive(this);
            return result;
        }

        public virtual ILohnFirma GetLohnFirma(string networkmemberId)
        {
            // Finds the LohnFirma entry whose NetworkmemberId matches and resolves its Nr through
            // the numeric overload, so both overloads return the same kind of wrapper. If there is
            // no entry, the result is null.
            XElement e = Module1.Eintrag(null, "LohnFirma", "NetworkmemberId", networkmemberId);
            return e == null ? null : GetLohnFirma(Module1.Zahl(e, "Nr"));
        }

        public virtual List<ILohnFirma> GetLohnFirmen()
        {
            // Builds one FirmaImpl per LohnFirma child, in document order; each wraps a block that
            // Module1.Neu creates from the element.
            List<ILohnFirma> list = Module1.Kinder(null, "LohnFirma").Select(e => (ILohnFirma)new FirmaImpl(Module1.Neu<LohnFirma>(e))).ToList();
            GC.KeepAlive(this);
            return list;
        }

        /// <summary>Die Firmen, die der Vorlauf der Abrechnung auswählt.</summary>
        public virtual List<ILohnFirma> GetSelectedFirmen()
        {
            // Without a Vorlauf (GetVorlauf returns null), every company counts as selected;
            // otherwise only companies whose number is in GetSelectedMandanten are kept. ToList
            // runs inside the using block, so the filter is finished before the Vorlauf is
            // disposed.
            using (IVorlauf vorlauf = GetVorlauf())
                return GetLohnFirmen().Where(f => vorlauf == null || vorlauf.GetSelectedMandanten().Contains((uint)f.GetFirmNr())).ToList();
        }

        public virtual IVorlauf GetVorlauf()
        {
            // Returns null when Module1 has no current run; the caller owns the returned
            // VorlaufImpl and disposes it, as GetSelectedFirmen does.
            LohnVorlauf* ptr = Module1.GetVorlauf();
            return ptr != null ? new VorlaufImpl(ptr) : null;
        }

        public virtual IPersonal GetPersonal(uint firmNr, uint persNr, uint persLfdNr)
        {
            // The company wrapper lives only for this lookup. An unknown firmNr yields null
            // through ?., and persLfdNr is handed on as an int.
            using (ILohnFirma firma = GetLohnFirma(firmNr))
                return firma?.GetPersonalByNummer(persNr, (int)persLfdNr);
        }

        // ---- Lohnartenpläne ----
        public virtual ILohnartListe GetLaPlan(int iNr)
        {
            // A null pointer for an unknown plan number gives null, not an empty list.
            LohnartEnumPure* ptr = Module1.GetLaPlan(iNr);
            ILohnartListe result = ptr != null ? new LohnartListe(ptr) : null;
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>Nummer, Name und Basisplan-Kennzeichen jedes Plans.</summary>
        public virtual Dictionary<int, Tuple<string, bool>> GetLaPlaene() =>
            Module1.Kinder(Module1.LohnDaten(), "LaPlan").ToDictionary(e => (int)Module1.Zahl(e, "Nr"), e => Tuple.Create((string)e.Attribute("Name") ?? "", Module1.Wert<bool>(e, "Basis")));

        /// <summary>Die Lohnarten der Nummer in allen Plänen, die am Stichtag gelten.</summary>
        public virtual List<ILohnart> GetLohnartenZuMonat(int iNummer, DateTime aGueltigAb) =>
            Lohnarten(e => Module1.Zahl(e, "Nr") == iNummer && Module1.Wert<DateTime>(e, "GueltigAb") <= aGueltigAb);

        /// <summary>
        /// Returns every Lohnart period, in every plan, whose Verknuepft field equals the given
        /// number.
        /// </summary>
        public virtual List<ILohnart> GetVerknuepfteLohnarten(int iNummer) => Lohnarten(e => Module1.Zahl(e, "Verknuepft") == iNummer);

        /// <summary>
        /// The plan is matched through the parent LaPlan element's Nr, because Lohnarten enumerates
        /// only Lohnart elements that sit directly under a LaPlan. The result holds all periods of
        /// that number within that plan.
        /// </summary>
        public virtual List<ILohnart> GetZeitraeumeLohnart(int iNummer, int iPlan) =>
            Lohnarten(e => Module1.Zahl(e, "Nr") == iNummer && Module1.Zahl(e.Parent, "Nr") == iPlan);

        /// <summary>
        /// Shared scan for the three queries above: it walks every LaPlan child of the global data,
        /// then that plan's direct Lohnart children, plan by plan in document order, and wraps each
        /// match in a new LohnartImpl. As a result, GetLohnartenZuMonat returns every period valid
        /// on or before the date, from every plan, not only the newest one.
        /// </summary>
        private List<ILohnart> Lohnarten(Func<XElement, bool> auswahl)
        {
            List<ILohnart> list = Module1.Kinder(Module1.LohnDaten(), "LaPlan").SelectMany(p => p.Elements("Lohnart")).Where(auswahl)
                .Select(e => (ILohnart)new LohnartImpl(Module1.Neu<Lohnart>(e))).ToList();
            GC.KeepAlive(this);
            return list;
        }

        /// <summary>
        /// Reads the LAAenderung children as a DataTable; SetLAAenderungen below works on the same
        /// child name.
        /// </summary>
        public virtual DataTable GetLAAenderungen() => Module1.Tabelle(Module1.LohnDaten(), "LAAenderung");

        /// <summary>Ersetzt die Änderungen der Lohnarten durch die Zeilen der Tabelle.</summary>
        public virtual void SetLAAenderungen(DataTable tab) => Module1.TabelleSetzen(Module1.LohnDaten(), "LAAenderung", tab);

        /// <summary>
        /// Keeps the Umsetzung entries whose Feld attribute equals feldname and whose Baufirma
        /// equals baufirma, as (Nr, Text) pairs. A missing Text becomes an empty string, and an
        /// unmatched field name gives an empty list.
        /// </summary>
        public virtual List<Tuple<uint, string>> GetUmsetzungsTabelle(string feldname, uint baufirma) =>
            Module1.Kinder(Module1.LohnDaten(), "Umsetzung").Where(e => (string)e.Attribute("Feld") == feldname && Module1.Zahl(e, "Baufirma") == baufirma)
                .Select(e => Tuple.Create(Module1.Zahl(e, "Nr"), (string)e.Attribute("Text") ?? "")).ToList();

        // ---- Krankenkassen und Banken ----
        /// <summary>Die Beitragssätze kommen mit den Daten; es gibt nichts nachzuladen.</summary>
        public virtual void AktualisiereKrankenkassen(bool mitAltenBeitragSaetzen)
        {
        }

        /// <summary>
        /// Builds a new KrankenkasseListe on each call. An unknown Betriebsnummer gives a null
        /// kasse, which using accepts without disposing, and the name then falls back to an empty
        /// string.
        /// </summary>
        public virtual string GetKrankenkassenName(string Betriebsnummer)
        {
            using (Krankenkasse kasse = new KrankenkasseListe().GetByBetriebsnummer(Betriebsnummer))
                return kasse?.GetDaten("Name") ?? "";
        }

        /// <summary>
        /// All three out values are assigned even when no kasse matches, each falling back to an
        /// empty string.
        /// </summary>
        public virtual void GetKrankenkasseAdresse(string betriebsnummer, out string strasse, out string plz, out string ort)
        {
            using (Krankenkasse kasse = new KrankenkasseListe().GetByBetriebsnummer(betriebsnummer))
            {
                strasse = kasse?.GetDaten("Strasse") ?? "";
                plz = kasse?.GetDaten("Plz") ?? "";
                ort = kasse?.GetDaten("Ort") ?? "";
            }
        }

        /// <summary>Die Sätze der Kasse, die bis zum Stichtag gelten.</summary>
        public virtual DataSet GetBeitragssaetze(string KKBetrNr, DateTime aGueltigBis)
        {
            // An unknown KKBetrNr yields an empty DataSet, not null.
            using (Krankenkasse kasse = new KrankenkasseListe().GetByBetriebsnummer(KKBetrNr))
            {
                DataSet ds = kasse?.GetBeitragssaetze() ?? new DataSet();
                // Rows come from t.Select(), an array snapshot, so removing them from t.Rows
                // inside the loop does not disturb the enumeration. A row is dropped only if its
                // table has a GueltigAb column holding a string whose invariant-culture date lies
                // strictly after aGueltigBis. A row valid from exactly aGueltigBis stays, and so
                // does a non-string value such as DBNull. An unparsable string makes
                // DateTime.Parse throw.
                foreach (DataTable t in ds.Tables)
                    foreach (DataRow r in t.Select().Where(r => t.Columns.Contains("GueltigAb") && r["GueltigAb"] is string ab && DateTime.Parse(ab, CultureInfo.InvariantCulture) > aGueltigBis))
                        t.Rows.Remove(r);
                return ds;
            }
        }

        /// <summary>
        /// Looks up the Bank entry by its BIC field and returns that entry's Name field.
        /// </summary>
        public virtual string GetBankname(string BIC) => Module1.Wert<string>(Module1.Eintrag(Module1.LohnDaten(), "Bank", "BIC", BIC), "Name");

        /// <summary>BIC zur Bankleitzahl einer deutschen IBAN (Stellen 5 bis 12).</summary>
        public virtual string GetBIC(string IBAN) =>
            IBAN != null && IBAN.Length >= 12 ? Module1.Wert<string>(Module1.Eintrag(Module1.LohnDaten(), "Bank", "BLZ", IBAN.Substring(4, 8)), "BIC") : "";

        /// <summary>Prüfziffer der IBAN (ISO 13616, Modulo 97).</summary>
        public virtual bool CheckIBAN(string IBAN)
        {
            // Removes spaces and upper-cases letters first, so a grouped lower-case entry checks
            // the same as its compact form.
            string s = (IBAN ?? "").Replace(" ", "").ToUpperInvariant();
            // Input with fewer than five characters, or with any character that is not a letter or
            // digit, fails before any arithmetic.
            if (s.Length < 5 || !s.All(char.IsLetterOrDigit))
                return false;
            // The first four characters move to the end, and each letter becomes its two-digit
            // value (A=10 up to Z=35). Example: DE00123 becomes 123DE00, then 123131400, which
            // leaves 85 modulo 97, so the check fails; only a remainder of 1 passes.
            string ziffern = string.Concat((s.Substring(4) + s.Substring(0, 4)).Select(c => char.IsDigit(c) ? c.ToString() : (c - 'A' + 10).ToString()));
            // BigInteger is used because the digit string of a full-length IBAN exceeds the range
            // of long.
            return BigInteger.Parse(ziffern) % 97 == 1;
        }

        /// <summary>Prüfung der Steuer-Identifikationsnummer; Ergebnis ein SteuerIDPruefungFehler.</summary>
        public virtual int CheckSteuerId(string steuerId)
        {
            // Null is treated as an empty string and fails the length check. The checks run in
            // this order and report only the first failure.
            string s = steuerId ?? "";
            if (s.Length != 11)
                return (int)SteuerIDPruefungFehler.chkSteuerID_Length;
            if (!s.All(char.IsDigit))
                return (int)SteuerIDPruefungFehler.chkSteuerID_Numeric;
            if (s[0] == '0')
                return (int)SteuerIDPruefungFehler.chkSteuerID_Leading0;
            // In den ersten zehn Stellen kommt genau eine Ziffer zwei- oder dreimal vor.
            var haeufig = s.Substring(0, 10).GroupBy(c => c).Where(g => g.Count() > 1).ToList();
            // Exactly one digit may repeat among the first ten, and only two or three times. Ten
            // digits with a single digit appearing twice pass. Two different repeated digits, no
            // repetition at all, or one digit appearing four times all give chkSteuerID_Multi.
            if (haeufig.Count != 1 || haeufig[0].Count() > 3)
                return (int)SteuerIDPruefungFehler.chkSteuerID_Multi;
            // Prüfziffer nach ISO 7064, MOD 11,10
            int produkt = 10;
            // Implements ISO 7064 MOD 11,10 over the first ten digits: add the digit to produkt
            // modulo 10, replace 0 by 10, then double modulo 11. Example: starting from 10, digit
            // 1 gives summe 1 and produkt 2, and a following digit 2 gives summe 4 and produkt 8.
            for (int i = 0; i < 10; i++)
            {
                int summe = (s[i] - '0' + produkt) % 10;
                produkt = (summe == 0 ? 10 : summe) * 2 % 11;
            }
            // The check digit is 11 minus the final produkt, with 10 mapped to 0: a produkt of 3
            // gives 8, and a produkt of 1 gives 0.
            int pz = 11 - produkt == 10 ? 0 : 11 - produkt;
            // The computed digit is compared with the eleventh character.
            return pz == s[10] - '0' ? (int)SteuerIDPruefungFehler.chkSteuerID_OK : (int)SteuerIDPruefungFehler.chkSteuerID_PZ;
        }

        // ---- ADS-Meldungen ----
        /// <summary>Übernimmt eine ADS-Datei (XML) in die Daten: Kind ADSDatei mit der Nachricht.</summary>
        public virtual int ReadADSDatei(XDocument doc, string messageId)
        {
            // Appends an ADSDatei entry that holds the message id (null becomes empty), the next
            // number from GetNextADSDateiNr, and a copy of the document's root element, so later
            // changes to doc do not reach the stored data. The method always returns 0.
            Module1.Hinzu(Module1.LohnDaten(), "ADSDatei", "MessageId", messageId ?? "", "Nr", GetNextADSDateiNr()).Add(new XElement(doc.Root));
            GC.KeepAlive(this);
            return 0;
        }

        /// <summary>Übernimmt eine ADS-Datei (PDF) in die Daten: Kind ADSDatei mit Pfad, Meldung und Zeitstempel.</summary>
        public virtual int ReadADSDateiPDF(string file, string messageId, Guid meldungsGuid, DateTime zeitstempel)
        {
            // Creates the same entry kind as ReadADSDatei, but stores the file path, report Guid
            // and timestamp as fields instead of XML content. Null strings are stored as empty
            // ones, and the method always returns 0.
            Module1.Hinzu(Module1.LohnDaten(), "ADSDatei", "MessageId", messageId ?? "", "Nr", GetNextADSDateiNr(), "Datei", file ?? "", "Meldung", meldungsGuid, "Zeitstempel", zeitstempel);
            GC.KeepAlive(this);
            return 0;
        }

        /// <summary>Stellt eine Nachricht in den Ausgang (Kind ADSNachricht) und gibt ihre Kennung zurück.</summary>
        public virtual string SendADSMessage(string file, string bundle, string mimeType, string queue)
        {
            // The fresh Guid string is both the stored Id and the return value, so the caller can
            // find the ADSNachricht entry again.
            string id = Guid.NewGuid().ToString();
            Module1.Hinzu(Module1.LohnDaten(), "ADSNachricht", "Id", id, "Datei", file ?? "", "Bundle", bundle ?? "", "MimeType", mimeType ?? "", "Queue", queue ?? "");
            return id;
        }

        public virtual int DeleteProtokollDaten()
        {
            // Materialises the entries with ToList before removing them, because removing elements
            // while lazily enumerating them would end the enumeration early. The returned count is
            // the number removed.
            List<XElement> protokoll = Module1.Kinder(Module1.LohnDaten(), "Protokoll").ToList();
            protokoll.ForEach(e => e.Remove());
            return protokoll.Count;
        }

        // ---- Auskünfte ----
        public virtual string GetBfwVersion() => Module1.Wert<string>(Module1.LohnDaten(), "BfwVersion");
        public virtual string GetKundeName() => LohnLizenz.KundeName;
        public virtual string GetBetriebsnummerAbrechnungsstelle() => Module1.Wert<string>(Module1.LohnDaten(), "BetriebsnummerAbrechnungsstelle");
        public virtual string GetBetriebsnummerAbrechnungsstelle(uint mandant)
        {
            // Prefers the number stored on the company's LohnFirma entry; an empty value falls
            // back to the global BetriebsnummerAbrechnungsstelle.
            string nr = Module1.Wert<string>(Module1.Eintrag(null, "LohnFirma", "Nr", mandant), "BetriebsnummerAbrechnungsstelle");
            return nr != "" ? nr : GetBetriebsnummerAbrechnungsstelle();
        }

        /// <summary>Logischer Name und Datei der geöffneten Daten.</summary>
        public virtual void GetCurDb(out string logic, out string name)
        {
            // logic comes from the Datenbank field of the global data, and name comes from
            // Module1.Datei().
            logic = Module1.Wert<string>(Module1.LohnDaten(), "Datenbank");
            name = Module1.Datei();
        }

        public virtual void GetEStatistikUser(out string user, out string passwort)
        {
            user = Module1.Wert<string>(Module1.LohnDaten(), "EStatistikUser");
            passwort = Module1.Wert<string>(Module1.LohnDaten(), "EStatistikPasswort");
        }

        // ---- Dialoge, Abrechnung und Portal: der native Kern fehlt ----
        /// <summary>Der native Auswahldialog fehlt: keine Auswahl.</summary>
        public virtual List<string> ShowMandantenAuswahl(bool bAllowCreate) => new List<string>();

        /// <summary>Der native Auswahldialog fehlt: keine Auswahl.</summary>
        public virtual string DoBerufsgenossenschaftAuswahl(IntPtr parent, DateTime aMonat) => "";

        /// <summary>Der Abrechnungskern fehlt: die Abrechnung startet nicht (-1).</summary>
        public virtual int StartAbrechnung(Dictionary<string, string> options, bool errMonat) => -1;

        // Das Portal ist nicht erreichbar: es wird nichts hochgeladen.
        public virtual void DoInitialUploadHybrid(uint firmNr) { }
        public virtual void DoInitialUploadOneClick(uint firmNr) { }
        public virtual void DoPartialFullSyncForRequest(int firmNr, string json) { }
        public virtual void DoUpdateOnlineArbeitnehmerSummary(string arbeitnehmerId, string status) { }
        public virtual void DoUpdateOnlineSummary(int firmNr, string status) { }
        public virtual void DoUploadHybrid(bool initial, int mandant, string absender, DateTime monat, string fileAn) { }
        public virtual void DoUploadHybrid(int mandant, bool initial, string absender, DateTime von, DateTime bis, string fileName, bool fixMonths) { }
        public virtual void DoUploadHybrid(int firmNr, string json) { }
    }
}
