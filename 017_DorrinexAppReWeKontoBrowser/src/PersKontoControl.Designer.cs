using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Dorrinex.Windows.DX;


namespace Dorrinex.App.ReWe.KontoBrowser
{
    public partial class PersKontoControl
    {

        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.browserControlDataSetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.BrowserControlDataSet = new Dorrinex.App.ReWe.KontoBrowser.BrowserControlDataSet();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colKontonummer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLetzteÄnderungam = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVorname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNachname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAdresszeile3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBranche = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStraße = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLand = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPLZ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTelefon1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTelefon2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBebucht = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMitZusatzadresse = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVerdichtungskonto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSaldovortrag = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSteuernummer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWährungSL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colZahlungsart = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIBANBank1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBankbezeichnungBank1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSWIFTBICBank1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSEPAMandatBank1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIBANBank2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBankbezeichnungBank2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSWIFTBICBank2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSEPAMandatBank2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIBANBank3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBankbezeichnungBank3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSWIFTBICBank3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSEPAMandatBank3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colZahlungskonditionSL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colZahlungskonditionBezeichnung = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMahnkennzeichen = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colÜbergabeControlling = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSortierSL1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSortierSL1Name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSortierSL2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSortierSL2Name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSortierSL3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSortierSL3Name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKurzbezeichnung = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBezeichnung = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAnrede = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBriefanrede = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGrußformel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAnsprechpartner = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKontonotiz = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPostfach = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPLZPostfach = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPLZGroßempfänger = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWebadresse = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMahnkonditionSL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMahnkonditionBezeichnung = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSkontotoleranzSL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSkontotoleranzBezeichnung = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colZessionsvermerk = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSprachschlüssel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSprachSLBezeichnung = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colImmerAvis = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEinzelüberweisungjeOP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRegulierungskonto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWährungsbezeichnung = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAusgabesteuerung = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKontierhilfe = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKontierhilfeSL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBuchungstext = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKreditlimit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVersichertesKreditlimit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMischkonto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDiversesKonto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNeuanlageam = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colZuletztbearbeitetvon = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKontohinweis = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKontohinweistext = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFreiesFeld1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFreiesFeld2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFreiesFeld3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFreiesFeld4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFreiesFeld5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFreiesFeld6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFreiesFeld7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFreiesFeld8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFreiesFeld9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFreiesFeld10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLetzteRechnung = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridProfileController1 = new GridProfileController(this.components);
            this.colTelefax = new DevExpress.XtraGrid.Columns.GridColumn();

