// Stand-in for weldevia's native functions on the database, firms, clients, contacts, users and
// employees (the C++ half is not in the commit); they work on the object store (stubs/Native).
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Native;

internal static unsafe partial class Module1
{
    // ---- BOManager ----
    /// <summary>Öffnet die Datendatei; eine fehlende oder unlesbare Datei gibt, wie beim Engine, keinen Manager.</summary>
    internal static BOManager* BOManager_Open(string datei)
    {
        try
        {
            Store.Load(datei);
        }
        catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is System.Xml.XmlException)
        {
            return null;
        }
        return Store.Manager;
    }

    internal static bool BOManager_Login(BOManager* p, string user, string passwort)
    {
        if (p == null || user != "" && !Store.Children(p, "User").Any(u => (string)u.Attribute("Anmeldename") == user && ((string)u.Attribute("Passwort") ?? "") == (passwort ?? "")))
            return false;
        Store.Benutzer = user;
        return true;
    }

    internal static void BOManager_Commit(BOManager* p)
    {
        if (p != null && p == Store.Manager)
            Store.Save();
    }

    internal static void BOManager_Close(BOManager* p)
    {
        if (p != null && p == Store.Manager)
            Store.Close();
    }

    /// <summary>RootPath, DataPath oder CMSPath; fehlt er, das Verzeichnis der Datendatei.</summary>
    internal static sbyte* BOManager_Pfad(BOManager* p, string art) => Store.Ansi(Store.Get(p, art) ?? Path.GetDirectoryName(Path.GetFullPath(Store.Datei)));

    // ---- allgemeine Felder ----
    internal static PtString* Text(void* p, string feld) => Store.PtStr(Store.Get(p, feld));

    internal static T* Kind<T>(void* p, string name, int index) where T : unmanaged => Store.Kind<T>(p, name, index);

    // ---- Kanzlei ----
    internal static TKanzlei* GetKanzlei(uint nr) => Store.New<TKanzlei>(Store.Find(null, "Kanzlei", "Nr", nr));

    internal static TKanzlei* GetKanzleiAt(int index) => Kind<TKanzlei>(null, "Kanzlei", index);

    // ---- Mandant ----
    internal static TMandant* GetMandant(uint nr) => Store.New<TMandant>(Store.Find(null, "Mandant", "Nr", nr));

    internal static TMandant* GetMandantAt(int index) => Kind<TMandant>(null, "Mandant", index);

    /// <summary>Füllt ziel mit dem index-ten Kind name (Kalenderjahr, Wirtschaftsjahr) von p; false hinter dem Ende.</summary>
    internal static bool TMandant_GetJahr(TMandant* p, string name, int index, FiscalYear* ziel)
    {
        XElement e = Store.Children(p, name).ElementAtOrDefault(index);
        if (e == null)
            return false;
        ziel->Guid = Guid.TryParse((string)e.Attribute("Guid"), out Guid g) ? g : Guid.Empty;
        ziel->Beginn = Datum((DateTime?)e.Attribute("Beginn"));
        ziel->Ende = Datum((DateTime?)e.Attribute("Ende"));
        ziel->Periode = (int?)e.Attribute("Periode") ?? 0;
        ziel->Abschluss = (int?)e.Attribute("Abschluss") ?? 0;
        return true;
    }

    internal static PtDate Datum(DateTime? d) => d == null ? default : new PtDate { Year = (short)d.Value.Year, Month = (sbyte)d.Value.Month, Day = (sbyte)d.Value.Day };

    internal static TGeschaeftspartner* TMandant_GetGeschaeftspartner(TMandant* p, int kontaktType) => Store.New<TGeschaeftspartner>(Store.Find(p, "Geschaeftspartner", "Typ", kontaktType));

    // ---- Geschaeftspartner ----
    /// <summary>AdGUID in Guid.</summary>
    internal static Guid AdGUID_ToGuid(AdGUID* p) => p == null ? Guid.Empty : p->Wert;

    /// <summary>Ist Person.</summary>
    internal static int TGeschaeftspartner_IsPerson(TGeschaeftspartner* p) => Store.Get(p, "Art") == "Person" ? 1 : 0;

    /// <summary>Ist Firma.</summary>
    internal static int TGeschaeftspartner_IsFirma(TGeschaeftspartner* p) => Store.Get(p, "Art") == "Firma" ? 1 : 0;

    // ---- Benutzer und Mitarbeiter ----
    internal static BbsUser* GetBbsUser(string anmeldename)
    {
        XElement e = Store.Find(null, "User", "Anmeldename", anmeldename);
        if (e == null)
            return null;
        BbsUser* p = Store.New<BbsUser>(e);
        p->MD_Fired = Store.GetBool(p, "Ausgeschieden") ? 1 : 0;
        p->PortalAdmin = Store.GetBool(p, "PortalAdmin") ? 1u : 0u;
        Store.Copy(anmeldename, &p->MD_PcUsername, 64);
        Store.Copy(Store.Get(p, "WinUser"), &p->MD_WinUsername, 64);
        Store.Copy(Store.Get(p, "Name"), &p->MD_PcName, 64);
        Store.Copy(Store.Get(p, "Vorname"), &p->PcVorname, 64);
        Store.Copy(Store.Get(p, "EMail"), &p->EmailAdresse, 72);
        return p;
    }

    internal static TMitarbeiter* GetMitarbeiter(uint kanzleiNr, uint nr)
    {
        XElement e = Store.Find(null, "Kanzlei", "Nr", kanzleiNr)?.Elements("Mitarbeiter").FirstOrDefault(m => (string)m.Attribute("Nr") == Store.Text(nr));
        if (e == null)
            return null;
        TMitarbeiter* p = Store.New<TMitarbeiter>(e);
        p->PmMnr = (int)nr;
        Store.Copy(Store.Get(p, "Vorname"), &p->PmVorname, 64);
        Store.Copy(Store.Get(p, "Nachname"), &p->PmNachname, 64);
        Store.Copy(Store.Get(p, "Kostenstelle"), &p->PmKst, 72);
        return p;
    }

    internal static bool MitarbeiterIsPortalAdmin(TMitarbeiter* p) => Store.GetBool(p, "PortalAdmin");
    internal static bool MitarbeiterHasRightAOKonfigurator(TMitarbeiter* p) => Store.GetBool(p, "AOKonfigurator");
    internal static bool MitarbeiterHasRightAOKommunikation(TMitarbeiter* p) => Store.GetBool(p, "AOKommunikation");
    internal static bool MitarbeiterHasRightAOVorerfassung(TMitarbeiter* p) => Store.GetBool(p, "AOVorerfassung");

    /// <summary>Rechte: Liste der Rechte-Nummern, durch Komma getrennt.</summary>
    internal static bool MitarbeiterHatBenutzerrecht(TMitarbeiter* p, WeldeVia.Definitions.Enums.Benutzerrechte recht) =>
        (Store.Get(p, "Rechte") ?? "").Split(',').Contains(Store.Text(recht));
}


