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
        public partial class KontenSaldenDataTable : global::System.Data.TypedTableBase<KontenSaldenRow> {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnKontonummer = new global::System.Data.DataColumn("Kontonummer", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKontonummer);
                this.columnKurzbezeichnung = new global::System.Data.DataColumn("Kurzbezeichnung", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKurzbezeichnung);
                this.columnLangbezeichnung = new global::System.Data.DataColumn("Langbezeichnung", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLangbezeichnung);
                this.columnVerdichtungskonto = new global::System.Data.DataColumn("Verdichtungskonto", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVerdichtungskonto);
                this.columnSortierschlüssel_1 = new global::System.Data.DataColumn("Sortierschlüssel 1", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSortierschlüssel_1);
                this.columnSortierschlüssel_2 = new global::System.Data.DataColumn("Sortierschlüssel 2", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSortierschlüssel_2);
                this.columnSortierschlüssel_3 = new global::System.Data.DataColumn("Sortierschlüssel 3", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSortierschlüssel_3);
                this._columnAkt__Buchungsmonat = new global::System.Data.DataColumn("Akt. Buchungsmonat", typeof(int), null, global::System.Data.MappingType.Element);
                this._columnAkt__Buchungsmonat.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnAkt__Buchungsmonat");
                this._columnAkt__Buchungsmonat.ExtendedProperties.Add("Generator_UserColumnName", "Akt. Buchungsmonat");
                base.Columns.Add(this._columnAkt__Buchungsmonat);
                this.columnAnfangsbestand = new global::System.Data.DataColumn("Anfangsbestand", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAnfangsbestand);
                this._columnSoll_Umsatz_1 = new global::System.Data.DataColumn("Soll-Umsatz 1", typeof(double), null, global::System.Data.MappingType.Element);
                this._columnSoll_Umsatz_1.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnSoll_Umsatz_1");
                this._columnSoll_Umsatz_1.ExtendedProperties.Add("Generator_UserColumnName", "Soll-Umsatz 1");
                base.Columns.Add(this._columnSoll_Umsatz_1);
                this._columnHaben_Umsatz_1 = new global::System.Data.DataColumn("Haben-Umsatz 1", typeof(double), null, global::System.Data.MappingType.Element);
                this._columnHaben_Umsatz_1.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnHaben_Umsatz_1");
                this._columnHaben_Umsatz_1.ExtendedProperties.Add("Generator_UserColumnName", "Haben-Umsatz 1");
                base.Columns.Add(this._columnHaben_Umsatz_1);
                this._columnSoll_Umsatz_2 = new global::System.Data.DataColumn("Soll-Umsatz 2", typeof(double), null, global::System.Data.MappingType.Element);
                this._columnSoll_Umsatz_2.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnSoll_Umsatz_2");
                this._columnSoll_Umsatz_2.ExtendedProperties.Add("Generator_UserColumnName", "Soll-Umsatz 2");
                base.Columns.Add(this._columnSoll_Umsatz_2);
                this._columnHaben_Umsatz_2 = new global::System.Data.DataColumn("Haben-Umsatz 2", typeof(double), null, global::System.Data.MappingType.Element);
                this._columnHaben_Umsatz_2.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnHaben_Umsatz_2");
                this._columnHaben_Umsatz_2.ExtendedProperties.Add("Generator_UserColumnName", "Haben-Umsatz 2");
                base.Columns.Add(this._columnHaben_Umsatz_2);
                this._columnSoll_Umsatz_3 = new global::System.Data.DataColumn("Soll-Umsatz 3", typeof(double), null, global::System.Data.MappingType.Element);
                this._columnSoll_Umsatz_3.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnSoll_Umsatz_3");
                this._columnSoll_Umsatz_3.ExtendedProperties.Add("Generator_UserColumnName", "Soll-Umsatz 3");
                base.Columns.Add(this._columnSoll_Umsatz_3);
                this._columnHaben_Umsatz_3 = new global::System.Data.DataColumn("Haben-Umsatz 3", typeof(double), null, global::System.Data.MappingType.Element);
                this._columnHaben_Umsatz_3.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnHaben_Umsatz_3");
                this._columnHaben_Umsatz_3.ExtendedProperties.Add("Generator_UserColumnName", "Haben-Umsatz 3");
                base.Columns.Add(this._columnHaben_Umsatz_3);
                this._columnSoll_Umsatz_4 = new global::System.Data.DataColumn("Soll-Umsatz 4", typeof(double), null, global::System.Data.MappingType.Element);
                this._columnSoll_Umsatz_4.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnSoll_Umsatz_4");
                this._columnSoll_Umsatz_4.ExtendedProperties.Add("Generator_UserColumnName", "Soll-Umsatz 4");
                base.Columns.Add(this._columnSoll_Umsatz_4);
                this._columnHaben_Umsatz_4 = new global::System.Data.DataColumn("Haben-Umsatz 4", typeof(double), null, global::System.Data.MappingType.Element);
                this._columnHaben_Umsatz_4.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnHaben_Umsatz_4");
                this._columnHaben_Umsatz_4.ExtendedProperties.Add("Generator_UserColumnName", "Haben-Umsatz 4");
                base.Columns.Add(this._columnHaben_Umsatz_4);
                this._columnSoll_Umsatz_5 = new global::System.Data.DataColumn("Soll-Umsatz 5", typeof(double), null, global::System.Data.MappingType.Element);
                this._columnSoll_Umsatz_5.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnSoll_Umsatz_5");
                this._columnSoll_Umsatz_5.ExtendedProperties.Add("Generator_UserColumnName", "Soll-Umsatz 5");
                base.Columns.Add(this._columnSoll_Umsatz_5);
                this._columnHaben_Umsatz_5 = new global::System.Data.DataColumn("Haben-Umsatz 5", typeof(double), null, global::System.Data.MappingType.Element);
                this._columnHaben_Umsatz_5.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnHaben_Umsatz_5");
                this._columnHaben_Umsatz_5.ExtendedProperties.Add("Generator_UserColumnName", "Haben-Umsatz 5");
                base.Columns.Add(this._columnHaben_Umsatz_5);
                this._columnSoll_Umsatz_6 = new global::System.Data.DataColumn("Soll-Umsatz 6", typeof(double), null, global::System.Data.MappingType.Element);
                this._columnSoll_Umsatz_6.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnSoll_Umsatz_6");
                this._columnSoll_Umsatz_6.ExtendedProperties.Add("Generator_UserColumnName", "Soll-Umsatz 6");
                base.Columns.Add(this._columnSoll_Umsatz_6);
                this._columnHaben_Umsatz_6 = new global::System.Data.DataColumn("Haben-Umsatz 6", typeof(double), null, global::System.Data.MappingType.Element);
                this._columnHaben_Umsatz_6.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnHaben_Umsatz_6");
                this._columnHaben_Umsatz_6.ExtendedProperties.Add("Generator_UserColumnName", "Haben-Umsatz 6");
                base.Columns.Add(this._columnHaben_Umsatz_6);
                this._columnSoll_Umsatz_7 = new global::System.Data.DataColumn("Soll-Umsatz 7", typeof(double), null, global::System.Data.MappingType.Element);
                this._columnSoll_Umsatz_7.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnSoll_Umsatz_7");
                this._columnSoll_Umsatz_7.ExtendedProperties.Add("Generator_UserColumnName", "Soll-Umsatz 7");
                base.Columns.Add(this._columnSoll_Umsatz_7);
                this._columnHaben_Umsatz_7 = new global::System.Data.DataColumn("Haben-Umsatz 7", typeof(double), null, global::System.Data.MappingType.Element);
                this._columnHaben_Umsatz_7.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnHaben_Umsatz_7");
                this._columnHaben_Umsatz_7.ExtendedProperties.Add("Generator_UserColumnName", "Haben-Umsatz 7");
                base.Columns.Add(this._columnHaben_Umsatz_7);
                this._columnSoll_Umsatz_8 = new global::System.Data.DataColumn("Soll-Umsatz 8", typeof(double), null, global::System.Data.MappingType.Element);
                this._columnSoll_Umsatz_8.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnSoll_Umsatz_8");
                this._columnSoll_Umsatz_8.ExtendedProperties.Add("Generator_UserColumnName", "Soll-Umsatz 8");
                base.Columns.Add(this._columnSoll_Umsatz_8);
                this._columnHaben_Umsatz_8 = new global::System.Data.DataColumn("Haben-Umsatz 8", typeof(double), null, global::System.Data.MappingType.Element);
                this._columnHaben_Umsatz_8.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnHaben_Umsatz_8");
                this._columnHaben_Umsatz_8.ExtendedProperties.Add("Generator_UserColumnName", "Haben-Umsatz 8");
                base.Columns.Add(this._columnHaben_Umsatz_8);
                this._columnSoll_Umsatz_9 = new global::System.Data.DataColumn("Soll-Umsatz 9", typeof(double), null, global::System.Data.MappingType.Element);
                this._columnSoll_Umsatz_9.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnSoll_Umsatz_9");
                this._columnSoll_Umsatz_9.ExtendedProperties.Add("Generator_UserColumnName", "Soll-Umsatz 9");
                base.Columns.Add(this._columnSoll_Umsatz_9);
                this._columnHaben_Umsatz_9 = new global::System.Data.DataColumn("Haben-Umsatz 9", typeof(double), null, global::System.Data.MappingType.Element);
                this._columnHaben_Umsatz_9.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnHaben_Umsatz_9");
                this._columnHaben_Umsatz_9.ExtendedProperties.Add("Generator_UserColumnName", "Haben-Umsatz 9");
                base.Columns.Add(this._columnHaben_Umsatz_9);
                this._columnSoll_Umsatz_10 = new global::System.Data.DataColumn("Soll-Umsatz 10", typeof(double), null, global::System.Data.MappingType.Element);
                this._columnSoll_Umsatz_10.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnSoll_Umsatz_10");
                this._columnSoll_Umsatz_10.ExtendedProperties.Add("Generator_UserColumnName", "Soll-Umsatz 10");
                base.Columns.Add(this._columnSoll_Umsatz_10);
                this._columnHaben_Umsatz_10 = new global::System.Data.DataColumn("Haben-Umsatz 10", typeof(double), null, global::System.Data.MappingType.Element);
                this._columnHaben_Umsatz_10.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnHaben_Umsatz_10");
                this._columnHaben_Umsatz_10.ExtendedProperties.Add("Generator_UserColumnName", "Haben-Umsatz 10");
                base.Columns.Add(this._columnHaben_Umsatz_10);
                this._columnSoll_Umsatz_11 = new global::System.Data.DataColumn("Soll-Umsatz 11", typeof(double), null, global::System.Data.MappingType.Element);
                this._columnSoll_Umsatz_11.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnSoll_Umsatz_11");
                this._columnSoll_Umsatz_11.ExtendedProperties.Add("Generator_UserColumnName", "Soll-Umsatz 11");
                base.Columns.Add(this._columnSoll_Umsatz_11);
                this._columnHaben_Umsatz_11 = new global::System.Data.DataColumn("Haben-Umsatz 11", typeof(double), null, global::System.Data.MappingType.Element);
                this._columnHaben_Umsatz_11.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnHaben_Umsatz_11");
                this._columnHaben_Umsatz_11.ExtendedProperties.Add("Generator_UserColumnName", "Haben-Umsatz 11");
                base.Columns.Add(this._columnHaben_Umsatz_11);
                this._columnSoll_Umsatz_12 = new global::System.Data.DataColumn("Soll-Umsatz 12", typeof(double), null, global::System.Data.MappingType.Element);
                this._columnSoll_Umsatz_12.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnSoll_Umsatz_12");
                this._columnSoll_Umsatz_12.ExtendedProperties.Add("Generator_UserColumnName", "Soll-Umsatz 12");
                base.Columns.Add(this._columnSoll_Umsatz_12);
                this._columnHaben_Umsatz_12 = new global::System.Data.DataColumn("Haben-Umsatz 12", typeof(double), null, global::System.Data.MappingType.Element);
                this._columnHaben_Umsatz_12.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnHaben_Umsatz_12");
                this._columnHaben_Umsatz_12.ExtendedProperties.Add("Generator_UserColumnName", "Haben-Umsatz 12");
                base.Columns.Add(this._columnHaben_Umsatz_12);
                this._columnSoll_Umsatz_13 = new global::System.Data.DataColumn("Soll-Umsatz 13", typeof(double), null, global::System.Data.MappingType.Element);
                this._columnSoll_Umsatz_13.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnSoll_Umsatz_13");
                this._columnSoll_Umsatz_13.ExtendedProperties.Add("Generator_UserColumnName", "Soll-Umsatz 13");
                base.Columns.Add(this._columnSoll_Umsatz_13);
                this._columnHaben_Umsatz_13 = new global::System.Data.DataColumn("Haben-Umsatz 13", typeof(double), null, global::System.Data.MappingType.Element);
                this._columnHaben_Umsatz_13.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnHaben_Umsatz_13");
                this._columnHaben_Umsatz_13.ExtendedProperties.Add("Generator_UserColumnName", "Haben-Umsatz 13");
                base.Columns.Add(this._columnHaben_Umsatz_13);
                this._columnSoll_Umsatz_14 = new global::System.Data.DataColumn("Soll-Umsatz 14", typeof(double), null, global::System.Data.MappingType.Element);
                this._columnSoll_Umsatz_14.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnSoll_Umsatz_14");
                this._columnSoll_Umsatz_14.ExtendedProperties.Add("Generator_UserColumnName", "Soll-Umsatz 14");
                base.Columns.Add(this._columnSoll_Umsatz_14);
                this._columnHaben_Umsatz_14 = new global::System.Data.DataColumn("Haben-Umsatz 14", typeof(double), null, global::System.Data.MappingType.Element);
                this._columnHaben_Umsatz_14.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnHaben_Umsatz_14");
                this._columnHaben_Umsatz_14.ExtendedProperties.Add("Generator_UserColumnName", "Haben-Umsatz 14");
                base.Columns.Add(this._columnHaben_Umsatz_14);
                this._columnSoll_Umsatz_15 = new global::System.Data.DataColumn("Soll-Umsatz 15", typeof(double), null, global::System.Data.MappingType.Element);
                this._columnSoll_Umsatz_15.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnSoll_Umsatz_15");
                this._columnSoll_Umsatz_15.ExtendedProperties.Add("Generator_UserColumnName", "Soll-Umsatz 15");
                base.Columns.Add(this._columnSoll_Umsatz_15);
                this._columnHaben_Umsatz_15 = new global::System.Data.DataColumn("Haben-Umsatz 15", typeof(double), null, global::System.Data.MappingType.Element);
                this._columnHaben_Umsatz_15.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnHaben_Umsatz_15");
                this._columnHaben_Umsatz_15.ExtendedProperties.Add("Generator_UserColumnName", "Haben-Umsatz 15");
                base.Columns.Add(this._columnHaben_Umsatz_15);
                this.columnSaldo_1 = new global::System.Data.DataColumn("Saldo 1", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSaldo_1);
                this.columnSaldo_2 = new global::System.Data.DataColumn("Saldo 2", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSaldo_2);
                this.columnSaldo_3 = new global::System.Data.DataColumn("Saldo 3", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSaldo_3);
                this.columnSaldo_4 = new global::System.Data.DataColumn("Saldo 4", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSaldo_4);
                this.columnSaldo_5 = new global::System.Data.DataColumn("Saldo 5", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSaldo_5);
                this.columnSaldo_6 = new global::System.Data.DataColumn("Saldo 6", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSaldo_6);
                this.columnSaldo_7 = new global::System.Data.DataColumn("Saldo 7", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSaldo_7);
                this.columnSaldo_8 = new global::System.Data.DataColumn("Saldo 8", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSaldo_8);
                this.columnSaldo_9 = new global::System.Data.DataColumn("Saldo 9", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSaldo_9);
                this.columnSaldo_10 = new global::System.Data.DataColumn("Saldo 10", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSaldo_10);
                this.columnSaldo_11 = new global::System.Data.DataColumn("Saldo 11", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSaldo_11);
                this.columnSaldo_12 = new global::System.Data.DataColumn("Saldo 12", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSaldo_12);
                this.columnSaldo_13 = new global::System.Data.DataColumn("Saldo 13", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSaldo_13);
                this.columnSaldo_14 = new global::System.Data.DataColumn("Saldo 14", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSaldo_14);
                this.columnSaldo_15 = new global::System.Data.DataColumn("Saldo 15", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSaldo_15);
                this.columnAktueller_Saldo = new global::System.Data.DataColumn("Aktueller Saldo", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAktueller_Saldo);
                this.columnAktueller_AB = new global::System.Data.DataColumn("Aktueller AB", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAktueller_AB);
                this.columnAktueller_Jahresumsatz_Soll = new global::System.Data.DataColumn("Aktueller Jahresumsatz Soll", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAktueller_Jahresumsatz_Soll);
                this.columnAktueller_Jahresumsatz_Haben = new global::System.Data.DataColumn("Aktueller Jahresumsatz Haben", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAktueller_Jahresumsatz_Haben);
                this.columnWarenumsatz_1 = new global::System.Data.DataColumn("Warenumsatz 1", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWarenumsatz_1);
                this.columnWarenumsatz_2 = new global::System.Data.DataColumn("Warenumsatz 2", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWarenumsatz_2);
                this.columnWarenumsatz_3 = new global::System.Data.DataColumn("Warenumsatz 3", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWarenumsatz_3);
                this.columnWarenumsatz_4 = new global::System.Data.DataColumn("Warenumsatz 4", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWarenumsatz_4);
                this.columnWarenumsatz_5 = new global::System.Data.DataColumn("Warenumsatz 5", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWarenumsatz_5);
                this.columnWarenumsatz_6 = new global::System.Data.DataColumn("Warenumsatz 6", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWarenumsatz_6);
                this.columnWarenumsatz_7 = new global::System.Data.DataColumn("Warenumsatz 7", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWarenumsatz_7);
                this.columnWarenumsatz_8 = new global::System.Data.DataColumn("Warenumsatz 8", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWarenumsatz_8);
                this.columnWarenumsatz_9 = new global::System.Data.DataColumn("Warenumsatz 9", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWarenumsatz_9);
                this.columnWarenumsatz_10 = new global::System.Data.DataColumn("Warenumsatz 10", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWarenumsatz_10);
                this.columnWarenumsatz_11 = new global::System.Data.DataColumn("Warenumsatz 11", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWarenumsatz_11);
                this.columnWarenumsatz_12 = new global::System.Data.DataColumn("Warenumsatz 12", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWarenumsatz_12);
                this.columnWarenumsatz_13 = new global::System.Data.DataColumn("Warenumsatz 13", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWarenumsatz_13);
                this.columnWarenumsatz_14 = new global::System.Data.DataColumn("Warenumsatz 14", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWarenumsatz_14);
                this.columnWarenumsatz_15 = new global::System.Data.DataColumn("Warenumsatz 15", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWarenumsatz_15);
                this.columnAktueller_Warenumsatz = new global::System.Data.DataColumn("Aktueller Warenumsatz", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAktueller_Warenumsatz);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public KontenSaldenRow NewKontenSaldenRow() {
                return ((KontenSaldenRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new KontenSaldenRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(KontenSaldenRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.KontenSaldenRowChanged != null)) {
                    this.KontenSaldenRowChanged(this, new KontenSaldenRowChangeEvent(((KontenSaldenRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.KontenSaldenRowChanging != null)) {
                    this.KontenSaldenRowChanging(this, new KontenSaldenRowChangeEvent(((KontenSaldenRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.KontenSaldenRowDeleted != null)) {
                    this.KontenSaldenRowDeleted(this, new KontenSaldenRowChangeEvent(((KontenSaldenRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.KontenSaldenRowDeleting != null)) {
                    this.KontenSaldenRowDeleting(this, new KontenSaldenRowChangeEvent(((KontenSaldenRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveKontenSaldenRow(KontenSaldenRow row) {
                this.Rows.Remove(row);
            }
        }
    }
}

#pragma warning restore 1591
