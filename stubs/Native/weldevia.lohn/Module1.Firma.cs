// Stand-in for weldevialohn's native functions on the payroll firm, the global payroll data, the
// billing run and the contribution statements (the C++ half is not in the commit): <LohnFirma Nr=>
// (root) with its attributes, <Lohn> (root) for the global data, <Vorlauf> (root), <Beitragsnachweis>
// (under LohnFirma). Licence queries answer from LohnLizenz (nothing licensed unless a test sets it).
using System;
using System.Linq;
using System.Xml.Linq;
using Native;

internal static unsafe partial class Module1
{
    // ---- Lizenz und Version ----
    internal static sbyte* GetProgramVersion() => Store.Ansi(LohnLizenz.Version);
    internal static sbyte* GetProdID() => Store.Ansi(LohnLizenz.ProdId);
    internal static sbyte* GetModID() => Store.Ansi(LohnLizenz.ModId);
    internal static sbyte* LizGetKundenNr() => Store.Ansi(LohnLizenz.KundenNr);
    internal static bool IsModIDValid() => LohnLizenz.ModIdGueltig;
    internal static int LizHasFeature(LIZFEATURES f) => LohnLizenz.Merkmale.Contains(f) ? 1 : 0;
    internal static bool IsDEBUGMode(int level) => LohnLizenz.DebugLevel >= level && LohnLizenz.DebugLevel > 0;
    /// <summary>Kanzleilizenz.</summary>
    internal static bool ibo() => LohnLizenz.Kanzlei;
    /// <summary>Portal (Lizenz).</summary>
    internal static bool ihf() => LohnLizenz.Portal;
    /// <summary>Portal-Datenbank (Lizenz).</summary>
    internal static bool ihe() => LohnLizenz.PortalDb;
    /// <summary>Eigentümer der Lohnmodulgruppe (Lizenz).</summary>
    internal static bool ibw(bool b) => LohnLizenz.LmgOwner;

    // ---- Lohn global (Element Lohn) ----
    internal static XElement Lohn(bool anlegen = false) => Store.Child(null, "Lohn", anlegen);
    static void* s_Lohn;

    /// <summary>Block für das Element Lohn (angelegt, wenn es fehlt).</summary>
    internal static void* LohnDaten()
    {
        XElement e = Lohn(true);
        if (Store.Element(s_Lohn) != e)
            s_Lohn = Store.New<TObject>(e);
        return s_Lohn;
    }
    /// <summary>Sperrt den Zähler der ADS-Dateien (die Daten gehören dem einen Prozess).</summary>
    internal static void hve(bool b) { }
    /// <summary>Zähler der ADS-Dateien.</summary>
    internal static uint GetADSDateiNr() => Zahl(Lohn(), "ADSDateiNr");
    internal static void SetADSDateiNr(uint nr) => Lohn(true).SetAttributeValue("ADSDateiNr", nr);
    /// <summary>Abweichung der Ortszeit von der Zeit des Servers; ohne Server keine.</summary>
    internal static int CheckLocalTime(int toleranz) => 0;
    internal static void InitLohnFelder() { }
    internal static PtBase* GetDbBaseStDbTools() => Store.Manager == null ? null : Store.Manager->FpBase;
    /// <summary>Datenbank der Firma; es gibt nur die eine.</summary>
    internal static PtBase* GetDbBaseFirma(PtBase* p, uint firmNr) => p;
    internal static PtBase* hop(PtBase* p) => p;
    /// <summary>Recht des angemeldeten Benutzers an der Firma: Attribut BbsRecht der LohnFirma.</summary>
    internal static int BbsGetMandantRight(TBaseObject* p, uint firmNr, int a, int b) => (int)Zahl(Store.Find(null, "LohnFirma", "Nr", firmNr), "BbsRecht");

    internal static XElement Hinzu(void* p, string name, params object[] werte) => Store.Add(p, name, werte);
    internal static void Loeschen(void* p) => Store.Delete(p);
    internal static string Datei() => Store.Datei ?? "";

    /// <summary>Lohnartenplan Nr (Kind LaPlan der Lohndaten); +216 aus Basis.</summary>
    internal static LohnartEnumPure* GetLaPlan(int nr)
    {
        LohnartEnumPure* p = Neu<LohnartEnumPure>(Eintrag(LohnDaten(), "LaPlan", "Nr", nr));
        if (p != null)
            p->Basisplan = (byte)(Store.GetBool(p, "Basis") ? 1 : 0);
        return p;
    }

