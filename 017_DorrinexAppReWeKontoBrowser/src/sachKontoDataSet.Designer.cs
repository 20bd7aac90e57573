// sachKontoDataSet is in no file of the commit; written in the style of BrowserControlDataSet from the
// 68 field names of SachKontoControl's grid (table "SachKontoDataTable", Kontonummer as Int64).
namespace Dorrinex.App.ReWe.KontoBrowser {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("sachKontoDataSet")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class sachKontoDataSet : global::System.Data.DataSet {
        
        private SachKontoDataTableDataTable tableSachKontoDataTable;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public sachKontoDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SachKontoDataTableDataTable SachKontoDataTable {
            get {
                return this.tableSachKontoDataTable;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass() {
            this.DataSetName = "sachKontoDataSet";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/sachKontoDataSet.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableSachKontoDataTable = new SachKontoDataTableDataTable();
            base.Tables.Add(this.tableSachKontoDataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            sachKontoDataSet ds = new sachKontoDataSet();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
            if ((xs.Contains(dsSchema.TargetNamespace) == false)) {
                xs.Add(dsSchema);
            }
            return type;
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public delegate void SachKontoDataTableRowChangeEventHandler(object sender, SachKontoDataTableRowChangeEvent e);
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class SachKontoDataTableDataTable : global::System.Data.TypedTableBase<SachKontoDataTableRow> {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public SachKontoDataTableDataTable() {
                this.TableName = "SachKontoDataTable";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event SachKontoDataTableRowChangeEventHandler SachKontoDataTableRowChanging;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event SachKontoDataTableRowChangeEventHandler SachKontoDataTableRowChanged;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event SachKontoDataTableRowChangeEventHandler SachKontoDataTableRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                sachKontoDataSet ds = new sachKontoDataSet();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "SachKontoDataTableDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if ((xs.Contains(dsSchema.TargetNamespace) == false)) {
                    xs.Add(dsSchema);
                }
                return type;
            }
            
            private global::System.Data.DataColumn columnKontonummer;
            
            private global::System.Data.DataColumn columnBebucht;
            
            private global::System.Data.DataColumn columnKurzbezeichnung;
            
            private global::System.Data.DataColumn columnBezeichnung;
            
            private global::System.Data.DataColumn columnIndividuelle_Bezeichnung;
            
            private global::System.Data.DataColumn columnIndividuelle_Steuerung;
            
            private global::System.Data.DataColumn columnKontenart;
            
            private global::System.Data.DataColumn columnSteuerschlüssel;
            
            private global::System.Data.DataColumn columnSteuerschlüssel_Bezeichnung;
            
            private global::System.Data.DataColumn columnUStVA_Abloch_Kez;
            
            private global::System.Data.DataColumn columnUStVA_Abloch_Kez_Bezeichnung;
            
            private global::System.Data.DataColumn columnUStJE_Abloch_Kez;
            
            private global::System.Data.DataColumn columnUStJE_Abloch_Kez_Bezeichnung;
            
            private global::System.Data.DataColumn columnSammelkonto;
            
            private global::System.Data.DataColumn columnWährungskonto;
            
            private global::System.Data.DataColumn columnAutomatikumbuchungen;
            
            private global::System.Data.DataColumn columnAutomatikumbuchungen_von_Steuerbetrag;
            
            private global::System.Data.DataColumn columnMengenkonto;
            
            private global::System.Data.DataColumn columnSteuerkonto_Steuersatz;
            
            private global::System.Data.DataColumn columnSaldovortrag;
            
            private global::System.Data.DataColumn columnSali_Einrechnen_in_Summe_1;
            
            private global::System.Data.DataColumn columnSali_Einrechnen_in_Summe_2;
            
            private global::System.Data.DataColumn columnSali_Einrechnen_in_Summe_3;
            
            private global::System.Data.DataColumn columnSali_Einrechnen_in_Summe_4;
            
            private global::System.Data.DataColumn columnSali_Einrechnen_in_Summe_5;
            
            private global::System.Data.DataColumn columnSali_Vergleich_1;
            
            private global::System.Data.DataColumn columnSali_Vergleich_2;
            
            private global::System.Data.DataColumn columnBuchungstext;
            
            private global::System.Data.DataColumn columnÜbergabe_Controlling;
            
            private global::System.Data.DataColumn columnStammkostenstelle_Kost_1;
            
            private global::System.Data.DataColumn columnKost_1_Pflicht;
            
            private global::System.Data.DataColumn columnStammkostenstelle_Kost_2;
            
            private global::System.Data.DataColumn columnKost_2_Pflicht;
            
            private global::System.Data.DataColumn _column__SL_Umb__Kost_1;
            
            private global::System.Data.DataColumn _column__SL_Umb__Kost_2;
            
            private global::System.Data.DataColumn _columnAuto_Umb___;
            
            private global::System.Data.DataColumn _columnAuto_Umb__Gegenkto_;
            
            private global::System.Data.DataColumn _columnAuto_Umb__Steuerkorr_;
            
            private global::System.Data.DataColumn columnWährungsschlüssel;
            
            private global::System.Data.DataColumn columnWährung;
            
            private global::System.Data.DataColumn columnMit_Unterkonten;
            
            private global::System.Data.DataColumn columnMengen_SL;
            
            private global::System.Data.DataColumn columnBezeichnung_Menge;
            
            private global::System.Data.DataColumn columnDispositionsrahmen;
            
            private global::System.Data.DataColumn columnFremdbezeichnung;
            
            private global::System.Data.DataColumn _columnUSt_ID_Nr_;
            
            private global::System.Data.DataColumn columnJahresplanzahl;
            
            private global::System.Data.DataColumn columnPlanzahl_Periode_1;
            
            private global::System.Data.DataColumn columnPlanzahl_Periode_2;
            
            private global::System.Data.DataColumn columnPlanzahl_Periode_3;
            
            private global::System.Data.DataColumn columnPlanzahl_Periode_4;
            
            private global::System.Data.DataColumn columnPlanzahl_Periode_5;
            
            private global::System.Data.DataColumn columnPlanzahl_Periode_6;
            
            private global::System.Data.DataColumn columnPlanzahl_Periode_7;
            
            private global::System.Data.DataColumn columnPlanzahl_Periode_8;
            
            private global::System.Data.DataColumn columnPlanzahl_Periode_9;
            
            private global::System.Data.DataColumn columnPlanzahl_Periode_10;
            
            private global::System.Data.DataColumn columnPlanzahl_Periode_11;
            
            private global::System.Data.DataColumn columnPlanzahl_Periode_12;
            
            private global::System.Data.DataColumn columnNeuanlage_am;
            
            private global::System.Data.DataColumn columnZuletzt_bearbeitet_von;
            
            private global::System.Data.DataColumn columnLetzte_Änderung_am;
            
            private global::System.Data.DataColumn columnVersion;
            
            private global::System.Data.DataColumn columnKontohinweis;
            
            private global::System.Data.DataColumn columnKontohinweistext;
            
            private global::System.Data.DataColumn columnBilanzierungsrichtlinie;
            
            private global::System.Data.DataColumn columnBarcode_erzwingen;
            
            private global::System.Data.DataColumn columnTaxonomie;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                SachKontoDataTableDataTable cln = ((SachKontoDataTableDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new SachKontoDataTableDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnKontonummer = base.Columns["Kontonummer"];
                this.columnBebucht = base.Columns["Bebucht"];
                this.columnKurzbezeichnung = base.Columns["Kurzbezeichnung"];
                this.columnBezeichnung = base.Columns["Bezeichnung"];
                this.columnIndividuelle_Bezeichnung = base.Columns["Individuelle Bezeichnung"];
                this.columnIndividuelle_Steuerung = base.Columns["Individuelle Steuerung"];
                this.columnKontenart = base.Columns["Kontenart"];
                this.columnSteuerschlüssel = base.Columns["Steuerschlüssel"];
                this.columnSteuerschlüssel_Bezeichnung = base.Columns["Steuerschlüssel Bezeichnung"];
                this.columnUStVA_Abloch_Kez = base.Columns["UStVA Abloch Kez"];
                this.columnUStVA_Abloch_Kez_Bezeichnung = base.Columns["UStVA Abloch Kez Bezeichnung"];
                this.columnUStJE_Abloch_Kez = base.Columns["UStJE Abloch Kez"];
                this.columnUStJE_Abloch_Kez_Bezeichnung = base.Columns["UStJE Abloch Kez Bezeichnung"];
                this.columnSammelkonto = base.Columns["Sammelkonto"];
                this.columnWährungskonto = base.Columns["Währungskonto"];
                this.columnAutomatikumbuchungen = base.Columns["Automatikumbuchungen"];
                this.columnAutomatikumbuchungen_von_Steuerbetrag = base.Columns["Automatikumbuchungen von Steuerbetrag"];
                this.columnMengenkonto = base.Columns["Mengenkonto"];
                this.columnSteuerkonto_Steuersatz = base.Columns["Steuerkonto Steuersatz"];
                this.columnSaldovortrag = base.Columns["Saldovortrag"];
                this.columnSali_Einrechnen_in_Summe_1 = base.Columns["Sali Einrechnen in Summe 1"];
                this.columnSali_Einrechnen_in_Summe_2 = base.Columns["Sali Einrechnen in Summe 2"];
                this.columnSali_Einrechnen_in_Summe_3 = base.Columns["Sali Einrechnen in Summe 3"];
                this.columnSali_Einrechnen_in_Summe_4 = base.Columns["Sali Einrechnen in Summe 4"];
                this.columnSali_Einrechnen_in_Summe_5 = base.Columns["Sali Einrechnen in Summe 5"];
                this.columnSali_Vergleich_1 = base.Columns["Sali Vergleich 1"];
                this.columnSali_Vergleich_2 = base.Columns["Sali Vergleich 2"];
                this.columnBuchungstext = base.Columns["Buchungstext"];
                this.columnÜbergabe_Controlling = base.Columns["Übergabe Controlling"];
                this.columnStammkostenstelle_Kost_1 = base.Columns["Stammkostenstelle Kost 1"];
                this.columnKost_1_Pflicht = base.Columns["Kost 1 Pflicht"];
                this.columnStammkostenstelle_Kost_2 = base.Columns["Stammkostenstelle Kost 2"];
                this.columnKost_2_Pflicht = base.Columns["Kost 2 Pflicht"];
                this._column__SL_Umb__Kost_1 = base.Columns["% SL Umb. Kost 1"];
                this._column__SL_Umb__Kost_2 = base.Columns["% SL Umb. Kost 2"];
                this._columnAuto_Umb___ = base.Columns["Auto Umb. %"];
                this._columnAuto_Umb__Gegenkto_ = base.Columns["Auto Umb. Gegenkto."];
                this._columnAuto_Umb__Steuerkorr_ = base.Columns["Auto Umb. Steuerkorr."];
                this.columnWährungsschlüssel = base.Columns["Währungsschlüssel"];
                this.columnWährung = base.Columns["Währung"];
                this.columnMit_Unterkonten = base.Columns["Mit Unterkonten"];
                this.columnMengen_SL = base.Columns["Mengen SL"];
                this.columnBezeichnung_Menge = base.Columns["Bezeichnung Menge"];
                this.columnDispositionsrahmen = base.Columns["Dispositionsrahmen"];
                this.columnFremdbezeichnung = base.Columns["Fremdbezeichnung"];
                this._columnUSt_ID_Nr_ = base.Columns["USt-ID Nr."];
                this.columnJahresplanzahl = base.Columns["Jahresplanzahl"];
                this.columnPlanzahl_Periode_1 = base.Columns["Planzahl Periode 1"];
                this.columnPlanzahl_Periode_2 = base.Columns["Planzahl Periode 2"];
                this.columnPlanzahl_Periode_3 = base.Columns["Planzahl Periode 3"];
                this.columnPlanzahl_Periode_4 = base.Columns["Planzahl Periode 4"];
                this.columnPlanzahl_Periode_5 = base.Columns["Planzahl Periode 5"];
                this.columnPlanzahl_Periode_6 = base.Columns["Planzahl Periode 6"];
                this.columnPlanzahl_Periode_7 = base.Columns["Planzahl Periode 7"];
                this.columnPlanzahl_Periode_8 = base.Columns["Planzahl Periode 8"];
                this.columnPlanzahl_Periode_9 = base.Columns["Planzahl Periode 9"];
                this.columnPlanzahl_Periode_10 = base.Columns["Planzahl Periode 10"];
                this.columnPlanzahl_Periode_11 = base.Columns["Planzahl Periode 11"];
                this.columnPlanzahl_Periode_12 = base.Columns["Planzahl Periode 12"];
                this.columnNeuanlage_am = base.Columns["Neuanlage am"];
                this.columnZuletzt_bearbeitet_von = base.Columns["Zuletzt bearbeitet von"];
                this.columnLetzte_Änderung_am = base.Columns["Letzte Änderung am"];
                this.columnVersion = base.Columns["Version"];
                this.columnKontohinweis = base.Columns["Kontohinweis"];
                this.columnKontohinweistext = base.Columns["Kontohinweistext"];
                this.columnBilanzierungsrichtlinie = base.Columns["Bilanzierungsrichtlinie"];
                this.columnBarcode_erzwingen = base.Columns["Barcode erzwingen"];
                this.columnTaxonomie = base.Columns["Taxonomie"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnKontonummer = new global::System.Data.DataColumn("Kontonummer", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKontonummer);
                this.columnBebucht = new global::System.Data.DataColumn("Bebucht", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBebucht);
                this.columnKurzbezeichnung = new global::System.Data.DataColumn("Kurzbezeichnung", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKurzbezeichnung);
                this.columnBezeichnung = new global::System.Data.DataColumn("Bezeichnung", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBezeichnung);
                this.columnIndividuelle_Bezeichnung = new global::System.Data.DataColumn("Individuelle Bezeichnung", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIndividuelle_Bezeichnung);
                this.columnIndividuelle_Steuerung = new global::System.Data.DataColumn("Individuelle Steuerung", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIndividuelle_Steuerung);
                this.columnKontenart = new global::System.Data.DataColumn("Kontenart", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKontenart);
                this.columnSteuerschlüssel = new global::System.Data.DataColumn("Steuerschlüssel", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSteuerschlüssel);
                this.columnSteuerschlüssel_Bezeichnung = new global::System.Data.DataColumn("Steuerschlüssel Bezeichnung", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSteuerschlüssel_Bezeichnung);
                this.columnUStVA_Abloch_Kez = new global::System.Data.DataColumn("UStVA Abloch Kez", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUStVA_Abloch_Kez);
                this.columnUStVA_Abloch_Kez_Bezeichnung = new global::System.Data.DataColumn("UStVA Abloch Kez Bezeichnung", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUStVA_Abloch_Kez_Bezeichnung);
                this.columnUStJE_Abloch_Kez = new global::System.Data.DataColumn("UStJE Abloch Kez", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUStJE_Abloch_Kez);
                this.columnUStJE_Abloch_Kez_Bezeichnung = new global::System.Data.DataColumn("UStJE Abloch Kez Bezeichnung", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUStJE_Abloch_Kez_Bezeichnung);
                this.columnSammelkonto = new global::System.Data.DataColumn("Sammelkonto", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSammelkonto);
                this.columnWährungskonto = new global::System.Data.DataColumn("Währungskonto", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWährungskonto);
                this.columnAutomatikumbuchungen = new global::System.Data.DataColumn("Automatikumbuchungen", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAutomatikumbuchungen);
                this.columnAutomatikumbuchungen_von_Steuerbetrag = new global::System.Data.DataColumn("Automatikumbuchungen von Steuerbetrag", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAutomatikumbuchungen_von_Steuerbetrag);
                this.columnMengenkonto = new global::System.Data.DataColumn("Mengenkonto", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMengenkonto);
                this.columnSteuerkonto_Steuersatz = new global::System.Data.DataColumn("Steuerkonto Steuersatz", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSteuerkonto_Steuersatz);
                this.columnSaldovortrag = new global::System.Data.DataColumn("Saldovortrag", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSaldovortrag);
                this.columnSali_Einrechnen_in_Summe_1 = new global::System.Data.DataColumn("Sali Einrechnen in Summe 1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSali_Einrechnen_in_Summe_1);
                this.columnSali_Einrechnen_in_Summe_2 = new global::System.Data.DataColumn("Sali Einrechnen in Summe 2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSali_Einrechnen_in_Summe_2);
                this.columnSali_Einrechnen_in_Summe_3 = new global::System.Data.DataColumn("Sali Einrechnen in Summe 3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSali_Einrechnen_in_Summe_3);
                this.columnSali_Einrechnen_in_Summe_4 = new global::System.Data.DataColumn("Sali Einrechnen in Summe 4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSali_Einrechnen_in_Summe_4);
                this.columnSali_Einrechnen_in_Summe_5 = new global::System.Data.DataColumn("Sali Einrechnen in Summe 5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSali_Einrechnen_in_Summe_5);
                this.columnSali_Vergleich_1 = new global::System.Data.DataColumn("Sali Vergleich 1", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSali_Vergleich_1);
                this.columnSali_Vergleich_2 = new global::System.Data.DataColumn("Sali Vergleich 2", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSali_Vergleich_2);
                this.columnBuchungstext = new global::System.Data.DataColumn("Buchungstext", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBuchungstext);
                this.columnÜbergabe_Controlling = new global::System.Data.DataColumn("Übergabe Controlling", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnÜbergabe_Controlling);
                this.columnStammkostenstelle_Kost_1 = new global::System.Data.DataColumn("Stammkostenstelle Kost 1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStammkostenstelle_Kost_1);
                this.columnKost_1_Pflicht = new global::System.Data.DataColumn("Kost 1 Pflicht", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKost_1_Pflicht);
                this.columnStammkostenstelle_Kost_2 = new global::System.Data.DataColumn("Stammkostenstelle Kost 2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStammkostenstelle_Kost_2);
                this.columnKost_2_Pflicht = new global::System.Data.DataColumn("Kost 2 Pflicht", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKost_2_Pflicht);
                this._column__SL_Umb__Kost_1 = new global::System.Data.DataColumn("% SL Umb. Kost 1", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this._column__SL_Umb__Kost_1);
                this._column__SL_Umb__Kost_2 = new global::System.Data.DataColumn("% SL Umb. Kost 2", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this._column__SL_Umb__Kost_2);
                this._columnAuto_Umb___ = new global::System.Data.DataColumn("Auto Umb. %", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this._columnAuto_Umb___);
                this._columnAuto_Umb__Gegenkto_ = new global::System.Data.DataColumn("Auto Umb. Gegenkto.", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this._columnAuto_Umb__Gegenkto_);
                this._columnAuto_Umb__Steuerkorr_ = new global::System.Data.DataColumn("Auto Umb. Steuerkorr.", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this._columnAuto_Umb__Steuerkorr_);
                this.columnWährungsschlüssel = new global::System.Data.DataColumn("Währungsschlüssel", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWährungsschlüssel);
                this.columnWährung = new global::System.Data.DataColumn("Währung", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWährung);
                this.columnMit_Unterkonten = new global::System.Data.DataColumn("Mit Unterkonten", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMit_Unterkonten);
                this.columnMengen_SL = new global::System.Data.DataColumn("Mengen SL", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMengen_SL);
                this.columnBezeichnung_Menge = new global::System.Data.DataColumn("Bezeichnung Menge", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBezeichnung_Menge);
                this.columnDispositionsrahmen = new global::System.Data.DataColumn("Dispositionsrahmen", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDispositionsrahmen);
                this.columnFremdbezeichnung = new global::System.Data.DataColumn("Fremdbezeichnung", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFremdbezeichnung);
                this._columnUSt_ID_Nr_ = new global::System.Data.DataColumn("USt-ID Nr.", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this._columnUSt_ID_Nr_);
                this.columnJahresplanzahl = new global::System.Data.DataColumn("Jahresplanzahl", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnJahresplanzahl);
                this.columnPlanzahl_Periode_1 = new global::System.Data.DataColumn("Planzahl Periode 1", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPlanzahl_Periode_1);
                this.columnPlanzahl_Periode_2 = new global::System.Data.DataColumn("Planzahl Periode 2", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPlanzahl_Periode_2);
                this.columnPlanzahl_Periode_3 = new global::System.Data.DataColumn("Planzahl Periode 3", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPlanzahl_Periode_3);
                this.columnPlanzahl_Periode_4 = new global::System.Data.DataColumn("Planzahl Periode 4", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPlanzahl_Periode_4);
                this.columnPlanzahl_Periode_5 = new global::System.Data.DataColumn("Planzahl Periode 5", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPlanzahl_Periode_5);
                this.columnPlanzahl_Periode_6 = new global::System.Data.DataColumn("Planzahl Periode 6", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPlanzahl_Periode_6);
                this.columnPlanzahl_Periode_7 = new global::System.Data.DataColumn("Planzahl Periode 7", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPlanzahl_Periode_7);
                this.columnPlanzahl_Periode_8 = new global::System.Data.DataColumn("Planzahl Periode 8", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPlanzahl_Periode_8);
                this.columnPlanzahl_Periode_9 = new global::System.Data.DataColumn("Planzahl Periode 9", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPlanzahl_Periode_9);
                this.columnPlanzahl_Periode_10 = new global::System.Data.DataColumn("Planzahl Periode 10", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPlanzahl_Periode_10);
                this.columnPlanzahl_Periode_11 = new global::System.Data.DataColumn("Planzahl Periode 11", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPlanzahl_Periode_11);
                this.columnPlanzahl_Periode_12 = new global::System.Data.DataColumn("Planzahl Periode 12", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPlanzahl_Periode_12);
                this.columnNeuanlage_am = new global::System.Data.DataColumn("Neuanlage am", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNeuanlage_am);
                this.columnZuletzt_bearbeitet_von = new global::System.Data.DataColumn("Zuletzt bearbeitet von", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZuletzt_bearbeitet_von);
                this.columnLetzte_Änderung_am = new global::System.Data.DataColumn("Letzte Änderung am", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLetzte_Änderung_am);
                this.columnVersion = new global::System.Data.DataColumn("Version", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVersion);
                this.columnKontohinweis = new global::System.Data.DataColumn("Kontohinweis", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKontohinweis);
                this.columnKontohinweistext = new global::System.Data.DataColumn("Kontohinweistext", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKontohinweistext);
                this.columnBilanzierungsrichtlinie = new global::System.Data.DataColumn("Bilanzierungsrichtlinie", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBilanzierungsrichtlinie);
                this.columnBarcode_erzwingen = new global::System.Data.DataColumn("Barcode erzwingen", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBarcode_erzwingen);
                this.columnTaxonomie = new global::System.Data.DataColumn("Taxonomie", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaxonomie);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SachKontoDataTableRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(SachKontoDataTableRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.SachKontoDataTableRowChanged != null)) {
                    this.SachKontoDataTableRowChanged(this, new SachKontoDataTableRowChangeEvent(((SachKontoDataTableRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.SachKontoDataTableRowChanging != null)) {
                    this.SachKontoDataTableRowChanging(this, new SachKontoDataTableRowChangeEvent(((SachKontoDataTableRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.SachKontoDataTableRowDeleted != null)) {
                    this.SachKontoDataTableRowDeleted(this, new SachKontoDataTableRowChangeEvent(((SachKontoDataTableRow)(e.Row)), e.Action));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class SachKontoDataTableRow : global::System.Data.DataRow {
            
            private SachKontoDataTableDataTable tableSachKontoDataTable;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal SachKontoDataTableRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSachKontoDataTable = ((SachKontoDataTableDataTable)(this.Table));
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public class SachKontoDataTableRowChangeEvent : global::System.EventArgs {
            
            private SachKontoDataTableRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public SachKontoDataTableRowChangeEvent(SachKontoDataTableRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public SachKontoDataTableRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}
