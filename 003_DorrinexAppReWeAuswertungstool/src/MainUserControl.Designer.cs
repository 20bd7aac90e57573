namespace Dorrinex.App.ReWe.Auswertungstool
{
    partial class MainUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.pivotGridControl = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barMain = new DevExpress.XtraBars.Bar();
            this.barMenu = new DevExpress.XtraBars.BarSubItem();
            this.barMenuVorlauf = new DevExpress.XtraBars.BarButtonItem();
            this.barMenuCSVExport = new DevExpress.XtraBars.BarButtonItem();
            this.barMenuDrucken = new DevExpress.XtraBars.BarButtonItem();
            this.barMenuHilfe = new DevExpress.XtraBars.BarButtonItem();
            this.barMenuAktualisieren = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnVorlauf = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnCSVExport = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnDrucken = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnHilfe = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonAktualisieren = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.resourceImageCollection1 = new Dorrinex.Resources.ImageCollections.ResourceImageCollection();
            this.pdfHelpProvider1 = new Dorrinex.Framework.Windows.MFCUIBase.PDFHelpProvider();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.gridProfileController1 = new Dorrinex.Windows.DX.GridProfileController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceImageCollection1)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 34);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(936, 476);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.gridControl);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(934, 451);
            this.xtraTabPage1.Text = "Tabellenansicht";
            // 
            // gridControl
            // 
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridProfileController1.SetEnableProfiles(this.gridControl, true);
            this.gridProfileController1.SetGlobaleAnsichten_Recht_Projekt(this.gridControl, "");
            this.gridProfileController1.SetGlobaleAnsichten_Recht_Rechtname(this.gridControl, "");
            this.gridControl.Location = new System.Drawing.Point(0, 0);
            this.gridControl.MainView = this.gridView1;
            this.gridControl.Name = "gridControl";
            this.gridProfileController1.SetShowExtendedFiltering(this.gridControl, true);
            this.gridControl.Size = new System.Drawing.Size(934, 451);
            this.gridControl.TabIndex = 0;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupedColumns = true;
            this.gridView1.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.gridView1_CustomColumnSort);
            this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.pivotGridControl);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(934, 453);
            this.xtraTabPage2.Text = "Pivotansicht";
            // 
            // pivotGridControl
            // 
            this.pivotGridControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.pivotGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pivotGridControl.Location = new System.Drawing.Point(0, 0);
            this.pivotGridControl.Name = "pivotGridControl";
            this.pivotGridControl.Size = new System.Drawing.Size(934, 453);
            this.pivotGridControl.TabIndex = 0;
            this.pivotGridControl.CustomFieldSort += new DevExpress.XtraPivotGrid.PivotGridCustomFieldSortEventHandler(this.pivotGridControl_CustomFieldSort);
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMain});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.resourceImageCollection1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barBtnVorlauf,
            this.barBtnDrucken,
            this.barBtnHilfe,
            this.barBtnCSVExport,
            this.barMenu,
            this.barMenuVorlauf,
            this.barMenuCSVExport,
            this.barMenuDrucken,
            this.barMenuHilfe,
            this.barMenuAktualisieren,
            this.barButtonAktualisieren});
            this.barManager1.MainMenu = this.barMain;
            this.barManager1.MaxItemId = 15;
            // 
            // barMain
            // 
            this.barMain.BarItemHorzIndent = 3;
            this.barMain.BarName = "Hauptmenü";
            this.barMain.DockCol = 0;
            this.barMain.DockRow = 0;
            this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMain.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barMenu, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnVorlauf, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnCSVExport),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnDrucken),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnHilfe, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonAktualisieren)});
            this.barMain.OptionsBar.DrawDragBorder = false;
            this.barMain.OptionsBar.UseWholeRow = true;
            this.barMain.Text = "Hauptmenü";
            // 
            // barMenu
            // 
            this.barMenu.Id = 5;
            this.barMenu.ImageOptions.ImageIndex = 54;
            this.barMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barMenuVorlauf),
            new DevExpress.XtraBars.LinkPersistInfo(this.barMenuCSVExport),
            new DevExpress.XtraBars.LinkPersistInfo(this.barMenuDrucken),
            new DevExpress.XtraBars.LinkPersistInfo(this.barMenuHilfe),
            new DevExpress.XtraBars.LinkPersistInfo(this.barMenuAktualisieren)});
            this.barMenu.Name = "barMenu";
            toolTipTitleItem1.Text = "Menü";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Bietet Zugriff auf weitere Programmfunktionen.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.barMenu.SuperTip = superToolTip1;
            // 
            // barMenuVorlauf
            // 
            this.barMenuVorlauf.Caption = "Vorlauf starten";
            this.barMenuVorlauf.Id = 10;
            this.barMenuVorlauf.Name = "barMenuVorlauf";
            this.barMenuVorlauf.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barMenuVorlauf_ItemClick);
            // 
            // barMenuCSVExport
            // 
            this.barMenuCSVExport.Caption = "CSV-Export";
            this.barMenuCSVExport.Id = 11;
            this.barMenuCSVExport.Name = "barMenuCSVExport";
            this.barMenuCSVExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barMenuCSVExport_ItemClick);
            // 
            // barMenuDrucken
            // 
            this.barMenuDrucken.Caption = "Drucken";
            this.barMenuDrucken.Id = 12;
            this.barMenuDrucken.Name = "barMenuDrucken";
            this.barMenuDrucken.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barMenuDrucken_ItemClick);
            // 
            // barMenuHilfe
            // 
            this.barMenuHilfe.Caption = "Hilfe";
            this.barMenuHilfe.Id = 13;
            this.barMenuHilfe.Name = "barMenuHilfe";
            this.barMenuHilfe.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barMenuHilfe_ItemClick);
            // 
            // barMenuAktualisieren
            // 
            this.barMenuAktualisieren.Caption = "Aktualisieren";
            this.barMenuAktualisieren.Id = 14;
            this.barMenuAktualisieren.Name = "barMenuAktualisieren";
            this.barMenuAktualisieren.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barMenuAktualisieren_ItemClick);
            // 
            // barBtnVorlauf
            // 
            this.barBtnVorlauf.Caption = "Vorlauf starten";
            this.barBtnVorlauf.Id = 0;
            this.barBtnVorlauf.ImageOptions.ImageIndex = 104;
            this.barBtnVorlauf.Name = "barBtnVorlauf";
            toolTipTitleItem2.Text = "Vorlauf starten";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Im Vorlaufdialog kann die Selektion der Daten angepasst werden.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.barBtnVorlauf.SuperTip = superToolTip2;
            this.barBtnVorlauf.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnVorlauf_ItemClick);
            // 
            // barBtnCSVExport
            // 
            this.barBtnCSVExport.Caption = "CSV-Export";
            this.barBtnCSVExport.Id = 3;
            this.barBtnCSVExport.ImageOptions.ImageIndex = 77;
            this.barBtnCSVExport.Name = "barBtnCSVExport";
            toolTipTitleItem3.Text = "CSV-Export";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Exportiert die angezeigten Daten in eine CSV-Datei.";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.barBtnCSVExport.SuperTip = superToolTip3;
            this.barBtnCSVExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnCSVExport_ItemClick);
            // 
            // barBtnDrucken
            // 
            this.barBtnDrucken.Caption = "Drucken";
            this.barBtnDrucken.Id = 1;
            this.barBtnDrucken.ImageOptions.ImageIndex = 89;
            this.barBtnDrucken.Name = "barBtnDrucken";
            toolTipTitleItem4.Text = "Drucken";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = "Druckt die angezeigten Daten in einen Report.";
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this.barBtnDrucken.SuperTip = superToolTip4;
            this.barBtnDrucken.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnDrucken_ItemClick);
            // 
            // barBtnHilfe
            // 
            this.barBtnHilfe.Caption = "Hilfe öffnen";
            this.barBtnHilfe.Id = 2;
            this.barBtnHilfe.ImageOptions.ImageIndex = 70;
            this.barBtnHilfe.Name = "barBtnHilfe";
            toolTipTitleItem5.Text = "Hilfe öffnen";
            toolTipItem5.LeftIndent = 6;
            toolTipItem5.Text = "Startet die zugeordnete Seite der PDF-Hilfe.";
            superToolTip5.Items.Add(toolTipTitleItem5);
            superToolTip5.Items.Add(toolTipItem5);
            this.barBtnHilfe.SuperTip = superToolTip5;
            this.barBtnHilfe.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnHilfe_ItemClick);
            // 
            // barButtonAktualisieren
            // 
            this.barButtonAktualisieren.Caption = "Datencenter aktualisieren";
            this.barButtonAktualisieren.Id = 14;
            this.barButtonAktualisieren.ImageOptions.ImageIndex = 37;
            this.barButtonAktualisieren.Name = "barButtonAktualisieren";
            toolTipTitleItem6.Text = "Aktualisieren";
            toolTipItem6.Text = "Datencenter aktualisieren";
            superToolTip6.Items.Add(toolTipTitleItem6);
            superToolTip6.Items.Add(toolTipItem6);
            this.barButtonAktualisieren.SuperTip = superToolTip6;
            this.barButtonAktualisieren.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonAktualisieren_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(936, 34);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 510);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(936, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 34);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 476);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(936, 34);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 476);
            // 
            // resourceImageCollection1
            // 
            this.resourceImageCollection1.ImageSize = new System.Drawing.Size(24, 24);
            this.resourceImageCollection1.IsDpiAware = DevExpress.Utils.DefaultBoolean.True;
            this.resourceImageCollection1.ListKey = "Images24";
            // 
            // pdfHelpProvider1
            // 
            this.pdfHelpProvider1.DefaultHelpString = "HID_FINANZBUCHHALTUNG_AUSWERT_FIBU_DATENCENTER";
            this.pdfHelpProvider1.HelpNamespaceXml = "Finanzbuchhaltung.xml";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Datencenter aktualisieren";
            this.barButtonItem1.Id = 14;
            this.barButtonItem1.ImageOptions.ImageIndex = 37;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // gridProfileController1
            // 
            this.gridProfileController1.CustomExportDataLocation = "";
            this.gridProfileController1.GridProfileViewSelected += new System.EventHandler<Dorrinex.Windows.DX.GridProfileController.GridProfileViewSelectedEventArgs>(this.gridProfileController1_GridProfileViewSelected);
            // 
            // MainUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "MainUserControl";
            this.Size = new System.Drawing.Size(936, 510);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceImageCollection1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraPivotGrid.PivotGridControl pivotGridControl;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar barMain;
        private DevExpress.XtraBars.BarButtonItem barBtnVorlauf;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private Resources.ImageCollections.ResourceImageCollection resourceImageCollection1;
        private DevExpress.XtraBars.BarButtonItem barBtnHilfe;
        private DevExpress.XtraBars.BarButtonItem barBtnDrucken;
        private Framework.Windows.MFCUIBase.PDFHelpProvider pdfHelpProvider1;
        private DevExpress.XtraBars.BarButtonItem barBtnCSVExport;
        private DevExpress.XtraBars.BarSubItem barMenu;
        private DevExpress.XtraBars.BarButtonItem barMenuVorlauf;
        private DevExpress.XtraBars.BarButtonItem barMenuCSVExport;
        private DevExpress.XtraBars.BarButtonItem barMenuDrucken;
        private DevExpress.XtraBars.BarButtonItem barMenuHilfe;
        private DevExpress.XtraBars.BarButtonItem barMenuAktualisieren;
        private DevExpress.XtraBars.BarButtonItem barButtonAktualisieren;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private Windows.DX.GridProfileController gridProfileController1;
    }
}