internal static unsafe partial class Module1
{
    internal static uint Zahl(void* p, string feld) => Store.GetUInt(p, feld);

    /// <summary>Name oder Kürzel eines Sachgebiets aus &lt;Projekt Sachgebiet= Name= Kuerzel=/&gt;; fehlt es, der Name des Sachgebiets.</summary>
    internal static PtString* Projekt_Text(int sachgebiet, string feld) =>
        Store.PtStr(Store.Get(Store.Find(null, "Projekt", "Sachgebiet", sachgebiet), feld) ?? ((WeldeVia.Definitions.ProjektSachgebiet)sachgebiet).ToString());

    internal static TFiliale* TKanzlei_GetStandort(TKanzlei* p, int index) => Kind<TFiliale>(p, "Standort", index);
}

internal static unsafe partial class Module1
{
    internal static PtDate DatumFeld(void* p, string feld) => Datum(Store.GetDate(p, feld));

    internal static Guid GuidFeld(void* p, string feld) => Store.GetGuid(p, feld);

    /// <summary>Das Kind ist selbst ein Geschäftspartner-Datensatz.</summary>
    internal static TGeschaeftspartner* TKind_GetGeschaeftspartner(TKind* p) => Store.New<TGeschaeftspartner>(Store.Element(p));
}
