/*
 * Edits one row scheme in a dialog with two grids. The left grid is bound to the scheme's excluded
 * item list and the right grid to its included item list. Buttons on the Command control,
 * double-clicks and keyboard shortcuts all call MovingData, which changes those lists in place and
 * then restores the selection through SetGridViewSelection. The Format control toggles flags on
 * the focused included item, and the row-style and custom-draw handlers display them. The
 * constructor only parses arguments and prepares ZeilenItemHelper; Initialize must run before the
 * form is shown, and DeInitialize afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Dorrinex.App.Controlling.SchemenStamm.Classes;
using Dorrinex.App.Controlling.SchemenStamm.Helpers;

using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Data.Extensions;
using DevExpress.Utils;
using DevExpress.Utils.Extensions;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;

using WeldeVia.Definitions;
using WeldeVia.Definitions.Controlling;
using WeldeVia.Definitions.Controlling.DataContainer;

namespace Dorrinex.App.Controlling.SchemenStamm.Dialogs
{
   public partial class ZeilenSchema : XtraForm
   {
      /// <summary>
      /// The member order matters. MovingData tests "movingDirection &lt; MovingDirection.Up" to
      /// recognise moves between the two grids, so LeftToRight and RightToLeft must stay ahead of
      /// Up.
      /// </summary>
      enum MovingDirection
      {
         LeftToRight,
         RightToLeft,
         Up,
         TenUp,
         Down
      }

      /// <summary>
      /// Marked moves the rows selected in the source grid. All selects every source row first and
      /// afterwards resets the target selection to the first row.
      /// </summary>
      enum MovingContent
      {
         Marked,
         All
      }

      #region Fields
      /// <summary>
      /// Starts as the parsed scheme number. In new mode _textEditNummer_Validating replaces it
      /// once the user enters a number that is not yet taken.
      /// </summary>
      private int _schemenNr;
      /// <summary>
      /// Nummer of the included item to select when the form is shown. A failed parse leaves 0,
      /// which selects the first row, and the form still counts 0 as a selection when choosing the
      /// focus.
      /// </summary>
      private readonly int _selectedNr;
      /// <summary>
      /// True only when the argument is exactly "1"; any other text, including null, means an
      /// existing scheme is being edited.
      /// </summary>
      private readonly bool _newMode;
      private readonly string _helpNamespaceXml;

      /// <summary>
      /// The grids are bound to this object's own lists, so every insert or remove on ListExcluded
      /// or ListIncluded shows up after RefreshDataSource.
      /// </summary>
      private IZeilenSchema _zeilenSchema;

      /// <summary>
      /// Set by every move, sort, insertion, format change or name edit. The OK button saves only
      /// when this is true or the form is in new mode.
      /// </summary>
      private bool _changed = false;
      /// <summary>
      /// While true, FormClosing lets the form close without asking. Initialize sets it, so OK,
      /// Cancel and the title-bar close do not prompt. Only the Escape handler in
      /// ZeilenSchema_KeyDown clears it, which makes the next close ask for confirmation.
      /// </summary>
      private bool _fromClosingAuthorized = false;
      #endregion

      /// <summary>
      /// Builds no controls. A caller must follow it with Initialize before showing the form.
      /// Number arguments that do not parse leave 0 in their fields.
      /// </summary>
      public ZeilenSchema(WeldeVia.Definitions.ResourceConnection.ConnectionType connectionType, string user, string password, string mandantNr, string kostKreisNr, string schemenNr, string selectedNr, string newMode, string helpNamespaceXml, string settingsPath)
      {
         _ = int.TryParse(schemenNr, out _schemenNr);
         _ = int.TryParse(selectedNr, out _selectedNr);
         _newMode = newMode == "1";
         _helpNamespaceXml = helpNamespaceXml;

         // Set here so the path is already in place when Initialize reads the stored form size
         // from Settings.Default.
         Settings.SettingsPath = settingsPath;

         // Prepares the connection and the scheme container that Initialize, the number check and
         // Save use later.
         ZeilenItemHelper.Initialize(connectionType, user, password, mandantNr, kostKreisNr);
      }

      /// <summary>
      /// Must run once after the constructor and before the form is shown. It creates the controls,
      /// restores the saved size, loads the scheme and binds both grids. The event subscriptions
      /// come last, so the Command and Format events cannot reach an unloaded form.
      /// </summary>
      public void Initialize()
      {
         Cursor.Current = Cursors.WaitCursor;

         InitializeComponent();
         _pdfHelpProvider.HelpNamespaceXml = _helpNamespaceXml;

         // A stored size is used only if it is at least 800×600, the form's MinimumSize. A smaller
         // or unset value keeps the designer size. For example, a stored height of 0 leaves the
         // height unchanged.
         if (Settings.Default.ZeilenSchemaHeight >= 600)
            Height = Settings.Default.ZeilenSchemaHeight;
         if (Settings.Default.ZeilenSchemaWidth >= 800)
            Width = Settings.Default.ZeilenSchemaWidth;

         _command.InitializeControls(0);

         // Set so that ordinary closes skip the confirmation prompt in FormClosing.
         _fromClosingAuthorized = true;

         // The return code is discarded. The text fields and data sources below are filled only
         // when a scheme came back.
         _ = ZeilenItemHelper.ZeilenSchemenContainer.GetZeilenSchema(_schemenNr, out _zeilenSchema);

         if (_zeilenSchema != null)
         {
            _textEditNummer.Text = _zeilenSchema.Nummer.ToString();
            // The scheme number can be edited only when a new scheme is being created.
            _textEditNummer.Enabled = _newMode;
            _textEditBezeichnung.Text = _zeilenSchema.Bezeichnung;
            // Shows the change date, then "*" for a new scheme or a space otherwise, then the user
            // who made the change.
            _textEditLastChange.Text = _zeilenSchema.ChangeDate + (_zeilenSchema.IsNew ? "*" : " ") + _zeilenSchema.ChangeUser;
            _gridControlExcluded.DataSource = _zeilenSchema.ListExcluded;
            _gridControlIncluded.DataSource = _zeilenSchema.ListIncluded;
         }

         // When the library is not embedded, the dialog centres itself on the screen and appears
         // in the taskbar. With ShowInTaskbar true, FormClosing also skips its confirmation
         // prompt.
         if (!ZeilenItemHelper.Connection.BoLibrary.IsEmbedded())
         {
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = true;
         }

         // Runs after the data sources are set, because it configures whatever columns are present
         // in each view's Columns collection.
         InitializeGridView(_gridViewExcluded);
         InitializeGridView(_gridViewIncluded);

         _command.CustomEventAction += _command_CustomEventAction;
         _format.CustomEventAction += _format_CustomEventAction;

         Cursor.Current = Cursors.Default;
      }

      /// <summary>
      /// Counterpart to the ZeilenItemHelper.Initialize call in the constructor.
      /// </summary>
      public void DeInitialize()
      {
         ZeilenItemHelper.DeInitialize();
      }

      // Overrides
      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Visual Studio Generated Code

      /// <summary>
      /// Designer container. The tool tip controller is created inside it, so Dispose releases the
      /// controller together with the container.
      /// </summary>
      private System.ComponentModel.IContainer components;

      private DevExpress.XtraLayout.LayoutControl _layoutControl;
      private DevExpress.XtraLayout.LayoutControlGroup _layoutControlGroup;
      private DevExpress.XtraEditors.PanelControl _panelControlBottom;
      private DevExpress.XtraEditors.PanelControl _panelControlTop;
      private DevExpress.XtraLayout.LayoutControlItem _layoutControlItemTop;
      private DevExpress.XtraLayout.LayoutControlItem _layoutControlItemBottom;
      private DevExpress.XtraLayout.LayoutControlItem _layoutControlItemExcluded;
      private DevExpress.XtraLayout.LayoutControlItem _layoutControlItemIncluded;
      private DevExpress.XtraEditors.SimpleButton _simpleButtonCancel;
      private DevExpress.XtraEditors.SimpleButton _simpleButtonOK;
      private DevExpress.XtraEditors.TextEdit _textEditLastChange;
      private DevExpress.XtraEditors.TextEdit _textEditBezeichnung;
      private DevExpress.XtraEditors.LabelControl _labelControlLastChange;
      private DevExpress.XtraEditors.TextEdit _textEditNummer;
      private DevExpress.XtraEditors.LabelControl _labelControlNrBez;
      private DevExpress.XtraEditors.LabelControl _labelControlInclude;
      private DevExpress.XtraEditors.LabelControl _labelControlExclude;
      private Dorrinex.App.Controlling.SchemenStamm.UserControls.Command _command;
      private DevExpress.XtraLayout.LayoutControlItem _layoutControlItemCommand;
      private Dorrinex.App.Controlling.SchemenStamm.UserControls.Format _format;
      private DevExpress.XtraLayout.LayoutControlItem _layoutControlItemFormat;
      private DevExpress.Utils.ToolTipController _toolTipController;
      private DevExpress.XtraGrid.GridControl _gridControlExcluded;
      private DevExpress.XtraGrid.Views.Grid.GridView _gridViewExcluded;
      private DevExpress.XtraGrid.GridControl _gridControlIncluded;
      private DevExpress.XtraGrid.Views.Grid.GridView _gridViewIncluded;
      private Dorrinex.Framework.Windows.MFCUIBase.PDFHelpProvider _pdfHelpProvider;

      /// <summary>
      /// This method is required for Windows Forms designer support. 
      /// Do not change the content of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         components = new System.ComponentModel.Container();
         DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
         DevExpress.XtraLayout.ColumnDefinition columnDefinition2 = new DevExpress.XtraLayout.ColumnDefinition();
         DevExpress.XtraLayout.ColumnDefinition columnDefinition3 = new DevExpress.XtraLayout.ColumnDefinition();
         DevExpress.XtraLayout.ColumnDefinition columnDefinition4 = new DevExpress.XtraLayout.ColumnDefinition();
         DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
         DevExpress.XtraLayout.RowDefinition rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
         DevExpress.XtraLayout.RowDefinition rowDefinition3 = new DevExpress.XtraLayout.RowDefinition();
         this._layoutControl = new DevExpress.XtraLayout.LayoutControl();
         this._format = new Dorrinex.App.Controlling.SchemenStamm.UserControls.Format();
         this._command = new Dorrinex.App.Controlling.SchemenStamm.UserControls.Command();
         this._gridControlIncluded = new DevExpress.XtraGrid.GridControl();
         this._gridViewIncluded = new DevExpress.XtraGrid.Views.Grid.GridView();
         this._toolTipController = new DevExpress.Utils.ToolTipController(this.components);
         this._gridControlExcluded = new DevExpress.XtraGrid.GridControl();
         this._gridViewExcluded = new DevExpress.XtraGrid.Views.Grid.GridView();
         this._panelControlBottom = new DevExpress.XtraEditors.PanelControl();
         this._textEditLastChange = new DevExpress.XtraEditors.TextEdit();
         this._labelControlLastChange = new DevExpress.XtraEditors.LabelControl();
         this._simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
         this._simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
         this._panelControlTop = new DevExpress.XtraEditors.PanelControl();
         this._textEditBezeichnung = new DevExpress.XtraEditors.TextEdit();
         this._textEditNummer = new DevExpress.XtraEditors.TextEdit();
         this._labelControlNrBez = new DevExpress.XtraEditors.LabelControl();
         this._labelControlInclude = new DevExpress.XtraEditors.LabelControl();
         this._labelControlExclude = new DevExpress.XtraEditors.LabelControl();
         this._layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
         this._layoutControlItemTop = new DevExpress.XtraLayout.LayoutControlItem();
         this._layoutControlItemBottom = new DevExpress.XtraLayout.LayoutControlItem();
         this._layoutControlItemExcluded = new DevExpress.XtraLayout.LayoutControlItem();
         this._layoutControlItemIncluded = new DevExpress.XtraLayout.LayoutControlItem();
         this._layoutControlItemCommand = new DevExpress.XtraLayout.LayoutControlItem();
         this._layoutControlItemFormat = new DevExpress.XtraLayout.LayoutControlItem();
         this._pdfHelpProvider = new Dorrinex.Framework.Windows.MFCUIBase.PDFHelpProvider();
         ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
         this._layoutControl.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this._gridControlIncluded)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._gridViewIncluded)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._gridControlExcluded)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._gridViewExcluded)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._panelControlBottom)).BeginInit();
         this._panelControlBottom.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this._textEditLastChange.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._panelControlTop)).BeginInit();
         this._panelControlTop.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this._textEditBezeichnung.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._textEditNummer.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._layoutControlGroup)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemTop)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemBottom)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemExcluded)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemIncluded)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemCommand)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemFormat)).BeginInit();
         this.SuspendLayout();
         // 
         // _layoutControl
         // 
         this._layoutControl.BackColor = System.Drawing.Color.Transparent;
         this._layoutControl.Controls.Add(this._format);
         this._layoutControl.Controls.Add(this._command);
         this._layoutControl.Controls.Add(this._gridControlIncluded);
         this._layoutControl.Controls.Add(this._gridControlExcluded);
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
         this._layoutControl.Size = new System.Drawing.Size(784, 561);
         this._layoutControl.TabIndex = 0;
         // 
         // _format
         // 
         this._format.Location = new System.Drawing.Point(741, 60);
         this._format.Margin = new System.Windows.Forms.Padding(0);
         this._format.Name = "_format";
         this._format.Size = new System.Drawing.Size(33, 441);
         this._format.TabIndex = 6;
         this._format.TabStop = false;
         // 
         // _command
         // 
         this._command.Appearance.BackColor = System.Drawing.Color.Transparent;
         this._command.Appearance.Options.UseBackColor = true;
         this._command.Location = new System.Drawing.Point(327, 62);
         this._command.Margin = new System.Windows.Forms.Padding(0);
         this._command.Name = "_command";
         this._command.Size = new System.Drawing.Size(96, 437);
         this._command.TabIndex = 5;
         this._command.TabStop = false;
         // 
         // _gridControlIncluded
         // 
         this._gridControlIncluded.Location = new System.Drawing.Point(425, 76);
         this._gridControlIncluded.MainView = this._gridViewIncluded;
         this._gridControlIncluded.Margin = new System.Windows.Forms.Padding(0);
         this._gridControlIncluded.Name = "_gridControlIncluded";
         this._gridControlIncluded.Size = new System.Drawing.Size(316, 425);
         this._gridControlIncluded.TabIndex = 4;
         this._gridControlIncluded.ToolTipController = this._toolTipController;
         this._gridControlIncluded.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._gridViewIncluded});
         this._gridControlIncluded.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GridControl_MouseDoubleClick);
         // 
         // _gridViewIncluded
         // 
         this._gridViewIncluded.GridControl = this._gridControlIncluded;
         this._gridViewIncluded.Name = "_gridViewIncluded";
         this._gridViewIncluded.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(this._gridViewIncluded_CustomDrawColumnHeader);
         this._gridViewIncluded.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this._gridViewIncluded_CustomDrawCell);
         this._gridViewIncluded.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this._gridViewIncluded_RowStyle);
         this._gridViewIncluded.CalcRowHeight += new DevExpress.XtraGrid.Views.Grid.RowHeightEventHandler(this._gridViewIncluded_CalcRowHeight);
         this._gridViewIncluded.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this._gridViewIncluded_SelectionChanged);
         this._gridViewIncluded.ShownEditor += new System.EventHandler(this._gridViewIncluded_ShownEditor);
         this._gridViewIncluded.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this._gridViewIncluded_FocusedRowChanged);
         this._gridViewIncluded.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this._gridViewIncluded_CustomColumnDisplayText);
         this._gridViewIncluded.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GridView_KeyDown);
         // 
         // _toolTipController
         // 
         this._toolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this._toolTipController_GetActiveObjectInfo);
         // 
         // _gridControlExcluded
         // 
         this._gridControlExcluded.Location = new System.Drawing.Point(10, 76);
         this._gridControlExcluded.MainView = this._gridViewExcluded;
         this._gridControlExcluded.Margin = new System.Windows.Forms.Padding(0);
         this._gridControlExcluded.Name = "_gridControlExcluded";
         this._gridControlExcluded.Size = new System.Drawing.Size(315, 425);
         this._gridControlExcluded.TabIndex = 3;
         this._gridControlExcluded.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._gridViewExcluded});
         this._gridControlExcluded.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GridControl_MouseDoubleClick);
         // 
         // _gridViewExcluded
         // 
         this._gridViewExcluded.GridControl = this._gridControlExcluded;
         this._gridViewExcluded.Name = "_gridViewExcluded";
         this._gridViewExcluded.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GridView_KeyDown);
         // 
         // _panelControlBottom
         // 
         this._panelControlBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this._panelControlBottom.Controls.Add(this._textEditLastChange);
         this._panelControlBottom.Controls.Add(this._labelControlLastChange);
         this._panelControlBottom.Controls.Add(this._simpleButtonCancel);
         this._panelControlBottom.Controls.Add(this._simpleButtonOK);
         this._panelControlBottom.Location = new System.Drawing.Point(10, 501);
         this._panelControlBottom.Margin = new System.Windows.Forms.Padding(0);
         this._panelControlBottom.Name = "_panelControlBottom";
         this._panelControlBottom.Size = new System.Drawing.Size(764, 50);
         this._panelControlBottom.TabIndex = 4;
         // 
         // _textEditLastChange
         // 
         this._textEditLastChange.Enabled = false;
         this._textEditLastChange.Location = new System.Drawing.Point(83, 29);
         this._textEditLastChange.Name = "_textEditLastChange";
         this._textEditLastChange.Size = new System.Drawing.Size(145, 20);
         this._textEditLastChange.TabIndex = 1;
         // 
         // _labelControlLastChange
         // 
         this._labelControlLastChange.Enabled = false;
         this._labelControlLastChange.Location = new System.Drawing.Point(0, 32);
         this._labelControlLastChange.Name = "_labelControlLastChange";
         this._labelControlLastChange.Size = new System.Drawing.Size(77, 13);
         this._labelControlLastChange.TabIndex = 0;
         this._labelControlLastChange.Text = "letzte Änderung";
         // 
         // _simpleButtonCancel
         // 
         this._simpleButtonCancel.AllowFocus = false;
         this._simpleButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this._simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this._simpleButtonCancel.Location = new System.Drawing.Point(689, 27);
         this._simpleButtonCancel.Name = "_simpleButtonCancel";
         this._simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
         this._simpleButtonCancel.TabIndex = 3;
         this._simpleButtonCancel.Text = "A&bbrechen";
         this._simpleButtonCancel.Click += new System.EventHandler(this._simpleButtonCancel_Click);
         // 
         // _simpleButtonOK
         // 
         this._simpleButtonOK.AllowFocus = false;
         this._simpleButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this._simpleButtonOK.Location = new System.Drawing.Point(608, 27);
         this._simpleButtonOK.Name = "_simpleButtonOK";
         this._simpleButtonOK.Size = new System.Drawing.Size(75, 23);
         this._simpleButtonOK.TabIndex = 2;
         this._simpleButtonOK.Text = "&OK";
         this._simpleButtonOK.Click += new System.EventHandler(this._simpleButtonOK_Click);
         // 
         // _panelControlTop
         // 
         this._panelControlTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this._panelControlTop.Controls.Add(this._textEditBezeichnung);
         this._panelControlTop.Controls.Add(this._textEditNummer);
         this._panelControlTop.Controls.Add(this._labelControlNrBez);
         this._panelControlTop.Controls.Add(this._labelControlInclude);
         this._panelControlTop.Controls.Add(this._labelControlExclude);
         this._panelControlTop.Location = new System.Drawing.Point(10, 10);
         this._panelControlTop.Margin = new System.Windows.Forms.Padding(0);
         this._panelControlTop.Name = "_panelControlTop";
         this._panelControlTop.Size = new System.Drawing.Size(764, 50);
         this._panelControlTop.TabIndex = 0;
         // 
         // _textEditBezeichnung
         // 
         this._textEditBezeichnung.EnterMoveNextControl = true;
         this._textEditBezeichnung.Location = new System.Drawing.Point(153, 2);
         this._textEditBezeichnung.Name = "_textEditBezeichnung";
         this._textEditBezeichnung.Size = new System.Drawing.Size(162, 20);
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
         // _labelControlInclude
         // 
         this._labelControlInclude.Location = new System.Drawing.Point(427, 82);
         this._labelControlInclude.Name = "_labelControlInclude";
         this._labelControlInclude.Size = new System.Drawing.Size(212, 13);
         this._labelControlInclude.TabIndex = 4;
         this._labelControlInclude.Text = "zugeordnete Kostenarten und andere Zeilen";
         // 
         // _labelControlExclude
         // 
         this._labelControlExclude.Location = new System.Drawing.Point(2, 82);
         this._labelControlExclude.Name = "_labelControlExclude";
         this._labelControlExclude.Size = new System.Drawing.Size(238, 13);
         this._labelControlExclude.TabIndex = 3;
         this._labelControlExclude.Text = "nicht zugeordnete Kostenarten und andere Zeilen";
         // 
         // _layoutControlGroup
         // 
         this._layoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
         this._layoutControlGroup.GroupBordersVisible = false;
         this._layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._layoutControlItemTop,
            this._layoutControlItemBottom,
            this._layoutControlItemExcluded,
            this._layoutControlItemIncluded,
            this._layoutControlItemCommand,
            this._layoutControlItemFormat});
         this._layoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
         this._layoutControlGroup.Name = "Root";
         this._layoutControlGroup.OptionsTableLayoutGroup.AutoSizeDefaultDefinitionLength = 100;
         columnDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
         columnDefinition1.Width = 50D;
         columnDefinition2.SizeType = System.Windows.Forms.SizeType.Absolute;
         columnDefinition2.Width = 100D;
         columnDefinition3.SizeType = System.Windows.Forms.SizeType.Percent;
         columnDefinition3.Width = 50D;
         columnDefinition4.SizeType = System.Windows.Forms.SizeType.Absolute;
         columnDefinition4.Width = 33D;
         this._layoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1,
            columnDefinition2,
            columnDefinition3,
            columnDefinition4});
         rowDefinition1.Height = 50D;
         rowDefinition1.SizeType = System.Windows.Forms.SizeType.Absolute;
         rowDefinition2.Height = 441D;
         rowDefinition2.SizeType = System.Windows.Forms.SizeType.AutoSize;
         rowDefinition3.Height = 50D;
         rowDefinition3.SizeType = System.Windows.Forms.SizeType.Absolute;
         this._layoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1,
            rowDefinition2,
            rowDefinition3});
         this._layoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
         this._layoutControlGroup.Size = new System.Drawing.Size(784, 561);
         this._layoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(10);
         this._layoutControlGroup.TextVisible = false;
         // 
         // _layoutControlItemTop
         // 
         this._layoutControlItemTop.Control = this._panelControlTop;
         this._layoutControlItemTop.Location = new System.Drawing.Point(0, 0);
         this._layoutControlItemTop.MaxSize = new System.Drawing.Size(0, 50);
         this._layoutControlItemTop.MinSize = new System.Drawing.Size(1, 50);
         this._layoutControlItemTop.Name = "_layoutControlItemTop";
         this._layoutControlItemTop.OptionsTableLayoutItem.ColumnSpan = 4;
         this._layoutControlItemTop.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
         this._layoutControlItemTop.Size = new System.Drawing.Size(764, 50);
         this._layoutControlItemTop.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
         this._layoutControlItemTop.TextSize = new System.Drawing.Size(0, 0);
         this._layoutControlItemTop.TextVisible = false;
         // 
         // _layoutControlItemBottom
         // 
         this._layoutControlItemBottom.Control = this._panelControlBottom;
         this._layoutControlItemBottom.Location = new System.Drawing.Point(0, 491);
         this._layoutControlItemBottom.MaxSize = new System.Drawing.Size(0, 50);
         this._layoutControlItemBottom.MinSize = new System.Drawing.Size(1, 50);
         this._layoutControlItemBottom.Name = "_layoutControlItemBottom";
         this._layoutControlItemBottom.OptionsTableLayoutItem.ColumnSpan = 4;
         this._layoutControlItemBottom.OptionsTableLayoutItem.RowIndex = 2;
         this._layoutControlItemBottom.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
         this._layoutControlItemBottom.Size = new System.Drawing.Size(764, 50);
         this._layoutControlItemBottom.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
         this._layoutControlItemBottom.TextSize = new System.Drawing.Size(0, 0);
         this._layoutControlItemBottom.TextVisible = false;
         // 
         // _layoutControlItemExcluded
         // 
         this._layoutControlItemExcluded.Control = this._gridControlExcluded;
         this._layoutControlItemExcluded.Location = new System.Drawing.Point(0, 50);
         this._layoutControlItemExcluded.MinSize = new System.Drawing.Size(292, 261);
         this._layoutControlItemExcluded.Name = "_layoutControlItemExcluded";
         this._layoutControlItemExcluded.OptionsTableLayoutItem.RowIndex = 1;
         this._layoutControlItemExcluded.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
         this._layoutControlItemExcluded.Size = new System.Drawing.Size(315, 441);
         this._layoutControlItemExcluded.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
         this._layoutControlItemExcluded.Text = "nicht zugeordnete Kostenarten und andere Zeilen:";
         this._layoutControlItemExcluded.TextLocation = DevExpress.Utils.Locations.Top;
         this._layoutControlItemExcluded.TextSize = new System.Drawing.Size(242, 13);
         // 
         // _layoutControlItemIncluded
         // 
         this._layoutControlItemIncluded.Control = this._gridControlIncluded;
         this._layoutControlItemIncluded.Location = new System.Drawing.Point(415, 50);
         this._layoutControlItemIncluded.MinSize = new System.Drawing.Size(292, 261);
         this._layoutControlItemIncluded.Name = "_layoutControlItemIncluded";
         this._layoutControlItemIncluded.OptionsTableLayoutItem.ColumnIndex = 2;
         this._layoutControlItemIncluded.OptionsTableLayoutItem.RowIndex = 1;
         this._layoutControlItemIncluded.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
         this._layoutControlItemIncluded.Size = new System.Drawing.Size(316, 441);
         this._layoutControlItemIncluded.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
         this._layoutControlItemIncluded.Text = "zugeordnete Kostenarten und andere Zeilen:";
         this._layoutControlItemIncluded.TextLocation = DevExpress.Utils.Locations.Top;
         this._layoutControlItemIncluded.TextSize = new System.Drawing.Size(242, 13);
         // 
         // _layoutControlItemCommand
         // 
         this._layoutControlItemCommand.Control = this._command;
         this._layoutControlItemCommand.Location = new System.Drawing.Point(315, 50);
         this._layoutControlItemCommand.Name = "_layoutControlItemCommand";
         this._layoutControlItemCommand.OptionsTableLayoutItem.ColumnIndex = 1;
         this._layoutControlItemCommand.OptionsTableLayoutItem.RowIndex = 1;
         this._layoutControlItemCommand.Size = new System.Drawing.Size(100, 441);
         this._layoutControlItemCommand.Text = " ";
         this._layoutControlItemCommand.TextLocation = DevExpress.Utils.Locations.Top;
         this._layoutControlItemCommand.TextSize = new System.Drawing.Size(0, 0);
         this._layoutControlItemCommand.TextVisible = false;
         // 
         // _layoutControlItemFormat
         // 
         this._layoutControlItemFormat.Control = this._format;
         this._layoutControlItemFormat.Location = new System.Drawing.Point(731, 50);
         this._layoutControlItemFormat.Name = "_layoutControlItemFormat";
         this._layoutControlItemFormat.OptionsTableLayoutItem.ColumnIndex = 3;
         this._layoutControlItemFormat.OptionsTableLayoutItem.RowIndex = 1;
         this._layoutControlItemFormat.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
         this._layoutControlItemFormat.Size = new System.Drawing.Size(33, 441);
         this._layoutControlItemFormat.TextSize = new System.Drawing.Size(0, 0);
         this._layoutControlItemFormat.TextVisible = false;
         // 
         // _pdfHelpProvider
         // 
         this._pdfHelpProvider.DefaultHelpString = "HID_CONTROLLING_ZEILENSCHEMEN";
         this._pdfHelpProvider.HelpNamespaceXml = "";
         // 
         // ZeilenSchema
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         this.ClientSize = new System.Drawing.Size(784, 561);
         this.Controls.Add(this._layoutControl);
         this._pdfHelpProvider.SetHelpString(this, "HID_CONTROLLING_ZEILENSCHEMEN");
         this.KeyPreview = true;
         this.MinimizeBox = false;
         this.MinimumSize = new System.Drawing.Size(800, 600);
         this.Name = "ZeilenSchema";
         this._pdfHelpProvider.SetShowHelp(this, true);
         this.ShowIcon = false;
         this.ShowInTaskbar = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Text = "Zeilenschema";
         this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ZeilenSchema_FormClosing);
         this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ZeilenSchema_FormClosed);
         this.Shown += new System.EventHandler(this.ZeilenSchema_Shown);
         this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ZeilenSchema_KeyDown);
         ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
         this._layoutControl.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this._gridControlIncluded)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._gridViewIncluded)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._gridControlExcluded)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._gridViewExcluded)).EndInit();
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
         ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemBottom)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemExcluded)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemIncluded)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemCommand)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemFormat)).EndInit();
         this.ResumeLayout(false);

      }

      #endregion

      // Methods
      private static void InitializeGridView(GridView view)
      {
         // Configures both grids and tells them apart by view.Name. Header sorting is disabled on
         // the included grid, because its row order is the list order that the Up, Down and sort
         // commands change.
         foreach (GridColumn column in view.Columns)
         {
            column.OptionsColumn.AllowSort = (view.Name == "_gridViewIncluded") ? DefaultBoolean.False : DefaultBoolean.True;
            column.OptionsFilter.AllowFilter = false;
            // Only the auto filter row filters. Typed values are matched with Like, and the column
            // filter buttons stay off.
            column.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Like;

            switch (column.FieldName)
            {
               case "Nummer":
                  column.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
                  column.Caption = "Nr.";
                  column.MinWidth = 65;
                  column.MaxWidth = 65;
                  column.OptionsColumn.AllowSize = false;
                  column.OptionsColumn.FixedWidth = true;
                  column.Width = 65;

                  // The excluded grid is always shown sorted by number in ascending order. Where
                  // an item sits in ListExcluded therefore does not affect its display.
                  if (view.Name == "_gridViewExcluded")
                  {
                     column.FieldNameSortGroup = column.FieldName;
                     column.SortMode = ColumnSortMode.Value;
                     column.SortOrder = ColumnSortOrder.Ascending;
                     column.SortIndex = 0;
                  }
                  break;
               case "Typ":
                  // The type column shows an image combo that holds the five type texts.
                  column.ColumnEdit = GetRepositoryItem(new RepositoryItemImageComboBox(), column.FieldName);
                  column.MinWidth = 40;
                  column.MaxWidth = 40;
                  column.OptionsColumn.AllowSize = false;
                  column.OptionsColumn.FixedWidth = true;
                  column.ShowButtonMode = ShowButtonModeEnum.ShowOnlyInEditor;
                  column.Width = 40;
                  break;
               case "IsChangePage":
               case "IsGraphic":
               case "IsNullValue":
               case "IsDecimal":
               case "IsQuantityAsAmount":
               case "IsCollapsed":
                  // Flag columns appear only in the included grid. IsGraphic is also hidden under
                  // a basic licence. For example, IsGraphic with IsBasicLicense true goes to the
                  // else branch, while IsDecimal stays visible.
                  if (view.Name.Equals("_gridViewIncluded") && (!column.FieldName.Equals("IsGraphic") || !ZeilenItemHelper.Connection.IsBasicLicense))
                  {
                     column.ColumnEdit = GetRepositoryItem(new RepositoryItemImageComboBox(), column.FieldName);
                     column.MinWidth = 20;
                     column.MaxWidth = 20;
                     column.OptionsColumn.AllowSize = false;
                     column.OptionsColumn.FixedWidth = true;
                     // The caption is hidden because _gridViewIncluded_CustomDrawColumnHeader
                     // paints an icon in the header instead.
                     column.OptionsColumn.ShowCaption = false;
                     column.ShowButtonMode = ShowButtonModeEnum.ShowOnlyInEditor;
                     column.ToolTip = GetToolTip(column.FieldName);
                     column.Width = 20;
                  }
                  else
                  {
                     column.Visible = false;
                  }
                  break;
               // Bezeichnung keeps its default column settings.
               case "Bezeichnung":
                  break;
               // Any other field, such as IsBold or IsItalic, is hidden. Those flags show only as
               // row font and colour in _gridViewIncluded_RowStyle.
               default:
                  column.Visible = false;
                  break;
            }
         }

         view.FocusRectStyle = DrawFocusRectStyle.CellFocus;
         view.OptionsBehavior.AutoSelectAllInEditor = false;
         // Cells are read-only. Flags change only through the Format control or its keyboard
         // shortcuts.
         view.OptionsBehavior.Editable = false;
         view.OptionsBehavior.FocusLeaveOnTab = true;
         view.OptionsCustomization.AllowColumnMoving = false;
         view.OptionsCustomization.AllowGroup = false;
         view.OptionsFind.AllowFindPanel = false;
         view.OptionsFilter.AllowAutoFilterConditionChange = DefaultBoolean.False;
         view.OptionsMenu.EnableColumnMenu = false;
         view.OptionsSelection.EnableAppearanceFocusedCell = false;
         // Multi-select lets several rows move together in MovingData.
         view.OptionsSelection.MultiSelect = true;
         // The filter row is the one that Ctrl+F focuses and that Delete clears in
         // ZeilenSchema_KeyDown.
         view.OptionsView.ShowAutoFilterRow = true;
         view.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
         view.OptionsView.ShowGroupPanel = false;
         view.OptionsView.ShowHorizontalLines = DefaultBoolean.False;
         view.OptionsView.ShowIndicator = false;

         // Selects the first row so the move commands have a starting selection.
         view.SelectRows(0, 0);
      }

      /// <summary>
      /// Fills the combo it is given and returns it. "Typ" gets five text-only items. Each flag
      /// field gets two items: value true with image 0 (the "with" icon) and value false with image
      /// 1 (the "without" icon). Any other field name returns the combo unchanged and empty.
      /// </summary>
      private static RepositoryItem GetRepositoryItem(RepositoryItemImageComboBox repositoryItemImageComboBox, string fieldName)
      {
         switch (fieldName)
         {
            case "Typ":
               repositoryItemImageComboBox.Items.Add(new ImageComboBoxItem("KoA"));
               repositoryItemImageComboBox.Items.Add(new ImageComboBoxItem("Erg"));
               repositoryItemImageComboBox.Items.Add(new ImageComboBoxItem("Uml"));
               repositoryItemImageComboBox.Items.Add(new ImageComboBoxItem("Stat"));
               repositoryItemImageComboBox.Items.Add(new ImageComboBoxItem("Text"));
               break;
            case "IsChangePage":
            case "IsGraphic":
            case "IsDecimal":
            case "IsNullValue":
            case "IsQuantityAsAmount":
            case "IsCollapsed":
               Bitmap[] images = new Bitmap[2];
               string[] texts = new string[2];
               switch (fieldName)
               {
                  case "IsChangePage":
                     images[0] = Resources.Images.ApplicationImages.Global_seitewechsel_Einfuegen_16;
                     images[1] = Resources.Images.ApplicationImages.Global_ohne_seitenwechsel_16;
                     texts[0] = "Mit Seitenwechsel";
                     texts[1] = "Ohne Seitenwechsel";
                     break;
                  case "IsGraphic":
                     images[0] = Resources.Images.ApplicationImages.Global_Grafik_16;
                     images[1] = Resources.Images.ApplicationImages.Global_ohne_grafik_16;
                     texts[0] = "Mit Grafik";
                     texts[1] = "Ohne Grafik";
                     break;
                  case "IsNullValue":
                     images[0] = Resources.Images.ApplicationImages.Global_Nullwerte_anzeigen_16;
                     images[1] = Resources.Images.ApplicationImages.Global_ohne_Nullwerte_anzeigen_16;
                     texts[0] = "Mit Nullwert anzeigen";
                     texts[1] = "Ohne Nullwert anzeigen";
                     break;
                  case "IsDecimal":
                     images[0] = Resources.Images.ApplicationImages.Global_Nachkommastellen_ohne_Rahmen_16;
                     images[1] = Resources.Images.ApplicationImages.Global_ohne_nachkommastellen_16;
                     texts[0] = "Mit Nachkommastellen";
                     texts[1] = "Ohne Nachkommastellen";
                     break;
                  case "IsQuantityAsAmount":
                     images[0] = Resources.Images.ApplicationImages.Global_Menge_als_Betrag_16;
                     images[1] = Resources.Images.ApplicationImages.Global_ohne_Menge_als_Betrag_16;
                     texts[0] = "Mit Menge als Betrag anzeigen";
                     texts[1] = "Ohne Menge als Betrag anzeigen";
                     break;
                  case "IsCollapsed":
                     images[0] = Resources.Images.ApplicationImages.Global_alles_zuklappen_16;
                     images[1] = Resources.Images.ApplicationImages.Global_alles_aufklappen_16;
                     texts[0] = "Zugeklappt";
                     texts[1] = "Aufgeklappt";
                     break;
               }

               // A 16×16, DPI-aware collection built for each combo. Index 0 is the "with" image
               // and index 1 the "without" image, to match the item values below.
               ImageCollection imageCollection = new ImageCollection
               {
                  ImageSize = new Size(16, 16),
                  ImageStream = null,
                  IsDpiAware = DefaultBoolean.True
               };
               imageCollection.AddImage(images[0]);
               imageCollection.AddImage(images[1]);
               repositoryItemImageComboBox.SmallImages = imageCollection;
               repositoryItemImageComboBox.GlyphAlignment = HorzAlignment.Center;
               repositoryItemImageComboBox.Items.Add(new ImageComboBoxItem(texts[0], true, 0));
               repositoryItemImageComboBox.Items.Add(new ImageComboBoxItem(texts[1], false, 1));
               break;
         }
         return repositoryItemImageComboBox;
      }

      /// <summary>
      /// Returns header tooltip text for the six flag columns and an empty string for any other
      /// column. The tooltip handler treats the empty string as no tooltip.
      /// </summary>
      private static string GetToolTip(string fieldName)
      {
         switch (fieldName)
         {
            case "IsChangePage":
               return "Seitenwechsel";
            case "IsGraphic":
               return "Grafik";
            case "IsNullValue":
               return "Nullwert anzeigen";
            case "IsDecimal":
               return "Mit Nachkommastellen";
            case "IsQuantityAsAmount":
               return "Menge als Betrag anzeigen";
            case "IsCollapsed":
               return "Zugeklappt";
         }
         return string.Empty;
      }

      /// <summary>
      /// Maps a grid row handle to the list item behind it. It returns null for a null view, a
      /// negative handle (such as the auto filter row), a negative data index, an index out of
      /// range, or a view that is neither grid.
      /// </summary>
      private ZeilenItem GetZeilenItem(ColumnView view, int rowHandle)
      {
         if (view == null || rowHandle < 0)
            return null;

         // Needed because sorting and filtering make row handles differ from list positions. In
         // the sorted excluded grid, handle 0 can be at any list index.
         int index = view.ViewRowHandleToDataSourceIndex(rowHandle);
         if (index < 0)
            return null;

         switch (view.Name)
         {
            case "_gridViewExcluded":
               if (_zeilenSchema.ListExcluded.IsValidIndex(index))
                  return _zeilenSchema.ListExcluded[index];
               break;
            case "_gridViewIncluded":
               if (_zeilenSchema.ListIncluded.IsValidIndex(index))
                  return _zeilenSchema.ListIncluded[index];
               break;
         }
         return null;
      }

      /// <summary>
      /// Chooses the flag icon and centres the target rectangle on it. With a null item (the
      /// header) each of the six flags gets its "with" icon. With an item, the icon appears only
      /// when the flag is true; otherwise image stays null and the method returns false.
      /// </summary>
      private static bool GetCustomDrawImage(string fieldName, ZeilenItem zeilenItem, ref Image image, ref Rectangle rectangle)
      {
         switch (fieldName)
         {
            case "IsChangePage":
               image = (zeilenItem == null || zeilenItem.IsChangePage) ? Resources.Images.ApplicationImages.Global_seitewechsel_Einfuegen_16 : null;
               break;
            case "IsGraphic":
               image = (zeilenItem == null || zeilenItem.IsGraphic) ? Resources.Images.ApplicationImages.Global_Grafik_16 : null;
               break;
            case "IsNullValue":
               image = (zeilenItem == null || zeilenItem.IsNullValue) ? Resources.Images.ApplicationImages.Global_Nullwerte_anzeigen_16 : null;
               break;
            case "IsDecimal":
               image = (zeilenItem == null || zeilenItem.IsDecimal) ? Resources.Images.ApplicationImages.Global_Nachkommastellen_ohne_Rahmen_16 : null;
               break;
            case "IsQuantityAsAmount":
               image = (zeilenItem == null || zeilenItem.IsQuantityAsAmount) ? Resources.Images.ApplicationImages.Global_Menge_als_Betrag_16 : null;
               break;
            case "IsCollapsed":
               image = (zeilenItem == null || zeilenItem.IsCollapsed) ? Resources.Images.ApplicationImages.Global_alles_zuklappen_16 : null;
               break;
         }

         if (image == null)
            return false;

         // Example: bounds at (100, 50) sized 20×18 with a 16×16 icon give X 102 and Y 51, and the
         // rectangle shrinks to 16×16.
         rectangle.X += (rectangle.Width - image.Width) / 2;
         rectangle.Y += (rectangle.Height - image.Height) / 2;
         rectangle.Height = image.Height;
         rectangle.Width = image.Width;

         return true;
      }

      /// <summary>
      /// Checks that a move can run and computes the start handles. It returns false to cancel the
      /// move, and any exception also counts as false. Both handles reset to 0 first, so a case
      /// that does not set one leaves it at 0.
      /// </summary>
      private bool GetGridViewSelection(MovingDirection movingDirection, GridView gridViewSource, GridView gridViewTarget, ref int sourceRowHandle, ref int targetRowHandle)
      {
         try
         {
            sourceRowHandle = 0;
            targetRowHandle = 0;

            switch (movingDirection)
            {
               // Items go below the last selected included row. For example, if the selection ends
               // at row 4, the target is 5. The target stays 0 when the included grid has no rows.
               case MovingDirection.LeftToRight:
                  if (!_gridViewExcluded.GetSelectedRows().Any())
                     return false;
                  sourceRowHandle = gridViewSource.GetSelectedRows().First();
                  if (gridViewTarget.RowCount > 0 && gridViewTarget.GetSelectedRows().Last() >= 0 && gridViewTarget.GetSelectedRows().Last() < gridViewTarget.RowCount)
                     targetRowHandle = gridViewTarget.GetSelectedRows().Last() + 1;
                  break;

               // The target stays at row 0. The excluded grid is sorted, so the insert position
               // only decides the list order, not where the items appear.
               case MovingDirection.RightToLeft:
                  if (!_gridViewIncluded.GetSelectedRows().Any())
                     return false;
                  sourceRowHandle = gridViewSource.GetSelectedRows().First();
                  break;

               // Example: the first selected row is 3, so the target is 2. If the selection
               // already starts at row 0, the target would be −1 and the move is cancelled.
               case MovingDirection.Up:
                  if (!_gridViewIncluded.GetSelectedRows().Any())
                     return false;
                  targetRowHandle = gridViewTarget.GetSelectedRows().First() - 1;
                  if (targetRowHandle < 0)
                     return false;
                  break;

               // Jumps ten rows up, or to the top when fewer than ten rows are above. First
               // selected row 15 gives 5; row 7 leaves the target at 0; row 0 cancels.
               case MovingDirection.TenUp:
                  if (!_gridViewIncluded.GetSelectedRows().Any())
                     return false;
                  if (gridViewTarget.GetSelectedRows().First() == 0)
                     return false;
                  if (gridViewTarget.GetSelectedRows().First() >= 10)
                     targetRowHandle = gridViewTarget.GetSelectedRows().First() - 10;
                  break;

               // The target is the row just below the selection. With 10 items and the last
               // selected row at 9, the target is 10, which equals Count, so the move is cancelled
               // at the bottom.
               case MovingDirection.Down:
                  if (!_gridViewIncluded.GetSelectedRows().Any())
                     return false;
                  targetRowHandle = gridViewTarget.GetSelectedRows().Last() + 1;
                  if (targetRowHandle == _zeilenSchema.ListIncluded.Count)
                     return false;
                  break;
            }
         }
         catch (Exception)
         {
            return false;
         }

         return true;
      }

      /// <summary>
      /// The central move routine. It chooses source and target lists and grids by direction,
      /// checks the selection, then removes the selected items from the source list and inserts
      /// them at the target position. Finally it refreshes both grids and selects the moved rows
      /// again. Up, TenUp and Down use the included list as both source and target.
      /// </summary>
      private void MovingData(MovingDirection movingDirection, MovingContent movingContent)
      {
         IList<ZeilenItem> listSource = null;
         IList<ZeilenItem> listTarget = null;
         GridView gridViewSource = null;
         GridView gridViewTarget = null;
         int sourceRowHandle = 0;
         int targetRowHandle = 0;
         int key = 0;
         int count = 0;

         switch (movingDirection)
         {
            case MovingDirection.LeftToRight:
               listSource = _zeilenSchema.ListExcluded;
               listTarget = _zeilenSchema.ListIncluded;
               gridViewSource = _gridViewExcluded;
               gridViewTarget = _gridViewIncluded;
               break;
            case MovingDirection.RightToLeft:
               listSource = _zeilenSchema.ListIncluded;
               listTarget = _zeilenSchema.ListExcluded;
               gridViewSource = _gridViewIncluded;
               gridViewTarget = _gridViewExcluded;
               break;
            case MovingDirection.Up:
            case MovingDirection.TenUp:
            case MovingDirection.Down:
               listSource = _zeilenSchema.ListIncluded;
               listTarget = _zeilenSchema.ListIncluded;
               gridViewSource = _gridViewIncluded;
               gridViewTarget = _gridViewIncluded;
               break;
         }

         if (gridViewSource == null || gridViewTarget == null)
            return;

         if (!GetGridViewSelection(movingDirection, gridViewSource, gridViewTarget, ref sourceRowHandle, ref targetRowHandle))
            return;

         // Runs after the selection check, so All still needs at least one selected source row
         // before it will move everything.
         if (movingContent == MovingContent.All)
            gridViewSource.SelectAll();

         // When source and target are the same view, only one update bracket is opened. The
         // EndDataUpdate calls below follow the same rule.
         if (gridViewSource != gridViewTarget)
            gridViewSource.BeginDataUpdate();
         gridViewTarget.BeginDataUpdate();

         try
         {
            List<ZeilenItem> list = new List<ZeilenItem>();

            // The query is lazy, so it is evaluated by the foreach below. That happens before any
            // Remove, while the data indices still match the list.
            IEnumerable<ZeilenItem> enumerable = from rowHandle in gridViewSource.GetSelectedRows()
                                                 let index = gridViewSource.GetDataSourceRowIndex(rowHandle)
                                                 where listSource.IsValidIndex(index)
                                                 select listSource[index];

            // Every item is inserted at the same index2, and each insert pushes the earlier ones
            // down. Reversing the order keeps the original sequence: inserting c, b, a at index i
            // leaves a, b, c.
            if (movingDirection == MovingDirection.LeftToRight || movingDirection == MovingDirection.Up || movingDirection == MovingDirection.TenUp)
            {
               enumerable = enumerable.Reverse();
            }

            foreach (ZeilenItem zeilenItem in enumerable)
            {
               // Moves between the grids clear all of an item's formatting flags. A type "Erg"
               // item moved into the included grid then becomes bold and taller.
               if (movingDirection < MovingDirection.Up)
               {
                  zeilenItem.IsBold = false;
                  zeilenItem.IsChangePage = false;
                  zeilenItem.IsDecimal = false;
                  zeilenItem.IsEmptyLine = false;
                  zeilenItem.IsGraphic = false;
                  zeilenItem.IsGrey = false;
                  zeilenItem.IsHigher = false;
                  zeilenItem.IsItalic = false;
                  zeilenItem.IsNullValue = false;
                  zeilenItem.IsQuantityAsAmount = false;
                  zeilenItem.IsCollapsed = false;
               }
               if (zeilenItem.Typ == "Erg" && movingDirection == MovingDirection.LeftToRight)
               {
                  zeilenItem.IsBold = true;
                  zeilenItem.IsHigher = true;
               }

               list.Add(zeilenItem);
            }

            // Nothing valid to move, so the update brackets are closed and the method returns
            // without refreshing.
            if (list.Count == 0)
            {
               if (gridViewSource != gridViewTarget)
                  gridViewSource.EndDataUpdate();
               gridViewTarget.EndDataUpdate();
               return;
            }

            // Taken from the target handle before anything is removed. For Down, the removals then
            // shift this index so each item lands after the previous one. Example: in [0,1,2,3,4],
            // moving 1 and 2 down with index 3 gives [0,3,1,2,4].
            int index2 = gridViewTarget.GetDataSourceRowIndex(targetRowHandle);

            foreach (ZeilenItem zeilenItem2 in list)
            {
               listSource.Remove(zeilenItem2);
               // In a move between grids, an item with Nummer 0 is removed from the source but
               // never added to the target, so it leaves both lists.
               if (zeilenItem2.Nummer != 0 || gridViewSource == gridViewTarget)
               {
                  if (listTarget.IsValidIndex(index2))
                  {
                     listTarget.Insert(index2, zeilenItem2);
                  }
                  else
                  {
                     // When index2 is past the end, for example in an empty target, the item is
                     // appended. Later items are then inserted at its position.
                     listTarget.Add(zeilenItem2);
                     index2 = listTarget.IndexOf(zeilenItem2);
                  }
               }
            }

            // Picks the Nummer that SetGridViewSelection looks for. Because of the reversal, this
            // is the first item of the original selection for LeftToRight and Down, and the last
            // one for Up and TenUp.
            key = movingDirection == MovingDirection.LeftToRight ? list.Last().Nummer : list.First().Nummer;

            if (list.Count > 0)
               _changed = true;

            count = list.Count;

            list.Clear();
         }
         catch (Exception)
         { }

         // The source grid gets a single row selected at its old first-selected handle.
         // SetGridViewSelection keeps that handle within the remaining rows.
         if (gridViewSource != gridViewTarget)
         {
            gridViewSource.EndDataUpdate();
            gridViewSource.GridControl.RefreshDataSource();
            SetGridViewSelection(gridViewSource, listSource, sourceRowHandle, 1, movingDirection, movingContent, 0);
         }

         gridViewTarget.EndDataUpdate();
         gridViewTarget.GridControl.RefreshDataSource();
         SetGridViewSelection(gridViewTarget, listTarget, targetRowHandle, count, movingDirection, movingContent, key);
      }

      /// <summary>
      /// Clears the selection, then selects the moved rows. With All it selects only row 0.
      /// Otherwise a positive key moves the start to the row whose Nummer matches (the last match
      /// wins), and the handle is kept within the rows. Up and TenUp select count rows ending at
      /// that row; other directions select count rows from it. Example: Down, start 3, count 2, 5
      /// rows selects 3–4 and focuses 4.
      /// </summary>
      private static void SetGridViewSelection(GridView gridView, IList<ZeilenItem> listZeilenItems, int startRowHandle, int count, MovingDirection movingDirection, MovingContent movingContent, int key)
      {
         // The scheme may be absent when the form is shown, in which case the list is null and
         // nothing is selected.
         if (listZeilenItems == null)
            return;

         gridView.ClearSelection();
         if (movingContent == MovingContent.All)
         {
            gridView.SelectRows(0, 0);
            gridView.FocusedRowHandle = 0;
            gridView.MakeRowVisible(0);
            return;
         }

         if (key > 0)
            foreach (ZeilenItem zeilenItem in listZeilenItems.Where(zeilenItem => zeilenItem.Nummer == key))
               startRowHandle = gridView.FindRow(zeilenItem);

         if (startRowHandle < 0)
            startRowHandle = 0;
         if (startRowHandle >= gridView.RowCount)
            startRowHandle = gridView.RowCount - 1;

         int endRowHandle = startRowHandle;
         if (movingDirection == MovingDirection.Up || movingDirection == MovingDirection.TenUp)
         {
            endRowHandle = startRowHandle;
            startRowHandle = startRowHandle - count + 1;
            gridView.SelectRows(startRowHandle, endRowHandle);
            gridView.FocusedRowHandle = startRowHandle;
            gridView.MakeRowVisible(startRowHandle);
         }
         else
         {
            endRowHandle += count - 1;
            // Keeps the selection within the grid, so a block moved to the bottom does not select
            // past the last row.
            if (endRowHandle >= gridView.RowCount)
               endRowHandle = gridView.RowCount - 1;

            gridView.SelectRows(startRowHandle, endRowHandle);
            gridView.FocusedRowHandle = endRowHandle;
            gridView.MakeRowVisible(endRowHandle);
         }
      }

      /// <summary>
      /// After a Yes answer (No is the default button), rebuilds the included list ordered by
      /// Nummer. Items whose Nummer is 0 or less, such as rows with no number, are dropped. An
      /// empty list skips the question altogether.
      /// </summary>
      private void SortByNumber()
      {
         if (_zeilenSchema.ListIncluded.Count == 0 || DialogResult.No == MessageBox.Show("Möchten Sie die Zeilen in aufsteigender Reihenfolge sortieren?", "DORRINEX", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            return;

         IOrderedEnumerable<ZeilenItem> list1 = from zeilenItem in _zeilenSchema.ListIncluded
                                                orderby zeilenItem.Nummer
                                                select zeilenItem;

         IList<ZeilenItem> list2 = new List<ZeilenItem>();

         foreach (var item in list1)
         {
            if (item.Nummer > 0)
               list2.Add(item);
         }

         // Replaces the list object on both the scheme and the grid. Every other method reads
         // _zeilenSchema.ListIncluded again each time, so all of them see the new list.
         _zeilenSchema.ListIncluded = list2;
         _gridViewIncluded.GridControl.DataSource = list2;

         SetGridViewSelection(_gridViewIncluded, _zeilenSchema.ListIncluded, 0, 1, MovingDirection.Down, MovingContent.All, 0);

         _changed = true;
      }

      /// <summary>
      /// Inserts a new item directly below the focused included row. It does nothing when the grid
      /// is empty or the focused handle does not map to a list index, for example on the filter
      /// row.
      /// </summary>
      private void InsertEmptyRow()
      {
         if (_gridViewIncluded.RowCount == 0)
            return;

         int index = _gridViewIncluded.GetDataSourceRowIndex(_gridViewIncluded.FocusedRowHandle);
         if (!_zeilenSchema.ListIncluded.IsValidIndex(index))
            return;

         ZeilenItem zeilenItem = new ZeilenItem();

         _gridViewIncluded.BeginDataUpdate();
         _zeilenSchema.ListIncluded.Insert(index + 1, zeilenItem);
         _gridViewIncluded.EndDataUpdate();
         _gridViewIncluded.GridControl.RefreshDataSource();


         // The new item's list index is converted back to a row handle so the selection lands on
         // the inserted row.
         int rowHandle = _gridViewIncluded.GetRowHandle(_zeilenSchema.ListIncluded.IndexOf(zeilenItem));
         SetGridViewSelection(_gridViewIncluded, _zeilenSchema.ListIncluded, rowHandle, 1, MovingDirection.Down, MovingContent.Marked, 0);

         _changed = true;
      }

      /// <summary>
      /// Copies the name from its text box and saves the scheme, returning the save result. The
      /// result is −1 when no scheme is loaded or the save throws, and in that case the error
      /// message is shown. The OK handler treats only 0 as success.
      /// </summary>
      private int Save()
      {
         int result = -1;
         if (_zeilenSchema == null)
            return result;

         try
         {
            Cursor.Current = Cursors.WaitCursor;
            _zeilenSchema.Bezeichnung = _textEditBezeichnung.Text;
            result = _zeilenSchema.Save(ZeilenItemHelper.Kostkreis);
            Cursor.Current = Cursors.Default;
         }
         catch (Exception exception)
         {
            Cursor.Current = Cursors.Default;
            _ = MessageBox.Show(exception.Message, "DORRINEX", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return -1;
         }

         return result;
      }

      // Events
      private void ZeilenSchema_Shown(object sender, EventArgs e)
      {
         // The excluded grid starts at its first row. The included grid selects the row whose
         // Nummer equals _selectedNr, or row 0 when the value is 0.
         SetGridViewSelection(_gridViewExcluded, _zeilenSchema?.ListExcluded, 0, 1, MovingDirection.Down, MovingContent.Marked, 0);
         SetGridViewSelection(_gridViewIncluded, _zeilenSchema?.ListIncluded, 0, 1, MovingDirection.Down, MovingContent.Marked, _selectedNr);

         // New mode focuses the number field first. Otherwise the included grid gets focus for any
         // _selectedNr of 0 or more, and only a negative value leaves focus on the name field.
         if (_newMode)
            _textEditNummer.Focus();
         else if (_selectedNr >= 0)
            _gridViewIncluded.Focus();
         else
            _textEditBezeichnung.Focus();
      }

      /// <summary>
      /// Stores the size only when the form is not maximized. Otherwise the next Initialize would
      /// restore the maximized dimensions as the normal size.
      /// </summary>
      private void ZeilenSchema_FormClosed(object sender, FormClosedEventArgs e)
      {
         if (this.IsMaximized())
            return;

         Settings.Default.ZeilenSchemaHeight = Height;
         Settings.Default.ZeilenSchemaWidth = Width;
         Settings.Default.Save();
      }

      /// <summary>
      /// Asks for confirmation only when _fromClosingAuthorized is false, the user is closing the
      /// form, and the dialog is not shown in the taskbar. A No answer cancels the close and sets
      /// the flag again, so a later close by button does not ask.
      /// </summary>
      private void ZeilenSchema_FormClosing(object sender, FormClosingEventArgs e)
      {
         if (_fromClosingAuthorized)
            return;

         CloseReason closeReason = e.CloseReason;
         switch (closeReason)
         {
            case CloseReason.UserClosing:
               if (!ShowInTaskbar && MessageBox.Show("Möchten Sie diesen Dialog wirklich verlassen?", "DORRINEX", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
               {
                  _fromClosingAuthorized = true;
                  e.Cancel = true;
               }
               break;
         }
      }

      /// <summary>
      /// Applies only in new mode and ignores text that is not a number or is unchanged. Entering 0
      /// restores the previous number. A number that already belongs to a scheme is reported and
      /// reverted. e.Cancel is never set, so focus can always leave the field.
      /// </summary>
      private void _textEditNummer_Validating(object sender, CancelEventArgs e)
      {
         if (!(sender is TextEdit textEdit))
            return;

         if (!_newMode || !int.TryParse(textEdit.EditValue.ToString(), out var nummer) || nummer == _schemenNr)
            return;

         if (nummer == 0)
         {
            _textEditNummer.Text = _schemenNr.ToString();
            return;
         }

         // The container returns 0 when it finds a scheme with that number, which means the number
         // is taken.
         if (ZeilenItemHelper.ZeilenSchemenContainer.GetZeilenSchema(nummer, out IZeilenSchema zeilenSchema) == 0)
         {
            _ = MessageBox.Show("Die eingegebene Nummer ist bereits vergeben.", "DORRINEX", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            _textEditNummer.Text = _schemenNr.ToString();
            return;
         }

         _schemenNr = nummer;
         // Puts the accepted number into the scheme that Save writes later.
         _zeilenSchema.Nummer = nummer;
      }

      /// <summary>
      /// Only flags a change. Save copies the text into the scheme. If no scheme is loaded,
      /// Equals(null) is false, so the flag is always set.
      /// </summary>
      private void _textEditBezeichnung_Validated(object sender, EventArgs e)
      {
         if (!_textEditBezeichnung.Text.Equals(_zeilenSchema?.Bezeichnung))
            _changed = true;
      }

      /// <summary>
      /// Routes each Command button ID to one of the moves, the sort or the empty-row insertion. An
      /// ID that is not listed does nothing.
      /// </summary>
      private void _command_CustomEventAction(object sender, CustomEventHandler.CustomEventArgsAction e)
      {
         switch (e.Button)
         {
            case (int)UserControls.Command.ButtonID.w:
               MovingData(MovingDirection.LeftToRight, MovingContent.Marked);
               break;
            case (int)UserControls.Command.ButtonID.x:
               MovingData(MovingDirection.RightToLeft, MovingContent.Marked);
               break;
            case (int)UserControls.Command.ButtonID.W:
               MovingData(MovingDirection.LeftToRight, MovingContent.All);
               break;
            case (int)UserControls.Command.ButtonID.X:
               MovingData(MovingDirection.RightToLeft, MovingContent.All);
               break;
            case (int)UserControls.Command.ButtonID.S:
               SortByNumber();
               break;
            case (int)UserControls.Command.ButtonID.Up:
               MovingData(MovingDirection.Up, MovingContent.Marked);
               break;
            case (int)UserControls.Command.ButtonID.TenUp:
               MovingData(MovingDirection.TenUp, MovingContent.Marked);
               break;
            case (int)UserControls.Command.ButtonID.Down:
               MovingData(MovingDirection.Down, MovingContent.Marked);
               break;
            case (int)UserControls.Command.ButtonID.E:
               InsertEmptyRow();
               break;
         }
      }

      /// <summary>
      /// Applies a Format button to the focused included item only, even when several rows are
      /// selected. The value is parsed from its string form with bool.Parse. Spacing changes the
      /// row height, so it needs LayoutChanged to rerun CalcRowHeight; every other flag only needs
      /// its row repainted.
      /// </summary>
      private void _format_CustomEventAction(object sender, CustomEventHandler.CustomEventArgsAction e)
      {
         ZeilenItem zeilenItem = GetZeilenItem(_gridViewIncluded, _gridViewIncluded.FocusedRowHandle);
         if (zeilenItem == null)
            return;

         bool refreshRow = false;
         bool refreshLayout = false;

         switch (e.Button)
         {
            case (int)UserControls.Format.ButtonID.Bold:
               zeilenItem.IsBold = bool.Parse(e.Value.ToString());
               refreshRow = true;
               break;
            case (int)UserControls.Format.ButtonID.Italic:
               zeilenItem.IsItalic = bool.Parse(e.Value.ToString());
               refreshRow = true;
               break;
            case (int)UserControls.Format.ButtonID.Spacing:
               zeilenItem.IsHigher = bool.Parse(e.Value.ToString());
               refreshLayout = true;
               break;
            case (int)UserControls.Format.ButtonID.BackColor:
               zeilenItem.IsGrey = bool.Parse(e.Value.ToString());
               refreshRow = true;
               break;
            case (int)UserControls.Format.ButtonID.PageBreak:
               zeilenItem.IsChangePage = bool.Parse(e.Value.ToString());
               refreshRow = true;
               break;
            case (int)UserControls.Format.ButtonID.Chart:
               zeilenItem.IsGraphic = bool.Parse(e.Value.ToString());
               refreshRow = true;
               break;
            case (int)UserControls.Format.ButtonID.NullValue:
               zeilenItem.IsNullValue = bool.Parse(e.Value.ToString());
               refreshRow = true;
               break;
            case (int)UserControls.Format.ButtonID.Decimal:
               zeilenItem.IsDecimal = bool.Parse(e.Value.ToString());
               refreshRow = true;
               break;
            case (int)UserControls.Format.ButtonID.QuantityAsAmount:
               zeilenItem.IsQuantityAsAmount = bool.Parse(e.Value.ToString());
               refreshRow = true;
               break;
            case (int)UserControls.Format.ButtonID.Collapsed:
               zeilenItem.IsCollapsed = bool.Parse(e.Value.ToString());
               refreshRow = true;
               break;
         }

         if (refreshRow)
            _gridViewIncluded.RefreshRow(_gridViewIncluded.FocusedRowHandle);

         if (refreshLayout)
            _gridViewIncluded.LayoutChanged();

         if (refreshRow || refreshLayout)
            _changed = true;
      }

      /// <summary>
      /// A left double-click on a data cell moves the current selection of that grid to the other
      /// grid. The filter row has a negative handle, so double-clicks there are ignored.
      /// </summary>
      private void GridControl_MouseDoubleClick(object sender, MouseEventArgs e)
      {
         if ((sender is GridControl gridControl ? gridControl.MainView : null) is GridView gridView && (gridView.CalcHitInfo(e.X, e.Y) is GridHitInfo gridHitInfo && gridHitInfo.Column != null && gridHitInfo.InRowCell && gridHitInfo.RowHandle >= 0 && e.Button == MouseButtons.Left))
            switch (gridView.Name)
            {
               case "_gridViewExcluded":
                  MovingData(MovingDirection.LeftToRight, MovingContent.Marked);
                  break;
               case "_gridViewIncluded":
                  MovingData(MovingDirection.RightToLeft, MovingContent.Marked);
                  break;
            }
      }

      /// <summary>
      /// Validation is forced so that the number and name handlers run even if focus never left
      /// those fields. New mode always saves. A non-zero save result keeps the dialog open, and
      /// with no changes the dialog closes with Cancel.
      /// </summary>
      private void _simpleButtonOK_Click(object sender, EventArgs e)
      {
         if (_newMode)
            _textEditNummer.DoValidate();
         _textEditBezeichnung.DoValidate();

         if (_changed || _newMode)
         {
            if (Save() != 0)
               return;

            DialogResult = DialogResult.OK;
            Close();
         }
         else
         {
            DialogResult = DialogResult.Cancel;
            Close();
         }
      }

      /// <summary>
      /// The designer gives this button DialogResult Cancel. _fromClosingAuthorized is still true
      /// from Initialize, so the form closes without asking.
      /// </summary>
      private void _simpleButtonCancel_Click(object sender, EventArgs e)
      {
         Close();
      }

      /// <summary>
      /// Loads the focused item's flags into the Format control, passing the licence state as well.
      /// Any exception is ignored.
      /// </summary>
      private void _gridViewIncluded_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
      {
         ZeilenItem zeilenItem = GetZeilenItem(sender as GridView, e.FocusedRowHandle);
         if (zeilenItem == null)
            return;

         try
         {
            _format.Initialize(zeilenItem, ZeilenItemHelper.Connection.IsBasicLicense);
         }
         catch (Exception)
         { }
      }

      /// <summary>
      /// With more than one row selected, the Format control is initialised with no item.
      /// </summary>
      private void _gridViewIncluded_SelectionChanged(object sender, SelectionChangedEventArgs e)
      {
         if (_gridViewIncluded.SelectedRowsCount > 1)
            _format.Initialize(null, ZeilenItemHelper.Connection.IsBasicLicense);
      }

      private void _gridViewIncluded_CalcRowHeight(object sender, RowHeightEventArgs e)
      {
         ZeilenItem zeilenItem = GetZeilenItem(sender as GridView, e.RowHandle);
         if (zeilenItem == null)
            return;

         // A row is 24 pixels high when IsHigher is set and 18 otherwise.
         e.RowHeight = zeilenItem.IsHigher ? 24 : 18;
      }

      private void _gridViewIncluded_RowStyle(object sender, RowStyleEventArgs e)
      {
         ZeilenItem zeilenItem = GetZeilenItem(sender as GridView, e.RowHandle);
         if (zeilenItem == null)
            return;

         // Starts from the existing style delta and sets or clears only the bold and italic bits,
         // so other style bits are kept.
         FontStyle style = e.Appearance.FontStyleDelta;

         if (zeilenItem.IsBold)
            style |= FontStyle.Bold;
         else
            style &= ~FontStyle.Bold;

         if (zeilenItem.IsItalic)
            style |= FontStyle.Italic;
         else
            style &= ~FontStyle.Italic;

         e.Appearance.Font = new Font(e.Appearance.Font, style);
         // Taller rows put their text at the top of the extra height. IsGrey sets a light grey
         // background, and otherwise the background is white.
         e.Appearance.TextOptions.VAlignment = zeilenItem.IsHigher ? VertAlignment.Top : VertAlignment.Default;
         e.Appearance.BackColor = zeilenItem.IsGrey ? Color.LightGray : Color.White;
      }

      private void _toolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
      {
         if (!(e.SelectedControl is GridControl gridControl))
            return;

         // Uses the included view's hit test whatever grid is under the mouse. Columns with no
         // tooltip text get no tooltip.
         GridHitInfo gridHitInfo = _gridViewIncluded.CalcHitInfo(e.ControlMousePosition);
         if (gridHitInfo.Column == null)
            return;

         try
         {
            string toolTip = GetToolTip(gridHitInfo.Column.FieldName);
            if (toolTip.Length > 0)
            {
               e.Info = new ToolTipControlInfo(gridHitInfo, toolTip)
               {
                  Object = gridHitInfo.HitTest + gridHitInfo.RowHandle.ToString()
               };
            }
         }
         catch (Exception)
         { }
      }

      /// <summary>
      /// A Nummer of 0, or a value that does not parse, is shown as an empty cell in the included
      /// grid.
      /// </summary>
      private void _gridViewIncluded_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
      {
         if (e.Value == null || !e.Column.FieldName.Equals("Nummer"))
            return;

         _ = int.TryParse(e.Value.ToString(), out var result);

         if (result == 0)
            e.DisplayText = string.Empty;
      }

      /// <summary>
      /// For flag columns, draws the default header and then the flag's centred "with" icon.
      /// Handled is set for every "Is" column, so a column without an icon gets no header at all.
      /// </summary>
      private void _gridViewIncluded_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
      {
         if (e.Column == null || !e.Column.FieldName.StartsWith("Is"))
            return;

         Image image = null;
         Rectangle rectangle = e.Bounds;

         if (GetCustomDrawImage(e.Column.FieldName, null, ref image, ref rectangle))
         {
            e.DefaultDraw();
            e.Graphics.DrawImage(image, rectangle);
         }

         e.Handled = true;
      }

      /// <summary>
      /// In the filter row, draws the icon of the combo item for the current filter. In data rows,
      /// draws the "with" icon only when the flag is true. Handled is set in both cases, so a false
      /// flag leaves the cell empty.
      /// </summary>
      private void _gridViewIncluded_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
      {
         if (e.CellValue == null || !e.Column.FieldName.StartsWith("Is"))
            return;

         // This is null on the filter row, but it is used only in the data-row branch.
         ZeilenItem zeilenItem = GetZeilenItem(sender as GridView, e.RowHandle);
         Image image = null;
         Rectangle rectangle = e.Bounds;

         if (e.RowHandle == GridControl.AutoFilterRowHandle)
         {
            if (!(e.Column.ColumnEdit is RepositoryItemImageComboBox repositoryItemImageComboBox))
               return;

            // Half the cell width, used below to centre the icon horizontally.
            int halfWidth = e.Bounds.Width / 2;
            int itemIndex = GetItemIndex(e.Column.FieldName, e.Column.FilterInfo.FilterCriteria as FunctionOperator);
            if (itemIndex < 0)
               return;

            int imageIndex = repositoryItemImageComboBox.Items[itemIndex].ImageIndex;
            if (imageIndex < 0)
               return;

            image = (repositoryItemImageComboBox.Items[itemIndex].Images as ImageCollection)?.Images[imageIndex];
            if (image == null)
               return;

            // Centres the icon in the cell. For X 0, width 20 and a 16-pixel icon, halfWidth is 10 and x
            // is 20 − 16 − 10 + 8 = 2. Height uses the width because the collection's images are
            // 16×16.
            int x = e.Bounds.Right - image.Width - halfWidth + image.Width / 2;
            int y = e.Bounds.Y;
            int width = image.Width;
            int height = image.Width;
            e.Graphics.DrawImage(image, new Rectangle(x, y, width, height));
         }
         else if (GetCustomDrawImage(e.Column.FieldName, zeilenItem, ref image, ref rectangle))
         {
            e.Graphics.DrawImage(image, rectangle);
         }

         e.Handled = true;
      }

      /// <summary>
      /// When an image-combo editor opens in the included grid, it preselects the item one past the
      /// index that GetItemIndex returns for that column's current filter. A negative index leaves
      /// the editor's selection unchanged.
      /// </summary>
      private void _gridViewIncluded_ShownEditor(object sender, EventArgs e)
      {
         if (!(_gridViewIncluded.ActiveEditor is ImageComboBoxEdit imageComboBoxEdit))
            return;

         GridColumn focusedColumn = _gridViewIncluded.FocusedColumn;
         if (focusedColumn == null)
            return;

         int itemIndex = GetItemIndex(focusedColumn.FieldName, focusedColumn.FilterInfo.FilterCriteria as FunctionOperator);
         if (itemIndex > -1)
            imageComboBoxEdit.SelectedIndex = ++itemIndex;
      }

      /// <summary>
      /// KeyPreview is on, so the form sees these keys before the grids do. Escape, Delete, Alt+B
      /// and Alt+O are handled first. The remaining shortcuts need Alt or Ctrl with one of the
      /// grids focused, and the row-order and format keys need Alt with the included grid focused.
      /// </summary>
      private void ZeilenSchema_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
      {
         switch (e.KeyCode)
         {
            case Keys.Escape:
               // Escape closes the dialog unless the filter row of the focused grid is active. In
               // that case GridView_KeyDown leaves the filter row instead.
               if (!_gridControlExcluded.IsFocused || _gridViewExcluded.FocusedRowHandle != GridControl.AutoFilterRowHandle)
               {
                  if (!_gridControlIncluded.IsFocused || _gridViewIncluded.FocusedRowHandle != GridControl.AutoFilterRowHandle)
                  {
                     // Cleared so that FormClosing asks for confirmation before an Escape close.
                     _fromClosingAuthorized = false;
                     e.Handled = true;
                     Close();
                  }
               }
               break;
            case Keys.Delete:
               // Delete clears the filter only while the filter row is focused and either no
               // editor is open or Shift is held. Without Shift, an open editor keeps Delete for
               // its text.
               if (_gridControlExcluded.IsFocused && _gridViewExcluded.FocusedRowHandle == GridControl.AutoFilterRowHandle && (_gridViewExcluded.ActiveEditor == null || e.Shift))
               {
                  _gridViewExcluded.ActiveFilter.Clear();
                  e.Handled = true;
               }
               if (_gridControlIncluded.IsFocused && _gridViewIncluded.FocusedRowHandle == GridControl.AutoFilterRowHandle && (_gridViewIncluded.ActiveEditor == null || e.Shift))
               {
                  _gridViewIncluded.ActiveFilter.Clear();
                  e.Handled = true;
               }
               break;
            case Keys.B:
               if (e.Alt)
               {
                  _simpleButtonCancel_Click(this, EventArgs.Empty);
                  e.Handled = true;
               }
               break;
            case Keys.O:
               if (e.Alt)
               {
                  _simpleButtonOK_Click(this, EventArgs.Empty);
                  e.Handled = true;
               }
               break;
         }

         // && binds tighter than ||. The method returns when neither Alt nor Ctrl is held, or when
         // neither grid has focus.
         if (!e.Alt && !e.Control || (!_gridControlExcluded.IsFocused && !_gridControlIncluded.IsFocused))
            return;

         if (e.Control)
         {
            switch (e.KeyCode)
            {
               case Keys.F:
                  if (_gridControlExcluded.IsFocused)
                    _gridViewExcluded.FocusedRowHandle = GridControl.AutoFilterRowHandle;
                  if (_gridControlIncluded.IsFocused)
                     _gridViewIncluded.FocusedRowHandle = GridControl.AutoFilterRowHandle;
                  e.Handled = true;
                  break;
            }
         }

         switch (e.KeyCode)
         {
            case Keys.Left:
               // Alt or Ctrl with Left or Right moves the selection between grids. Adding Shift
               // moves every row of the source grid.
               MovingData(MovingDirection.RightToLeft, e.Shift ? MovingContent.All : MovingContent.Marked);
               e.Handled = true;
               break;
            case Keys.Right:
               MovingData(MovingDirection.LeftToRight, e.Shift ? MovingContent.All : MovingContent.Marked);
               e.Handled = true;
               break;
         }

         if (!e.Alt || !_gridControlIncluded.IsFocused)
            return;

         switch (e.KeyCode)
         {
            case Keys.Up:
               // Shift turns Alt+Up into a ten-row jump.
               MovingData(e.Shift ? MovingDirection.TenUp : MovingDirection.Up, MovingContent.Marked);
               e.Handled = true;
               break;
            case Keys.Down:
               MovingData(MovingDirection.Down, MovingContent.Marked);
               e.Handled = true;
               break;
            case Keys.N:
               InsertEmptyRow();
               e.Handled = true;
               break;
            case Keys.S:
               SortByNumber();
               e.Handled = true;
               break;
            // Alt with a digit, either on the main row or the number pad, flips the matching
            // Format check button, from 1 for bold to 0 for collapsed.
            case Keys.D1:
            case Keys.NumPad1:
               _format.CheckButtonBold.Checked = !_format.CheckButtonBold.Checked;
               e.Handled = true;
               break;
            case Keys.D2:
            case Keys.NumPad2:
               _format.CheckButtonItalic.Checked = !_format.CheckButtonItalic.Checked;
               e.Handled = true;
               break;
            case Keys.D3:
            case Keys.NumPad3:
               _format.CheckButtonSpacing.Checked = !_format.CheckButtonSpacing.Checked;
               e.Handled = true;
               break;
            case Keys.D4:
            case Keys.NumPad4:
               _format.CheckButtonBackColor.Checked = !_format.CheckButtonBackColor.Checked;
               e.Handled = true;
               break;
            case Keys.D5:
            case Keys.NumPad5:
               _format.CheckButtonPageBreak.Checked = !_format.CheckButtonPageBreak.Checked;
               e.Handled = true;
               break;
            case Keys.D6:
            case Keys.NumPad6:
               _format.CheckButtonChart.Checked = !_format.CheckButtonChart.Checked;
               e.Handled = true;
               break;
            case Keys.D7:
            case Keys.NumPad7:
               _format.CheckButtonNullValue.Checked = !_format.CheckButtonNullValue.Checked;
               e.Handled = true;
               break;
            case Keys.D8:
            case Keys.NumPad8:
               _format.CheckButtonDecimal.Checked = !_format.CheckButtonDecimal.Checked;
               e.Handled = true;
               break;
            case Keys.D9:
            case Keys.NumPad9:
               _format.CheckButtonQuantityAsAmount.Checked = !_format.CheckButtonQuantityAsAmount.Checked;
               e.Handled = true;
               break;
            case Keys.D0:
            case Keys.NumPad0:
               _format.CheckButtonCollapsed.Checked = !_format.CheckButtonCollapsed.Checked;
               e.Handled = true;
               break;
         }
      }

      /// <summary>
      /// Handles grid keys that arrive without Ctrl. Escape on the filter row sends Down to move
      /// into the data rows. Tab in a data row sends Ctrl+Tab so focus leaves the grid instead of
      /// moving between cells.
      /// </summary>
      private void GridView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
      {
         if (e.Control || !(sender is GridView gridView))
            return;

         switch (e.KeyCode)
         {
            case Keys.Escape:
               if (gridView.FocusedRowHandle == GridControl.AutoFilterRowHandle)
               {
                  SendKeys.SendWait("{DOWN}");
                  e.SuppressKeyPress = true;
                  e.Handled = true;
               }
               break;
            case Keys.Tab:
               if (gridView.FocusedRowHandle != GridControl.AutoFilterRowHandle)
               {
                  SendKeys.SendWait("^{TAB}");
                  e.SuppressKeyPress = true;
                  e.Handled = true;
               }
               break;
         }
      }
   }
}