            this.colAzvZahlungsart = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAzvSwiftBic = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAzvKontonummer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAzvKontoIstIban = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAzvBankname1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAzvBankname2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAzvStrasse = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAzvLand = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAzvPlz = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAzvOrt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAzvIsoLaendercodeBank = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAzvIsoLaendercodeEmpfaenger = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAzvEntgeltregelung = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAzvWeisungsschluessel1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAzvWeisungsschluessel2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAzvWeisungsschluessel3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAzvWeisungsschluessel4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAzvOrdervermerk = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAzvBankcodeTyp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAzvBankcodeBezeichnung = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAzvRoutingNummer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAzvZusatztext = new DevExpress.XtraGrid.Columns.GridColumn();
            this.sachKontoDataSetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.sachKontoDataSet = new Dorrinex.App.ReWe.KontoBrowser.sachKontoDataSet();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.browserControlDataSetBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BrowserControlDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sachKontoDataSetBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sachKontoDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.DataMember = "BrowserDataTable";
            this.gridControl1.DataSource = this.browserControlDataSetBindingSource;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridProfileController1.SetEnableProfiles(this.gridControl1, true);
            this.gridProfileController1.SetGlobaleAnsichten_Recht_Projekt(this.gridControl1, "");
            this.gridProfileController1.SetGlobaleAnsichten_Recht_Rechtname(this.gridControl1, "");
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridProfileController1.SetShowExtendedFiltering(this.gridControl1, true);
            this.gridControl1.Size = new System.Drawing.Size(664, 397);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // browserControlDataSetBindingSource
            // 
            this.browserControlDataSetBindingSource.DataSource = this.BrowserControlDataSet;
            this.browserControlDataSetBindingSource.Position = 0;
            // 
            // BrowserControlDataSet
            // 
            this.BrowserControlDataSet.DataSetName = "BrowserControlDataSet";
            this.BrowserControlDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colKontonummer,
            this.colLetzteÄnderungam,
            this.colVorname,
            this.colNachname,
            this.colAdresszeile3,
            this.colBranche,
            this.colStraße,
            this.colLand,
            this.colPLZ,
            this.colOrt,
            this.colTelefon1,
            this.colTelefax,
            this.colTelefon2,
            this.gridColumn1,
            this.colBebucht,
            this.colMitZusatzadresse,
            this.colVerdichtungskonto,
            this.colSaldovortrag,
            this.gridColumn2,
            this.colSteuernummer,
            this.colWährungSL ,
            this.colZahlungsart,
            this.colIBANBank1,
            this.colBankbezeichnungBank1,
            this.colSWIFTBICBank1,
            this.colSEPAMandatBank1,
            this.colIBANBank2,
            this.colBankbezeichnungBank2,
            this.colSWIFTBICBank2,
            this.colSEPAMandatBank2,
            this.colIBANBank3,
            this.colBankbezeichnungBank3,
            this.colSWIFTBICBank3,
            this.colSEPAMandatBank3,
            this.colZahlungskonditionSL,
            this.colZahlungskonditionBezeichnung,
            this.colMahnkennzeichen,
            this.colÜbergabeControlling,
            this.colSortierSL1,
            this.colSortierSL1Name,
            this.colSortierSL2,
            this.colSortierSL2Name,
            this.colSortierSL3,
            this.colSortierSL3Name,
            this.colKurzbezeichnung,
            this.colBezeichnung,
            this.colAnrede,
            this.colBriefanrede,
            this.colGrußformel,
            this.colAnsprechpartner,
            this.colKontonotiz,
            this.colPostfach,
            this.colPLZPostfach,
            this.colPLZGroßempfänger,
            this.colWebadresse,
            this.colMahnkonditionSL,
            this.colMahnkonditionBezeichnung,
            this.colSkontotoleranzSL,
            this.colSkontotoleranzBezeichnung,
            this.colZessionsvermerk,
            this.colSprachschlüssel,
            this.colSprachSLBezeichnung,
            this.gridColumn3,
            this.colImmerAvis,
            this.colEinzelüberweisungjeOP,
            this.colRegulierungskonto,
            this.colWährungsbezeichnung,
            this.gridColumn4,
            this.colAusgabesteuerung,
            this.colKontierhilfe,
            this.colKontierhilfeSL,
            this.colBuchungstext,
            this.gridColumn5,
            this.gridColumn6,
            this.colKreditlimit,
            this.colVersichertesKreditlimit,
            this.gridColumn7,
            this.gridColumn8,
            this.colMischkonto,
            this.colDiversesKonto,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn11,
            this.colNeuanlageam,
            this.colZuletztbearbeitetvon,
            this.colKontohinweis,
            this.colKontohinweistext,
            this.colFreiesFeld1,
            this.colFreiesFeld2,
            this.colFreiesFeld3,
            this.colFreiesFeld4,
            this.colFreiesFeld5,
            this.colFreiesFeld6,
            this.colFreiesFeld7,
            this.colFreiesFeld8,
            this.colFreiesFeld9,
            this.colFreiesFeld10,
            this.colLetzteRechnung,
            this.colAzvZahlungsart,
            this.colAzvSwiftBic,
            this.colAzvKontonummer,
            this.colAzvKontoIstIban,
            this.colAzvBankname1,
            this.colAzvBankname2,
            this.colAzvStrasse,
            this.colAzvLand,
            this.colAzvPlz,
            this.colAzvOrt,
            this.colAzvIsoLaendercodeBank,
            this.colAzvIsoLaendercodeEmpfaenger,
            this.colAzvEntgeltregelung,
            this.colAzvWeisungsschluessel1,
            this.colAzvWeisungsschluessel2,
            this.colAzvWeisungsschluessel3,
            this.colAzvWeisungsschluessel4,
            this.colAzvOrdervermerk,
            this.colAzvBankcodeTyp,
            this.colAzvBankcodeBezeichnung,
            this.colAzvRoutingNummer,
            this.colAzvZusatztext

            });
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gridView1_CustomRowCellEdit);
            this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
            this.gridView1.FocusedRowObjectChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowObjectChangedEventHandler(this.gridView1_FocusedRowObjectChanged);
            this.gridView1.RowDeleted += new DevExpress.Data.RowDeletedEventHandler(this.gridView1_RowDeleted);
            this.gridView1.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.gridView1_CustomColumnSort);
            this.gridView1.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridView1_CustomColumnDisplayText);
            // 
            // colKontonummer
            // 
            this.colKontonummer.FieldName = "Kontonummer";
            this.colKontonummer.Name = "colKontonummer";
            this.colKontonummer.Visible = true;
            this.colKontonummer.VisibleIndex = 0;
            this.colKontonummer.Width = 93;
            // 
            // colLetzteÄnderungam
            // 
            this.colLetzteÄnderungam.DisplayFormat.FormatString = "d";
            this.colLetzteÄnderungam.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colLetzteÄnderungam.FieldName = "Letzte Änderung am";
            this.colLetzteÄnderungam.Name = "colLetzteÄnderungam";
            this.colLetzteÄnderungam.Visible = true;
            this.colLetzteÄnderungam.VisibleIndex = 86;
            this.colLetzteÄnderungam.Width = 117;
            // 
            // colVorname
            // 
            this.colVorname.FieldName = "Vorname";
            this.colVorname.Name = "colVorname";
            this.colVorname.Visible = true;
            this.colVorname.VisibleIndex = 6;
            // 
            // colNachname
            // 
            this.colNachname.FieldName = "Nachname";
            this.colNachname.Name = "colNachname";
            this.colNachname.Visible = true;
            this.colNachname.VisibleIndex = 5;
            // 
            // colAdresszeile3
            // 
            this.colAdresszeile3.FieldName = "Adresszeile 3";
            this.colAdresszeile3.Name = "colAdresszeile3";
            this.colAdresszeile3.Visible = true;
            this.colAdresszeile3.VisibleIndex = 7;
            this.colAdresszeile3.Width = 83;
            // 
            // colBranche
            // 
            this.colBranche.FieldName = "Branche";
            this.colBranche.Name = "colBranche";
            this.colBranche.Visible = true;
            this.colBranche.VisibleIndex = 8;
            // 
            // colStraße
            // 
            this.colStraße.FieldName = "Straße";
            this.colStraße.Name = "colStraße";
            this.colStraße.Visible = true;
            this.colStraße.VisibleIndex = 9;
            // 
            // colLand
            // 
            this.colLand.FieldName = "Land";
            this.colLand.Name = "colLand";
            this.colLand.Visible = true;
            this.colLand.VisibleIndex = 10;
            // 
            // colPLZ
            // 
            this.colPLZ.FieldName = "PLZ";
            this.colPLZ.Name = "colPLZ";
            this.colPLZ.Visible = true;
            this.colPLZ.VisibleIndex = 11;
            // 
            // colOrt
            // 
            this.colOrt.FieldName = "Ort";
            this.colOrt.Name = "colOrt";
            this.colOrt.Visible = true;
            this.colOrt.VisibleIndex = 12;
            // 
            // colTelefon1
            // 
            this.colTelefon1.FieldName = "Telefon 1";
            this.colTelefon1.Name = "colTelefon1";
            this.colTelefon1.Visible = true;
            this.colTelefon1.VisibleIndex = 24;
            // 
            // colTelefax
            // 
            this.colTelefax.FieldName = "Telefax";
            this.colTelefax.Name = "colTelefax";
            this.colTelefax.Visible = true;
            this.colTelefax.VisibleIndex = 26;
            // 
            // colTelefon2
            // 
            this.colTelefon2.FieldName = "Telefon 2";
            this.colTelefon2.Name = "colTelefon2";
            this.colTelefon2.Visible = true;
            this.colTelefon2.VisibleIndex = 25;
            // 
            // gridColumn1
            // 
            this.gridColumn1.FieldName = "E-Mail";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 27;
            // 
            // colBebucht
            // 
            this.colBebucht.FieldName = "Bebucht";
            this.colBebucht.Name = "colBebucht";
            this.colBebucht.Visible = true;
            this.colBebucht.VisibleIndex = 1;
            // 
            // colMitZusatzadresse
            // 
            this.colMitZusatzadresse.FieldName = "Mit Zusatzadresse";
            this.colMitZusatzadresse.Name = "colMitZusatzadresse";
            this.colMitZusatzadresse.Visible = true;
            this.colMitZusatzadresse.VisibleIndex = 14;
            this.colMitZusatzadresse.Width = 107;
            // 
            // colVerdichtungskonto
            // 
            this.colVerdichtungskonto.FieldName = "Verdichtungskonto";
            this.colVerdichtungskonto.Name = "colVerdichtungskonto";
            this.colVerdichtungskonto.Visible = true;
            this.colVerdichtungskonto.VisibleIndex = 60;
            this.colVerdichtungskonto.Width = 109;
            // 
            // colSaldovortrag
            // 
            this.colSaldovortrag.FieldName = "Saldovortrag";
            this.colSaldovortrag.Name = "colSaldovortrag";
            this.colSaldovortrag.Visible = true;
            this.colSaldovortrag.VisibleIndex = 73;
            this.colSaldovortrag.Width = 82;
            // 
            // gridColumn2
            // 
            this.gridColumn2.FieldName = "USt-ID Nr.";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 16;
            // 
            // colSteuernummer
            // 
            this.colSteuernummer.FieldName = "Steuernummer";
            this.colSteuernummer.Name = "colSteuernummer";
            this.colSteuernummer.Visible = true;
            this.colSteuernummer.VisibleIndex = 15;
            this.colSteuernummer.Width = 90;
            // 
            // colWährungSL
            // 
            this.colWährungSL.FieldName = "Währung SL";
            this.colWährungSL.Name = "colWährungSL";
            this.colWährungSL.Visible = true;
            this.colWährungSL.VisibleIndex = 41;
            this.colWährungSL.Width = 78;
            // 
            // colZahlungsart
            // 
            this.colZahlungsart.FieldName = "Zahlungsart";
            this.colZahlungsart.Name = "colZahlungsart";
            this.colZahlungsart.Visible = true;
            this.colZahlungsart.VisibleIndex = 40;
            this.colZahlungsart.Width = 77;
            // 
            // colIBANBank1
            // 
            this.colIBANBank1.FieldName = "IBAN Bank 1";
            this.colIBANBank1.Name = "colIBANBank1";
            this.colIBANBank1.Visible = true;
            this.colIBANBank1.VisibleIndex = 48;
            this.colIBANBank1.Width = 79;
            // 
            // colBankbezeichnungBank1
            // 
            this.colBankbezeichnungBank1.FieldName = "Bankbezeichnung Bank 1";
            this.colBankbezeichnungBank1.Name = "colBankbezeichnungBank1";
            this.colBankbezeichnungBank1.Visible = true;
            this.colBankbezeichnungBank1.VisibleIndex = 49;
            this.colBankbezeichnungBank1.Width = 138;
            // 
            // colSWIFTBICBank1
            // 
            this.colSWIFTBICBank1.FieldName = "SWIFT BIC Bank 1";
            this.colSWIFTBICBank1.Name = "colSWIFTBICBank1";
            this.colSWIFTBICBank1.Visible = true;
            this.colSWIFTBICBank1.VisibleIndex = 50;
            this.colSWIFTBICBank1.Width = 107;
            // 
            // colSEPAMandatBank1
            // 
            this.colSEPAMandatBank1.FieldName = "SEPA Mandat Bank 1";
            this.colSEPAMandatBank1.Name = "colSEPAMandatBank1";
            this.colSEPAMandatBank1.Visible = true;
            this.colSEPAMandatBank1.VisibleIndex = 51;
            this.colSEPAMandatBank1.Width = 119;
            // 
            // colIBANBank2
            // 
            this.colIBANBank2.FieldName = "IBAN Bank 2";
            this.colIBANBank2.Name = "colIBANBank2";
            this.colIBANBank2.Visible = true;
            this.colIBANBank2.VisibleIndex = 52;
            this.colIBANBank2.Width = 79;
            // 
            // colBankbezeichnungBank2
            // 
            this.colBankbezeichnungBank2.FieldName = "Bankbezeichnung Bank 2";
            this.colBankbezeichnungBank2.Name = "colBankbezeichnungBank2";
            this.colBankbezeichnungBank2.Visible = true;
            this.colBankbezeichnungBank2.VisibleIndex = 53;
            this.colBankbezeichnungBank2.Width = 138;
            // 
            // colSWIFTBICBank2
            // 
            this.colSWIFTBICBank2.FieldName = "SWIFT BIC Bank 2";
            this.colSWIFTBICBank2.Name = "colSWIFTBICBank2";
            this.colSWIFTBICBank2.Visible = true;
            this.colSWIFTBICBank2.VisibleIndex = 54;
            this.colSWIFTBICBank2.Width = 107;
            // 
            // colSEPAMandatBank2
            // 
            this.colSEPAMandatBank2.FieldName = "SEPA Mandat Bank 2";
            this.colSEPAMandatBank2.Name = "colSEPAMandatBank2";
            this.colSEPAMandatBank2.Visible = true;
            this.colSEPAMandatBank2.VisibleIndex = 55;
            this.colSEPAMandatBank2.Width = 119;
            // 
            // colIBANBank3
            // 
            this.colIBANBank3.FieldName = "IBAN Bank 3";
            this.colIBANBank3.Name = "colIBANBank3";
            this.colIBANBank3.Visible = true;
            this.colIBANBank3.VisibleIndex = 56;
            this.colIBANBank3.Width = 79;
            // 
            // colBankbezeichnungBank3
            // 
            this.colBankbezeichnungBank3.FieldName = "Bankbezeichnung Bank 3";
            this.colBankbezeichnungBank3.Name = "colBankbezeichnungBank3";
            this.colBankbezeichnungBank3.Visible = true;
            this.colBankbezeichnungBank3.VisibleIndex = 57;
            this.colBankbezeichnungBank3.Width = 138;
            // 
            // colSWIFTBICBank3
            // 
            this.colSWIFTBICBank3.FieldName = "SWIFT BIC Bank 3";
            this.colSWIFTBICBank3.Name = "colSWIFTBICBank3";
            this.colSWIFTBICBank3.Visible = true;
            this.colSWIFTBICBank3.VisibleIndex = 58;
            this.colSWIFTBICBank3.Width = 107;
            // 
            // colSEPAMandatBank3
            // 
            this.colSEPAMandatBank3.FieldName = "SEPA Mandat Bank 3";
            this.colSEPAMandatBank3.Name = "colSEPAMandatBank3";
            this.colSEPAMandatBank3.Visible = true;
            this.colSEPAMandatBank3.VisibleIndex = 59;
            this.colSEPAMandatBank3.Width = 119;
            // 
            // colZahlungskonditionSL
            // 
            this.colZahlungskonditionSL.FieldName = "Zahlungskondition SL";
            this.colZahlungskonditionSL.Name = "colZahlungskonditionSL";
            this.colZahlungskonditionSL.Visible = true;
            this.colZahlungskonditionSL.VisibleIndex = 29;
            this.colZahlungskonditionSL.Width = 120;
            // 
            // colZahlungskonditionBezeichnung
            // 
            this.colZahlungskonditionBezeichnung.FieldName = "Zahlungskondition Bezeichnung";
            this.colZahlungskonditionBezeichnung.Name = "colZahlungskonditionBezeichnung";
            this.colZahlungskonditionBezeichnung.Visible = true;
            this.colZahlungskonditionBezeichnung.VisibleIndex = 30;
            this.colZahlungskonditionBezeichnung.Width = 167;
            // 
            // colMahnkennzeichen
            // 
            this.colMahnkennzeichen.FieldName = "Mahnkennzeichen";
            this.colMahnkennzeichen.Name = "colMahnkennzeichen";
            this.colMahnkennzeichen.Visible = true;
            this.colMahnkennzeichen.VisibleIndex = 39;
            this.colMahnkennzeichen.Width = 105;
            // 
            // colÜbergabeControlling
            // 
            this.colÜbergabeControlling.FieldName = "Übergabe Controlling";
            this.colÜbergabeControlling.Name = "colÜbergabeControlling";
            this.colÜbergabeControlling.Visible = true;
            this.colÜbergabeControlling.VisibleIndex = 64;
            this.colÜbergabeControlling.Width = 121;
            // 
            // colSortierSL1
            // 
            this.colSortierSL1.FieldName = "Sortier SL 1";
            this.colSortierSL1.Name = "colSortierSL1";
            this.colSortierSL1.Visible = true;
            this.colSortierSL1.VisibleIndex = 67;
            this.colSortierSL1.Width = 90;
            // 
            // colSortierSL1Name
            // 
            this.colSortierSL1Name.FieldName = "Sortier SL 1 Name";
            this.colSortierSL1Name.Name = "colSortierSL1Name";
            this.colSortierSL1Name.Visible = true;
            this.colSortierSL1Name.VisibleIndex = 68;
            this.colSortierSL1Name.Width = 105;
            // 
            // colSortierSL2
            // 
            this.colSortierSL2.FieldName = "Sortier SL 2";
            this.colSortierSL2.Name = "colSortierSL2";
            this.colSortierSL2.Visible = true;
            this.colSortierSL2.VisibleIndex = 69;
            this.colSortierSL2.Width = 96;
            // 
            // colSortierSL2Name
            // 
            this.colSortierSL2Name.FieldName = "Sortier SL 2 Name";
            this.colSortierSL2Name.Name = "colSortierSL2Name";
            this.colSortierSL2Name.Visible = true;
            this.colSortierSL2Name.VisibleIndex = 70;
            this.colSortierSL2Name.Width = 116;
            // 
            // colSortierSL3
            // 
            this.colSortierSL3.FieldName = "Sortier SL 3";
            this.colSortierSL3.Name = "colSortierSL3";
            this.colSortierSL3.Visible = true;
            this.colSortierSL3.VisibleIndex = 71;
            this.colSortierSL3.Width = 150;
            // 
            // colSortierSL3Name
            // 
            this.colSortierSL3Name.FieldName = "Sortier SL 3 Name";
            this.colSortierSL3Name.Name = "colSortierSL3Name";
            this.colSortierSL3Name.Visible = true;
            this.colSortierSL3Name.VisibleIndex = 72;
            this.colSortierSL3Name.Width = 123;
            // 
            // colKurzbezeichnung
            // 
            this.colKurzbezeichnung.FieldName = "Kurzbezeichnung";
            this.colKurzbezeichnung.Name = "colKurzbezeichnung";
            this.colKurzbezeichnung.Visible = true;
            this.colKurzbezeichnung.VisibleIndex = 3;
            this.colKurzbezeichnung.Width = 101;
            // 
            // colBezeichnung
            // 
            this.colBezeichnung.FieldName = "Bezeichnung";
            this.colBezeichnung.Name = "colBezeichnung";
            this.colBezeichnung.Visible = true;
            this.colBezeichnung.VisibleIndex = 4;
            this.colBezeichnung.Width = 80;
            // 
            // colAnrede
            // 
            this.colAnrede.FieldName = "Anrede";
            this.colAnrede.Name = "colAnrede";
            this.colAnrede.Visible = true;
            this.colAnrede.VisibleIndex = 21;
            // 
            // colBriefanrede
            // 
            this.colBriefanrede.FieldName = "Briefanrede";
            this.colBriefanrede.Name = "colBriefanrede";
            this.colBriefanrede.Visible = true;
            this.colBriefanrede.VisibleIndex = 22;
            this.colBriefanrede.Width = 76;
            // 
            // colGrußformel
            // 
            this.colGrußformel.FieldName = "Grußformel";
            this.colGrußformel.Name = "colGrußformel";
            this.colGrußformel.Visible = true;
            this.colGrußformel.VisibleIndex = 23;
            // 
            // colAnsprechpartner
            // 
            this.colAnsprechpartner.FieldName = "Ansprechpartner";
            this.colAnsprechpartner.Name = "colAnsprechpartner";
            this.colAnsprechpartner.Visible = true;
            this.colAnsprechpartner.VisibleIndex = 20;
            this.colAnsprechpartner.Width = 101;
            // 
            // colKontonotiz
            // 
            this.colKontonotiz.FieldName = "Kontonotiz";
            this.colKontonotiz.Name = "colKontonotiz";
            this.colKontonotiz.Visible = true;
            this.colKontonotiz.VisibleIndex = 13;
            // 
            // colPostfach
            // 
            this.colPostfach.FieldName = "Postfach";
            this.colPostfach.Name = "colPostfach";
            this.colPostfach.Visible = true;
            this.colPostfach.VisibleIndex = 17;
            // 
            // colPLZPostfach
            // 
            this.colPLZPostfach.FieldName = "PLZ Postfach";
            this.colPLZPostfach.Name = "colPLZPostfach";
            this.colPLZPostfach.Visible = true;
            this.colPLZPostfach.VisibleIndex = 18;
            this.colPLZPostfach.Width = 82;
            // 
            // colPLZGroßempfänger
            // 
            this.colPLZGroßempfänger.FieldName = "PLZ Großempfänger";
            this.colPLZGroßempfänger.Name = "colPLZGroßempfänger";
            this.colPLZGroßempfänger.Visible = true;
            this.colPLZGroßempfänger.VisibleIndex = 19;
            this.colPLZGroßempfänger.Width = 115;
            // 
            // colWebadresse
            // 
            this.colWebadresse.FieldName = "Webadresse";
            this.colWebadresse.Name = "colWebadresse";
            this.colWebadresse.Visible = true;
            this.colWebadresse.VisibleIndex = 28;
            this.colWebadresse.Width = 80;
            // 
            // colMahnkonditionSL
            // 
            this.colMahnkonditionSL.FieldName = "Mahnkondition SL";
            this.colMahnkonditionSL.Name = "colMahnkonditionSL";
            this.colMahnkonditionSL.Visible = true;
            this.colMahnkonditionSL.VisibleIndex = 31;
            this.colMahnkonditionSL.Width = 103;
            // 
            // colMahnkonditionBezeichnung
            // 
            this.colMahnkonditionBezeichnung.FieldName = "Mahnkondition Bezeichnung";
            this.colMahnkonditionBezeichnung.Name = "colMahnkonditionBezeichnung";
            this.colMahnkonditionBezeichnung.Visible = true;
            this.colMahnkonditionBezeichnung.VisibleIndex = 32;
            this.colMahnkonditionBezeichnung.Width = 152;
            // 
            // colSkontotoleranzSL
            // 
            this.colSkontotoleranzSL.FieldName = "Skontotoleranz SL";
            this.colSkontotoleranzSL.Name = "colSkontotoleranzSL";
            this.colSkontotoleranzSL.Visible = true;
            this.colSkontotoleranzSL.VisibleIndex = 33;
            this.colSkontotoleranzSL.Width = 106;
            // 
            // colSkontotoleranzBezeichnung
            // 
            this.colSkontotoleranzBezeichnung.FieldName = "Skontotoleranz Bezeichnung";
            this.colSkontotoleranzBezeichnung.Name = "colSkontotoleranzBezeichnung";
            this.colSkontotoleranzBezeichnung.Visible = true;
            this.colSkontotoleranzBezeichnung.VisibleIndex = 34;
            this.colSkontotoleranzBezeichnung.Width = 155;
            // 
            // colZessionsvermerk
            // 
            this.colZessionsvermerk.FieldName = "Zessionsvermerk";
            this.colZessionsvermerk.Name = "colZessionsvermerk";
            this.colZessionsvermerk.Visible = true;
            this.colZessionsvermerk.VisibleIndex = 35;
            this.colZessionsvermerk.Width = 100;
            // 
            // colSprachschlüssel
            // 
            this.colSprachschlüssel.FieldName = "Sprachschlüssel";
            this.colSprachschlüssel.Name = "colSprachschlüssel";
            this.colSprachschlüssel.Visible = true;
            this.colSprachschlüssel.VisibleIndex = 36;
            this.colSprachschlüssel.Width = 95;
            // 
            // colSprachSLBezeichnung
            // 
            this.colSprachSLBezeichnung.FieldName = "Sprach SL Bezeichnung";
            this.colSprachSLBezeichnung.Name = "colSprachSLBezeichnung";
            this.colSprachSLBezeichnung.Visible = true;
            this.colSprachSLBezeichnung.VisibleIndex = 37;
            this.colSprachSLBezeichnung.Width = 130;
            // 
            // gridColumn3
            // 
            this.gridColumn3.FieldName = "Verr. mit Kunden / Lieferantenkonto";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 38;
            this.gridColumn3.Width = 192;
            // 
            // colImmerAvis
            // 
            this.colImmerAvis.FieldName = "Immer Avis";
            this.colImmerAvis.Name = "colImmerAvis";
            this.colImmerAvis.Visible = true;
            this.colImmerAvis.VisibleIndex = 45;
            // 
            // colEinzelüberweisungjeOP
            // 
            this.colEinzelüberweisungjeOP.FieldName = "Einzelüberweisung je OP";
            this.colEinzelüberweisungjeOP.Name = "colEinzelüberweisungjeOP";
            this.colEinzelüberweisungjeOP.Visible = true;
            this.colEinzelüberweisungjeOP.VisibleIndex = 47;
            this.colEinzelüberweisungjeOP.Width = 137;
            // 
            // colRegulierungskonto
            // 
            this.colRegulierungskonto.FieldName = "Regulierungskonto";
            this.colRegulierungskonto.Name = "colRegulierungskonto";
            this.colRegulierungskonto.Visible = true;
            this.colRegulierungskonto.VisibleIndex = 46;
            this.colRegulierungskonto.Width = 109;
            // 
            // colWährungsbezeichnung
            // 
            this.colWährungsbezeichnung.FieldName = "Währungsbezeichnung";
            this.colWährungsbezeichnung.Name = "colWährungsbezeichnung";
            this.colWährungsbezeichnung.Visible = true;
            this.colWährungsbezeichnung.VisibleIndex = 42;
            this.colWährungsbezeichnung.Width = 129;
            // 
            // gridColumn4
            // 
            this.gridColumn4.FieldName = "Kunden Nr.";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 43;
            // 
            // colAusgabesteuerung
            // 
            this.colAusgabesteuerung.FieldName = "Ausgabesteuerung";
            this.colAusgabesteuerung.Name = "colAusgabesteuerung";
            this.colAusgabesteuerung.Visible = true;
            this.colAusgabesteuerung.VisibleIndex = 44;
            this.colAusgabesteuerung.Width = 111;
            // 
            // colKontierhilfe
            // 
            this.colKontierhilfe.FieldName = "Kontierhilfe";
            this.colKontierhilfe.Name = "colKontierhilfe";
            this.colKontierhilfe.Visible = true;
            this.colKontierhilfe.VisibleIndex = 61;
            // 
            // colKontierhilfeSL
            // 
            this.colKontierhilfeSL.FieldName = "Kontierhilfe SL";
            this.colKontierhilfeSL.Name = "colKontierhilfeSL";
            this.colKontierhilfeSL.Visible = true;
            this.colKontierhilfeSL.VisibleIndex = 62;
            this.colKontierhilfeSL.Width = 88;
            // 
            // colBuchungstext
            // 
            this.colBuchungstext.FieldName = "Buchungstext";
            this.colBuchungstext.Name = "colBuchungstext";
            this.colBuchungstext.Visible = true;
            this.colBuchungstext.VisibleIndex = 63;
            this.colBuchungstext.Width = 86;
            // 
            // gridColumn5
            // 
            this.gridColumn5.FieldName = "Kst. 1 Pflicht";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 65;
            this.gridColumn5.Width = 80;
            // 
            // gridColumn6
            // 
            this.gridColumn6.FieldName = "Kst. 2 Pflicht";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 66;
            this.gridColumn6.Width = 80;
            // 
            // colKreditlimit
            // 
            this.colKreditlimit.FieldName = "Kreditlimit";
            this.colKreditlimit.Name = "colKreditlimit";
            this.colKreditlimit.Visible = true;
            this.colKreditlimit.VisibleIndex = 74;
            // 
            // colVersichertesKreditlimit
            // 
            this.colVersichertesKreditlimit.FieldName = "Versichertes Kreditlimit";
            this.colVersichertesKreditlimit.Name = "colVersichertesKreditlimit";
            this.colVersichertesKreditlimit.Visible = true;
            this.colVersichertesKreditlimit.VisibleIndex = 75;
            this.colVersichertesKreditlimit.Width = 128;
            // 
            // gridColumn7
            // 
            this.gridColumn7.FieldName = "Versicherung (Name)";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 76;
            this.gridColumn7.Width = 120;
            // 
            // gridColumn8
            // 
            this.gridColumn8.FieldName = "Vers. Nr.";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 77;
            // 
            // colMischkonto
            // 
            this.colMischkonto.FieldName = "Mischkonto";
            this.colMischkonto.Name = "colMischkonto";
            this.colMischkonto.Visible = true;
            this.colMischkonto.VisibleIndex = 79;
            // 
            // colDiversesKonto
            // 
            this.colDiversesKonto.FieldName = "Diverses Konto";
            this.colDiversesKonto.Name = "colDiversesKonto";
            this.colDiversesKonto.Visible = true;
            this.colDiversesKonto.VisibleIndex = 78;
            this.colDiversesKonto.Width = 92;
            // 
            // gridColumn9
            // 
            this.gridColumn9.FieldName = "Verbandsnr.";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 80;
            this.gridColumn9.Width = 79;
            // 
            // gridColumn10
            // 
            this.gridColumn10.FieldName = "Verband (Name)";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 81;
            this.gridColumn10.Width = 98;
            // 
            // gridColumn11
            // 
            this.gridColumn11.FieldName = "Mitgliedsnr.";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 82;
            // 
            // colNeuanlageam
            // 
            this.colNeuanlageam.FieldName = "Neuanlage am";
            this.colNeuanlageam.Name = "colNeuanlageam";
            this.colNeuanlageam.Visible = true;
            this.colNeuanlageam.VisibleIndex = 85;
            this.colNeuanlageam.Width = 88;
            // 
            // colZuletztbearbeitetvon
            // 
            this.colZuletztbearbeitetvon.FieldName = "Zuletzt bearbeitet von";
            this.colZuletztbearbeitetvon.Name = "colZuletztbearbeitetvon";
            this.colZuletztbearbeitetvon.Visible = true;
            this.colZuletztbearbeitetvon.VisibleIndex = 87;
            this.colZuletztbearbeitetvon.Width = 127;
            // 
            // colKontohinweis
            // 
            this.colKontohinweis.FieldName = "Kontohinweis";
            this.colKontohinweis.Name = "colKontohinweis";
            this.colKontohinweis.Visible = true;
            this.colKontohinweis.VisibleIndex = 83;
            this.colKontohinweis.Width = 83;
            // 
            // colKontohinweistext
            // 
            this.colKontohinweistext.FieldName = "Kontohinweistext";
            this.colKontohinweistext.Name = "colKontohinweistext";
            this.colKontohinweistext.Visible = true;
            this.colKontohinweistext.VisibleIndex = 84;
            this.colKontohinweistext.Width = 103;
            // 
            // colFreiesFeld1
            // 
            this.colFreiesFeld1.FieldName = "Freies Feld 1";
            this.colFreiesFeld1.Name = "colFreiesFeld1";
            this.colFreiesFeld1.Visible = true;
            this.colFreiesFeld1.VisibleIndex = 88;
            this.colFreiesFeld1.Width = 81;
            // 
            // colFreiesFeld2
            // 
            this.colFreiesFeld2.FieldName = "Freies Feld 2";
            this.colFreiesFeld2.Name = "colFreiesFeld2";
            this.colFreiesFeld2.Visible = true;
            this.colFreiesFeld2.VisibleIndex = 89;
            this.colFreiesFeld2.Width = 81;
            // 
            // colFreiesFeld3
            // 
            this.colFreiesFeld3.FieldName = "Freies Feld 3";
            this.colFreiesFeld3.Name = "colFreiesFeld3";
            this.colFreiesFeld3.Visible = true;
            this.colFreiesFeld3.VisibleIndex = 90;
            this.colFreiesFeld3.Width = 81;
            // 
            // colFreiesFeld4
            // 
            this.colFreiesFeld4.FieldName = "Freies Feld 4";
            this.colFreiesFeld4.Name = "colFreiesFeld4";
            this.colFreiesFeld4.Visible = true;
            this.colFreiesFeld4.VisibleIndex = 91;
            this.colFreiesFeld4.Width = 81;
            // 
            // colFreiesFeld5
            // 
            this.colFreiesFeld5.FieldName = "Freies Feld 5";
            this.colFreiesFeld5.Name = "colFreiesFeld5";
            this.colFreiesFeld5.Visible = true;
            this.colFreiesFeld5.VisibleIndex = 92;
            this.colFreiesFeld5.Width = 81;
            // 
            // colFreiesFeld6
            // 
            this.colFreiesFeld6.FieldName = "Freies Feld 6";
            this.colFreiesFeld6.Name = "colFreiesFeld6";
            this.colFreiesFeld6.Visible = true;
            this.colFreiesFeld6.VisibleIndex = 93;
            this.colFreiesFeld6.Width = 81;
            // 
            // colFreiesFeld7
            // 
            this.colFreiesFeld7.FieldName = "Freies Feld 7";
            this.colFreiesFeld7.Name = "colFreiesFeld7";
            this.colFreiesFeld7.Visible = true;
            this.colFreiesFeld7.VisibleIndex = 94;
            this.colFreiesFeld7.Width = 81;
            // 
            // colFreiesFeld8
            // 
            this.colFreiesFeld8.FieldName = "Freies Feld 8";
            this.colFreiesFeld8.Name = "colFreiesFeld8";
            this.colFreiesFeld8.Visible = true;
            this.colFreiesFeld8.VisibleIndex = 95;
            this.colFreiesFeld8.Width = 81;
            // 
            // colFreiesFeld9
            // 
            this.colFreiesFeld9.FieldName = "Freies Feld 9";
            this.colFreiesFeld9.Name = "colFreiesFeld9";
            this.colFreiesFeld9.Visible = true;
            this.colFreiesFeld9.VisibleIndex = 96;
            this.colFreiesFeld9.Width = 81;
            // 
            // colFreiesFeld10
            // 
            this.colFreiesFeld10.FieldName = "Freies Feld 10";
            this.colFreiesFeld10.Name = "colFreiesFeld10";
            this.colFreiesFeld10.Visible = true;
            this.colFreiesFeld10.VisibleIndex = 97;
            this.colFreiesFeld10.Width = 87;
            // 
            // colLetzteRechnung
            // 
            this.colLetzteRechnung.FieldName = "Letzte Rechnung";
            this.colLetzteRechnung.Name = "colLetzteRechnung";
            this.colLetzteRechnung.Visible = true;
            this.colLetzteRechnung.VisibleIndex = 2;
            this.colLetzteRechnung.Width = 101;


            this.colAzvZahlungsart.FieldName = "AZV Zahlungsart";
            this.colAzvZahlungsart.Name = "colAzvZahlungsart";
            this.colAzvZahlungsart.Visible = true;
            this.colAzvZahlungsart.VisibleIndex = 98;
            this.colAzvZahlungsart.Width = 250;

            this.colAzvSwiftBic.FieldName = "AZV SWIFT BIC";
            this.colAzvSwiftBic.Name = "colAzvSwiftBic";
            this.colAzvSwiftBic.Visible = true;
            this.colAzvSwiftBic.VisibleIndex = 100;
            this.colAzvSwiftBic.Width = 100;

            this.colAzvKontonummer.FieldName = "AZV Kontonummer";
            this.colAzvKontonummer.Name = "colAzvKontonummer";
            this.colAzvKontonummer.Visible = true;
            this.colAzvKontonummer.VisibleIndex = 101;
            this.colAzvKontonummer.Width = 120;

            this.colAzvKontoIstIban.FieldName = "AZV Konto ist IBAN";
            this.colAzvKontoIstIban.Name = "colAzvKontoIstIban";
            this.colAzvKontoIstIban.Visible = true;
            this.colAzvKontoIstIban.VisibleIndex = 102;
            this.colAzvKontoIstIban.Width = 80;

            this.colAzvBankname1.FieldName = "AZV Bankname 1";
            this.colAzvBankname1.Name = "colAzvBankname1";
            this.colAzvBankname1.Visible = true;
            this.colAzvBankname1.VisibleIndex = 103;
            this.colAzvBankname1.Width = 150;

            this.colAzvBankname2.FieldName = "AZV Bankname 2";
            this.colAzvBankname2.Name = "colAzvBankname2";
            this.colAzvBankname2.Visible = true;
            this.colAzvBankname2.VisibleIndex = 104;
            this.colAzvBankname2.Width = 150;

            this.colAzvStrasse.FieldName = "AZV Straße Bank";
            this.colAzvStrasse.Name = "colAzvStrasse";
            this.colAzvStrasse.Visible = true;
            this.colAzvStrasse.VisibleIndex = 105;
            this.colAzvStrasse.Width = 150;

            this.colAzvLand.FieldName = "AZV Land Bank";
            this.colAzvLand.Name = "colAzvLand";
            this.colAzvLand.Visible = true;
            this.colAzvLand.VisibleIndex = 106;
            this.colAzvLand.Width = 100;

            this.colAzvPlz.FieldName = "AZV PLZ Bank";
            this.colAzvPlz.Name = "colAzvPlz";
            this.colAzvPlz.Visible = true;
            this.colAzvPlz.VisibleIndex = 107;
            this.colAzvPlz.Width = 80;

            this.colAzvOrt.FieldName = "AZV Ort Bank";
            this.colAzvOrt.Name = "colAzvOrt";
            this.colAzvOrt.Visible = true;
            this.colAzvOrt.VisibleIndex = 108;
            this.colAzvOrt.Width = 150;

            this.colAzvIsoLaendercodeBank.FieldName = "AZV ISO-Ländercode Bank";
            this.colAzvIsoLaendercodeBank.Name = "colAzvIsoLaendercodeBank";
            this.colAzvIsoLaendercodeBank.Visible = true;
            this.colAzvIsoLaendercodeBank.VisibleIndex = 109;
            this.colAzvIsoLaendercodeBank.Width = 100;

            this.colAzvIsoLaendercodeEmpfaenger.FieldName = "AZV ISO-Ländercode Empfänger";
            this.colAzvIsoLaendercodeEmpfaenger.Name = "colAzvIsoLaendercodeEmpfaenger";
            this.colAzvIsoLaendercodeEmpfaenger.Visible = true;
            this.colAzvIsoLaendercodeEmpfaenger.VisibleIndex = 99;
            this.colAzvIsoLaendercodeEmpfaenger.Width = 100;

            this.colAzvEntgeltregelung.FieldName = "AZV Entgeltregelung";
            this.colAzvEntgeltregelung.Name = "colAzvEntgeltregelung";
            this.colAzvEntgeltregelung.Visible = true;
            this.colAzvEntgeltregelung.VisibleIndex = 111;
            this.colAzvEntgeltregelung.Width = 250;

            this.colAzvWeisungsschluessel1.FieldName = "AZV Weisungsschlüssel 1";
            this.colAzvWeisungsschluessel1.Name = "colAzvWeisungsschluessel1";
            this.colAzvWeisungsschluessel1.Visible = true;
            this.colAzvWeisungsschluessel1.VisibleIndex = 112;
            this.colAzvWeisungsschluessel1.Width = 250;

            this.colAzvWeisungsschluessel2.FieldName = "AZV Weisungsschlüssel 2";
            this.colAzvWeisungsschluessel2.Name = "colAzvWeisungsschluessel2";
            this.colAzvWeisungsschluessel2.Visible = true;
            this.colAzvWeisungsschluessel2.VisibleIndex = 113;
            this.colAzvWeisungsschluessel2.Width = 250;

            this.colAzvWeisungsschluessel3.FieldName = "AZV Weisungsschlüssel 3";
            this.colAzvWeisungsschluessel3.Name = "colAzvWeisungsschluessel3";
            this.colAzvWeisungsschluessel3.Visible = true;
            this.colAzvWeisungsschluessel3.VisibleIndex = 114;
            this.colAzvWeisungsschluessel3.Width = 250;

            this.colAzvWeisungsschluessel4.FieldName = "AZV Weisungsschlüssel 4";
            this.colAzvWeisungsschluessel4.Name = "colAzvWeisungsschluessel4";
            this.colAzvWeisungsschluessel4.Visible = true;
            this.colAzvWeisungsschluessel4.VisibleIndex = 115;
            this.colAzvWeisungsschluessel4.Width = 250;

            this.colAzvOrdervermerk.FieldName = "AZV Ordervermerk";
            this.colAzvOrdervermerk.Name = "colAzvOrdervermerk";
            this.colAzvOrdervermerk.Visible = true;
            this.colAzvOrdervermerk.VisibleIndex = 117;
            this.colAzvOrdervermerk.Width = 150;

            this.colAzvBankcodeTyp.FieldName = "AZV Bankcode-Typ";
            this.colAzvBankcodeTyp.Name = "colAzvBankcodeTyp";
            this.colAzvBankcodeTyp.Visible = true;
            this.colAzvBankcodeTyp.VisibleIndex = 118;
            this.colAzvBankcodeTyp.Width = 100;

            this.colAzvBankcodeBezeichnung.FieldName = "AZV Bankcode-Bezeichnung";
            this.colAzvBankcodeBezeichnung.Name = "colAzvBankcodeBezeichnung";
            this.colAzvBankcodeBezeichnung.Visible = true;
            this.colAzvBankcodeBezeichnung.VisibleIndex = 119;
            this.colAzvBankcodeBezeichnung.Width = 150;

            this.colAzvRoutingNummer.FieldName = "AZV Routing-Nummer";
            this.colAzvRoutingNummer.Name = "colAzvRoutingNummer";
            this.colAzvRoutingNummer.Visible = true;
            this.colAzvRoutingNummer.VisibleIndex = 120;
            this.colAzvRoutingNummer.Width = 100;

            this.colAzvZusatztext.FieldName = "AZV Weisungszusatz";
            this.colAzvZusatztext.Name = "colAzvZusatztext";
            this.colAzvZusatztext.Visible = true;
            this.colAzvZusatztext.VisibleIndex = 116;
            this.colAzvZusatztext.Width = 150;


            // 
            // sachKontoDataSetBindingSource
            // 
            this.sachKontoDataSetBindingSource.DataSource = this.sachKontoDataSet;
            this.sachKontoDataSetBindingSource.Position = 0;
            // 
            // sachKontoDataSet
            // 
            this.sachKontoDataSet.DataSetName = "sachKontoDataSet";
            this.sachKontoDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridProfileController1
            //
            this.gridProfileController1.CustomExportDataLocation = "";
            // 
            // PersKontoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl1);
            this.Name = "PersKontoControl";
            this.Size = new System.Drawing.Size(664, 397);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.browserControlDataSetBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BrowserControlDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sachKontoDataSetBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sachKontoDataSet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private GridControl gridControl1;
        private GridView gridView1;
        private BrowserControlDataSet BrowserControlDataSet;
        private BindingSource sachKontoDataSetBindingSource;
        private sachKontoDataSet sachKontoDataSet;
        private BindingSource browserControlDataSetBindingSource;
        private GridColumn colKontonummer;
        private GridColumn colLetzteÄnderungam;
        private GridColumn colVorname;
        private GridColumn colNachname;
        private GridColumn colAdresszeile3;
        private GridColumn colBranche;
        private GridColumn colStraße;
        private GridColumn colLand;
        private GridColumn colPLZ;
        private GridColumn colOrt;
        private GridColumn colTelefon1;
        private GridColumn colTelefon2;
        private GridColumn gridColumn1;
        private GridColumn colBebucht;
        private GridColumn colMitZusatzadresse;
        private GridColumn colVerdichtungskonto;
        private GridColumn colSaldovortrag;
        private GridColumn gridColumn2;
        private GridColumn colSteuernummer;
        private GridColumn colWährungSL;
        private GridColumn colZahlungsart;
        private GridColumn colIBANBank1;
        private GridColumn colBankbezeichnungBank1;
        private GridColumn colSWIFTBICBank1;
        private GridColumn colSEPAMandatBank1;
        private GridColumn colIBANBank2;
        private GridColumn colBankbezeichnungBank2;
        private GridColumn colSWIFTBICBank2;
        private GridColumn colSEPAMandatBank2;
        private GridColumn colIBANBank3;
        private GridColumn colBankbezeichnungBank3;
        private GridColumn colSWIFTBICBank3;
        private GridColumn colSEPAMandatBank3;
        private GridColumn colZahlungskonditionSL;
        private GridColumn colMahnkennzeichen;
        private GridColumn colÜbergabeControlling;
        private GridColumn colSortierSL1;
        private GridColumn colSortierSL1Name;
        private GridColumn colKurzbezeichnung;
        private GridColumn colBezeichnung;
        private GridColumn colAnrede;
        private GridColumn colBriefanrede;
        private GridColumn colGrußformel;
        private GridColumn colAnsprechpartner;
        private GridColumn colKontonotiz;
        private GridColumn colPostfach;
        private GridColumn colPLZPostfach;
        private GridColumn colPLZGroßempfänger;
        private GridColumn colWebadresse;
        private GridColumn colMahnkonditionSL;
        private GridColumn colMahnkonditionBezeichnung;
        private GridColumn colSkontotoleranzSL;
        private GridColumn colSkontotoleranzBezeichnung;
        private GridColumn colZessionsvermerk;
        private GridColumn colSprachschlüssel;
        private GridColumn colSprachSLBezeichnung;
        private GridColumn gridColumn3;
        private GridColumn colImmerAvis;
        private GridColumn colEinzelüberweisungjeOP;
        private GridColumn colRegulierungskonto;
        private GridColumn colWährungsbezeichnung;
        private GridColumn gridColumn4;
        private GridColumn colAusgabesteuerung;
        private GridColumn colKontierhilfe;
        private GridColumn colKontierhilfeSL;
        private GridColumn colBuchungstext;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private GridColumn colKreditlimit;
        private GridColumn colVersichertesKreditlimit;
        private GridColumn gridColumn7;
        private GridColumn gridColumn8;
        private GridColumn colMischkonto;
        private GridColumn colDiversesKonto;
        private GridColumn gridColumn9;
        private GridColumn gridColumn10;
        private GridColumn gridColumn11;
        private GridColumn colNeuanlageam;
        private GridColumn colZuletztbearbeitetvon;
        private GridColumn colKontohinweis;
        private GridColumn colKontohinweistext;
        private GridColumn colFreiesFeld1;
        private GridColumn colFreiesFeld2;
        private GridColumn colFreiesFeld3;
        private GridColumn colFreiesFeld4;
        private GridColumn colFreiesFeld5;
        private GridColumn colFreiesFeld6;
        private GridColumn colFreiesFeld7;
        private GridColumn colFreiesFeld8;
        private GridColumn colFreiesFeld9;
        private GridColumn colFreiesFeld10;
        private GridColumn colLetzteRechnung;
        private GridProfileController gridProfileController1;
        private GridColumn colTelefax;
        private GridColumn colZahlungskonditionBezeichnung;
        private GridColumn colSortierSL2;
        private GridColumn colSortierSL2Name;
        private GridColumn colSortierSL3;
        private GridColumn colSortierSL3Name;
        private GridColumn colAzvZahlungsart;
        private GridColumn colAzvSwiftBic;
        private GridColumn colAzvKontonummer;
        private GridColumn colAzvKontoIstIban;
        private GridColumn colAzvBankname1;
        private GridColumn colAzvBankname2;
        private GridColumn colAzvStrasse;
        private GridColumn colAzvLand;
        private GridColumn colAzvPlz;
        private GridColumn colAzvOrt;
        private GridColumn colAzvIsoLaendercodeBank;
        private GridColumn colAzvIsoLaendercodeEmpfaenger;
        private GridColumn colAzvEntgeltregelung;
        private GridColumn colAzvWeisungsschluessel1;
        private GridColumn colAzvWeisungsschluessel2;
        private GridColumn colAzvWeisungsschluessel3;
        private GridColumn colAzvWeisungsschluessel4;
        private GridColumn colAzvOrdervermerk;
        private GridColumn colAzvBankcodeTyp;
        private GridColumn colAzvBankcodeBezeichnung;
        private GridColumn colAzvRoutingNummer;
        private GridColumn colAzvZusatztext;
    }
}
