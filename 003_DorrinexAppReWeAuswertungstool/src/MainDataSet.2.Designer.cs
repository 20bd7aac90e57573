#pragma warning disable 1591

namespace Dorrinex.App.ReWe.Auswertungstool {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("MainDataSet")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class MainDataSet : global::System.Data.DataSet {
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class KontierzeilenDataTable : global::System.Data.TypedTableBase<KontierzeilenRow> {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
            columnBuchungsdatum = new global::System.Data.DataColumn("Buchungsdatum", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnBuchungsdatum);
            columnBelegdatum = new global::System.Data.DataColumn("Belegdatum", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnBelegdatum);
            columnBelegnummer_1 = new global::System.Data.DataColumn("Belegnummer 1", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnBelegnummer_1);
            columnBelegnummer_2 = new global::System.Data.DataColumn("Belegnummer 2", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnBelegnummer_2);
            columnKonto = new global::System.Data.DataColumn("Konto", typeof(double), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnKonto);
            columnGegenkonto = new global::System.Data.DataColumn("Gegenkonto", typeof(double), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnGegenkonto);
            columnBetrag = new global::System.Data.DataColumn("Betrag", typeof(double), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnBetrag);
            columnBuchungstext = new global::System.Data.DataColumn("Buchungstext", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnBuchungstext);
            columnWährungsschlüssel = new global::System.Data.DataColumn("Währungsschlüssel", typeof(int), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnWährungsschlüssel);
            columnWährungskurs = new global::System.Data.DataColumn("Währungskurs", typeof(double), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnWährungskurs);
            columnWährungsbetrag = new global::System.Data.DataColumn("Währungsbetrag", typeof(double), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnWährungsbetrag);
            columnKost_1 = new global::System.Data.DataColumn("Kost 1", typeof(double), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnKost_1);
            columnKost_2 = new global::System.Data.DataColumn("Kost 2", typeof(double), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnKost_2);
            columnGKost_1 = new global::System.Data.DataColumn("GKost 1", typeof(double), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnGKost_1);
            columnGKost_2 = new global::System.Data.DataColumn("GKost 2", typeof(double), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnGKost_2);
            columnBezeichnung_GKost_1 = new global::System.Data.DataColumn("Bezeichnung GKost 1", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnBezeichnung_GKost_1);
            columnBezeichnung_GKost_2 = new global::System.Data.DataColumn("Bezeichnung GKost 2", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnBezeichnung_GKost_2);
            columnMenge = new global::System.Data.DataColumn("Menge", typeof(double), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnMenge);
            columnValutadatum = new global::System.Data.DataColumn("Valutadatum", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnValutadatum);
            columnFälligkeitsdatum = new global::System.Data.DataColumn("Fälligkeitsdatum", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFälligkeitsdatum);
            columnSkontierfähiger_Betrag = new global::System.Data.DataColumn("Skontierfähiger Betrag", typeof(double), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnSkontierfähiger_Betrag);
            columnSortierschlüssel_1 = new global::System.Data.DataColumn("Sortierschlüssel 1", typeof(int), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnSortierschlüssel_1);
            columnSortierschlüssel_2 = new global::System.Data.DataColumn("Sortierschlüssel 2", typeof(int), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnSortierschlüssel_2);
            columnSortierschlüssel_3 = new global::System.Data.DataColumn("Sortierschlüssel 3", typeof(int), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnSortierschlüssel_3);
            columnKontolangbezeichnung = new global::System.Data.DataColumn("Kontolangbezeichnung", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnKontolangbezeichnung);
            columnVerdichtungskonto = new global::System.Data.DataColumn("Verdichtungskonto", typeof(double), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnVerdichtungskonto);
            columnBuchungskreis = new global::System.Data.DataColumn("Buchungskreis", typeof(int), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnBuchungskreis);
            columnBeleglink = new global::System.Data.DataColumn("Beleglink", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnBeleglink);
            columnSteuerschlüssel = new global::System.Data.DataColumn("Steuerschlüssel", typeof(int), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnSteuerschlüssel);
            columnAbstimmkreis = new global::System.Data.DataColumn("Abstimmkreis", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnAbstimmkreis);
            this._columnWährungs_ISO_Code = new global::System.Data.DataColumn("Währungs-ISO-Code", typeof(string), null, global::System.Data.MappingType.Element);
            this._columnWährungs_ISO_Code.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnWährungs_ISO_Code");
            this._columnWährungs_ISO_Code.ExtendedProperties.Add("Generator_UserColumnName", "Währungs-ISO-Code");
            base.Columns.Add(this._columnWährungs_ISO_Code);
            this._columnUnterkonto_Filiale = new global::System.Data.DataColumn("Unterkonto/Filiale", typeof(double), null, global::System.Data.MappingType.Element);
            this._columnUnterkonto_Filiale.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnUnterkonto_Filiale");
            this._columnUnterkonto_Filiale.ExtendedProperties.Add("Generator_UserColumnName", "Unterkonto/Filiale");
            base.Columns.Add(this._columnUnterkonto_Filiale);
            columnBuchungsart = new global::System.Data.DataColumn("Buchungsart", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnBuchungsart);
            columnAngelegt = new global::System.Data.DataColumn("Angelegt", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnAngelegt);
            columnGeändert = new global::System.Data.DataColumn("Geändert", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnGeändert);
            this._columnBuchungs_Id = new global::System.Data.DataColumn("Buchungs-Id", typeof(string), null, global::System.Data.MappingType.Element);
            this._columnBuchungs_Id.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnBuchungs_Id");
            this._columnBuchungs_Id.ExtendedProperties.Add("Generator_UserColumnName", "Buchungs-Id");
            base.Columns.Add(this._columnBuchungs_Id);
            this._columnUSt_EU_Land = new global::System.Data.DataColumn("USt EU-Land", typeof(string), null, global::System.Data.MappingType.Element);
            this._columnUSt_EU_Land.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnUSt_EU_Land");
            this._columnUSt_EU_Land.ExtendedProperties.Add("Generator_UserColumnName", "USt EU-Land");
            base.Columns.Add(this._columnUSt_EU_Land);
            this._columnUSt_EU__ = new global::System.Data.DataColumn("USt EU %", typeof(double), null, global::System.Data.MappingType.Element);
            this._columnUSt_EU__.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnUSt_EU__");
            this._columnUSt_EU__.ExtendedProperties.Add("Generator_UserColumnName", "USt EU %");
            base.Columns.Add(this._columnUSt_EU__);
            columnLeistungsdatum = new global::System.Data.DataColumn("Leistungsdatum", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnLeistungsdatum);
            this._columnVersteu_zeitraum = new global::System.Data.DataColumn("Versteu.zeitraum", typeof(string), null, global::System.Data.MappingType.Element);
            this._columnVersteu_zeitraum.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnVersteu_zeitraum");
            this._columnVersteu_zeitraum.ExtendedProperties.Add("Generator_UserColumnName", "Versteu.zeitraum");
            base.Columns.Add(this._columnVersteu_zeitraum);
            columnIBAN = new global::System.Data.DataColumn("IBAN", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnIBAN);
            this._columnSwift_Bic = new global::System.Data.DataColumn("Swift-Bic", typeof(string), null, global::System.Data.MappingType.Element);
            this._columnSwift_Bic.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnSwift_Bic");
            this._columnSwift_Bic.ExtendedProperties.Add("Generator_UserColumnName", "Swift-Bic");
            base.Columns.Add(this._columnSwift_Bic);
            columnBankname = new global::System.Data.DataColumn("Bankname", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnBankname);
            columnMandatsreferenz = new global::System.Data.DataColumn("Mandatsreferenz", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnMandatsreferenz);
            this._columnErfass_dat__Vorsystem = new global::System.Data.DataColumn("Erfass.dat. Vorsystem", typeof(string), null, global::System.Data.MappingType.Element);
            this._columnErfass_dat__Vorsystem.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnErfass_dat__Vorsystem");
            this._columnErfass_dat__Vorsystem.ExtendedProperties.Add("Generator_UserColumnName", "Erfass.dat. Vorsystem");
            base.Columns.Add(this._columnErfass_dat__Vorsystem);
            this._columnName_d__Erfassers_Vorsystem = new global::System.Data.DataColumn("Name d. Erfassers Vorsystem", typeof(string), null, global::System.Data.MappingType.Element);
            this._columnName_d__Erfassers_Vorsystem.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnName_d__Erfassers_Vorsystem");
            this._columnName_d__Erfassers_Vorsystem.ExtendedProperties.Add("Generator_UserColumnName", "Name d. Erfassers Vorsystem");
            base.Columns.Add(this._columnName_d__Erfassers_Vorsystem);
            this._columnKost_Leistungsdat_ = new global::System.Data.DataColumn("Kost-Leistungsdat.", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
            this._columnKost_Leistungsdat_.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnKost_Leistungsdat_");
            this._columnKost_Leistungsdat_.ExtendedProperties.Add("Generator_UserColumnName", "Kost-Leistungsdat.");
            base.Columns.Add(this._columnKost_Leistungsdat_);
            columnPosteingangsdatum = new global::System.Data.DataColumn("Posteingangsdatum", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnPosteingangsdatum);
            columnHerkunft = new global::System.Data.DataColumn("Herkunft", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnHerkunft);
            columnIBANZahlung = new global::System.Data.DataColumn("IBANZahlung", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnIBANZahlung);
            columnBICZahlung = new global::System.Data.DataColumn("BICZahlung", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnBICZahlung);
            columnBanknameZahlung = new global::System.Data.DataColumn("BanknameZahlung", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnBanknameZahlung);
            columnMandatsreferenzZahlung = new global::System.Data.DataColumn("MandatsreferenzZahlung", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnMandatsreferenzZahlung);
            columnAuftragsnummer = new global::System.Data.DataColumn("Auftragsnummer", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnAuftragsnummer);
            columnBuchungsschlüssel = new global::System.Data.DataColumn("Buchungsschlüssel", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnBuchungsschlüssel);
            columnGegenkonto_Bezeichnung = new global::System.Data.DataColumn("Gegenkonto Bezeichnung", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnGegenkonto_Bezeichnung);
            columnKost1_Bezeichnung = new global::System.Data.DataColumn("Kost1 Bezeichnung", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnKost1_Bezeichnung);
            columnKost2_Bezeichnung = new global::System.Data.DataColumn("Kost2 Bezeichnung", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnKost2_Bezeichnung);
            this._columnSteuer_in__ = new global::System.Data.DataColumn("Steuer in %", typeof(double), null, global::System.Data.MappingType.Element);
            this._columnSteuer_in__.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnSteuer_in__");
            this._columnSteuer_in__.ExtendedProperties.Add("Generator_UserColumnName", "Steuer in %");
            base.Columns.Add(this._columnSteuer_in__);
            columnOSS_UstID_Bestimmungsland = new global::System.Data.DataColumn("OSS UstID Bestimmungsland", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnOSS_UstID_Bestimmungsland);
            columnOSS_Ursprungsland = new global::System.Data.DataColumn("OSS Ursprungsland", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnOSS_Ursprungsland);
            columnOSS_UstID_Ursprungsland = new global::System.Data.DataColumn("OSS UstID Ursprungsland", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnOSS_UstID_Ursprungsland);
            this._columnAZ_Typ = new global::System.Data.DataColumn("AZ-Typ", typeof(string), null, global::System.Data.MappingType.Element);
            this._columnAZ_Typ.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnAZ_Typ");
            this._columnAZ_Typ.ExtendedProperties.Add("Generator_UserColumnName", "AZ-Typ");
            base.Columns.Add(this._columnAZ_Typ);
            columnKategorie = new global::System.Data.DataColumn("Kategorie", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnKategorie);
            columnFreies_Feld_1 = new global::System.Data.DataColumn("Freies Feld 1", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_1);
            columnFreies_Feld_2 = new global::System.Data.DataColumn("Freies Feld 2", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_2);
            columnFreies_Feld_3 = new global::System.Data.DataColumn("Freies Feld 3", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_3);
            columnFreies_Feld_4 = new global::System.Data.DataColumn("Freies Feld 4", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_4);
            columnFreies_Feld_5 = new global::System.Data.DataColumn("Freies Feld 5", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_5);
            columnFreies_Feld_6 = new global::System.Data.DataColumn("Freies Feld 6", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_6);
            columnFreies_Feld_7 = new global::System.Data.DataColumn("Freies Feld 7", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_7);
            columnFreies_Feld_8 = new global::System.Data.DataColumn("Freies Feld 8", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_8);
            columnFreies_Feld_9 = new global::System.Data.DataColumn("Freies Feld 9", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_9);
            columnFreies_Feld_10 = new global::System.Data.DataColumn("Freies Feld 10", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_10);
            columnFreies_Feld_11 = new global::System.Data.DataColumn("Freies Feld 11", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_11);
            columnFreies_Feld_12 = new global::System.Data.DataColumn("Freies Feld 12", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_12);
            columnFreies_Feld_13 = new global::System.Data.DataColumn("Freies Feld 13", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_13);
            columnFreies_Feld_14 = new global::System.Data.DataColumn("Freies Feld 14", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_14);
            columnFreies_Feld_15 = new global::System.Data.DataColumn("Freies Feld 15", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_15);
            columnFreies_Feld_16 = new global::System.Data.DataColumn("Freies Feld 16", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_16);
            columnFreies_Feld_17 = new global::System.Data.DataColumn("Freies Feld 17", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_17);
            columnFreies_Feld_18 = new global::System.Data.DataColumn("Freies Feld 18", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_18);
            columnFreies_Feld_19 = new global::System.Data.DataColumn("Freies Feld 19", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_19);
            columnFreies_Feld_20 = new global::System.Data.DataColumn("Freies Feld 20", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_20);
            columnFreies_Feld_21 = new global::System.Data.DataColumn("Freies Feld 21", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_21);
            columnFreies_Feld_22 = new global::System.Data.DataColumn("Freies Feld 22", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_22);
            columnFreies_Feld_23 = new global::System.Data.DataColumn("Freies Feld 23", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_23);
            columnFreies_Feld_24 = new global::System.Data.DataColumn("Freies Feld 24", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_24);
            columnFreies_Feld_25 = new global::System.Data.DataColumn("Freies Feld 25", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_25);
            columnFreies_Feld_26 = new global::System.Data.DataColumn("Freies Feld 26", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_26);
            columnFreies_Feld_27 = new global::System.Data.DataColumn("Freies Feld 27", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_27);
            columnFreies_Feld_28 = new global::System.Data.DataColumn("Freies Feld 28", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_28);
            columnFreies_Feld_29 = new global::System.Data.DataColumn("Freies Feld 29", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_29);
            columnFreies_Feld_30 = new global::System.Data.DataColumn("Freies Feld 30", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_30);
            columnFreies_Feld_31 = new global::System.Data.DataColumn("Freies Feld 31", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_31);
            columnFreies_Feld_32 = new global::System.Data.DataColumn("Freies Feld 32", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_32);
            columnFreies_Feld_33 = new global::System.Data.DataColumn("Freies Feld 33", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_33);
            columnFreies_Feld_34 = new global::System.Data.DataColumn("Freies Feld 34", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_34);
            columnFreies_Feld_35 = new global::System.Data.DataColumn("Freies Feld 35", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_35);
            columnFreies_Feld_36 = new global::System.Data.DataColumn("Freies Feld 36", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_36);
            columnFreies_Feld_37 = new global::System.Data.DataColumn("Freies Feld 37", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_37);
            columnFreies_Feld_38 = new global::System.Data.DataColumn("Freies Feld 38", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_38);
            columnFreies_Feld_39 = new global::System.Data.DataColumn("Freies Feld 39", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_39);
            columnFreies_Feld_40 = new global::System.Data.DataColumn("Freies Feld 40", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_40);
            columnFreies_Feld_41 = new global::System.Data.DataColumn("Freies Feld 41", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_41);
            columnFreies_Feld_42 = new global::System.Data.DataColumn("Freies Feld 42", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_42);
            columnFreies_Feld_43 = new global::System.Data.DataColumn("Freies Feld 43", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_43);
            columnFreies_Feld_44 = new global::System.Data.DataColumn("Freies Feld 44", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_44);
            columnFreies_Feld_45 = new global::System.Data.DataColumn("Freies Feld 45", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_45);
            columnFreies_Feld_46 = new global::System.Data.DataColumn("Freies Feld 46", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_46);
            columnFreies_Feld_47 = new global::System.Data.DataColumn("Freies Feld 47", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_47);
            columnFreies_Feld_48 = new global::System.Data.DataColumn("Freies Feld 48", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_48);
            columnFreies_Feld_49 = new global::System.Data.DataColumn("Freies Feld 49", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_49);
            columnFreies_Feld_50 = new global::System.Data.DataColumn("Freies Feld 50", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnFreies_Feld_50);
            columnKzGuid = new global::System.Data.DataColumn("KzGuid", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(columnKzGuid);
            this.columnFreies_Feld_21.Caption = "Freies Feld 2";
            this.columnFreies_Feld_22.Caption = "Freies Feld 3";
            this.columnFreies_Feld_23.Caption = "Freies Feld 4";
            this.columnFreies_Feld_24.Caption = "Freies Feld 5";
            this.columnFreies_Feld_25.Caption = "Freies Feld 6";
            this.columnFreies_Feld_26.Caption = "Freies Feld 7";
            this.columnFreies_Feld_27.Caption = "Freies Feld 8";
            this.columnFreies_Feld_28.Caption = "Freies Feld 9";
            this.columnFreies_Feld_29.Caption = "Freies Feld 10";
            this.columnFreies_Feld_30.Caption = "Freies Feld 11";
            this.columnFreies_Feld_31.Caption = "Freies Feld 12";
            this.columnFreies_Feld_32.Caption = "Freies Feld 13";
            this.columnFreies_Feld_33.Caption = "Freies Feld 14";
            this.columnFreies_Feld_34.Caption = "Freies Feld 15";
            this.columnFreies_Feld_35.Caption = "Freies Feld 16";
            this.columnFreies_Feld_36.Caption = "Freies Feld 17";
            this.columnFreies_Feld_37.Caption = "Freies Feld 18";
            this.columnFreies_Feld_38.Caption = "Freies Feld 19";
            this.columnFreies_Feld_39.Caption = "Freies Feld 20";
            this.columnFreies_Feld_41.Caption = "Freies Feld 12";
            this.columnFreies_Feld_42.Caption = "Freies Feld 13";
            this.columnFreies_Feld_43.Caption = "Freies Feld 14";
            this.columnFreies_Feld_44.Caption = "Freies Feld 15";
            this.columnFreies_Feld_45.Caption = "Freies Feld 16";
            this.columnFreies_Feld_46.Caption = "Freies Feld 17";
            this.columnFreies_Feld_47.Caption = "Freies Feld 18";
            this.columnFreies_Feld_48.Caption = "Freies Feld 19";
            this.columnFreies_Feld_49.Caption = "Freies Feld 20";
            this.columnFreies_Feld_50.Caption = "Freies Feld 40";
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public KontierzeilenRow NewKontierzeilenRow() {
                return ((KontierzeilenRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new KontierzeilenRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(KontierzeilenRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.KontierzeilenRowChanged != null)) {
                    this.KontierzeilenRowChanged(this, new KontierzeilenRowChangeEvent(((KontierzeilenRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.KontierzeilenRowChanging != null)) {
                    this.KontierzeilenRowChanging(this, new KontierzeilenRowChangeEvent(((KontierzeilenRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.KontierzeilenRowDeleted != null)) {
                    this.KontierzeilenRowDeleted(this, new KontierzeilenRowChangeEvent(((KontierzeilenRow)(e.Row)), e.Action));
                }
            }
        }
    }
}

#pragma warning restore 1591
