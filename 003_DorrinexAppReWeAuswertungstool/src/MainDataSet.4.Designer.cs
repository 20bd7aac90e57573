#pragma warning disable 1591

namespace Dorrinex.App.ReWe.Auswertungstool {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("MainDataSet")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.Serializable()]
    public partial class MainDataSet : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class OPsDataTable : global::System.Data.TypedTableBase<OPsRow> {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnBuchungsdatum = new global::System.Data.DataColumn("Buchungsdatum", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBuchungsdatum);
                this.columnBelegdatum = new global::System.Data.DataColumn("Belegdatum", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBelegdatum);
                this.columnBelegnummer_1 = new global::System.Data.DataColumn("Belegnummer 1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBelegnummer_1);
                this.columnBelegnummer_2 = new global::System.Data.DataColumn("Belegnummer 2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBelegnummer_2);
                this.columnKonto = new global::System.Data.DataColumn("Konto", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKonto);
                this.columnGegenkonto = new global::System.Data.DataColumn("Gegenkonto", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGegenkonto);
                this.columnBetrag = new global::System.Data.DataColumn("Betrag", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBetrag);
                this.columnBuchungstext = new global::System.Data.DataColumn("Buchungstext", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBuchungstext);
                this.columnWährungsschlüssel = new global::System.Data.DataColumn("Währungsschlüssel", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWährungsschlüssel);
                this.columnWährungskurs = new global::System.Data.DataColumn("Währungskurs", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWährungskurs);
                this.columnWährungsbetrag = new global::System.Data.DataColumn("Währungsbetrag", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWährungsbetrag);
                this.columnKost_1 = new global::System.Data.DataColumn("Kost 1", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKost_1);
                this.columnKost_2 = new global::System.Data.DataColumn("Kost 2", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKost_2);
                this.columnKost_1_Bezeichnung = new global::System.Data.DataColumn("Kost 1 Bezeichnung", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKost_1_Bezeichnung);
                this.columnKost_2_Bezeichnung = new global::System.Data.DataColumn("Kost 2 Bezeichnung", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKost_2_Bezeichnung);
                this.columnGKost_1 = new global::System.Data.DataColumn("GKost 1", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGKost_1);
                this.columnGKost_2 = new global::System.Data.DataColumn("GKost 2", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGKost_2);
                this.columnGKost_1_Bezeichnung = new global::System.Data.DataColumn("GKost 1 Bezeichnung", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGKost_1_Bezeichnung);
                this.columnGKost_2_Bezeichnung = new global::System.Data.DataColumn("GKost 2 Bezeichnung", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGKost_2_Bezeichnung);
                this.columnMenge = new global::System.Data.DataColumn("Menge", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMenge);
                this.columnValutadatum = new global::System.Data.DataColumn("Valutadatum", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValutadatum);
                this.columnFälligkeitsdatum = new global::System.Data.DataColumn("Fälligkeitsdatum", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFälligkeitsdatum);
                this.columnSkontierfähiger_Betrag = new global::System.Data.DataColumn("Skontierfähiger Betrag", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSkontierfähiger_Betrag);
                this.columnMahnstufe = new global::System.Data.DataColumn("Mahnstufe", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMahnstufe);
                this.columnAuszifferungsdatum = new global::System.Data.DataColumn("Auszifferungsdatum", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuszifferungsdatum);
                this.columnSortierschlüssel_1 = new global::System.Data.DataColumn("Sortierschlüssel 1", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSortierschlüssel_1);
                this.columnSortierschlüssel_2 = new global::System.Data.DataColumn("Sortierschlüssel 2", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSortierschlüssel_2);
                this.columnSortierschlüssel_3 = new global::System.Data.DataColumn("Sortierschlüssel 3", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSortierschlüssel_3);
                this.columnKontolangbezeichnung = new global::System.Data.DataColumn("Kontolangbezeichnung", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKontolangbezeichnung);
                this.columnVerdichtungskonto = new global::System.Data.DataColumn("Verdichtungskonto", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVerdichtungskonto);
                this.columnBuchungskreis = new global::System.Data.DataColumn("Buchungskreis", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBuchungskreis);
                this.columnBeleglink = new global::System.Data.DataColumn("Beleglink", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBeleglink);
                this._columnOP_Vermerk = new global::System.Data.DataColumn("OP-Vermerk", typeof(string), null, global::System.Data.MappingType.Element);
                this._columnOP_Vermerk.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnOP_Vermerk");
                this._columnOP_Vermerk.ExtendedProperties.Add("Generator_UserColumnName", "OP-Vermerk");
                base.Columns.Add(this._columnOP_Vermerk);
                this.columnFälligkeitsstruktur = new global::System.Data.DataColumn("Fälligkeitsstruktur", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFälligkeitsstruktur);
                this.columnObjectID = new global::System.Data.DataColumn("ObjectID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnObjectID);
                this.columnZahlungsart = new global::System.Data.DataColumn("Zahlungsart", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZahlungsart);
                this.columnVerrechnungskonto = new global::System.Data.DataColumn("Verrechnungskonto", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVerrechnungskonto);
                this.columnMahnhistorie_1 = new global::System.Data.DataColumn("Mahnhistorie 1", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMahnhistorie_1);
                this.columnMahnhistorie_2 = new global::System.Data.DataColumn("Mahnhistorie 2", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMahnhistorie_2);
                this.columnMahnhistorie_3 = new global::System.Data.DataColumn("Mahnhistorie 3", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMahnhistorie_3);
                this.columnMahnhistorie_4 = new global::System.Data.DataColumn("Mahnhistorie 4", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMahnhistorie_4);
                this.columnMahnhistorie_5 = new global::System.Data.DataColumn("Mahnhistorie 5", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMahnhistorie_5);
                this.columnMahnhistorie_6 = new global::System.Data.DataColumn("Mahnhistorie 6", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMahnhistorie_6);
                this.columnMahnhistorie_7 = new global::System.Data.DataColumn("Mahnhistorie 7", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMahnhistorie_7);
                this.columnMahnhistorie_8 = new global::System.Data.DataColumn("Mahnhistorie 8", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMahnhistorie_8);
                this.columnMahnhistorie_9 = new global::System.Data.DataColumn("Mahnhistorie 9", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMahnhistorie_9);
                this._columnUnterkonto_Filiale = new global::System.Data.DataColumn("Unterkonto/Filiale", typeof(double), null, global::System.Data.MappingType.Element);
                this._columnUnterkonto_Filiale.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnUnterkonto_Filiale");
                this._columnUnterkonto_Filiale.ExtendedProperties.Add("Generator_UserColumnName", "Unterkonto/Filiale");
                base.Columns.Add(this._columnUnterkonto_Filiale);
                this._columnBuchungs_Id = new global::System.Data.DataColumn("Buchungs-Id", typeof(string), null, global::System.Data.MappingType.Element);
                this._columnBuchungs_Id.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnBuchungs_Id");
                this._columnBuchungs_Id.ExtendedProperties.Add("Generator_UserColumnName", "Buchungs-Id");
                base.Columns.Add(this._columnBuchungs_Id);
                this.columnLeistungsdatum = new global::System.Data.DataColumn("Leistungsdatum", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLeistungsdatum);
                this._columnVersteu_zeitraum = new global::System.Data.DataColumn("Versteu.zeitraum", typeof(string), null, global::System.Data.MappingType.Element);
                this._columnVersteu_zeitraum.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnVersteu_zeitraum");
                this._columnVersteu_zeitraum.ExtendedProperties.Add("Generator_UserColumnName", "Versteu.zeitraum");
                base.Columns.Add(this._columnVersteu_zeitraum);
                this.columnIBAN = new global::System.Data.DataColumn("IBAN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIBAN);
                this._columnSwift_Bic = new global::System.Data.DataColumn("Swift-Bic", typeof(string), null, global::System.Data.MappingType.Element);
                this._columnSwift_Bic.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnSwift_Bic");
                this._columnSwift_Bic.ExtendedProperties.Add("Generator_UserColumnName", "Swift-Bic");
                base.Columns.Add(this._columnSwift_Bic);
                this.columnBankname = new global::System.Data.DataColumn("Bankname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBankname);
                this.columnMandatsreferenz = new global::System.Data.DataColumn("Mandatsreferenz", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMandatsreferenz);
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
                this.columnPosteingangsdatum = new global::System.Data.DataColumn("Posteingangsdatum", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPosteingangsdatum);
                this.columnHerkunft = new global::System.Data.DataColumn("Herkunft", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHerkunft);
                this.columnSkontofälligkeit = new global::System.Data.DataColumn("Skontofälligkeit", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSkontofälligkeit);
                this.columnSkontoprozent = new global::System.Data.DataColumn("Skontoprozent", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSkontoprozent);
                this.columnSkontobetrag = new global::System.Data.DataColumn("Skontobetrag", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSkontobetrag);
                this.columnAuftragsnummer = new global::System.Data.DataColumn("Auftragsnummer", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuftragsnummer);
                this.columnSteuerschlüssel = new global::System.Data.DataColumn("Steuerschlüssel", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSteuerschlüssel);
                this.columnGegenkonto_Bezeichnung = new global::System.Data.DataColumn("Gegenkonto Bezeichnung", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGegenkonto_Bezeichnung);
                this.columnCPD_Name = new global::System.Data.DataColumn("CPD Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCPD_Name);
                this.columnCPD_Straße = new global::System.Data.DataColumn("CPD Straße", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCPD_Straße);
                this.columnCPD_PLZ = new global::System.Data.DataColumn("CPD PLZ", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCPD_PLZ);
                this.columnCPD_Ort = new global::System.Data.DataColumn("CPD Ort", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCPD_Ort);
                this.columnCPD_IBAN = new global::System.Data.DataColumn("CPD IBAN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCPD_IBAN);
                this.columnDatum_letzte_Mahnung = new global::System.Data.DataColumn("Datum letzte Mahnung", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDatum_letzte_Mahnung);
                this.columnMahnstatus = new global::System.Data.DataColumn("Mahnstatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMahnstatus);
                this._columnWährungs_ISO_Code = new global::System.Data.DataColumn("Währungs-ISO-Code", typeof(string), null, global::System.Data.MappingType.Element);
                this._columnWährungs_ISO_Code.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnWährungs_ISO_Code");
                this._columnWährungs_ISO_Code.ExtendedProperties.Add("Generator_UserColumnName", "Währungs-ISO-Code");
                base.Columns.Add(this._columnWährungs_ISO_Code);
                this._columnAZ_Typ = new global::System.Data.DataColumn("AZ-Typ", typeof(string), null, global::System.Data.MappingType.Element);
                this._columnAZ_Typ.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnAZ_Typ");
                this._columnAZ_Typ.ExtendedProperties.Add("Generator_UserColumnName", "AZ-Typ");
                base.Columns.Add(this._columnAZ_Typ);
                this.columnKategorie = new global::System.Data.DataColumn("Kategorie", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKategorie);
                this.columnFreies_Feld_1 = new global::System.Data.DataColumn("Freies Feld 1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_1);
                this.columnFreies_Feld_2 = new global::System.Data.DataColumn("Freies Feld 2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_2);
                this.columnFreies_Feld_3 = new global::System.Data.DataColumn("Freies Feld 3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_3);
                this.columnFreies_Feld_4 = new global::System.Data.DataColumn("Freies Feld 4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_4);
                this.columnFreies_Feld_5 = new global::System.Data.DataColumn("Freies Feld 5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_5);
                this.columnFreies_Feld_6 = new global::System.Data.DataColumn("Freies Feld 6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_6);
                this.columnFreies_Feld_7 = new global::System.Data.DataColumn("Freies Feld 7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_7);
                this.columnFreies_Feld_8 = new global::System.Data.DataColumn("Freies Feld 8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_8);
                this.columnFreies_Feld_9 = new global::System.Data.DataColumn("Freies Feld 9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_9);
                this.columnFreies_Feld_10 = new global::System.Data.DataColumn("Freies Feld 10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_10);
                this.columnFreies_Feld_11 = new global::System.Data.DataColumn("Freies Feld 11", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_11);
                this.columnFreies_Feld_12 = new global::System.Data.DataColumn("Freies Feld 12", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_12);
                this.columnFreies_Feld_13 = new global::System.Data.DataColumn("Freies Feld 13", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_13);
                this.columnFreies_Feld_14 = new global::System.Data.DataColumn("Freies Feld 14", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_14);
                this.columnFreies_Feld_15 = new global::System.Data.DataColumn("Freies Feld 15", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_15);
                this.columnFreies_Feld_16 = new global::System.Data.DataColumn("Freies Feld 16", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_16);
                this.columnFreies_Feld_17 = new global::System.Data.DataColumn("Freies Feld 17", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_17);
                this.columnFreies_Feld_18 = new global::System.Data.DataColumn("Freies Feld 18", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_18);
                this.columnFreies_Feld_19 = new global::System.Data.DataColumn("Freies Feld 19", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_19);
                this.columnFreies_Feld_20 = new global::System.Data.DataColumn("Freies Feld 20", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_20);
                this.columnFreies_Feld_21 = new global::System.Data.DataColumn("Freies Feld 21", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_21);
                this.columnFreies_Feld_22 = new global::System.Data.DataColumn("Freies Feld 22", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_22);
                this.columnFreies_Feld_23 = new global::System.Data.DataColumn("Freies Feld 23", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_23);
                this.columnFreies_Feld_24 = new global::System.Data.DataColumn("Freies Feld 24", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_24);
                this.columnFreies_Feld_25 = new global::System.Data.DataColumn("Freies Feld 25", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_25);
                this.columnFreies_Feld_26 = new global::System.Data.DataColumn("Freies Feld 26", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_26);
                this.columnFreies_Feld_27 = new global::System.Data.DataColumn("Freies Feld 27", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_27);
                this.columnFreies_Feld_28 = new global::System.Data.DataColumn("Freies Feld 28", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_28);
                this.columnFreies_Feld_29 = new global::System.Data.DataColumn("Freies Feld 29", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_29);
                this.columnFreies_Feld_30 = new global::System.Data.DataColumn("Freies Feld 30", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_30);
                this.columnFreies_Feld_31 = new global::System.Data.DataColumn("Freies Feld 31", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_31);
                this.columnFreies_Feld_32 = new global::System.Data.DataColumn("Freies Feld 32", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_32);
                this.columnFreies_Feld_33 = new global::System.Data.DataColumn("Freies Feld 33", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_33);
                this.columnFreies_Feld_34 = new global::System.Data.DataColumn("Freies Feld 34", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_34);
                this.columnFreies_Feld_35 = new global::System.Data.DataColumn("Freies Feld 35", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_35);
                this.columnFreies_Feld_36 = new global::System.Data.DataColumn("Freies Feld 36", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_36);
                this.columnFreies_Feld_37 = new global::System.Data.DataColumn("Freies Feld 37", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_37);
                this.columnFreies_Feld_38 = new global::System.Data.DataColumn("Freies Feld 38", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_38);
                this.columnFreies_Feld_39 = new global::System.Data.DataColumn("Freies Feld 39", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_39);
                this.columnFreies_Feld_40 = new global::System.Data.DataColumn("Freies Feld 40", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_40);
                this.columnFreies_Feld_41 = new global::System.Data.DataColumn("Freies Feld 41", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_41);
                this.columnFreies_Feld_42 = new global::System.Data.DataColumn("Freies Feld 42", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_42);
                this.columnFreies_Feld_43 = new global::System.Data.DataColumn("Freies Feld 43", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_43);
                this.columnFreies_Feld_44 = new global::System.Data.DataColumn("Freies Feld 44", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_44);
                this.columnFreies_Feld_45 = new global::System.Data.DataColumn("Freies Feld 45", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_45);
                this.columnFreies_Feld_46 = new global::System.Data.DataColumn("Freies Feld 46", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_46);
                this.columnFreies_Feld_47 = new global::System.Data.DataColumn("Freies Feld 47", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_47);
                this.columnFreies_Feld_48 = new global::System.Data.DataColumn("Freies Feld 48", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_48);
                this.columnFreies_Feld_49 = new global::System.Data.DataColumn("Freies Feld 49", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_49);
                this.columnFreies_Feld_50 = new global::System.Data.DataColumn("Freies Feld 50", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreies_Feld_50);
                this.columnGKost_1_Bezeichnung.Caption = "GKost 2 Bezeichnung";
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
            public OPsRow NewOPsRow() {
                return ((OPsRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new OPsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(OPsRow);
            }
        }
    }
}

#pragma warning restore 1591