    /// <summary>Ersetzt die Kinder name von p durch die Zeilen der Tabelle (je Spalte ein Attribut).</summary>
    internal static void TabelleSetzen(void* p, string name, System.Data.DataTable t)
    {
        Store.Children(p, name).ToList().ForEach(e => e.Remove());
        foreach (System.Data.DataRow r in t.Rows)
            Store.Add(p, name, t.Columns.Cast<System.Data.DataColumn>().SelectMany(c => new object[] { c.ColumnName, r[c] is DBNull ? null : r[c] }).ToArray());
    }

    // ---- LohnFirma ----
    internal static LohnFirma* GetLohnFirma(uint nr) => Neu<LohnFirma>(Store.Find(null, "LohnFirma", "Nr", nr));
    internal static uint GetFirmNr(LohnFirma* p) => Store.GetUInt(p, "Nr");
    internal static uint GetFirmaNr(LohnFirma* p) => Store.GetUInt(p, "Nr");
    internal static bool IsHybridActivated(LohnFirma* p) => Store.GetBool(p, "HybridAktiviert");
    internal static bool HasHybridLohn(LohnFirma* p) => Store.GetBool(p, "HybridLohn");
    internal static bool ibn(LohnFirma* p) => Store.GetBool(p, "HiddenPZ");
    internal static bool ibm(LohnFirma* p) => Store.GetBool(p, "PZAusgeblendet");
    internal static int ibl(LohnFirma* p) => Store.GetInt(p, "PZStufe");
    internal static bool HaseAUDirekt(LohnFirma* p) => Store.GetBool(p, "eAUDirekt");
    internal static bool HaseDokumente(LohnFirma* p) => Store.GetBool(p, "eDokumente");
    internal static bool DoSendADSMessages(LohnFirma* p) => Store.GetBool(p, "ADSMeldungen");
    internal static LohnFirma.ArtTestmandant GetTestmandant(LohnFirma* p) => (LohnFirma.ArtTestmandant)Store.GetInt(p, "Testmandant");
    internal static void SetTestmandant(LohnFirma* p, LohnFirma.ArtTestmandant art) => Store.Set(p, "Testmandant", art);
    internal static int GetA1Schriftwechsel(LohnFirma* p) => Store.GetInt(p, "A1Schriftwechsel");
    internal static bool GetA1Arbeitnehmer(LohnFirma* p) => Store.GetBool(p, "A1Arbeitnehmer");
    internal static bool GetA1Umsatz(LohnFirma* p) => Store.GetBool(p, "A1Umsatz");
    internal static int GetA1Rechtsform(LohnFirma* p) => Store.GetInt(p, "A1Rechtsform");
    internal static int GetA1Wirtschaftssektor(LohnFirma* p) => Store.GetInt(p, "A1Wirtschaftssektor");
    internal static void SetHybridA1StammdatenUploadDurchgefuert(LohnFirma* p, bool b) => Store.Set(p, "HybridA1Upload", b);
    internal static bool IstHybridA1StammdatenUploadDurchgefuert(LohnFirma* p) => Store.GetBool(p, "HybridA1Upload");
    internal static int GetGroessenklasseZahlstelle(LohnFirma* p) => Store.GetInt(p, "GroessenklasseZahlstelle");
    /// <summary>Tag der Bescheinigung der Lohnfortzahlung; ohne Angabe 3.</summary>
    internal static int GetFirmaTagBescheinigungLfz(LohnFirma* p) => Store.Get(p, "TagBescheinigungLfz") == null ? 3 : Store.GetInt(p, "TagBescheinigungLfz");
    internal static ushort GetBaugewerbe(LohnFirma* p) => (ushort)Store.GetInt(p, "Baugewerbe");
    internal static bool GetEnergiepreispauschale2022(LohnFirma* p) => Store.GetBool(p, "Energiepreispauschale2022");
    /// <summary>Meldeart (Verfahrensnummer) sofort senden: Liste SofortSenden der Nummern.</summary>
    internal static void SetMeldungSofortSenden(LohnFirma* p, int code, bool senden)
    {
        var codes = (Store.Get(p, "SofortSenden") ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Where(c => c != code.ToString()).ToList();
        if (senden)
            codes.Add(code.ToString());
        Store.Set(p, "SofortSenden", string.Join(",", codes));
    }
    internal static bool SofortSenden(LohnFirma* p, int code) => (Store.Get(p, "SofortSenden") ?? "").Split(',').Contains(code.ToString());

    // ---- Vorlauf ----
    internal static LohnVorlauf* GetVorlauf() => Neu<LohnVorlauf>(Store.Child(null, "Vorlauf"));
    /// <summary>Auswahl des Abrechnungslaufs: Attribut Mandanten bzw. Abteilungen (Nummern durch Komma; leer = alle).</summary>
    internal static bool IsVorlaufSelected(LohnVorlauf* p, VorlaufSelect art, uint nr)
    {
        string liste = Store.Get(p, art == VorlaufSelect.VSELABT ? "Abteilungen" : "Mandanten");
        return string.IsNullOrEmpty(liste) || liste.Split(',').Select(s => s.Trim()).Contains(nr.ToString());
    }

    // ---- Beitragsnachweis ----
    internal static uint GetBeitragsnachweisStatus(Beitragsnachweis* p) => Store.GetUInt(p, "Status");
    internal static bool IsBeitragsnachweisStorniert(Beitragsnachweis* p) => Store.GetBool(p, "Stornierung");
    /// <summary>Der Satz des Nachweises (Id bei +252).</summary>
    internal static DbBase* GetBeitragsnachweisDaten(TBaseObject* p) => Satz<BeitragsnachweisDaten>(p);
}

internal static unsafe partial class Module1
{
    /// <summary>Schreibt die Sperrliste des Benutzers (Kind Sperrliste der LohnFirma).</summary>
    internal static void SperrlisteSetzen(LohnFirma* p, string benutzer, string personal)
    {
        XElement e = Eintrag(p, "Sperrliste", "Benutzer", benutzer) ?? Store.Add(p, "Sperrliste", "Benutzer", benutzer);
        e.SetAttributeValue("Personal", personal);
    }
}

internal static unsafe partial class Module1
{
    /// <summary>Die allgemeinen Daten (Kinder AllgemeineDaten der Lohndaten), die am Stichtag gelten.</summary>
    internal static LohnAllgDaten* GetAllgDaten(DateTime gueltigAb) => Neu<LohnAllgDaten>(AmStichtag(Store.Children(LohnDaten(), "AllgemeineDaten"), gueltigAb));

