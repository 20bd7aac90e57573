using System.ComponentModel;
using System.Windows.Forms;
using Dorrinex.App.Controlling.SchemenStamm.CustomControls;
using Dorrinex.App.Controlling.SchemenStamm.UserControls;

namespace Dorrinex.App.Controlling.SchemenStamm.Dialogs
{
    partial class KostenStellenSchema
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition2 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition3 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition4 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition5 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition3 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition4 = new DevExpress.XtraLayout.RowDefinition();
            this._layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this._view = new Dorrinex.App.Controlling.SchemenStamm.UserControls.View();
            this._function = new Dorrinex.App.Controlling.SchemenStamm.UserControls.Function();
            this._panelControlIncludeFilter = new DevExpress.XtraEditors.PanelControl();
            this._comboBoxEditIncludeFilter = new DevExpress.XtraEditors.ComboBoxEdit();
            this._command = new Dorrinex.App.Controlling.SchemenStamm.UserControls.Command();
            this._treeListIncluded = new Dorrinex.App.Controlling.SchemenStamm.CustomControls.CustomTreeList();
            this._resourceImageCollection16 = new Dorrinex.Resources.ImageCollections.ResourceImageCollection();
            this._toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this._treeListExcluded = new Dorrinex.App.Controlling.SchemenStamm.CustomControls.CustomTreeList();
            this._panelControlBottom = new DevExpress.XtraEditors.PanelControl();
            this._textEditLastChange = new DevExpress.XtraEditors.TextEdit();
            this._labelControlLastChange = new DevExpress.XtraEditors.LabelControl();
            this._simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this._simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this._panelControlTop = new DevExpress.XtraEditors.PanelControl();
            this._textEditBezeichnung = new DevExpress.XtraEditors.TextEdit();
            this._textEditNummer = new DevExpress.XtraEditors.TextEdit();
            this._labelControlNrBez = new DevExpress.XtraEditors.LabelControl();
            this._layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._layoutControlItemTop = new DevExpress.XtraLayout.LayoutControlItem();
            this._layoutControlItemIncluded = new DevExpress.XtraLayout.LayoutControlItem();
            this._layoutControlItemCommand = new DevExpress.XtraLayout.LayoutControlItem();
            this._layoutControlItemBottom = new DevExpress.XtraLayout.LayoutControlItem();
            this._layoutControlItemIncludeFilter = new DevExpress.XtraLayout.LayoutControlItem();
            this._layoutControlItemFunction = new DevExpress.XtraLayout.LayoutControlItem();
            this._layoutControlItemView = new DevExpress.XtraLayout.LayoutControlItem();
            this._layoutControlItemExcluded = new DevExpress.XtraLayout.LayoutControlItem();
            this._pdfHelpProvider = new Dorrinex.Framework.Windows.MFCUIBase.PDFHelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
            this._layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._panelControlIncludeFilter)).BeginInit();
            this._panelControlIncludeFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._comboBoxEditIncludeFilter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._treeListIncluded)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._resourceImageCollection16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._treeListExcluded)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._panelControlBottom)).BeginInit();
            this._panelControlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._textEditLastChange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._panelControlTop)).BeginInit();
            this._panelControlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._textEditBezeichnung.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._textEditNummer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemIncluded)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemCommand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemIncludeFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemFunction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemExcluded)).BeginInit();
            this.SuspendLayout();
            // 
            // _layoutControl
            // 
            this._layoutControl.BackColor = System.Drawing.Color.Transparent;
            this._layoutControl.Controls.Add(this._view);
            this._layoutControl.Controls.Add(this._function);
            this._layoutControl.Controls.Add(this._panelControlIncludeFilter);
            this._layoutControl.Controls.Add(this._command);
            this._layoutControl.Controls.Add(this._treeListIncluded);
            this._layoutControl.Controls.Add(this._treeListExcluded);
            this._layoutControl.Controls.Add(this._panelControlBottom);
            this._layoutControl.Controls.Add(this._panelControlTop);
            this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutControl.Location = new System.Drawing.Point(0, 0);
            this._layoutControl.Margin = new System.Windows.Forms.Padding(0);
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(561, 127, 514, 486);
            this._layoutControl.OptionsFocus.EnableAutoTabOrder = false;
            this._layoutControl.OptionsView.EnableIndentsInGroupsWithoutBorders = true;
            this._layoutControl.OptionsView.UseParentAutoScaleFactor = true;
            this._layoutControl.Root = this._layoutControlGroup;
            this._layoutControl.Size = new System.Drawing.Size(859, 561);
            this._layoutControl.TabIndex = 0;
            // 
            // _view
            // 
            this._view.Location = new System.Drawing.Point(10, 60);
            this._view.Margin = new System.Windows.Forms.Padding(0);
            this._view.Name = "_view";
            this._view.Size = new System.Drawing.Size(33, 441);
            this._view.TabIndex = 4;
            this._view.TabStop = false;
            // 
            // _function
            // 
            this._function.Location = new System.Drawing.Point(816, 60);
            this._function.Margin = new System.Windows.Forms.Padding(0);
            this._function.Name = "_function";
            this._function.Size = new System.Drawing.Size(33, 441);
            this._function.TabIndex = 9;
            this._function.TabStop = false;
            // 
            // _panelControlIncludeFilter
            // 
            this._panelControlIncludeFilter.Controls.Add(this._comboBoxEditIncludeFilter);
            this._panelControlIncludeFilter.Location = new System.Drawing.Point(479, 477);
            this._panelControlIncludeFilter.Margin = new System.Windows.Forms.Padding(0);
            this._panelControlIncludeFilter.Name = "_panelControlIncludeFilter";
            this._panelControlIncludeFilter.Size = new System.Drawing.Size(337, 24);
            this._panelControlIncludeFilter.TabIndex = 10;
            // 
            // _comboBoxEditIncludeFilter
            // 
            this._comboBoxEditIncludeFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this._comboBoxEditIncludeFilter.Location = new System.Drawing.Point(2, 2);
            this._comboBoxEditIncludeFilter.Margin = new System.Windows.Forms.Padding(0);
            this._comboBoxEditIncludeFilter.Name = "_comboBoxEditIncludeFilter";
            this._comboBoxEditIncludeFilter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._comboBoxEditIncludeFilter.Size = new System.Drawing.Size(333, 20);
            this._comboBoxEditIncludeFilter.TabIndex = 5;
            this._comboBoxEditIncludeFilter.SelectedIndexChanged += new System.EventHandler(this._comboBoxEditIncludeFilter_SelectedIndexChanged);
            // 
            // _command
            // 
            this._command.Location = new System.Drawing.Point(381, 62);
            this._command.Margin = new System.Windows.Forms.Padding(0);
            this._command.Name = "_command";
            this._command.Size = new System.Drawing.Size(96, 437);
            this._command.TabIndex = 6;
            this._command.TabStop = false;
            // 
            // _treeListIncluded
            // 
            this._treeListIncluded.Location = new System.Drawing.Point(479, 76);
            this._treeListIncluded.Margin = new System.Windows.Forms.Padding(0);
            this._treeListIncluded.Name = "_treeListIncluded";
            this._treeListIncluded.OptionsSelection.EnableAppearanceFocusedCell = false;
            this._treeListIncluded.OptionsView.ShowAutoFilterRow = true;
            this._treeListIncluded.SelectImageList = this._resourceImageCollection16;
            this._treeListIncluded.Size = new System.Drawing.Size(337, 401);
            this._treeListIncluded.TabIndex = 4;
            this._treeListIncluded.ToolTipController = this._toolTipController;
            this._treeListIncluded.FilterNode += new DevExpress.XtraTreeList.FilterNodeEventHandler(this.TreeList_FilterNode);
            this._treeListIncluded.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this._treeListIncluded_FocusedNodeChanged);
            this._treeListIncluded.SelectionChanged += new System.EventHandler(this._treeListIncluded_SelectionChanged);
            this._treeListIncluded.ShownEditor += new System.EventHandler(this.TreeList_ShownEditor);
            this._treeListIncluded.CustomDrawColumnHeader += new DevExpress.XtraTreeList.CustomDrawColumnHeaderEventHandler(this._treeListIncluded_CustomDrawColumnHeader);
            this._treeListIncluded.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.TreeList_CustomDrawNodeCell);
            this._treeListIncluded.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TreeList_KeyDown);
            this._treeListIncluded.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TreeList_MouseDoubleClick);
            // 
            // _resourceImageCollection16
            // 
            this._resourceImageCollection16.ImageSize = new System.Drawing.Size(16, 16);
            this._resourceImageCollection16.ImageStream = null;
            this._resourceImageCollection16.IsDpiAware = DevExpress.Utils.DefaultBoolean.True;
            this._resourceImageCollection16.ListKey = "Images16";
            // 
            // _toolTipController
            // 
            this._toolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this._toolTipController_GetActiveObjectInfo);
            // 
            // _treeListExcluded
            // 
            this._treeListExcluded.Location = new System.Drawing.Point(43, 76);
            this._treeListExcluded.Margin = new System.Windows.Forms.Padding(0);
            this._treeListExcluded.Name = "_treeListExcluded";
            this._treeListExcluded.OptionsSelection.EnableAppearanceFocusedCell = false;
            this._treeListExcluded.OptionsView.ShowAutoFilterRow = true;
            this._treeListExcluded.SelectImageList = this._resourceImageCollection16;
            this._treeListExcluded.Size = new System.Drawing.Size(336, 425);
            this._treeListExcluded.TabIndex = 3;
            this._treeListExcluded.FilterNode += new DevExpress.XtraTreeList.FilterNodeEventHandler(this.TreeList_FilterNode);
            this._treeListExcluded.BeforeExpand += new DevExpress.XtraTreeList.BeforeExpandEventHandler(this._treeListExcluded_BeforeExpand);
            this._treeListExcluded.ShownEditor += new System.EventHandler(this.TreeList_ShownEditor);
            this._treeListExcluded.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.TreeList_CustomDrawNodeCell);
            this._treeListExcluded.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TreeList_KeyDown);
            this._treeListExcluded.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TreeList_MouseDoubleClick);
            // 
            // _panelControlBottom
            // 
            this._panelControlBottom.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._panelControlBottom.Appearance.Options.UseBackColor = true;
            this._panelControlBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._panelControlBottom.Controls.Add(this._textEditLastChange);
            this._panelControlBottom.Controls.Add(this._labelControlLastChange);
            this._panelControlBottom.Controls.Add(this._simpleButtonCancel);
            this._panelControlBottom.Controls.Add(this._simpleButtonOK);
            this._panelControlBottom.Location = new System.Drawing.Point(10, 501);
            this._panelControlBottom.Margin = new System.Windows.Forms.Padding(0);
            this._panelControlBottom.Name = "_panelControlBottom";
            this._panelControlBottom.Size = new System.Drawing.Size(839, 50);
            this._panelControlBottom.TabIndex = 10;
            // 
            // _textEditLastChange
            // 
            this._textEditLastChange.Enabled = false;
            this._textEditLastChange.Location = new System.Drawing.Point(83, 29);
            this._textEditLastChange.Name = "_textEditLastChange";
            this._textEditLastChange.Size = new System.Drawing.Size(145, 20);
            this._textEditLastChange.TabIndex = 12;
            // 
            // _labelControlLastChange
            // 
            this._labelControlLastChange.Enabled = false;
            this._labelControlLastChange.Location = new System.Drawing.Point(0, 32);
            this._labelControlLastChange.Name = "_labelControlLastChange";
            this._labelControlLastChange.Size = new System.Drawing.Size(77, 13);
            this._labelControlLastChange.TabIndex = 11;
            this._labelControlLastChange.Text = "letzte Änderung";
            // 
            // _simpleButtonCancel
            // 
            this._simpleButtonCancel.AllowFocus = false;
            this._simpleButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._simpleButtonCancel.Location = new System.Drawing.Point(764, 27);
            this._simpleButtonCancel.Name = "_simpleButtonCancel";
            this._simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this._simpleButtonCancel.TabIndex = 14;
            this._simpleButtonCancel.Text = "A&bbrechen";
            this._simpleButtonCancel.Click += new System.EventHandler(this._simpleButtonCancel_Click);
            // 
            // _simpleButtonOK
            // 
            this._simpleButtonOK.AllowFocus = false;
            this._simpleButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._simpleButtonOK.Location = new System.Drawing.Point(683, 27);
            this._simpleButtonOK.Name = "_simpleButtonOK";
            this._simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this._simpleButtonOK.TabIndex = 13;
            this._simpleButtonOK.Text = "&OK";
            this._simpleButtonOK.Click += new System.EventHandler(this._simpleButtonOK_Click);
            // 
            // _panelControlTop
            // 
            this._panelControlTop.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._panelControlTop.Appearance.Options.UseBackColor = true;
            this._panelControlTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._panelControlTop.Controls.Add(this._textEditBezeichnung);
            this._panelControlTop.Controls.Add(this._textEditNummer);
            this._panelControlTop.Controls.Add(this._labelControlNrBez);
            this._panelControlTop.Location = new System.Drawing.Point(10, 10);
            this._panelControlTop.Margin = new System.Windows.Forms.Padding(0);
            this._panelControlTop.Name = "_panelControlTop";
            this._panelControlTop.Size = new System.Drawing.Size(839, 50);
            this._panelControlTop.TabIndex = 0;
            // 
            // _textEditBezeichnung
            // 
            this._textEditBezeichnung.EnterMoveNextControl = true;
            this._textEditBezeichnung.Location = new System.Drawing.Point(153, 2);
            this._textEditBezeichnung.Name = "_textEditBezeichnung";
            this._textEditBezeichnung.Size = new System.Drawing.Size(179, 20);
            this._textEditBezeichnung.TabIndex = 2;
            this._textEditBezeichnung.Validated += new System.EventHandler(this._textEditBezeichnung_Validated);
            // 
            // _textEditNummer
            // 
            this._textEditNummer.EnterMoveNextControl = true;
            this._textEditNummer.Location = new System.Drawing.Point(84, 2);
            this._textEditNummer.Name = "_textEditNummer";
            this._textEditNummer.Properties.Appearance.Options.UseTextOptions = true;
            this._textEditNummer.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this._textEditNummer.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this._textEditNummer.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this._textEditNummer.Properties.Mask.EditMask = "\\d{1,3}";
            this._textEditNummer.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this._textEditNummer.Properties.MaxLength = 3;
            this._textEditNummer.Size = new System.Drawing.Size(63, 20);
            this._textEditNummer.TabIndex = 1;
            this._textEditNummer.Validating += new System.ComponentModel.CancelEventHandler(this._textEditNummer_Validating);
            // 
            // _labelControlNrBez
            // 
            this._labelControlNrBez.Location = new System.Drawing.Point(0, 5);
            this._labelControlNrBez.Name = "_labelControlNrBez";
            this._labelControlNrBez.Size = new System.Drawing.Size(81, 13);
            this._labelControlNrBez.TabIndex = 1;
            this._labelControlNrBez.Text = "&Schema-Nr./Bez.";
            // 
            // _layoutControlGroup
            // 
            this._layoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._layoutControlGroup.GroupBordersVisible = false;
            this._layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._layoutControlItemTop,
            this._layoutControlItemIncluded,
            this._layoutControlItemCommand,
            this._layoutControlItemBottom,
            this._layoutControlItemIncludeFilter,
            this._layoutControlItemFunction,
            this._layoutControlItemView,
            this._layoutControlItemExcluded});
            this._layoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._layoutControlGroup.Name = "Root";
            columnDefinition1.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition1.Width = 33D;
            columnDefinition2.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition2.Width = 50D;
            columnDefinition3.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition3.Width = 100D;
            columnDefinition4.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition4.Width = 50D;
            columnDefinition5.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition5.Width = 33D;
            this._layoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1,
            columnDefinition2,
            columnDefinition3,
            columnDefinition4,
            columnDefinition5});
            rowDefinition1.Height = 50D;
            rowDefinition1.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition2.Height = 417D;
            rowDefinition2.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition3.Height = 24D;
            rowDefinition3.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition4.Height = 50D;
            rowDefinition4.SizeType = System.Windows.Forms.SizeType.Absolute;
            this._layoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1,
            rowDefinition2,
            rowDefinition3,
            rowDefinition4});
            this._layoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._layoutControlGroup.Size = new System.Drawing.Size(859, 561);
            this._layoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this._layoutControlGroup.TextVisible = false;
            // 
            // _layoutControlItemTop
            // 
            this._layoutControlItemTop.Control = this._panelControlTop;
            this._layoutControlItemTop.Location = new System.Drawing.Point(0, 0);
            this._layoutControlItemTop.MaxSize = new System.Drawing.Size(0, 100);
            this._layoutControlItemTop.MinSize = new System.Drawing.Size(684, 100);
            this._layoutControlItemTop.Name = "_layoutControlItemTop";
            this._layoutControlItemTop.OptionsTableLayoutItem.ColumnSpan = 5;
            this._layoutControlItemTop.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._layoutControlItemTop.Size = new System.Drawing.Size(839, 50);
            this._layoutControlItemTop.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._layoutControlItemTop.TextSize = new System.Drawing.Size(0, 0);
            this._layoutControlItemTop.TextVisible = false;
            // 
            // _layoutControlItemIncluded
            // 
            this._layoutControlItemIncluded.Control = this._treeListIncluded;
            this._layoutControlItemIncluded.Location = new System.Drawing.Point(469, 50);
            this._layoutControlItemIncluded.Name = "_layoutControlItemIncluded";
            this._layoutControlItemIncluded.OptionsTableLayoutItem.ColumnIndex = 3;
            this._layoutControlItemIncluded.OptionsTableLayoutItem.RowIndex = 1;
            this._layoutControlItemIncluded.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._layoutControlItemIncluded.Size = new System.Drawing.Size(337, 417);
            this._layoutControlItemIncluded.Text = "zugeordnete KSt/KTr und Bereiche:";
            this._layoutControlItemIncluded.TextLocation = DevExpress.Utils.Locations.Top;
            this._layoutControlItemIncluded.TextSize = new System.Drawing.Size(195, 13);
            // 
            // _layoutControlItemCommand
            // 
            this._layoutControlItemCommand.Control = this._command;
            this._layoutControlItemCommand.Location = new System.Drawing.Point(369, 50);
            this._layoutControlItemCommand.MaxSize = new System.Drawing.Size(100, 0);
            this._layoutControlItemCommand.MinSize = new System.Drawing.Size(100, 5);
            this._layoutControlItemCommand.Name = "_layoutControlItemCommand";
            this._layoutControlItemCommand.OptionsTableLayoutItem.ColumnIndex = 2;
            this._layoutControlItemCommand.OptionsTableLayoutItem.RowIndex = 1;
            this._layoutControlItemCommand.OptionsTableLayoutItem.RowSpan = 2;
            this._layoutControlItemCommand.Size = new System.Drawing.Size(100, 441);
            this._layoutControlItemCommand.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._layoutControlItemCommand.TextSize = new System.Drawing.Size(0, 0);
            this._layoutControlItemCommand.TextVisible = false;
            // 
            // _layoutControlItemBottom
            // 
            this._layoutControlItemBottom.Control = this._panelControlBottom;
            this._layoutControlItemBottom.Location = new System.Drawing.Point(0, 491);
            this._layoutControlItemBottom.MaxSize = new System.Drawing.Size(0, 50);
            this._layoutControlItemBottom.MinSize = new System.Drawing.Size(1, 50);
            this._layoutControlItemBottom.Name = "_layoutControlItemBottom";
            this._layoutControlItemBottom.OptionsTableLayoutItem.ColumnSpan = 5;
            this._layoutControlItemBottom.OptionsTableLayoutItem.RowIndex = 3;
            this._layoutControlItemBottom.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._layoutControlItemBottom.Size = new System.Drawing.Size(839, 50);
            this._layoutControlItemBottom.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._layoutControlItemBottom.TextSize = new System.Drawing.Size(0, 0);
            this._layoutControlItemBottom.TextVisible = false;
            // 
            // _layoutControlItemIncludeFilter
            // 
            this._layoutControlItemIncludeFilter.Control = this._panelControlIncludeFilter;
            this._layoutControlItemIncludeFilter.Location = new System.Drawing.Point(469, 467);
            this._layoutControlItemIncludeFilter.Name = "_layoutControlItemIncludeFilter";
            this._layoutControlItemIncludeFilter.OptionsTableLayoutItem.ColumnIndex = 3;
            this._layoutControlItemIncludeFilter.OptionsTableLayoutItem.RowIndex = 2;
            this._layoutControlItemIncludeFilter.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._layoutControlItemIncludeFilter.Size = new System.Drawing.Size(337, 24);
            this._layoutControlItemIncludeFilter.TextSize = new System.Drawing.Size(0, 0);
            this._layoutControlItemIncludeFilter.TextVisible = false;
            // 
            // _layoutControlItemFunction
            // 
            this._layoutControlItemFunction.Control = this._function;
            this._layoutControlItemFunction.Location = new System.Drawing.Point(806, 50);
            this._layoutControlItemFunction.Name = "_layoutControlItemFunction";
            this._layoutControlItemFunction.OptionsTableLayoutItem.ColumnIndex = 4;
            this._layoutControlItemFunction.OptionsTableLayoutItem.RowIndex = 1;
            this._layoutControlItemFunction.OptionsTableLayoutItem.RowSpan = 2;
            this._layoutControlItemFunction.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._layoutControlItemFunction.Size = new System.Drawing.Size(33, 441);
            this._layoutControlItemFunction.TextSize = new System.Drawing.Size(0, 0);
            this._layoutControlItemFunction.TextVisible = false;
            // 
            // _layoutControlItemView
            // 
            this._layoutControlItemView.Control = this._view;
            this._layoutControlItemView.Location = new System.Drawing.Point(0, 50);
            this._layoutControlItemView.Name = "_layoutControlItemView";
            this._layoutControlItemView.OptionsTableLayoutItem.RowIndex = 1;
            this._layoutControlItemView.OptionsTableLayoutItem.RowSpan = 2;
            this._layoutControlItemView.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._layoutControlItemView.Size = new System.Drawing.Size(33, 441);
            this._layoutControlItemView.TextSize = new System.Drawing.Size(0, 0);
            this._layoutControlItemView.TextVisible = false;
            // 
            // _layoutControlItemExcluded
            // 
            this._layoutControlItemExcluded.Control = this._treeListExcluded;
            this._layoutControlItemExcluded.Location = new System.Drawing.Point(33, 50);
            this._layoutControlItemExcluded.MinSize = new System.Drawing.Size(200, 24);
            this._layoutControlItemExcluded.Name = "_layoutControlItemExcluded";
            this._layoutControlItemExcluded.OptionsTableLayoutItem.ColumnIndex = 1;
            this._layoutControlItemExcluded.OptionsTableLayoutItem.RowIndex = 1;
            this._layoutControlItemExcluded.OptionsTableLayoutItem.RowSpan = 2;
            this._layoutControlItemExcluded.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._layoutControlItemExcluded.Size = new System.Drawing.Size(336, 441);
            this._layoutControlItemExcluded.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._layoutControlItemExcluded.Text = "nicht zugeordnete KSt/KTr und Bereiche:";
            this._layoutControlItemExcluded.TextLocation = DevExpress.Utils.Locations.Top;
            this._layoutControlItemExcluded.TextSize = new System.Drawing.Size(195, 13);
            // 
            // _pdfHelpProvider
            // 
            this._pdfHelpProvider.DefaultHelpString = "HID_CONTROLLING_KOSTENSTELLENSCHEMEN";
            this._pdfHelpProvider.HelpNamespaceXml = "";
            // 
            // KostenStellenSchema
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(859, 561);
            this.Controls.Add(this._layoutControl);
            this._pdfHelpProvider.SetHelpString(this, "HID_CONTROLLING_KOSTENSTELLENSCHEMEN");
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(875, 600);
            this.Name = "KostenStellenSchema";
            this._pdfHelpProvider.SetShowHelp(this, true);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Kostenstellenschema";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.KostenStellenSchema_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.KostenStellenSchema_FormClosed);
            this.Shown += new System.EventHandler(this.KostenStellenSchema_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KostenStellenSchema_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._panelControlIncludeFilter)).EndInit();
            this._panelControlIncludeFilter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._comboBoxEditIncludeFilter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._treeListIncluded)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._resourceImageCollection16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._treeListExcluded)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._panelControlBottom)).EndInit();
            this._panelControlBottom.ResumeLayout(false);
            this._panelControlBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._textEditLastChange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._panelControlTop)).EndInit();
            this._panelControlTop.ResumeLayout(false);
            this._panelControlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._textEditBezeichnung.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._textEditNummer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemIncluded)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemCommand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemIncludeFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemFunction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemExcluded)).EndInit();
            this.ResumeLayout(false);

        }
        #region Fields

        private DevExpress.XtraLayout.LayoutControl _layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _layoutControlGroup;
        private DevExpress.XtraEditors.PanelControl _panelControlBottom;
        private DevExpress.XtraEditors.PanelControl _panelControlTop;
        private DevExpress.XtraLayout.LayoutControlItem _layoutControlItemTop;
        private DevExpress.XtraLayout.LayoutControlItem _layoutControlItemBottom;
        private DevExpress.XtraEditors.SimpleButton _simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton _simpleButtonOK;
        private Dorrinex.App.Controlling.SchemenStamm.CustomControls.CustomTreeList _treeListIncluded;
        private Dorrinex.App.Controlling.SchemenStamm.CustomControls.CustomTreeList _treeListExcluded;
        private DevExpress.XtraLayout.LayoutControlItem _layoutControlItemExcluded;
        private DevExpress.XtraLayout.LayoutControlItem _layoutControlItemIncluded;
        private DevExpress.XtraEditors.TextEdit _textEditLastChange;
        private DevExpress.XtraEditors.TextEdit _textEditBezeichnung;
        private DevExpress.XtraEditors.LabelControl _labelControlLastChange;
        private DevExpress.XtraEditors.TextEdit _textEditNummer;
        private DevExpress.XtraEditors.LabelControl _labelControlNrBez;
        private Dorrinex.App.Controlling.SchemenStamm.UserControls.Command _command;
        private DevExpress.XtraLayout.LayoutControlItem _layoutControlItemCommand;
        private DevExpress.XtraEditors.PanelControl _panelControlIncludeFilter;
        private DevExpress.XtraLayout.LayoutControlItem _layoutControlItemIncludeFilter;
        private DevExpress.XtraEditors.ComboBoxEdit _comboBoxEditIncludeFilter;
        private Dorrinex.App.Controlling.SchemenStamm.UserControls.Function _function;
        private DevExpress.XtraLayout.LayoutControlItem _layoutControlItemFunction;
        private Dorrinex.App.Controlling.SchemenStamm.UserControls.View _view;
        private DevExpress.XtraLayout.LayoutControlItem _layoutControlItemView;
        private DevExpress.Utils.ToolTipController _toolTipController;
        private Dorrinex.Resources.ImageCollections.ResourceImageCollection _resourceImageCollection16;
        private Dorrinex.Framework.Windows.MFCUIBase.PDFHelpProvider _pdfHelpProvider;

        private enum MovingContent
        {
            Marked = 0,
            All = 1
        }

        private enum MovingDirection
        {
            LeftToRight = 0,
            RightToLeft = 1,
            Up = 2,
            TenUp = 3,
            Down = 4
        }

        #endregion Fields
    }
}
