namespace Dorrinex.App.ReWe.Auswertungstool {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class MainDataSet : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class OPsDataTable : global::System.Data.TypedTableBase<OPsRow> {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnBuchungsdatum = base.Columns["Buchungsdatum"];
                this.columnBelegdatum = base.Columns["Belegdatum"];
                this.columnBelegnummer_1 = base.Columns["Belegnummer 1"];
                this.columnBelegnummer_2 = base.Columns["Belegnummer 2"];
                this.columnKonto = base.Columns["Konto"];
                this.columnGegenkonto = base.Columns["Gegenkonto"];
                this.columnBetrag = base.Columns["Betrag"];
                this.columnBuchungstext = base.Columns["Buchungstext"];
                this.columnWährungsschlüssel = base.Columns["Währungsschlüssel"];
                this.columnWährungskurs = base.Columns["Währungskurs"];
                this.columnWährungsbetrag = base.Columns["Währungsbetrag"];
                this.columnKost_1 = base.Columns["Kost 1"];
                this.columnKost_2 = base.Columns["Kost 2"];
                this.columnKost_1_Bezeichnung = base.Columns["Kost 1 Bezeichnung"];
                this.columnKost_2_Bezeichnung = base.Columns["Kost 2 Bezeichnung"];
                this.columnGKost_1 = base.Columns["GKost 1"];
                this.columnGKost_2 = base.Columns["GKost 2"];
                this.columnGKost_1_Bezeichnung = base.Columns["GKost 1 Bezeichnung"];
                this.columnGKost_2_Bezeichnung = base.Columns["GKost 2 Bezeichnung"];
                this.columnMenge = base.Columns["Menge"];
                this.columnValutadatum = base.Columns["Valutadatum"];
                this.columnFälligkeitsdatum = base.Columns["Fälligkeitsdatum"];
                this.columnSkontierfähiger_Betrag = base.Columns["Skontierfähiger Betrag"];
                this.columnMahnstufe = base.Columns["Mahnstufe"];
                this.columnAuszifferungsdatum = base.Columns["Auszifferungsdatum"];
                this.columnSortierschlüssel_1 = base.Columns["Sortierschlüssel 1"];
                this.columnSortierschlüssel_2 = base.Columns["Sortierschlüssel 2"];
                this.columnSortierschlüssel_3 = base.Columns["Sortierschlüssel 3"];
                this.columnKontolangbezeichnung = base.Columns["Kontolangbezeichnung"];
                this.columnVerdichtungskonto = base.Columns["Verdichtungskonto"];
                this.columnBuchungskreis = base.Columns["Buchungskreis"];
                this.columnBeleglink = base.Columns["Beleglink"];
                this._columnOP_Vermerk = base.Columns["OP-Vermerk"];
                this.columnFälligkeitsstruktur = base.Columns["Fälligkeitsstruktur"];
                this.columnObjectID = base.Columns["ObjectID"];
                this.columnZahlungsart = base.Columns["Zahlungsart"];
                this.columnVerrechnungskonto = base.Columns["Verrechnungskonto"];
                this.columnMahnhistorie_1 = base.Columns["Mahnhistorie 1"];
                this.columnMahnhistorie_2 = base.Columns["Mahnhistorie 2"];
                this.columnMahnhistorie_3 = base.Columns["Mahnhistorie 3"];
                this.columnMahnhistorie_4 = base.Columns["Mahnhistorie 4"];
                this.columnMahnhistorie_5 = base.Columns["Mahnhistorie 5"];
                this.columnMahnhistorie_6 = base.Columns["Mahnhistorie 6"];
                this.columnMahnhistorie_7 = base.Columns["Mahnhistorie 7"];
                this.columnMahnhistorie_8 = base.Columns["Mahnhistorie 8"];
                this.columnMahnhistorie_9 = base.Columns["Mahnhistorie 9"];
                this._columnUnterkonto_Filiale = base.Columns["Unterkonto/Filiale"];
                this._columnBuchungs_Id = base.Columns["Buchungs-Id"];
                this.columnLeistungsdatum = base.Columns["Leistungsdatum"];
                this._columnVersteu_zeitraum = base.Columns["Versteu.zeitraum"];
                this.columnIBAN = base.Columns["IBAN"];
                this._columnSwift_Bic = base.Columns["Swift-Bic"];
                this.columnBankname = base.Columns["Bankname"];
                this.columnMandatsreferenz = base.Columns["Mandatsreferenz"];
                this._columnErfass_dat__Vorsystem = base.Columns["Erfass.dat. Vorsystem"];
                this._columnName_d__Erfassers_Vorsystem = base.Columns["Name d. Erfassers Vorsystem"];
                this._columnKost_Leistungsdat_ = base.Columns["Kost-Leistungsdat."];
                this.columnPosteingangsdatum = base.Columns["Posteingangsdatum"];
                this.columnHerkunft = base.Columns["Herkunft"];
                this.columnSkontofälligkeit = base.Columns["Skontofälligkeit"];
                this.columnSkontoprozent = base.Columns["Skontoprozent"];
                this.columnSkontobetrag = base.Columns["Skontobetrag"];
                this.columnAuftragsnummer = base.Columns["Auftragsnummer"];
                this.columnSteuerschlüssel = base.Columns["Steuerschlüssel"];
                this.columnGegenkonto_Bezeichnung = base.Columns["Gegenkonto Bezeichnung"];
                this.columnCPD_Name = base.Columns["CPD Name"];
                this.columnCPD_Straße = base.Columns["CPD Straße"];
                this.columnCPD_PLZ = base.Columns["CPD PLZ"];
                this.columnCPD_Ort = base.Columns["CPD Ort"];
                this.columnCPD_IBAN = base.Columns["CPD IBAN"];
                this.columnDatum_letzte_Mahnung = base.Columns["Datum letzte Mahnung"];
                this.columnMahnstatus = base.Columns["Mahnstatus"];
                this._columnWährungs_ISO_Code = base.Columns["Währungs-ISO-Code"];
                this._columnAZ_Typ = base.Columns["AZ-Typ"];
                this.columnKategorie = base.Columns["Kategorie"];
                this.columnFreies_Feld_1 = base.Columns["Freies Feld 1"];
                this.columnFreies_Feld_2 = base.Columns["Freies Feld 2"];
                this.columnFreies_Feld_3 = base.Columns["Freies Feld 3"];
                this.columnFreies_Feld_4 = base.Columns["Freies Feld 4"];
                this.columnFreies_Feld_5 = base.Columns["Freies Feld 5"];
                this.columnFreies_Feld_6 = base.Columns["Freies Feld 6"];
                this.columnFreies_Feld_7 = base.Columns["Freies Feld 7"];
                this.columnFreies_Feld_8 = base.Columns["Freies Feld 8"];
                this.columnFreies_Feld_9 = base.Columns["Freies Feld 9"];
                this.columnFreies_Feld_10 = base.Columns["Freies Feld 10"];
                this.columnFreies_Feld_11 = base.Columns["Freies Feld 11"];
                this.columnFreies_Feld_12 = base.Columns["Freies Feld 12"];
                this.columnFreies_Feld_13 = base.Columns["Freies Feld 13"];
                this.columnFreies_Feld_14 = base.Columns["Freies Feld 14"];
                this.columnFreies_Feld_15 = base.Columns["Freies Feld 15"];
                this.columnFreies_Feld_16 = base.Columns["Freies Feld 16"];
                this.columnFreies_Feld_17 = base.Columns["Freies Feld 17"];
                this.columnFreies_Feld_18 = base.Columns["Freies Feld 18"];
                this.columnFreies_Feld_19 = base.Columns["Freies Feld 19"];
                this.columnFreies_Feld_20 = base.Columns["Freies Feld 20"];
                this.columnFreies_Feld_21 = base.Columns["Freies Feld 21"];
                this.columnFreies_Feld_22 = base.Columns["Freies Feld 22"];
                this.columnFreies_Feld_23 = base.Columns["Freies Feld 23"];
                this.columnFreies_Feld_24 = base.Columns["Freies Feld 24"];
                this.columnFreies_Feld_25 = base.Columns["Freies Feld 25"];
                this.columnFreies_Feld_26 = base.Columns["Freies Feld 26"];
                this.columnFreies_Feld_27 = base.Columns["Freies Feld 27"];
                this.columnFreies_Feld_28 = base.Columns["Freies Feld 28"];
                this.columnFreies_Feld_29 = base.Columns["Freies Feld 29"];
                this.columnFreies_Feld_30 = base.Columns["Freies Feld 30"];
                this.columnFreies_Feld_31 = base.Columns["Freies Feld 31"];
                this.columnFreies_Feld_32 = base.Columns["Freies Feld 32"];
                this.columnFreies_Feld_33 = base.Columns["Freies Feld 33"];
                this.columnFreies_Feld_34 = base.Columns["Freies Feld 34"];
                this.columnFreies_Feld_35 = base.Columns["Freies Feld 35"];
                this.columnFreies_Feld_36 = base.Columns["Freies Feld 36"];
                this.columnFreies_Feld_37 = base.Columns["Freies Feld 37"];
                this.columnFreies_Feld_38 = base.Columns["Freies Feld 38"];
                this.columnFreies_Feld_39 = base.Columns["Freies Feld 39"];
                this.columnFreies_Feld_40 = base.Columns["Freies Feld 40"];
                this.columnFreies_Feld_41 = base.Columns["Freies Feld 41"];
                this.columnFreies_Feld_42 = base.Columns["Freies Feld 42"];
                this.columnFreies_Feld_43 = base.Columns["Freies Feld 43"];
                this.columnFreies_Feld_44 = base.Columns["Freies Feld 44"];
                this.columnFreies_Feld_45 = base.Columns["Freies Feld 45"];
                this.columnFreies_Feld_46 = base.Columns["Freies Feld 46"];
                this.columnFreies_Feld_47 = base.Columns["Freies Feld 47"];
                this.columnFreies_Feld_48 = base.Columns["Freies Feld 48"];
                this.columnFreies_Feld_49 = base.Columns["Freies Feld 49"];
                this.columnFreies_Feld_50 = base.Columns["Freies Feld 50"];
            }
        }
    }
}
#pragma warning restore 1591