    /// <summary>Das Element, das am Stichtag gilt: das mit dem spätesten GueltigAb bis dahin; null ohne eines.</summary>
    static XElement AmStichtag(System.Collections.Generic.IEnumerable<XElement> kinder, DateTime stichtag) =>
        kinder.Where(e => Wert<DateTime>(e, "GueltigAb") <= stichtag).OrderBy(e => Wert<DateTime>(e, "GueltigAb")).LastOrDefault();

    internal static System.Collections.Generic.List<uint> Zahlen(void* p, string attr) =>
        (Store.Get(p, attr) ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => uint.Parse(s.Trim())).ToList();

    /// <summary>Die Lohnart nr des Plans, die am Stichtag gilt (die mit dem spätesten GueltigAb davor).</summary>
    internal static Lohnart* GetLohnart(LohnartEnumPure* plan, int nr, DateTime gueltigAb) =>
        Neu<Lohnart>(AmStichtag(Store.Children(plan, "Lohnart").Where(e => Zahl(e, "Nr") == nr), gueltigAb));

    internal static Lohnart* NeueLohnart(LohnartEnumPure* plan, int nr, DateTime gueltigAb) => Neu<Lohnart>(Store.Add(plan, "Lohnart", "Nr", nr, "GueltigAb", gueltigAb));

    internal static int LohnartLoeschen(LohnartEnumPure* plan, int nr, DateTime gueltigAb)
    {
        var weg = Store.Children(plan, "Lohnart").Where(e => Zahl(e, "Nr") == nr && Wert<DateTime>(e, "GueltigAb") == gueltigAb).ToList();
        weg.ForEach(e => e.Remove());
        return weg.Count > 0 ? 0 : -1;
    }

    /// <summary>Die Lohnart, mit der sie verknüpft ist (Attribut Verknuepft, im selben Plan).</summary>
    internal static Lohnart* Verknuepft(Lohnart* p)
    {
        uint nr = Store.GetUInt(p, "Verknuepft");
        return nr == 0 ? null : Neu<Lohnart>(Store.Element(p)?.Parent?.Elements("Lohnart").FirstOrDefault(e => Zahl(e, "Nr") == nr));
    }

    /// <summary>Die Lohnartentexte des Typs der Firma (Kind LohnartTexte Typ= GueltigAb=), die am Stichtag gelten.</summary>
    internal static LohnartTextEnum* GetLohnartTexte(LohnFirma* p, DateTime gueltigAb, uint typ) =>
        Neu<LohnartTextEnum>(AmStichtag(Store.Children(p, "LohnartTexte").Where(e => Zahl(e, "Typ") == typ), gueltigAb));

