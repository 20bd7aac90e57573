// Stand-in for weldevialohn's native functions on employees and their month versions (the C++ half is
// not in the commit): <Personal> (under LohnFirma) with <Version> children; a version's master data are
// the attributes of its Version element (named like the getter without Get), its construction data
// the child <Bau>, its standing orders the children <Dauerauftrag>.
using System.Linq;
using System.Xml.Linq;
using Native;

internal static unsafe partial class Module1
{
    // ---- Version, Personal, Firma ----
    /// <summary>Die Stammdaten sind die Version selbst; ihr Satz wird dabei geladen.</summary>
    internal static PersonalStammdaten* GetPersonalStammdaten(PersonalVersion* p)
    {
        if (p != null)
            Satz<CNDbPersonalStammdaten>(&p->BaseObject);
        return (PersonalStammdaten*)p;
    }

    internal static PersonalStammdaten* GetStammdatenPtr(PersonalStammdaten* p) => p;
    internal static Personal* GetPersonal(PersonalVersion* p) => p == null ? null : Neu<Personal>(Store.Element(p)?.Parent);
    internal static LohnFirma* GetMandant(Personal* p) => p == null ? null : Neu<LohnFirma>(Store.Element(p)?.Parent);
    internal static PersonalStammdatenBau* GetPersonalStammdatenBau(PersonalVersion* p)
    {
        PersonalStammdatenBau* bau = Neu<PersonalStammdatenBau>(Store.Child(p, "Bau"));
        if (bau != null)
            Satz<PersonalStammdatenBau>(&bau->BaseObject);
        return bau;
    }

    internal static PersonalAbrechnung* GetPersAbrech(PersonalVersion* p) => Neu<PersonalAbrechnung>(Store.Child(p, "Abrechnung"));
    internal static uint GetPersNr(Personal* p) => Store.GetUInt(p, "Nr");
    internal static ushort GetLfdNr(Personal* p) => (ushort)Store.GetInt(p, "LfdNr");
    internal static uint GetPersId(Personal* p) => Store.GetUInt(p, "PId");
    internal static bool getVortrag_bImportiert(PersonalVersion* p) => Store.GetBool(p, "VortragImportiert");
    internal static void setVortrag_bImportiert(PersonalVersion* p, bool b) => Store.Set(p, "VortragImportiert", b);
    internal static void setVortrag_bIstAbgerechnet(PersonalVersion* p, bool b) => Store.Set(p, "Abgerechnet", b);
    internal static int GetKugBezugsmonate(PersonalVersion* p) => Int(p);
    internal static int GetKugLeistungssatz(PersonalVersion* p) => Int(p);
    internal static bool CheckMindestanforderungHybrid(PersonalVersion* p) => Bool(p, "MindestanforderungHybrid");

    // ---- Liste der Arbeitnehmer ----
    /// <summary>Liste der Arbeitnehmer der Firma mit einer Version des Monats (Verrechnungsmonat mit mitVerrechnete).</summary>
    internal static PersonalEnum* GetPersonalEnum(LohnFirma* p, System.DateTime monat, bool mitVerrechnete)
    {
        PersonalEnum* e = Neu<PersonalEnum>(Store.Element(p));
        e->Monat = monat;
        e->MitVerrechnete = mitVerrechnete ? 1 : 0;
        return e;
    }

    /// <summary>Die Arbeitnehmer der Liste: alle, oder die mit einer Version im Monat der Liste.</summary>
    internal static System.Collections.Generic.IEnumerable<XElement> PersonalDerListe(PersonalEnum* p)
    {
        System.DateTime monat = p->Monat;
        bool verrechnet = p->MitVerrechnete != 0;
        return Store.Children(p, "Personal").Where(e => monat == default(System.DateTime) || e.Elements("Version").Any(v =>
            Wert<System.DateTime>(v, "Monat") == monat || verrechnet && Wert<System.DateTime>(v, "VerrechnungsMonat") == monat));
    }

    internal static Personal* PersonalAt(PersonalEnum* p, int index) => Neu<Personal>(PersonalDerListe(p).ElementAtOrDefault(index));

    // ---- Firma des Arbeitnehmers ----
    internal static int GetBerufsklasse(LohnFirma* p) => Int(p);
    internal static int GetKraftfahrzeughalter(LohnFirma* p) => Int(p);
    internal static int getBGdDSysDefaultValues_iAuszahlungLfz(LohnFirma* p) => Int(p);

