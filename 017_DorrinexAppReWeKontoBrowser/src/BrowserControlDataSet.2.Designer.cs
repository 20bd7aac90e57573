namespace Dorrinex.App.ReWe.KontoBrowser {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class BrowserControlDataSet : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class BrowserDataTableDataTable : global::System.Data.TypedTableBase<BrowserDataTableRow> {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnKontonummer = new global::System.Data.DataColumn("Kontonummer", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKontonummer);
                this.columnLetzte_Änderung_am = new global::System.Data.DataColumn("Letzte Änderung am", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLetzte_Änderung_am);
                this.columnVorname = new global::System.Data.DataColumn("Vorname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVorname);
                this.columnNachname = new global::System.Data.DataColumn("Nachname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNachname);
                this.columnAdresszeile_3 = new global::System.Data.DataColumn("Adresszeile 3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAdresszeile_3);
                this.columnBranche = new global::System.Data.DataColumn("Branche", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBranche);
                this.columnStraße = new global::System.Data.DataColumn("Straße", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStraße);
                this.columnLand = new global::System.Data.DataColumn("Land", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLand);
                this.columnPLZ = new global::System.Data.DataColumn("PLZ", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPLZ);
                this.columnOrt = new global::System.Data.DataColumn("Ort", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrt);
                this.columnTelefon_1 = new global::System.Data.DataColumn("Telefon 1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTelefon_1);
                this.columnTelefon_2 = new global::System.Data.DataColumn("Telefon 2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTelefon_2);
                this._columnE_Mail = new global::System.Data.DataColumn("E-Mail", typeof(string), null, global::System.Data.MappingType.Element);
                this._columnE_Mail.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnE_Mail");
                this._columnE_Mail.ExtendedProperties.Add("Generator_UserColumnName", "E-Mail");
                base.Columns.Add(this._columnE_Mail);
                this.columnBebucht = new global::System.Data.DataColumn("Bebucht", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBebucht);
                this.columnMit_Zusatzadresse = new global::System.Data.DataColumn("Mit Zusatzadresse", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMit_Zusatzadresse);
                this.columnVerdichtungskonto = new global::System.Data.DataColumn("Verdichtungskonto", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVerdichtungskonto);
                this.columnSaldovortrag = new global::System.Data.DataColumn("Saldovortrag", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSaldovortrag);
                this._columnUSt_ID_Nr_ = new global::System.Data.DataColumn("USt-ID Nr.", typeof(string), null, global::System.Data.MappingType.Element);
                this._columnUSt_ID_Nr_.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnUSt_ID_Nr_");
                this._columnUSt_ID_Nr_.ExtendedProperties.Add("Generator_UserColumnName", "USt-ID Nr.");
                base.Columns.Add(this._columnUSt_ID_Nr_);
                this.columnSteuernummer = new global::System.Data.DataColumn("Steuernummer", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSteuernummer);
                this.columnWährung_SL = new global::System.Data.DataColumn("Währung SL", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWährung_SL);
                this.columnZahlungsart = new global::System.Data.DataColumn("Zahlungsart", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZahlungsart);
                this.columnIBAN_Bank_1 = new global::System.Data.DataColumn("IBAN Bank 1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIBAN_Bank_1);
                this.columnBankbezeichnung_Bank_1 = new global::System.Data.DataColumn("Bankbezeichnung Bank 1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBankbezeichnung_Bank_1);
                this.columnSWIFT_BIC_Bank_1 = new global::System.Data.DataColumn("SWIFT BIC Bank 1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSWIFT_BIC_Bank_1);
                this.columnSEPA_Mandat_Bank_1 = new global::System.Data.DataColumn("SEPA Mandat Bank 1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSEPA_Mandat_Bank_1);
                this.columnIBAN_Bank_2 = new global::System.Data.DataColumn("IBAN Bank 2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIBAN_Bank_2);
                this.columnBankbezeichnung_Bank_2 = new global::System.Data.DataColumn("Bankbezeichnung Bank 2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBankbezeichnung_Bank_2);
                this.columnSWIFT_BIC_Bank_2 = new global::System.Data.DataColumn("SWIFT BIC Bank 2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSWIFT_BIC_Bank_2);
                this.columnSEPA_Mandat_Bank_2 = new global::System.Data.DataColumn("SEPA Mandat Bank 2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSEPA_Mandat_Bank_2);
                this.columnIBAN_Bank_3 = new global::System.Data.DataColumn("IBAN Bank 3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIBAN_Bank_3);
                this.columnBankbezeichnung_Bank_3 = new global::System.Data.DataColumn("Bankbezeichnung Bank 3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBankbezeichnung_Bank_3);
                this.columnSWIFT_BIC_Bank_3 = new global::System.Data.DataColumn("SWIFT BIC Bank 3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSWIFT_BIC_Bank_3);
                this.columnSEPA_Mandat_Bank_3 = new global::System.Data.DataColumn("SEPA Mandat Bank 3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSEPA_Mandat_Bank_3);
                this.columnZahlungskondition_SL = new global::System.Data.DataColumn("Zahlungskondition SL", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZahlungskondition_SL);
                this.columnMahnkennzeichen = new global::System.Data.DataColumn("Mahnkennzeichen", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMahnkennzeichen);
                this.columnÜbergabe_Controlling = new global::System.Data.DataColumn("Übergabe Controlling", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnÜbergabe_Controlling);
                this.columnSortier_SL_1 = new global::System.Data.DataColumn("Sortier SL 1", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSortier_SL_1);
                this.columnSortier_SL_1_Name = new global::System.Data.DataColumn("Sortier SL 1 Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSortier_SL_1_Name);
                this.columnKurzbezeichnung = new global::System.Data.DataColumn("Kurzbezeichnung", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKurzbezeichnung);
                this.columnBezeichnung = new global::System.Data.DataColumn("Bezeichnung", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBezeichnung);
                this.columnAnrede = new global::System.Data.DataColumn("Anrede", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAnrede);
                this.columnBriefanrede = new global::System.Data.DataColumn("Briefanrede", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBriefanrede);
                this.columnGrußformel = new global::System.Data.DataColumn("Grußformel", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGrußformel);
                this.columnAnsprechpartner = new global::System.Data.DataColumn("Ansprechpartner", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAnsprechpartner);
                this.columnKontonotiz = new global::System.Data.DataColumn("Kontonotiz", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKontonotiz);
                this.columnPostfach = new global::System.Data.DataColumn("Postfach", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPostfach);
                this.columnPLZ_Postfach = new global::System.Data.DataColumn("PLZ Postfach", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPLZ_Postfach);
                this.columnPLZ_Großempfänger = new global::System.Data.DataColumn("PLZ Großempfänger", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPLZ_Großempfänger);
                this.columnWebadresse = new global::System.Data.DataColumn("Webadresse", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWebadresse);
                this.columnMahnkondition_SL = new global::System.Data.DataColumn("Mahnkondition SL", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMahnkondition_SL);
                this.columnMahnkondition_Bezeichnung = new global::System.Data.DataColumn("Mahnkondition Bezeichnung", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMahnkondition_Bezeichnung);
                this.columnSkontotoleranz_SL = new global::System.Data.DataColumn("Skontotoleranz SL", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSkontotoleranz_SL);
                this.columnSkontotoleranz_Bezeichnung = new global::System.Data.DataColumn("Skontotoleranz Bezeichnung", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSkontotoleranz_Bezeichnung);
                this.columnZessionsvermerk = new global::System.Data.DataColumn("Zessionsvermerk", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZessionsvermerk);
                this.columnSprachschlüssel = new global::System.Data.DataColumn("Sprachschlüssel", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSprachschlüssel);
                this.columnSprach_SL_Bezeichnung = new global::System.Data.DataColumn("Sprach SL Bezeichnung", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSprach_SL_Bezeichnung);
                this._columnVerr__mit_Kunden___Lieferantenkonto = new global::System.Data.DataColumn("Verr. mit Kunden / Lieferantenkonto", typeof(long), null, global::System.Data.MappingType.Element);
                this._columnVerr__mit_Kunden___Lieferantenkonto.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnVerr__mit_Kunden___Lieferantenkonto");
                this._columnVerr__mit_Kunden___Lieferantenkonto.ExtendedProperties.Add("Generator_UserColumnName", "Verr. mit Kunden / Lieferantenkonto");
                base.Columns.Add(this._columnVerr__mit_Kunden___Lieferantenkonto);
                this.columnImmer_Avis = new global::System.Data.DataColumn("Immer Avis", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnImmer_Avis);
                this.columnEinzelüberweisung_je_OP = new global::System.Data.DataColumn("Einzelüberweisung je OP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEinzelüberweisung_je_OP);
                this.columnRegulierungskonto = new global::System.Data.DataColumn("Regulierungskonto", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRegulierungskonto);
                this.columnWährungsbezeichnung = new global::System.Data.DataColumn("Währungsbezeichnung", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWährungsbezeichnung);
                this._columnKunden_Nr_ = new global::System.Data.DataColumn("Kunden Nr.", typeof(string), null, global::System.Data.MappingType.Element);
                this._columnKunden_Nr_.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnKunden_Nr_");
                this._columnKunden_Nr_.ExtendedProperties.Add("Generator_UserColumnName", "Kunden Nr.");
                base.Columns.Add(this._columnKunden_Nr_);
                this.columnAusgabesteuerung = new global::System.Data.DataColumn("Ausgabesteuerung", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAusgabesteuerung);
                this.columnKontierhilfe = new global::System.Data.DataColumn("Kontierhilfe", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKontierhilfe);
                this.columnKontierhilfe_SL = new global::System.Data.DataColumn("Kontierhilfe SL", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKontierhilfe_SL);
                this.columnBuchungstext = new global::System.Data.DataColumn("Buchungstext", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBuchungstext);
                this._columnKst__1_Pflicht = new global::System.Data.DataColumn("Kst. 1 Pflicht", typeof(string), null, global::System.Data.MappingType.Element);
                this._columnKst__1_Pflicht.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnKst__1_Pflicht");
                this._columnKst__1_Pflicht.ExtendedProperties.Add("Generator_UserColumnName", "Kst. 1 Pflicht");
                base.Columns.Add(this._columnKst__1_Pflicht);
                this._columnKst__2_Pflicht = new global::System.Data.DataColumn("Kst. 2 Pflicht", typeof(string), null, global::System.Data.MappingType.Element);
                this._columnKst__2_Pflicht.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnKst__2_Pflicht");
                this._columnKst__2_Pflicht.ExtendedProperties.Add("Generator_UserColumnName", "Kst. 2 Pflicht");
                base.Columns.Add(this._columnKst__2_Pflicht);
                this.columnKreditlimit = new global::System.Data.DataColumn("Kreditlimit", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKreditlimit);
                this.columnVersichertes_Kreditlimit = new global::System.Data.DataColumn("Versichertes Kreditlimit", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVersichertes_Kreditlimit);
                this._columnVersicherung__Name_ = new global::System.Data.DataColumn("Versicherung (Name)", typeof(string), null, global::System.Data.MappingType.Element);
                this._columnVersicherung__Name_.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnVersicherung__Name_");
                this._columnVersicherung__Name_.ExtendedProperties.Add("Generator_UserColumnName", "Versicherung (Name)");
                base.Columns.Add(this._columnVersicherung__Name_);
                this._columnVers__Nr_ = new global::System.Data.DataColumn("Vers. Nr.", typeof(string), null, global::System.Data.MappingType.Element);
                this._columnVers__Nr_.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnVers__Nr_");
                this._columnVers__Nr_.ExtendedProperties.Add("Generator_UserColumnName", "Vers. Nr.");
                base.Columns.Add(this._columnVers__Nr_);
                this.columnMischkonto = new global::System.Data.DataColumn("Mischkonto", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMischkonto);
                this.columnDiverses_Konto = new global::System.Data.DataColumn("Diverses Konto", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiverses_Konto);
                this._columnVerbandsnr_ = new global::System.Data.DataColumn("Verbandsnr.", typeof(string), null, global::System.Data.MappingType.Element);
                this._columnVerbandsnr_.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnVerbandsnr_");
                this._columnVerbandsnr_.ExtendedProperties.Add("Generator_UserColumnName", "Verbandsnr.");
                base.Columns.Add(this._columnVerbandsnr_);
                this._columnVerband__Name_ = new global::System.Data.DataColumn("Verband (Name)", typeof(string), null, global::System.Data.MappingType.Element);
                this._columnVerband__Name_.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnVerband__Name_");
                this._columnVerband__Name_.ExtendedProperties.Add("Generator_UserColumnName", "Verband (Name)");
                base.Columns.Add(this._columnVerband__Name_);
                this._columnMitgliedsnr_ = new global::System.Data.DataColumn("Mitgliedsnr.", typeof(string), null, global::System.Data.MappingType.Element);
                this._columnMitgliedsnr_.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnMitgliedsnr_");
                this._columnMitgliedsnr_.ExtendedProperties.Add("Generator_UserColumnName", "Mitgliedsnr.");
                base.Columns.Add(this._columnMitgliedsnr_);
                this.columnNeuanlage_am = new global::System.Data.DataColumn("Neuanlage am", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNeuanlage_am);
                this.columnZuletzt_bearbeitet_von = new global::System.Data.DataColumn("Zuletzt bearbeitet von", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZuletzt_bearbeitet_von);
                this.columnKontohinweis = new global::System.Data.DataColumn("Kontohinweis", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKontohinweis);
                this.columnKontohinweistext = new global::System.Data.DataColumn("Kontohinweistext", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKontohinweistext);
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
                this.columnLetzte_Rechnung = new global::System.Data.DataColumn("Letzte Rechnung", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLetzte_Rechnung);
                this.columnTelefax = new global::System.Data.DataColumn("Telefax", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTelefax);
                this.columnZahlungskondition_Bezeichnung = new global::System.Data.DataColumn("Zahlungskondition Bezeichnung", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZahlungskondition_Bezeichnung);
                this.columnSortier_SL_2 = new global::System.Data.DataColumn("Sortier SL 2", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSortier_SL_2);
                this.columnSortier_SL_2_Name = new global::System.Data.DataColumn("Sortier SL 2 Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSortier_SL_2_Name);
                this.columnSortier_SL_3 = new global::System.Data.DataColumn("Sortier SL 3", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSortier_SL_3);
                this.columnSortier_SL_3_Name = new global::System.Data.DataColumn("Sortier SL 3 Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSortier_SL_3_Name);
                this.columnAZV_Zahlungsart = new global::System.Data.DataColumn("AZV Zahlungsart", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAZV_Zahlungsart);
                this.columnAZV_SWIFT_BIC = new global::System.Data.DataColumn("AZV SWIFT BIC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAZV_SWIFT_BIC);
                this.columnAZV_Kontonummer = new global::System.Data.DataColumn("AZV Kontonummer", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAZV_Kontonummer);
                this.columnAZV_Konto_ist_IBAN = new global::System.Data.DataColumn("AZV Konto ist IBAN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAZV_Konto_ist_IBAN);
                this.columnAZV_Bankname_1 = new global::System.Data.DataColumn("AZV Bankname 1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAZV_Bankname_1);
                this.columnAZV_Bankname_2 = new global::System.Data.DataColumn("AZV Bankname 2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAZV_Bankname_2);
                this.columnAZV_Straße = new global::System.Data.DataColumn("AZV Straße Bank", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAZV_Straße);
                this.columnAZV_Land = new global::System.Data.DataColumn("AZV Land Bank", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAZV_Land);
                this.columnAZV_PLZ = new global::System.Data.DataColumn("AZV PLZ Bank", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAZV_PLZ);
                this.columnAZV_Ort = new global::System.Data.DataColumn("AZV Ort Bank", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAZV_Ort);
                this._columnAZV_ISO_Ländercode_Bank = new global::System.Data.DataColumn("AZV ISO-Ländercode Bank", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this._columnAZV_ISO_Ländercode_Bank);
                this._columnAZV_ISO_Ländercode_Empfänger = new global::System.Data.DataColumn("AZV ISO-Ländercode Empfänger", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this._columnAZV_ISO_Ländercode_Empfänger);
                this.columnAZV_Entgeltregelung = new global::System.Data.DataColumn("AZV Entgeltregelung", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAZV_Entgeltregelung);
                this.columnAZV_Weisungsschlüssel_1 = new global::System.Data.DataColumn("AZV Weisungsschlüssel 1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAZV_Weisungsschlüssel_1);
                this.columnAZV_Weisungsschlüssel_2 = new global::System.Data.DataColumn("AZV Weisungsschlüssel 2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAZV_Weisungsschlüssel_2);
                this.columnAZV_Weisungsschlüssel_3 = new global::System.Data.DataColumn("AZV Weisungsschlüssel 3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAZV_Weisungsschlüssel_3);
                this.columnAZV_Weisungsschlüssel_4 = new global::System.Data.DataColumn("AZV Weisungsschlüssel 4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAZV_Weisungsschlüssel_4);
                this.columnAZV_Ordervermerk = new global::System.Data.DataColumn("AZV Ordervermerk", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAZV_Ordervermerk);
                this._columnAZV_Bankcode_Typ = new global::System.Data.DataColumn("AZV Bankcode-Typ", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this._columnAZV_Bankcode_Typ);
                this._columnAZV_Bankcode_Bezeichnung = new global::System.Data.DataColumn("AZV Bankcode-Bezeichnung", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this._columnAZV_Bankcode_Bezeichnung);
                this._columnAZV_Routing_Nummer = new global::System.Data.DataColumn("AZV Routing-Nummer", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this._columnAZV_Routing_Nummer);
                this.columnAZV_Zusatztext = new global::System.Data.DataColumn("AZV Weisungszusatz", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAZV_Zusatztext);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public BrowserDataTableRow NewBrowserDataTableRow() {
                return ((BrowserDataTableRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new BrowserDataTableRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(BrowserDataTableRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.BrowserDataTableRowChanged != null)) {
                    this.BrowserDataTableRowChanged(this, new BrowserDataTableRowChangeEvent(((BrowserDataTableRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.BrowserDataTableRowChanging != null)) {
                    this.BrowserDataTableRowChanging(this, new BrowserDataTableRowChangeEvent(((BrowserDataTableRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.BrowserDataTableRowDeleted != null)) {
                    this.BrowserDataTableRowDeleted(this, new BrowserDataTableRowChangeEvent(((BrowserDataTableRow)(e.Row)), e.Action));
                }
            }
        }
    }
}

#pragma warning restore 1591
