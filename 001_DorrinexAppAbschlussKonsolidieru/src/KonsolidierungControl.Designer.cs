namespace Dorrinex.App.Abschluss.Konsolidierung
{
    partial class KonsolidierungControl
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
            this.gridControlBilanz = new DevExpress.XtraGrid.GridControl();
            this.bandedGridViewBilanz = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.bandedGridView2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.Test = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.Test2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barEditAnsicht = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barEditPeriode = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboPeriode = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barEditZoom = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemZoomTrackBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.resourceImageCollection1 = new Dorrinex.Resources.ImageCollections.ResourceImageCollection();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageGrid = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControlBilanz = new DevExpress.XtraLayout.LayoutControl();
            this.xtraTabControl2 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.gridBilanzKonten = new DevExpress.XtraGrid.GridControl();
            this.gridViewBilanzKonten = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.treeBilanzkonten = new DevExpress.XtraTreeList.TreeList();
            this.layoutControlGroupBilanz = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemBilanzPositionen = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControlItemBilanzkonten = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtraTabPageGuV = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControlGuV = new DevExpress.XtraLayout.LayoutControl();
            this.xtraTabControl3 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.gridGuVKonten = new DevExpress.XtraGrid.GridControl();
            this.gridViewGuVKonten = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.treeGuVKonten = new DevExpress.XtraTreeList.TreeList();
            this.gridControlGuV = new DevExpress.XtraGrid.GridControl();
            this.bandedGridViewGuV = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.bandedGridView4 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.layoutControlGroupGuV = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGuVGridPositionen = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem2 = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabPageChart = new DevExpress.XtraTab.XtraTabPage();
            this.diagramControl1 = new DevExpress.XtraDiagram.DiagramControl();
            this.diagramDataBindingController1 = new DevExpress.XtraDiagram.DiagramDataBindingController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlBilanz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridViewBilanz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboPeriode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemZoomTrackBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceImageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.tabPageGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlBilanz)).BeginInit();
            this.layoutControlBilanz.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).BeginInit();
            this.xtraTabControl2.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridBilanzKonten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewBilanzKonten)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeBilanzkonten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupBilanz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBilanzPositionen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBilanzkonten)).BeginInit();
            this.xtraTabPageGuV.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGuV)).BeginInit();
            this.layoutControlGuV.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl3)).BeginInit();
            this.xtraTabControl3.SuspendLayout();
            this.xtraTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridGuVKonten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewGuVKonten)).BeginInit();
            this.xtraTabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeGuVKonten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlGuV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridViewGuV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupGuV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGuVGridPositionen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.tabPageChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.diagramControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diagramDataBindingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diagramDataBindingController1.TemplateDiagram)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlBilanz
            // 
            this.gridControlBilanz.Location = new System.Drawing.Point(12, 12);
            this.gridControlBilanz.MainView = this.bandedGridViewBilanz;
            this.gridControlBilanz.Name = "gridControlBilanz";
            this.gridControlBilanz.Size = new System.Drawing.Size(655, 176);
            this.gridControlBilanz.TabIndex = 0;
            this.gridControlBilanz.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridViewBilanz,
            this.bandedGridView2});
            // 
            // bandedGridViewBilanz
            // 
            this.bandedGridViewBilanz.ActiveFilterEnabled = false;
            this.bandedGridViewBilanz.GridControl = this.gridControlBilanz;
            this.bandedGridViewBilanz.Name = "bandedGridViewBilanz";
            this.bandedGridViewBilanz.OptionsBehavior.Editable = false;
            this.bandedGridViewBilanz.OptionsCustomization.AllowBandMoving = false;
            this.bandedGridViewBilanz.OptionsCustomization.AllowColumnMoving = false;
            this.bandedGridViewBilanz.OptionsCustomization.AllowFilter = false;
            this.bandedGridViewBilanz.OptionsCustomization.AllowSort = false;
            this.bandedGridViewBilanz.OptionsFilter.AllowColumnMRUFilterList = false;
            this.bandedGridViewBilanz.OptionsFilter.AllowFilterEditor = false;
            this.bandedGridViewBilanz.OptionsFilter.AllowFilterIncrementalSearch = false;
            this.bandedGridViewBilanz.OptionsFilter.AllowMRUFilterList = false;
            this.bandedGridViewBilanz.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            this.bandedGridViewBilanz.OptionsMenu.EnableColumnMenu = false;
            this.bandedGridViewBilanz.OptionsMenu.EnableFooterMenu = false;
            this.bandedGridViewBilanz.OptionsMenu.EnableGroupPanelMenu = false;
            this.bandedGridViewBilanz.OptionsView.ColumnAutoWidth = false;
            this.bandedGridViewBilanz.OptionsView.EnableAppearanceOddRow = true;
            this.bandedGridViewBilanz.OptionsView.ShowGroupPanel = false;
            this.bandedGridViewBilanz.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.bandedGridViewBilanz.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.bandedGridViewBilanz.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.bandedGridView1_CustomDrawCell);
            this.bandedGridViewBilanz.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.bandedGridView1_RowCellStyle);
            this.bandedGridViewBilanz.LeftCoordChanged += new System.EventHandler(this.bandedGridViewBilanz_LeftCoordChanged);
            this.bandedGridViewBilanz.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.bandedGridViewBilanz_FocusedRowChanged);
            this.bandedGridViewBilanz.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.bandedGridView1_CustomColumnDisplayText);
            // 
            // bandedGridView2
            // 
            this.bandedGridView2.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand2});
            this.bandedGridView2.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.Test,
            this.Test2});
            this.bandedGridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.bandedGridView2.GridControl = this.gridControlBilanz;
            this.bandedGridView2.Name = "bandedGridView2";
            this.bandedGridView2.OptionsBehavior.Editable = false;
            this.bandedGridView2.OptionsCustomization.AllowFilter = false;
            this.bandedGridView2.OptionsCustomization.AllowGroup = false;
            this.bandedGridView2.OptionsCustomization.AllowSort = false;
            this.bandedGridView2.OptionsMenu.EnableColumnMenu = false;
            this.bandedGridView2.OptionsMenu.EnableFooterMenu = false;
            this.bandedGridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.bandedGridView2.OptionsSelection.UseIndicatorForSelection = false;
            this.bandedGridView2.OptionsView.EnableAppearanceEvenRow = true;
            this.bandedGridView2.OptionsView.ShowGroupPanel = false;
            this.bandedGridView2.OptionsView.ShowIndicator = false;
            // 
            // gridBand2
            // 
            this.gridBand2.Caption = "gridBand2";
            this.gridBand2.Columns.Add(this.Test);
            this.gridBand2.Columns.Add(this.Test2);
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.VisibleIndex = 0;
            this.gridBand2.Width = 150;
            // 
            // Test
            // 
            this.Test.Caption = "gridColumn1";
            this.Test.Name = "Test";
            this.Test.Visible = true;
            // 
            // Test2
            // 
            this.Test2.Caption = "Test2";
            this.Test2.Name = "Test2";
            this.Test2.Visible = true;
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.bar3});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.resourceImageCollection1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem1,
            this.barButtonItem2,
            this.barEditZoom,
            this.barEditAnsicht,
            this.barButtonItem3,
            this.barEditPeriode});
            this.barManager1.MaxItemId = 11;
            this.barManager1.OptionsLayout.AllowAddNewItems = false;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemZoomTrackBar1,
            this.repositoryItemComboBox1,
            this.repositoryItemComboPeriode});
            this.barManager1.StatusBar = this.bar3;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.barEditAnsicht, "", false, true, true, 140),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.barEditPeriode, "", false, true, true, 102),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.barEditZoom, "", false, true, true, 98),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Tools";
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Aktualisieren";
            this.barButtonItem2.Id = 1;
            this.barButtonItem2.ImageOptions.ImageIndex = 37;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // barEditAnsicht
            // 
            this.barEditAnsicht.Caption = "Ansichten";
            this.barEditAnsicht.Edit = this.repositoryItemComboBox1;
            this.barEditAnsicht.Id = 8;
            this.barEditAnsicht.Name = "barEditAnsicht";
            this.barEditAnsicht.EditValueChanged += new System.EventHandler(this.barEditAnsicht_EditValueChanged);
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Items.AddRange(new object[] {
            "Werteanzeige Konzern",
            "Werteanzeige alle Unternehmen"});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // barEditPeriode
            // 
            this.barEditPeriode.Caption = "Periode";
            this.barEditPeriode.Edit = this.repositoryItemComboPeriode;
            this.barEditPeriode.Id = 10;
            this.barEditPeriode.Name = "barEditPeriode";
            this.barEditPeriode.EditValueChanged += new System.EventHandler(this.barEditPeriode_EditValueChanged);
            // 
            // repositoryItemComboPeriode
            // 
            this.repositoryItemComboPeriode.AutoHeight = false;
            this.repositoryItemComboPeriode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboPeriode.Items.AddRange(new object[] {
            "Periode 1",
            "Periode 2",
            "Periode 3",
            "Periode 4",
            "Periode 5",
            "Periode 6",
            "Periode 7",
            "Periode 8",
            "Periode 9",
            "Periode 10",
            "Periode 11",
            "Periode 12",
            "Periode 13",
            "Periode 14",
            "Periode 15"});
            this.repositoryItemComboPeriode.Name = "repositoryItemComboPeriode";
            // 
            // barEditZoom
            // 
            this.barEditZoom.Caption = "Spaltenbreite";
            this.barEditZoom.Edit = this.repositoryItemZoomTrackBar1;
            this.barEditZoom.EditWidth = 50;
            this.barEditZoom.Id = 7;
            this.barEditZoom.ImageOptions.ImageIndex = 15;
            this.barEditZoom.Name = "barEditZoom";
            this.barEditZoom.EditValueChanged += new System.EventHandler(this.barEditItem1_EditValueChanged);
            // 
            // repositoryItemZoomTrackBar1
            // 
            this.repositoryItemZoomTrackBar1.Maximum = 100;
            this.repositoryItemZoomTrackBar1.Minimum = 94;
            this.repositoryItemZoomTrackBar1.Name = "repositoryItemZoomTrackBar1";
            this.repositoryItemZoomTrackBar1.EditValueChanged += new System.EventHandler(this.repositoryItemZoomTrackBar1_EditValueChanged);
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "Exportieren";
            this.barButtonItem3.Id = 9;
            this.barButtonItem3.ImageOptions.ImageIndex = 78;
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(685, 39);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 399);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(685, 23);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 39);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 360);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(685, 39);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 360);
            // 
            // resourceImageCollection1
            // 
            this.resourceImageCollection1.ImageSize = new System.Drawing.Size(24, 24);
            this.resourceImageCollection1.ImageStream = null;
            this.resourceImageCollection1.IsDpiAware = DevExpress.Utils.DefaultBoolean.True;
            this.resourceImageCollection1.ListKey = "Images24";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Id = 2;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 39);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.tabPageGrid;
            this.xtraTabControl1.Size = new System.Drawing.Size(685, 360);
            this.xtraTabControl1.TabIndex = 5;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageGrid,
            this.xtraTabPageGuV,
            this.tabPageChart});
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            // 
            // tabPageGrid
            // 
            this.tabPageGrid.Controls.Add(this.layoutControlBilanz);
            this.tabPageGrid.Name = "tabPageGrid";
            this.tabPageGrid.Size = new System.Drawing.Size(679, 332);
            this.tabPageGrid.Text = "Bilanz";
            // 
            // layoutControlBilanz
            // 
            this.layoutControlBilanz.Controls.Add(this.xtraTabControl2);
            this.layoutControlBilanz.Controls.Add(this.gridControlBilanz);
            this.layoutControlBilanz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlBilanz.Location = new System.Drawing.Point(0, 0);
            this.layoutControlBilanz.Name = "layoutControlBilanz";
            this.layoutControlBilanz.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(325, 263, 882, 651);
            this.layoutControlBilanz.Root = this.layoutControlGroupBilanz;
            this.layoutControlBilanz.Size = new System.Drawing.Size(679, 332);
            this.layoutControlBilanz.TabIndex = 1;
            this.layoutControlBilanz.Text = "layoutControlBilanz";
            // 
            // xtraTabControl2
            // 
            this.xtraTabControl2.Location = new System.Drawing.Point(12, 197);
            this.xtraTabControl2.Name = "xtraTabControl2";
            this.xtraTabControl2.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl2.Size = new System.Drawing.Size(655, 123);
            this.xtraTabControl2.TabIndex = 4;
            this.xtraTabControl2.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.gridBilanzKonten);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(649, 95);
            this.xtraTabPage1.Text = "Konzernkontensalden";
            // 
            // gridBilanzKonten
            // 
            this.gridBilanzKonten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridBilanzKonten.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridBilanzKonten.Location = new System.Drawing.Point(0, 0);
            this.gridBilanzKonten.MainView = this.gridViewBilanzKonten;
            this.gridBilanzKonten.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridBilanzKonten.MenuManager = this.barManager1;
            this.gridBilanzKonten.Name = "gridBilanzKonten";
            this.gridBilanzKonten.Size = new System.Drawing.Size(649, 95);
            this.gridBilanzKonten.TabIndex = 0;
            this.gridBilanzKonten.ToolTipController = this.toolTipController1;
            this.gridBilanzKonten.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewBilanzKonten});
            // 
            // gridViewBilanzKonten
            // 
            this.gridViewBilanzKonten.GridControl = this.gridBilanzKonten;
            this.gridViewBilanzKonten.Name = "gridViewBilanzKonten";
            this.gridViewBilanzKonten.OptionsBehavior.Editable = false;
            this.gridViewBilanzKonten.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewBilanzKonten.OptionsCustomization.AllowFilter = false;
            this.gridViewBilanzKonten.OptionsCustomization.AllowGroup = false;
            this.gridViewBilanzKonten.OptionsCustomization.AllowSort = false;
            this.gridViewBilanzKonten.OptionsMenu.EnableColumnMenu = false;
            this.gridViewBilanzKonten.OptionsMenu.EnableFooterMenu = false;
            this.gridViewBilanzKonten.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewBilanzKonten.OptionsView.ColumnAutoWidth = false;
            this.gridViewBilanzKonten.OptionsView.ShowGroupPanel = false;
            this.gridViewBilanzKonten.LeftCoordChanged += new System.EventHandler(this.gridViewBilanzKonten_LeftCoordChanged);
            this.gridViewBilanzKonten.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridViewBilanzKonten_CustomColumnDisplayText);
            // 
            // toolTipController1
            // 
            this.toolTipController1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController1_GetActiveObjectInfo);
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.treeBilanzkonten);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(649, 95);
            this.xtraTabPage2.Text = "Kontensalden übergreifend";
            // 
            // treeBilanzkonten
            // 
            this.treeBilanzkonten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeBilanzkonten.Location = new System.Drawing.Point(0, 0);
            this.treeBilanzkonten.Name = "treeBilanzkonten";
            this.treeBilanzkonten.OptionsBehavior.ReadOnly = true;
            this.treeBilanzkonten.OptionsCustomization.AllowSort = false;
            this.treeBilanzkonten.Size = new System.Drawing.Size(649, 95);
            this.treeBilanzkonten.TabIndex = 0;
            this.treeBilanzkonten.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeBilanzkonten_NodeCellStyle);
            this.treeBilanzkonten.CustomColumnDisplayText += new DevExpress.XtraTreeList.CustomColumnDisplayTextEventHandler(this.treeBilanzkonten_CustomColumnDisplayText);
            // 
            // layoutControlGroupBilanz
            // 
            this.layoutControlGroupBilanz.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupBilanz.GroupBordersVisible = false;
            this.layoutControlGroupBilanz.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemBilanzPositionen,
            this.splitterItem1,
            this.layoutControlItemBilanzkonten});
            this.layoutControlGroupBilanz.Name = "Root";
            this.layoutControlGroupBilanz.Size = new System.Drawing.Size(679, 332);
            this.layoutControlGroupBilanz.TextVisible = false;
            // 
            // layoutControlItemBilanzPositionen
            // 
            this.layoutControlItemBilanzPositionen.Control = this.gridControlBilanz;
            this.layoutControlItemBilanzPositionen.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemBilanzPositionen.Name = "layoutControlItemBilanzPositionen";
            this.layoutControlItemBilanzPositionen.Size = new System.Drawing.Size(659, 180);
            this.layoutControlItemBilanzPositionen.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemBilanzPositionen.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.Location = new System.Drawing.Point(0, 180);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(659, 5);
            // 
            // layoutControlItemBilanzkonten
            // 
            this.layoutControlItemBilanzkonten.Control = this.xtraTabControl2;
            this.layoutControlItemBilanzkonten.Location = new System.Drawing.Point(0, 185);
            this.layoutControlItemBilanzkonten.Name = "layoutControlItemBilanzkonten";
            this.layoutControlItemBilanzkonten.Size = new System.Drawing.Size(659, 127);
            this.layoutControlItemBilanzkonten.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemBilanzkonten.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemBilanzkonten.TextVisible = false;
            // 
            // xtraTabPageGuV
            // 
            this.xtraTabPageGuV.Controls.Add(this.layoutControlGuV);
            this.xtraTabPageGuV.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.xtraTabPageGuV.Name = "xtraTabPageGuV";
            this.xtraTabPageGuV.Size = new System.Drawing.Size(679, 332);
            this.xtraTabPageGuV.Text = "Gewinn- und Verlustrechnung";
            // 
            // layoutControlGuV
            // 
            this.layoutControlGuV.Controls.Add(this.xtraTabControl3);
            this.layoutControlGuV.Controls.Add(this.gridControlGuV);
            this.layoutControlGuV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlGuV.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGuV.Name = "layoutControlGuV";
            this.layoutControlGuV.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(727, 43, 650, 400);
            this.layoutControlGuV.Root = this.layoutControlGroupGuV;
            this.layoutControlGuV.Size = new System.Drawing.Size(679, 332);
            this.layoutControlGuV.TabIndex = 2;
            this.layoutControlGuV.Text = "layoutControlGuV";
            // 
            // xtraTabControl3
            // 
            this.xtraTabControl3.Location = new System.Drawing.Point(12, 191);
            this.xtraTabControl3.Name = "xtraTabControl3";
            this.xtraTabControl3.SelectedTabPage = this.xtraTabPage3;
            this.xtraTabControl3.Size = new System.Drawing.Size(655, 129);
            this.xtraTabControl3.TabIndex = 5;
            this.xtraTabControl3.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage3,
            this.xtraTabPage4});
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.gridGuVKonten);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(649, 101);
            this.xtraTabPage3.Text = "Konzernkontensalden";
            // 
            // gridGuVKonten
            // 
            this.gridGuVKonten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridGuVKonten.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridGuVKonten.Location = new System.Drawing.Point(0, 0);
            this.gridGuVKonten.MainView = this.gridViewGuVKonten;
            this.gridGuVKonten.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridGuVKonten.MenuManager = this.barManager1;
            this.gridGuVKonten.Name = "gridGuVKonten";
            this.gridGuVKonten.Size = new System.Drawing.Size(649, 101);
            this.gridGuVKonten.TabIndex = 0;
            this.gridGuVKonten.ToolTipController = this.toolTipController1;
            this.gridGuVKonten.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewGuVKonten});
            // 
            // gridViewGuVKonten
            // 
            this.gridViewGuVKonten.GridControl = this.gridGuVKonten;
            this.gridViewGuVKonten.Name = "gridViewGuVKonten";
            this.gridViewGuVKonten.OptionsBehavior.Editable = false;
            this.gridViewGuVKonten.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewGuVKonten.OptionsCustomization.AllowFilter = false;
            this.gridViewGuVKonten.OptionsCustomization.AllowGroup = false;
            this.gridViewGuVKonten.OptionsCustomization.AllowSort = false;
            this.gridViewGuVKonten.OptionsMenu.EnableColumnMenu = false;
            this.gridViewGuVKonten.OptionsMenu.EnableFooterMenu = false;
            this.gridViewGuVKonten.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewGuVKonten.OptionsView.ColumnAutoWidth = false;
            this.gridViewGuVKonten.OptionsView.ShowGroupPanel = false;
            this.gridViewGuVKonten.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridViewGuVKonten_CustomColumnDisplayText);
            // 
            // xtraTabPage4
            // 
            this.xtraTabPage4.Controls.Add(this.treeGuVKonten);
            this.xtraTabPage4.Name = "xtraTabPage4";
            this.xtraTabPage4.Size = new System.Drawing.Size(649, 101);
            this.xtraTabPage4.Text = "Kontensalden übergreifend";
            // 
            // treeGuVKonten
            // 
            this.treeGuVKonten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeGuVKonten.Location = new System.Drawing.Point(0, 0);
            this.treeGuVKonten.Name = "treeGuVKonten";
            this.treeGuVKonten.OptionsBehavior.ReadOnly = true;
            this.treeGuVKonten.OptionsCustomization.AllowSort = false;
            this.treeGuVKonten.Size = new System.Drawing.Size(649, 101);
            this.treeGuVKonten.TabIndex = 0;
            this.treeGuVKonten.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeGuVKonten_NodeCellStyle);
            this.treeGuVKonten.CustomColumnDisplayText += new DevExpress.XtraTreeList.CustomColumnDisplayTextEventHandler(this.treeGuVKonten_CustomColumnDisplayText);
            // 
            // gridControlGuV
            // 
            this.gridControlGuV.Location = new System.Drawing.Point(12, 12);
            this.gridControlGuV.MainView = this.bandedGridViewGuV;
            this.gridControlGuV.Name = "gridControlGuV";
            this.gridControlGuV.Size = new System.Drawing.Size(655, 170);
            this.gridControlGuV.TabIndex = 1;
            this.gridControlGuV.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridViewGuV,
            this.bandedGridView4});
            // 
            // bandedGridViewGuV
            // 
            this.bandedGridViewGuV.GridControl = this.gridControlGuV;
            this.bandedGridViewGuV.Name = "bandedGridViewGuV";
            this.bandedGridViewGuV.OptionsBehavior.Editable = false;
            this.bandedGridViewGuV.OptionsCustomization.AllowBandMoving = false;
            this.bandedGridViewGuV.OptionsCustomization.AllowColumnMoving = false;
            this.bandedGridViewGuV.OptionsCustomization.AllowFilter = false;
            this.bandedGridViewGuV.OptionsCustomization.AllowSort = false;
            this.bandedGridViewGuV.OptionsMenu.EnableColumnMenu = false;
            this.bandedGridViewGuV.OptionsMenu.EnableFooterMenu = false;
            this.bandedGridViewGuV.OptionsMenu.EnableGroupPanelMenu = false;
            this.bandedGridViewGuV.OptionsView.ColumnAutoWidth = false;
            this.bandedGridViewGuV.OptionsView.EnableAppearanceOddRow = true;
            this.bandedGridViewGuV.OptionsView.ShowGroupPanel = false;
            this.bandedGridViewGuV.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.bandedGridViewGuV.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.bandedGridViewGuV.LeftCoordChanged += new System.EventHandler(this.bandedGridViewGuV_LeftCoordChanged);
            this.bandedGridViewGuV.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.bandedGridViewGuV_FocusedRowChanged);
            // 
            // bandedGridView4
            // 
            this.bandedGridView4.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1});
            this.bandedGridView4.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.bandedGridColumn1,
            this.bandedGridColumn2});
            this.bandedGridView4.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.bandedGridView4.GridControl = this.gridControlGuV;
            this.bandedGridView4.Name = "bandedGridView4";
            this.bandedGridView4.OptionsBehavior.Editable = false;
            this.bandedGridView4.OptionsCustomization.AllowFilter = false;
            this.bandedGridView4.OptionsCustomization.AllowGroup = false;
            this.bandedGridView4.OptionsCustomization.AllowSort = false;
            this.bandedGridView4.OptionsMenu.EnableColumnMenu = false;
            this.bandedGridView4.OptionsMenu.EnableFooterMenu = false;
            this.bandedGridView4.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.bandedGridView4.OptionsSelection.UseIndicatorForSelection = false;
            this.bandedGridView4.OptionsView.EnableAppearanceEvenRow = true;
            this.bandedGridView4.OptionsView.ShowGroupPanel = false;
            this.bandedGridView4.OptionsView.ShowIndicator = false;
            // 
            // gridBand1
            // 
            this.gridBand1.Caption = "gridBand2";
            this.gridBand1.Columns.Add(this.bandedGridColumn1);
            this.gridBand1.Columns.Add(this.bandedGridColumn2);
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.VisibleIndex = 0;
            this.gridBand1.Width = 150;
            // 
            // bandedGridColumn1
            // 
            this.bandedGridColumn1.Caption = "gridColumn1";
            this.bandedGridColumn1.Name = "bandedGridColumn1";
            this.bandedGridColumn1.Visible = true;
            // 
            // bandedGridColumn2
            // 
            this.bandedGridColumn2.Caption = "Test2";
            this.bandedGridColumn2.Name = "bandedGridColumn2";
            this.bandedGridColumn2.Visible = true;
            // 
            // layoutControlGroupGuV
            // 
            this.layoutControlGroupGuV.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupGuV.GroupBordersVisible = false;
            this.layoutControlGroupGuV.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGuVGridPositionen,
            this.splitterItem2,
            this.layoutControlItem1});
            this.layoutControlGroupGuV.Name = "Root";
            this.layoutControlGroupGuV.Size = new System.Drawing.Size(679, 332);
            this.layoutControlGroupGuV.TextVisible = false;
            // 
            // layoutControlGuVGridPositionen
            // 
            this.layoutControlGuVGridPositionen.Control = this.gridControlGuV;
            this.layoutControlGuVGridPositionen.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGuVGridPositionen.Name = "layoutControlGuVGridPositionen";
            this.layoutControlGuVGridPositionen.Size = new System.Drawing.Size(659, 174);
            this.layoutControlGuVGridPositionen.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlGuVGridPositionen.TextVisible = false;
            // 
            // splitterItem2
            // 
            this.splitterItem2.AllowHotTrack = true;
            this.splitterItem2.Location = new System.Drawing.Point(0, 174);
            this.splitterItem2.Name = "splitterItem2";
            this.splitterItem2.Size = new System.Drawing.Size(659, 5);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.xtraTabControl3;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 179);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(659, 133);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // tabPageChart
            // 
            this.tabPageChart.Controls.Add(this.diagramControl1);
            this.tabPageChart.Name = "tabPageChart";
            this.tabPageChart.PageVisible = false;
            this.tabPageChart.Size = new System.Drawing.Size(679, 332);
            this.tabPageChart.Text = "Konzernstruktur";
            // 
            // diagramControl1
            // 
            this.diagramControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.diagramControl1.Location = new System.Drawing.Point(0, 0);
            this.diagramControl1.Name = "diagramControl1";
            this.diagramControl1.OptionsBehavior.SelectedStencils = new DevExpress.Diagram.Core.StencilCollection(new string[] {
            "BasicShapes",
            "BasicFlowchartShapes"});
            this.diagramControl1.OptionsView.CanvasSizeMode = DevExpress.Diagram.Core.CanvasSizeMode.ExactContent;
            this.diagramControl1.OptionsView.PaperKind = System.Drawing.Printing.PaperKind.Letter;
            this.diagramControl1.OptionsView.ShowGrid = false;
            this.diagramControl1.OptionsView.ShowPageBreaks = false;
            this.diagramControl1.OptionsView.ShowRulers = false;
            this.diagramControl1.Size = new System.Drawing.Size(679, 332);
            this.diagramControl1.TabIndex = 0;
            this.diagramControl1.Text = "diagramControl1";
            this.diagramControl1.DoubleClick += new System.EventHandler(this.diagramControl1_DoubleClick);
            // 
            // diagramDataBindingController1
            // 
            this.diagramDataBindingController1.ConnectorFromMember = "From";
            this.diagramDataBindingController1.ConnectorsSource = null;
            this.diagramDataBindingController1.ConnectorToMember = "To";
            this.diagramDataBindingController1.Diagram = this.diagramControl1;
            this.diagramDataBindingController1.KeyMember = "MandantNummer";
            // 
            // 
            // 
            this.diagramDataBindingController1.TemplateDiagram.Location = new System.Drawing.Point(0, 0);
            this.diagramDataBindingController1.TemplateDiagram.Name = "";
            this.diagramDataBindingController1.TemplateDiagram.OptionsBehavior.SelectedStencils = new DevExpress.Diagram.Core.StencilCollection(new string[] {
            "TemplateDesigner"});
            this.diagramDataBindingController1.TemplateDiagram.OptionsView.CanvasSizeMode = DevExpress.Diagram.Core.CanvasSizeMode.ExactContent;
            this.diagramDataBindingController1.TemplateDiagram.OptionsView.PaperKind = System.Drawing.Printing.PaperKind.Letter;
            this.diagramDataBindingController1.TemplateDiagram.OptionsView.ShowPageBreaks = false;
            this.diagramDataBindingController1.TemplateDiagram.TabIndex = 0;
            // 
            // KonsolidierungControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "KonsolidierungControl";
            this.Size = new System.Drawing.Size(685, 422);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlBilanz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridViewBilanz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboPeriode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemZoomTrackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceImageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.tabPageGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlBilanz)).EndInit();
            this.layoutControlBilanz.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).EndInit();
            this.xtraTabControl2.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridBilanzKonten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewBilanzKonten)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeBilanzkonten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupBilanz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBilanzPositionen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBilanzkonten)).EndInit();
            this.xtraTabPageGuV.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGuV)).EndInit();
            this.layoutControlGuV.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl3)).EndInit();
            this.xtraTabControl3.ResumeLayout(false);
            this.xtraTabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridGuVKonten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewGuVKonten)).EndInit();
            this.xtraTabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeGuVKonten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlGuV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridViewGuV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupGuV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGuVGridPositionen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.tabPageChart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.diagramControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diagramDataBindingController1.TemplateDiagram)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diagramDataBindingController1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraGrid.GridControl gridControlBilanz;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private Dorrinex.Resources.ImageCollections.ResourceImageCollection resourceImageCollection1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn Test;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn Test2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridViewBilanz;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage tabPageGrid;
        private DevExpress.XtraTab.XtraTabPage tabPageChart;
        private DevExpress.XtraDiagram.DiagramControl diagramControl1;
        private DevExpress.XtraDiagram.DiagramDataBindingController diagramDataBindingController1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageGuV;
        private DevExpress.XtraGrid.GridControl gridControlGuV;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridViewGuV;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn2;
        private DevExpress.XtraBars.BarEditItem barEditZoom;
        private DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar repositoryItemZoomTrackBar1;
        private DevExpress.XtraBars.BarEditItem barEditAnsicht;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraGrid.GridControl gridBilanzKonten;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewBilanzKonten;
        private DevExpress.XtraLayout.LayoutControl layoutControlGuV;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupGuV;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlGuVGridPositionen;
        private DevExpress.XtraLayout.LayoutControl layoutControlBilanz;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupBilanz;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemBilanzPositionen;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraLayout.SplitterItem splitterItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemBilanzkonten;
        private DevExpress.XtraTreeList.TreeList treeBilanzkonten;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraGrid.GridControl gridGuVKonten;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewGuVKonten;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private DevExpress.XtraTreeList.TreeList treeGuVKonten;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraBars.BarEditItem barEditPeriode;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboPeriode;
    }
}