    // ---- Felder nach Nummer ----
    internal static bool GetBitIImReg(PersonalStammdaten* p, int id) => Store.GetBool(p, "Bit" + id);
    internal static double GetFremdZuschlag(PersonalStammdaten* p, int id) => Store.GetDouble(p, "Feld" + id);
    internal static double GetQGFremdzuschuss(PersonalStammdaten* p, int id) => Store.GetDouble(p, "Feld" + id);
    internal static int GetInt(PersonalStammdaten* p, int id) => Store.GetInt(p, "Feld" + id);
    internal static double GetGTSPzAusStamm(PersonalStammdaten* p, ushort i) => Store.GetDouble(p, "GTSPz" + i);
    internal static double getBGdDersonalstammdaten_iLohnsatz(PersonalStammdaten* p, int i) => Store.GetDouble(p, "Lohnsatz" + i);
    internal static uint GetKstNrAusKNummer(uint* k) => *k;

    // ---- Umsetzungen ----
    /// <summary>Die Beitragsgruppe AV steht in den Daten schon in der Schreibweise der Meldungen.</summary>
    internal static int AVIntern2Extern(int gruppe) => gruppe;
    /// <summary>Personengruppe zur Beschäftigungsart aus &lt;Personengruppe Art= Gruppe=/&gt;; 0 ohne Eintrag.</summary>
    internal static int ConvBeschToPersGrp(int art) => (int)Zahl(Store.Find(null, "Personengruppe", "Art", art), "Gruppe");

