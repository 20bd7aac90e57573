namespace Dorrinex.App.ReWe.KontoBrowser {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("BrowserControlDataSet")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class BrowserControlDataSet : global::System.Data.DataSet {
        
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class BrowserDataTableDataTable : global::System.Data.TypedTableBase<BrowserDataTableRow> {
            
            private global::System.Data.DataColumn columnKontonummer;
            
            private global::System.Data.DataColumn columnLetzte_Änderung_am;
            
            private global::System.Data.DataColumn columnVorname;
            
            private global::System.Data.DataColumn columnNachname;
            
            private global::System.Data.DataColumn columnAdresszeile_3;
            
            private global::System.Data.DataColumn columnBranche;
            
            private global::System.Data.DataColumn columnStraße;
            
            private global::System.Data.DataColumn columnLand;
            
            private global::System.Data.DataColumn columnPLZ;
            
            private global::System.Data.DataColumn columnOrt;
            
            private global::System.Data.DataColumn columnTelefon_1;
            
            private global::System.Data.DataColumn columnTelefon_2;
            
            private global::System.Data.DataColumn _columnE_Mail;
            
            private global::System.Data.DataColumn columnBebucht;
            
            private global::System.Data.DataColumn columnMit_Zusatzadresse;
            
            private global::System.Data.DataColumn columnVerdichtungskonto;
            
            private global::System.Data.DataColumn columnSaldovortrag;
            
            private global::System.Data.DataColumn _columnUSt_ID_Nr_;
            
            private global::System.Data.DataColumn columnSteuernummer;
            
            private global::System.Data.DataColumn columnWährung_SL;
            
            private global::System.Data.DataColumn columnZahlungsart;
            
            private global::System.Data.DataColumn columnIBAN_Bank_1;
            
            private global::System.Data.DataColumn columnBankbezeichnung_Bank_1;
            
            private global::System.Data.DataColumn columnSWIFT_BIC_Bank_1;
            
            private global::System.Data.DataColumn columnSEPA_Mandat_Bank_1;
            
            private global::System.Data.DataColumn columnIBAN_Bank_2;
            
            private global::System.Data.DataColumn columnBankbezeichnung_Bank_2;
            
            private global::System.Data.DataColumn columnSWIFT_BIC_Bank_2;
            
            private global::System.Data.DataColumn columnSEPA_Mandat_Bank_2;
            
            private global::System.Data.DataColumn columnIBAN_Bank_3;
            
            private global::System.Data.DataColumn columnBankbezeichnung_Bank_3;
            
            private global::System.Data.DataColumn columnSWIFT_BIC_Bank_3;
            
            private global::System.Data.DataColumn columnSEPA_Mandat_Bank_3;
            
            private global::System.Data.DataColumn columnZahlungskondition_SL;
            
            private global::System.Data.DataColumn columnMahnkennzeichen;
            
            private global::System.Data.DataColumn columnÜbergabe_Controlling;
            
            private global::System.Data.DataColumn columnSortier_SL_1;
            
            private global::System.Data.DataColumn columnSortier_SL_1_Name;
            
            private global::System.Data.DataColumn columnKurzbezeichnung;
            
            private global::System.Data.DataColumn columnBezeichnung;
            
            private global::System.Data.DataColumn columnAnrede;
            
            private global::System.Data.DataColumn columnBriefanrede;
            
            private global::System.Data.DataColumn columnGrußformel;
            
            private global::System.Data.DataColumn columnAnsprechpartner;
            
            private global::System.Data.DataColumn columnKontonotiz;
            
            private global::System.Data.DataColumn columnPostfach;
            
            private global::System.Data.DataColumn columnPLZ_Postfach;
            
            private global::System.Data.DataColumn columnPLZ_Großempfänger;
            
            private global::System.Data.DataColumn columnWebadresse;
            
            private global::System.Data.DataColumn columnMahnkondition_SL;
            
            private global::System.Data.DataColumn columnMahnkondition_Bezeichnung;
            
            private global::System.Data.DataColumn columnSkontotoleranz_SL;
            
            private global::System.Data.DataColumn columnSkontotoleranz_Bezeichnung;
            
            private global::System.Data.DataColumn columnZessionsvermerk;
            
            private global::System.Data.DataColumn columnSprachschlüssel;
            
            private global::System.Data.DataColumn columnSprach_SL_Bezeichnung;
            
            private global::System.Data.DataColumn _columnVerr__mit_Kunden___Lieferantenkonto;
            
            private global::System.Data.DataColumn columnImmer_Avis;
            
            private global::System.Data.DataColumn columnEinzelüberweisung_je_OP;
            
            private global::System.Data.DataColumn columnRegulierungskonto;
            
            private global::System.Data.DataColumn columnWährungsbezeichnung;
            
            private global::System.Data.DataColumn _columnKunden_Nr_;
            
            private global::System.Data.DataColumn columnAusgabesteuerung;
            
            private global::System.Data.DataColumn columnKontierhilfe;
            
            private global::System.Data.DataColumn columnKontierhilfe_SL;
            
            private global::System.Data.DataColumn columnBuchungstext;
            
            private global::System.Data.DataColumn _columnKst__1_Pflicht;
            
            private global::System.Data.DataColumn _columnKst__2_Pflicht;
            
            private global::System.Data.DataColumn columnKreditlimit;
            
            private global::System.Data.DataColumn columnVersichertes_Kreditlimit;
            
            private global::System.Data.DataColumn _columnVersicherung__Name_;
            
            private global::System.Data.DataColumn _columnVers__Nr_;
            
            private global::System.Data.DataColumn columnMischkonto;
            
            private global::System.Data.DataColumn columnDiverses_Konto;
            
            private global::System.Data.DataColumn _columnVerbandsnr_;
            
            private global::System.Data.DataColumn _columnVerband__Name_;
            
            private global::System.Data.DataColumn _columnMitgliedsnr_;
            
            private global::System.Data.DataColumn columnNeuanlage_am;
            
            private global::System.Data.DataColumn columnZuletzt_bearbeitet_von;
            
            private global::System.Data.DataColumn columnKontohinweis;
            
            private global::System.Data.DataColumn columnKontohinweistext;
            
            private global::System.Data.DataColumn columnFreies_Feld_1;
            
            private global::System.Data.DataColumn columnFreies_Feld_2;
            
            private global::System.Data.DataColumn columnFreies_Feld_3;
            
            private global::System.Data.DataColumn columnFreies_Feld_4;
            
            private global::System.Data.DataColumn columnFreies_Feld_5;
            
            private global::System.Data.DataColumn columnFreies_Feld_6;
            
            private global::System.Data.DataColumn columnFreies_Feld_7;
            
            private global::System.Data.DataColumn columnFreies_Feld_8;
            
            private global::System.Data.DataColumn columnFreies_Feld_9;
            
            private global::System.Data.DataColumn columnFreies_Feld_10;
            
            private global::System.Data.DataColumn columnLetzte_Rechnung;
            
            private global::System.Data.DataColumn columnTelefax;
            
            private global::System.Data.DataColumn columnZahlungskondition_Bezeichnung;
            
            private global::System.Data.DataColumn columnSortier_SL_2;
            
            private global::System.Data.DataColumn columnSortier_SL_2_Name;
            
            private global::System.Data.DataColumn columnSortier_SL_3;
            
            private global::System.Data.DataColumn columnSortier_SL_3_Name;
            
            private global::System.Data.DataColumn columnAZV_Zahlungsart;
            
            private global::System.Data.DataColumn columnAZV_SWIFT_BIC;
            
            private global::System.Data.DataColumn columnAZV_Kontonummer;
            
            private global::System.Data.DataColumn columnAZV_Konto_ist_IBAN;
            
            private global::System.Data.DataColumn columnAZV_Bankname_1;
            
            private global::System.Data.DataColumn columnAZV_Bankname_2;
            
            private global::System.Data.DataColumn columnAZV_Straße;
            
            private global::System.Data.DataColumn columnAZV_Land;
            
            private global::System.Data.DataColumn columnAZV_PLZ;
            
            private global::System.Data.DataColumn columnAZV_Ort;
            
            private global::System.Data.DataColumn _columnAZV_ISO_Ländercode_Bank;
            
            private global::System.Data.DataColumn _columnAZV_ISO_Ländercode_Empfänger;
            
            private global::System.Data.DataColumn columnAZV_Entgeltregelung;
            
            private global::System.Data.DataColumn columnAZV_Weisungsschlüssel_1;
            
            private global::System.Data.DataColumn columnAZV_Weisungsschlüssel_2;
            
            private global::System.Data.DataColumn columnAZV_Weisungsschlüssel_3;
            
            private global::System.Data.DataColumn columnAZV_Weisungsschlüssel_4;
            
            private global::System.Data.DataColumn columnAZV_Ordervermerk;
            
            private global::System.Data.DataColumn _columnAZV_Bankcode_Typ;
            
            private global::System.Data.DataColumn _columnAZV_Bankcode_Bezeichnung;
            
            private global::System.Data.DataColumn _columnAZV_Routing_Nummer;
            
            private global::System.Data.DataColumn columnAZV_Zusatztext;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public BrowserDataTableRow AddBrowserDataTableRow(
                        double Kontonummer, 
                        string Letzte_Änderung_am, 
                        string Vorname, 
                        string Nachname, 
                        string Adresszeile_3, 
                        string Branche, 
                        string Straße, 
                        string Land, 
                        string PLZ, 
                        string Ort, 
                        string Telefon_1, 
                        string Telefon_2, 
                        string _E_Mail, 
                        string Bebucht, 
                        string Mit_Zusatzadresse, 
                        long Verdichtungskonto, 
                        string Saldovortrag, 
                        string _USt_ID_Nr_, 
                        string Steuernummer, 
                        int Währung_SL, 
                        string Zahlungsart, 
                        string IBAN_Bank_1, 
                        string Bankbezeichnung_Bank_1, 
                        string SWIFT_BIC_Bank_1, 
                        string SEPA_Mandat_Bank_1, 
                        string IBAN_Bank_2, 
                        string Bankbezeichnung_Bank_2, 
                        string SWIFT_BIC_Bank_2, 
                        string SEPA_Mandat_Bank_2, 
                        string IBAN_Bank_3, 
                        string Bankbezeichnung_Bank_3, 
                        string SWIFT_BIC_Bank_3, 
                        string SEPA_Mandat_Bank_3, 
                        int Zahlungskondition_SL, 
                        string Mahnkennzeichen, 
                        string Übergabe_Controlling, 
                        int Sortier_SL_1, 
                        string Sortier_SL_1_Name, 
                        string Kurzbezeichnung, 
                        string Bezeichnung, 
                        string Anrede, 
                        string Briefanrede, 
                        string Grußformel, 
                        string Ansprechpartner, 
                        string Kontonotiz, 
                        string Postfach, 
                        string PLZ_Postfach, 
                        string PLZ_Großempfänger, 
                        string Webadresse, 
                        int Mahnkondition_SL, 
                        string Mahnkondition_Bezeichnung, 
                        int Skontotoleranz_SL, 
                        string Skontotoleranz_Bezeichnung, 
                        string Zessionsvermerk, 
                        int Sprachschlüssel, 
                        string Sprach_SL_Bezeichnung, 
                        long _Verr__mit_Kunden___Lieferantenkonto, 
                        string Immer_Avis, 
                        string Einzelüberweisung_je_OP, 
                        long Regulierungskonto, 
                        string Währungsbezeichnung, 
                        string _Kunden_Nr_, 
                        string Ausgabesteuerung, 
                        string Kontierhilfe, 
                        int Kontierhilfe_SL, 
                        string Buchungstext, 
                        string _Kst__1_Pflicht, 
                        string _Kst__2_Pflicht, 
                        decimal Kreditlimit, 
                        decimal Versichertes_Kreditlimit, 
                        string _Versicherung__Name_, 
                        string _Vers__Nr_, 
                        string Mischkonto, 
                        string Diverses_Konto, 
                        string _Verbandsnr_, 
                        string _Verband__Name_, 
                        string _Mitgliedsnr_, 
                        string Neuanlage_am, 
                        string Zuletzt_bearbeitet_von, 
                        string Kontohinweis, 
                        string Kontohinweistext, 
                        string Freies_Feld_1, 
                        string Freies_Feld_2, 
                        string Freies_Feld_3, 
                        string Freies_Feld_4, 
                        string Freies_Feld_5, 
                        string Freies_Feld_6, 
                        string Freies_Feld_7, 
                        string Freies_Feld_8, 
                        string Freies_Feld_9, 
                        string Freies_Feld_10, 
                        string Letzte_Rechnung, 
                        string Telefax, 
                        string Zahlungskondition_Bezeichnung, 
                        int Sortier_SL_2, 
                        string Sortier_SL_2_Name, 
                        int Sortier_SL_3, 
                        string Sortier_SL_3_Name, 
                        string AZV_Zahlungsart, 
                        string AZV_SWIFT_BIC, 
                        string AZV_Kontonummer, 
                        string AZV_Konto_ist_IBAN, 
                        string AZV_Bankname_1, 
                        string AZV_Bankname_2, 
                        string AZV_Straße, 
                        string AZV_Land, 
                        string AZV_PLZ, 
                        string AZV_Ort, 
                        string _AZV_ISO_Ländercode_Bank, 
                        string _AZV_ISO_Ländercode_Empfänger, 
                        string AZV_Entgeltregelung, 
                        string AZV_Weisungsschlüssel_1, 
                        string AZV_Weisungsschlüssel_2, 
                        string AZV_Weisungsschlüssel_3, 
                        string AZV_Weisungsschlüssel_4, 
                        string AZV_Ordervermerk, 
                        string _AZV_Bankcode_Typ, 
                        string _AZV_Bankcode_Bezeichnung, 
                        string _AZV_Routing_Nummer, 
                        string AZV_Zusatztext) {
                BrowserDataTableRow rowBrowserDataTableRow = ((BrowserDataTableRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        Kontonummer,
                        Letzte_Änderung_am,
                        Vorname,
                        Nachname,
                        Adresszeile_3,
                        Branche,
                        Straße,
                        Land,
                        PLZ,
                        Ort,
                        Telefon_1,
                        Telefon_2,
                        _E_Mail,
                        Bebucht,
                        Mit_Zusatzadresse,
                        Verdichtungskonto,
                        Saldovortrag,
                        _USt_ID_Nr_,
                        Steuernummer,
                        Währung_SL,
                        Zahlungsart,
                        IBAN_Bank_1,
                        Bankbezeichnung_Bank_1,
                        SWIFT_BIC_Bank_1,
                        SEPA_Mandat_Bank_1,
                        IBAN_Bank_2,
                        Bankbezeichnung_Bank_2,
                        SWIFT_BIC_Bank_2,
                        SEPA_Mandat_Bank_2,
                        IBAN_Bank_3,
                        Bankbezeichnung_Bank_3,
                        SWIFT_BIC_Bank_3,
                        SEPA_Mandat_Bank_3,
                        Zahlungskondition_SL,
                        Mahnkennzeichen,
                        Übergabe_Controlling,
                        Sortier_SL_1,
                        Sortier_SL_1_Name,
                        Kurzbezeichnung,
                        Bezeichnung,
                        Anrede,
                        Briefanrede,
                        Grußformel,
                        Ansprechpartner,
                        Kontonotiz,
                        Postfach,
                        PLZ_Postfach,
                        PLZ_Großempfänger,
                        Webadresse,
                        Mahnkondition_SL,
                        Mahnkondition_Bezeichnung,
                        Skontotoleranz_SL,
                        Skontotoleranz_Bezeichnung,
                        Zessionsvermerk,
                        Sprachschlüssel,
                        Sprach_SL_Bezeichnung,
                        _Verr__mit_Kunden___Lieferantenkonto,
                        Immer_Avis,
                        Einzelüberweisung_je_OP,
                        Regulierungskonto,
                        Währungsbezeichnung,
                        _Kunden_Nr_,
                        Ausgabesteuerung,
                        Kontierhilfe,
                        Kontierhilfe_SL,
                        Buchungstext,
                        _Kst__1_Pflicht,
                        _Kst__2_Pflicht,
                        Kreditlimit,
                        Versichertes_Kreditlimit,
                        _Versicherung__Name_,
                        _Vers__Nr_,
                        Mischkonto,
                        Diverses_Konto,
                        _Verbandsnr_,
                        _Verband__Name_,
                        _Mitgliedsnr_,
                        Neuanlage_am,
                        Zuletzt_bearbeitet_von,
                        Kontohinweis,
                        Kontohinweistext,
                        Freies_Feld_1,
                        Freies_Feld_2,
                        Freies_Feld_3,
                        Freies_Feld_4,
                        Freies_Feld_5,
                        Freies_Feld_6,
                        Freies_Feld_7,
                        Freies_Feld_8,
                        Freies_Feld_9,
                        Freies_Feld_10,
                        Letzte_Rechnung,
                        Telefax,
                        Zahlungskondition_Bezeichnung,
                        Sortier_SL_2,
                        Sortier_SL_2_Name,
                        Sortier_SL_3,
                        Sortier_SL_3_Name,
                        AZV_Zahlungsart,
                        AZV_SWIFT_BIC,
                        AZV_Kontonummer,
                        AZV_Konto_ist_IBAN,
                        AZV_Bankname_1,
                        AZV_Bankname_2,
                        AZV_Straße,
                        AZV_Land,
                        AZV_PLZ,
                        AZV_Ort,
                        _AZV_ISO_Ländercode_Bank,
                        _AZV_ISO_Ländercode_Empfänger,
                        AZV_Entgeltregelung,
                        AZV_Weisungsschlüssel_1,
                        AZV_Weisungsschlüssel_2,
                        AZV_Weisungsschlüssel_3,
                        AZV_Weisungsschlüssel_4,
                        AZV_Ordervermerk,
                        _AZV_Bankcode_Typ,
                        _AZV_Bankcode_Bezeichnung,
                        _AZV_Routing_Nummer,
                        AZV_Zusatztext};
                rowBrowserDataTableRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowBrowserDataTableRow);
                return rowBrowserDataTableRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                BrowserDataTableDataTable cln = ((BrowserDataTableDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new BrowserDataTableDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnKontonummer = base.Columns["Kontonummer"];
                this.columnLetzte_Änderung_am = base.Columns["Letzte Änderung am"];
                this.columnVorname = base.Columns["Vorname"];
                this.columnNachname = base.Columns["Nachname"];
                this.columnAdresszeile_3 = base.Columns["Adresszeile 3"];
                this.columnBranche = base.Columns["Branche"];
                this.columnStraße = base.Columns["Straße"];
                this.columnLand = base.Columns["Land"];
                this.columnPLZ = base.Columns["PLZ"];
                this.columnOrt = base.Columns["Ort"];
                this.columnTelefon_1 = base.Columns["Telefon 1"];
                this.columnTelefon_2 = base.Columns["Telefon 2"];
                this._columnE_Mail = base.Columns["E-Mail"];
                this.columnBebucht = base.Columns["Bebucht"];
                this.columnMit_Zusatzadresse = base.Columns["Mit Zusatzadresse"];
                this.columnVerdichtungskonto = base.Columns["Verdichtungskonto"];
                this.columnSaldovortrag = base.Columns["Saldovortrag"];
                this._columnUSt_ID_Nr_ = base.Columns["USt-ID Nr."];
                this.columnSteuernummer = base.Columns["Steuernummer"];
                this.columnWährung_SL = base.Columns["Währung SL"];
                this.columnZahlungsart = base.Columns["Zahlungsart"];
                this.columnIBAN_Bank_1 = base.Columns["IBAN Bank 1"];
                this.columnBankbezeichnung_Bank_1 = base.Columns["Bankbezeichnung Bank 1"];
                this.columnSWIFT_BIC_Bank_1 = base.Columns["SWIFT BIC Bank 1"];
                this.columnSEPA_Mandat_Bank_1 = base.Columns["SEPA Mandat Bank 1"];
                this.columnIBAN_Bank_2 = base.Columns["IBAN Bank 2"];
                this.columnBankbezeichnung_Bank_2 = base.Columns["Bankbezeichnung Bank 2"];
                this.columnSWIFT_BIC_Bank_2 = base.Columns["SWIFT BIC Bank 2"];
                this.columnSEPA_Mandat_Bank_2 = base.Columns["SEPA Mandat Bank 2"];
                this.columnIBAN_Bank_3 = base.Columns["IBAN Bank 3"];
                this.columnBankbezeichnung_Bank_3 = base.Columns["Bankbezeichnung Bank 3"];
                this.columnSWIFT_BIC_Bank_3 = base.Columns["SWIFT BIC Bank 3"];
                this.columnSEPA_Mandat_Bank_3 = base.Columns["SEPA Mandat Bank 3"];
                this.columnZahlungskondition_SL = base.Columns["Zahlungskondition SL"];
                this.columnMahnkennzeichen = base.Columns["Mahnkennzeichen"];
                this.columnÜbergabe_Controlling = base.Columns["Übergabe Controlling"];
                this.columnSortier_SL_1 = base.Columns["Sortier SL 1"];
                this.columnSortier_SL_1_Name = base.Columns["Sortier SL 1 Name"];
                this.columnKurzbezeichnung = base.Columns["Kurzbezeichnung"];
                this.columnBezeichnung = base.Columns["Bezeichnung"];
                this.columnAnrede = base.Columns["Anrede"];
                this.columnBriefanrede = base.Columns["Briefanrede"];
                this.columnGrußformel = base.Columns["Grußformel"];
                this.columnAnsprechpartner = base.Columns["Ansprechpartner"];
                this.columnKontonotiz = base.Columns["Kontonotiz"];
                this.columnPostfach = base.Columns["Postfach"];
                this.columnPLZ_Postfach = base.Columns["PLZ Postfach"];
                this.columnPLZ_Großempfänger = base.Columns["PLZ Großempfänger"];
                this.columnWebadresse = base.Columns["Webadresse"];
                this.columnMahnkondition_SL = base.Columns["Mahnkondition SL"];
                this.columnMahnkondition_Bezeichnung = base.Columns["Mahnkondition Bezeichnung"];
                this.columnSkontotoleranz_SL = base.Columns["Skontotoleranz SL"];
                this.columnSkontotoleranz_Bezeichnung = base.Columns["Skontotoleranz Bezeichnung"];
                this.columnZessionsvermerk = base.Columns["Zessionsvermerk"];
                this.columnSprachschlüssel = base.Columns["Sprachschlüssel"];
                this.columnSprach_SL_Bezeichnung = base.Columns["Sprach SL Bezeichnung"];
                this._columnVerr__mit_Kunden___Lieferantenkonto = base.Columns["Verr. mit Kunden / Lieferantenkonto"];
                this.columnImmer_Avis = base.Columns["Immer Avis"];
                this.columnEinzelüberweisung_je_OP = base.Columns["Einzelüberweisung je OP"];
                this.columnRegulierungskonto = base.Columns["Regulierungskonto"];
                this.columnWährungsbezeichnung = base.Columns["Währungsbezeichnung"];
                this._columnKunden_Nr_ = base.Columns["Kunden Nr."];
                this.columnAusgabesteuerung = base.Columns["Ausgabesteuerung"];
                this.columnKontierhilfe = base.Columns["Kontierhilfe"];
                this.columnKontierhilfe_SL = base.Columns["Kontierhilfe SL"];
                this.columnBuchungstext = base.Columns["Buchungstext"];
                this._columnKst__1_Pflicht = base.Columns["Kst. 1 Pflicht"];
                this._columnKst__2_Pflicht = base.Columns["Kst. 2 Pflicht"];
                this.columnKreditlimit = base.Columns["Kreditlimit"];
                this.columnVersichertes_Kreditlimit = base.Columns["Versichertes Kreditlimit"];
                this._columnVersicherung__Name_ = base.Columns["Versicherung (Name)"];
                this._columnVers__Nr_ = base.Columns["Vers. Nr."];
                this.columnMischkonto = base.Columns["Mischkonto"];
                this.columnDiverses_Konto = base.Columns["Diverses Konto"];
                this._columnVerbandsnr_ = base.Columns["Verbandsnr."];
                this._columnVerband__Name_ = base.Columns["Verband (Name)"];
                this._columnMitgliedsnr_ = base.Columns["Mitgliedsnr."];
                this.columnNeuanlage_am = base.Columns["Neuanlage am"];
                this.columnZuletzt_bearbeitet_von = base.Columns["Zuletzt bearbeitet von"];
                this.columnKontohinweis = base.Columns["Kontohinweis"];
                this.columnKontohinweistext = base.Columns["Kontohinweistext"];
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
                this.columnLetzte_Rechnung = base.Columns["Letzte Rechnung"];
                this.columnTelefax = base.Columns["Telefax"];
                this.columnZahlungskondition_Bezeichnung = base.Columns["Zahlungskondition Bezeichnung"];
                this.columnSortier_SL_2 = base.Columns["Sortier SL 2"];
                this.columnSortier_SL_2_Name = base.Columns["Sortier SL 2 Name"];
                this.columnSortier_SL_3 = base.Columns["Sortier SL 3"];
                this.columnSortier_SL_3_Name = base.Columns["Sortier SL 3 Name"];
                this.columnAZV_Zahlungsart = base.Columns["AZV Zahlungsart"];
                this.columnAZV_SWIFT_BIC = base.Columns["AZV SWIFT BIC"];
                this.columnAZV_Kontonummer = base.Columns["AZV Kontonummer"];
                this.columnAZV_Konto_ist_IBAN = base.Columns["AZV Konto ist IBAN"];
                this.columnAZV_Bankname_1 = base.Columns["AZV Bankname 1"];
                this.columnAZV_Bankname_2 = base.Columns["AZV Bankname 2"];
                this.columnAZV_Straße = base.Columns["AZV Straße Bank"];
                this.columnAZV_Land = base.Columns["AZV Land Bank"];
                this.columnAZV_PLZ = base.Columns["AZV PLZ Bank"];
                this.columnAZV_Ort = base.Columns["AZV Ort Bank"];
                this._columnAZV_ISO_Ländercode_Bank = base.Columns["AZV ISO-Ländercode Bank"];
                this._columnAZV_ISO_Ländercode_Empfänger = base.Columns["AZV ISO-Ländercode Empfänger"];
                this.columnAZV_Entgeltregelung = base.Columns["AZV Entgeltregelung"];
                this.columnAZV_Weisungsschlüssel_1 = base.Columns["AZV Weisungsschlüssel 1"];
                this.columnAZV_Weisungsschlüssel_2 = base.Columns["AZV Weisungsschlüssel 2"];
                this.columnAZV_Weisungsschlüssel_3 = base.Columns["AZV Weisungsschlüssel 3"];
                this.columnAZV_Weisungsschlüssel_4 = base.Columns["AZV Weisungsschlüssel 4"];
                this.columnAZV_Ordervermerk = base.Columns["AZV Ordervermerk"];
                this._columnAZV_Bankcode_Typ = base.Columns["AZV Bankcode-Typ"];
                this._columnAZV_Bankcode_Bezeichnung = base.Columns["AZV Bankcode-Bezeichnung"];
                this._columnAZV_Routing_Nummer = base.Columns["AZV Routing-Nummer"];
                this.columnAZV_Zusatztext = base.Columns["AZV Weisungszusatz"];
            }
        }
    }
}