    /// <summary>Der Betrieb der Firma, den das Element (Nachweis, Version) mit FilialNr nennt.</summary>
    internal static LohnBetrieb* BetriebZu(LohnFirma* p, XElement e) => Neu<LohnBetrieb>(Eintrag(p, "Betrieb", "FilialNr", Zahl(e, "FilialNr")));

    /// <summary>Das Kind name von p mit den Schlüsseln (angelegt, wenn es fehlt).</summary>
    internal static XElement EintragAnlegen(void* p, string name, params object[] schluessel) => Eintrag(p, name, schluessel) ?? Store.Add(p, name, schluessel);

    /// <summary>Setzt die Attribute (Name, Wert, ...) am Element.</summary>
    internal static void Werte(XElement e, params object[] werte)
    {
        for (int i = 0; i + 1 < werte.Length; i += 2)
            e.SetAttributeValue((string)werte[i], Store.Text(werte[i + 1]));
    }

    /// <summary>Hausnummer des Elements (mit Zusatz: und Hausnummerzusatz); praefix z. B. "Abw".</summary>
    internal static string Hausnummer(XElement e, string praefix, bool mitZusatz) => Wert<string>(e, praefix + "Hausnummer") + (mitZusatz ? Wert<string>(e, praefix + "Hausnummerzusatz") : "");

    /// <summary>Straße des Elements, mit Hausnummer durch ein Leerzeichen getrennt.</summary>
    internal static string Strasse(XElement e, string praefix, bool mitHausnummer) =>
        mitHausnummer && Hausnummer(e, praefix, true) != "" ? Wert<string>(e, praefix + "Strasse") + " " + Hausnummer(e, praefix, true) : Wert<string>(e, praefix + "Strasse");

    internal static void FirmaKopieren(LohnFirma* p, uint nr)
    {
        XElement e = new XElement(Store.Element(p));
        e.SetAttributeValue("Nr", nr);
        Store.Root.Add(e);
    }

    internal static bool NeuesPersonal(LohnFirma* p, ulong nr, ushort lfdNr)
    {
        if (Eintrag(p, "Personal", "Nr", nr, "LfdNr", lfdNr) != null)
            return false;
        Store.Add(p, "Personal", "Nr", nr, "LfdNr", lfdNr);
        return true;
    }

    internal static Personal* PersonalKopieren(Personal* p, uint mandant, ulong nr, bool mitSvNummer)
    {
        XElement firma = Store.Find(null, "LohnFirma", "Nr", mandant);
        if (firma == null)
            return null;
        XElement e = new XElement(Store.Element(p));
        e.SetAttributeValue("Nr", nr);
        if (!mitSvNummer)
            e.SetAttributeValue("RvVersNr", null);
        firma.Add(e);
        return Neu<Personal>(e);
    }

    /// <summary>Neue Version nr des Monats beim Arbeitnehmer; null, wenn es sie schon gibt.</summary>
    internal static XElement NeueVersion(Personal* p, DateTime monat, int nr) =>
        Eintrag(p, "Version", "Monat", monat, "Nr", nr) != null ? null : Store.Add(p, "Version", "Monat", monat, "Nr", nr);

    /// <summary>Löscht die Versionen des Jahres aller Arbeitnehmer der Firma; ihre Anzahl.</summary>
    internal static int VersionenLoeschen(LohnFirma* p, int jahr)
    {
        var weg = Store.Children(p, "Personal").SelectMany(e => e.Elements("Version")).Where(e => Wert<DateTime>(e, "Monat").Year == jahr).ToList();
        weg.ForEach(e => e.Remove());
        return weg.Count;
    }
}

internal static unsafe partial class Module1
{
    /// <summary>Legt ein Formular beim Arbeitnehmer der Firma ab (Kind art, Wert = Formular); 1, ohne den Arbeitnehmer 0.</summary>
    internal static int FormularAblegen(LohnFirma* p, string art, string formularID, ulong persNr, ushort lfdNr, DateTime meldemonat)
    {
        XElement personal = Store.Children(p, "Personal").FirstOrDefault(e => Zahl(e, "Nr") == persNr && Zahl(e, "LfdNr") == lfdNr);
        if (personal == null)
            return 0;
        personal.Add(new XElement(art, new XAttribute("Wert", formularID ?? ""), new XAttribute("Meldemonat", Store.Text(meldemonat))));
        return 1;
    }
}