    // ---- Stammdaten ----
    internal static PtString* GetPersonaltitel(PersonalStammdaten* p) => Str(p);
    internal static PtString* GetVorsatzwort(PersonalStammdaten* p) => Str(p);
    internal static PtString* GetNachname(PersonalStammdaten* p) => Str(p);
    internal static PtString* GetVorname(PersonalStammdaten* p) => Str(p);
    internal static PtString* GetLaenderkennz(PersonalStammdaten* p) => Str(p);
    internal static PtString* GetPLZ(PersonalStammdaten* p, bool bAlwaysReal) => Str(p);
    internal static PtString* GetOrt(PersonalStammdaten* p) => Str(p);
    internal static PtString* GetAnschriftzusatz(PersonalStammdaten* p) => Str(p);
    internal static ushort GetAbteilung(PersonalStammdaten* p) => (ushort)Int(p);
    internal static int GetGeschlecht(PersonalStammdaten* p) => Int(p);
    internal static int GetFamilienstand(PersonalStammdaten* p) => Int(p);
    internal static int GetSteuerklasse(PersonalStammdaten* p) => Int(p);
    internal static int GetPersonalArtImVersion(PersonalStammdaten* p) => Int(p);
    internal static int GetPersonalartENum(PersonalStammdaten* p) => Int(p);
    internal static bool GetAusKSVauslUnlesArt(PersonalStammdaten* p) => Bool(p);
    internal static int getBGdDersonalstammdaten_iPeriodensatzSachsen(PersonalStammdaten* p) => Int(p);
    internal static LohnKirchensteuer.EnumKonfessionen getBGdDersonalstammdaten_eKonfession(PersonalStammdaten* p) => (LohnKirchensteuer.EnumKonfessionen)Int(p);
    internal static double GetGrdLStFreibetrag(PersonalStammdaten* p) => Dbl(p);
    internal static double GetAbwKappungKirchensteuer(PersonalStammdaten* p) => Dbl(p);
    internal static double GetKinderFreib(PersonalStammdaten* p) => Dbl(p);
    internal static double GetFactor(PersonalStammdaten* p) => Dbl(p);
    internal static int GetPauschVersteuert(PersonalStammdaten* p) => Int(p);
    internal static bool GetMehrfachmeldung(PersonalStammdaten* p) => Bool(p);
    internal static int GetGruppeKrkvTeil(PersonalStammdaten* p) => Int(p);
    internal static int GetBeitragsgruppeRV(PersonalStammdaten* p, bool mitVW) => Int(p);
    internal static int GetAvBeitragsgruppe(PersonalStammdaten* p) => Int(p);
    internal static int GetGruppePvTeil(PersonalStammdaten* p) => Int(p);
    internal static bool GetIstIstGeringverdiener(PersonalStammdaten* p, bool b) => Bool(p);
    internal static bool GetIstInTsvMitMehrBeschaeft(PersonalStammdaten* p) => Bool(p);
    internal static double GetEntgeltFremdLfd(PersonalStammdaten* p) => Dbl(p);
    internal static double GetEntgeltFremdEbz(PersonalStammdaten* p) => Dbl(p);
    internal static bool GetMeBeiGtBbgInStamm(PersonalStammdaten* p, bool bReal) => Bool(p);
    internal static int GetStatKennz(PersonalStammdaten* p) => Int(p);
    internal static bool GetSaisonarbeiter(PersonalStammdaten* p) => Bool(p);
    internal static bool CEgtKvGbTeil(PersonalStammdaten* p) => Bool(p);
    internal static bool CGetKrkvGbTeil(PersonalStammdaten* p) => Bool(p);
    internal static int GetKrkvStatKennz(PersonalStammdaten* p) => Int(p);
    internal static bool GetBitIIImReg(PersonalStammdaten* p) => Bool(p);
    internal static uint GetDecDivBG(PersonalStammdaten* p) => (uint)Int(p);
    internal static double GetKVBasisabsicherung(PersonalStammdaten* p) => Dbl(p);
    internal static double GetPVBasisabsicherung(PersonalStammdaten* p) => Dbl(p);
    internal static bool GetWiedereingliederung(PersonalStammdaten* p) => Bool(p);
    internal static int GetAenderungGrund(PersonalStammdaten* p) => Int(p);
    internal static double GetAenderungDurch(PersonalStammdaten* p) => Dbl(p);
    internal static bool CGetBGrdDersonalstammdaten_bMinijob(PersonalStammdaten* p) => Bool(p);
    internal static double CGetBGrdDersonalstammdaten_dblWeekWorkTime(PersonalStammdaten* p) => Dbl(p);
    internal static bool GetBGetElternEigenschaftInStamm(PersonalStammdaten* p, bool TestMode) => Bool(p);
    internal static int GetSbezVersorg(PersonalStammdaten* p) => Int(p);
    internal static bool GetKnappAbsZahlungStamm(PersonalStammdaten* p) => Bool(p);
    internal static ExtendedCheck GetExtendedChecks(PersonalStammdaten* p) => (ExtendedCheck)Int(p);
    internal static bool GetGtsPzValid(PersonalStammdaten* p) => Bool(p);
    internal static int GetKnappBesonderheit(PersonalStammdaten* p) => Int(p);
    internal static PersonalStammdaten.KugZielgebietEnum CGetKugZielgebiet(PersonalStammdaten* p) => (PersonalStammdaten.KugZielgebietEnum)Int(p);
    internal static bool GetIsAzubi(PersonalStammdaten* p) => Bool(p);
    internal static double GetKugZuschussProz(PersonalStammdaten* p) => Dbl(p);
    internal static bool GetKugZuschussKeineErrechnung(PersonalStammdaten* p) => Bool(p);
    internal static double GetKugStdSatz(PersonalStammdaten* p, bool bTestPersonal, bool bHoleAusStamm) => Dbl(p);
    internal static int CeGetMitarbeiterStatus(PersonalStammdaten* p) => Int(p);
    internal static int GetTagBescheinigungLfz(PersonalStammdaten* p) => Int(p);
    internal static ushort GetLohnarttextyp(PersonalStammdaten* p) => (ushort)Int(p);
    internal static int GetUVVersichertExcludeReason(PersonalStammdaten* p) => Int(p);
    internal static int GetSchBeWoArbeitz(PersonalStammdaten* p) => Int(p);
    internal static int GetSchBeDienststel(PersonalStammdaten* p) => Int(p);
    internal static double GetQGStundensatz(PersonalStammdaten* p) => Dbl(p);
    internal static bool GetQGTeilnahme(PersonalStammdaten* p) => Bool(p);
    internal static int GetAnzahlVwlVertraege(PersonalStammdaten* p) => Int(p);
    internal static double GetGetVWLAnteilAG(PersonalStammdaten* p) => Dbl(p, "VWLAnteilAG");
    internal static bool GetKvKeinKrankentagegeld(PersonalStammdaten* p) => Bool(p);
    internal static bool GetKvOhneKrankengeld(PersonalStammdaten* p) => Bool(p);
    internal static bool GetBitVKAusStamm(PersonalStammdaten* p, bool bReal) => Bool(p);
    internal static bool GetAGSV1Prozent(PersonalStammdaten* p) => Bool(p);
    internal static bool GetAgPkvVereinfachen(PersonalStammdaten* p) => Bool(p);
    internal static uint GetCntAnzahlKinderU25(PersonalStammdaten* p) => (uint)Int(p);

    // ---- Baudaten ----
    internal static int GetBBauStationaer(PersonalStammdatenBau* p) => Int(p);
    internal static int GetBSchwerbehindert(PersonalStammdatenBau* p) => Int(p);
    internal static double GetBBauStundenAusgleichArbeitszeitkonto(PersonalStammdatenBau* p) => Dbl(p);
    internal static int GetBauBerufsgruppe(PersonalStammdatenBau* p) => Int(p);
}
