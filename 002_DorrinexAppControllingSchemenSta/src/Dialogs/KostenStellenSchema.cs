/*
 * Loads one cost-centre schema through KStNodeHelper and lets the user move entries between two
 * tree lists: the excluded list on the left and the ordered included list on the right. The form
 * is set up in three steps: the constructor stores arguments and starts KStNodeHelper, Initialize
 * builds the controls and loads the data, and DeInitialize releases the helper. Button bars
 * (_command, _view, _function) and keyboard shortcuts send their actions to MovingData,
 * SortByNumber or the per-node flags. Each edit sets _changed, and OK calls Save only when
 * _changed or _newMode is set. _fromClosingAuthorized decides whether closing asks the user first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Utils.Extensions;
using WeldeVia.Definitions.ResourceConnection;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Controlling;
using Dorrinex.App.Controlling.SchemenStamm.Classes;
using Dorrinex.App.Controlling.SchemenStamm.Helpers;
using Dorrinex.Resources.Images;

namespace Dorrinex.App.Controlling.SchemenStamm.Dialogs
{
    public partial class KostenStellenSchema : XtraForm
    {
        /// <summary>
        /// Number of the schema being edited; it can change later in new mode when the number field
        /// validates.
        /// </summary>
        private int _schemenNr;
        /// <summary>
        /// Nummer of the included entry to select on Shown; it is 0 when the argument does not
        /// parse.
        /// </summary>
        private readonly int _selectedNr;
        private readonly bool _newMode;
        /// <summary>
        /// Help namespace kept until Initialize, because _pdfHelpProvider only exists after
        /// InitializeComponent has run.
        /// </summary>
        private readonly string _helpNamespaceXml;

        /// <summary>
        /// Schema object loaded in Initialize. It stays null if the container finds no schema, and
        /// then the lists get no data source.
        /// </summary>
        private IKostenStellenSchema _kostenStellenSchema;
        /// <summary>
        /// Set by every edit: moves, sorting, flag changes, a changed name or a changed filter. OK
        /// saves only when this is set or the dialog is in new mode.
        /// </summary>
        private bool _changed;
        /// <summary>
        /// When true, FormClosing lets the form close without asking. The Escape handler sets it to
        /// false so that closing asks for confirmation.
        /// </summary>
        private bool _fromClosingAuthorized;

        /// <summary>
        /// Only stores the arguments and starts KStNodeHelper. Controls are created later in
        /// Initialize, so callers must call Initialize before showing the form.
        /// </summary>
        public KostenStellenSchema(ConnectionType connectionType, string user, string password, string mandantNr, string kostKreisNr, string schemenNr, string selectedNr, string newMode, string helpNamespaceXml, string settingsPath)
        {
            // A string that fails to parse leaves the field at 0.
            int.TryParse(schemenNr, out _schemenNr);
            int.TryParse(selectedNr, out _selectedNr);
            // Only the exact string "1" turns on new mode.
            _newMode = newMode == "1";
            _helpNamespaceXml = helpNamespaceXml;
            Settings.SettingsPath = settingsPath;
            // Must run before Initialize, which reads KStNodeHelper.KostenStellenSchemenContainer
            // and Connection.
            KStNodeHelper.Initialize(connectionType, user, password, mandantNr, kostKreisNr);
        }

        /// <summary>
        /// Builds the controls, loads the schema into the editors and both lists, then sets up
        /// columns and hooks events. It must run once, after the constructor and before the form is
        /// shown.
        /// </summary>
        public void Initialize()
        {
            Cursor.Current = Cursors.WaitCursor;
            InitializeComponent();
            _pdfHelpProvider.HelpNamespaceXml = _helpNamespaceXml;
            // Saved sizes are restored only if they reach the designer's MinimumSize of 875 by
            // 600. Smaller or unset values keep the designer size.
            if (Settings.Default.KostenStellenSchemaHeight >= 600)
                Height = Settings.Default.KostenStellenSchemaHeight;
            if (Settings.Default.KostenStellenSchemaWidth >= 875)
                Width = Settings.Default.KostenStellenSchemaWidth;
            _command.InitializeControls(1);
            
            // Closing does not ask by default. Only Escape clears this flag.
            _fromClosingAuthorized = true;
            _comboBoxEditIncludeFilter.Properties.Items.Add("Alle zugeordneten KSt/KTr");
            _comboBoxEditIncludeFilter.Properties.Items.Add("Nicht abgerechnete KSt/KTr");
            _comboBoxEditIncludeFilter.Properties.Items.Add("Abgerechnete KSt/KTr");
            _comboBoxEditIncludeFilter.Properties.Items.Add("Nicht abgerechnete KSt/KTr ab Datum");
            _comboBoxEditIncludeFilter.Properties.Items.Add("Abgerechnete KSt/KTr ab Datum");
            // Hides the text editor, so the filter can only be chosen from the list.
            _comboBoxEditIncludeFilter.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            KStNodeHelper.KostenStellenSchemenContainer.GetKostenStellenSchema(_schemenNr, out _kostenStellenSchema);
            if (_kostenStellenSchema != null)
            {
                _textEditNummer.Text = _kostenStellenSchema.Nummer.ToString();
                // The schema number can only be edited in new mode.
                _textEditNummer.Enabled = _newMode;
                _textEditBezeichnung.Text = _kostenStellenSchema.Bezeichnung;
                // The last-change text is the date, then "*" for a new schema or a space
                // otherwise, then the user.
                _textEditLastChange.Text = _kostenStellenSchema.ChangeDate + (_kostenStellenSchema.IsNew ? "*" : " ") + _kostenStellenSchema.ChangeUser;
                _treeListExcluded.DataSource = KStNodeHelper.GetNodes(_kostenStellenSchema.ListExcluded);
                _treeListIncluded.DataSource = KStNodeHelper.GetNodes(_kostenStellenSchema.ListIncluded);
                _comboBoxEditIncludeFilter.SelectedIndex = _kostenStellenSchema.KStSelection;
            }
            // When not embedded, the dialog runs as its own window: it is centred on the screen
            // and shown in the taskbar. A true ShowInTaskbar also turns off the close prompt in
            // FormClosing.
            if (!KStNodeHelper.Connection.BoLibrary.IsEmbedded())
            {
                StartPosition = FormStartPosition.CenterScreen;
                ShowInTaskbar = true;
            }
            // Columns are built here and not in the designer. This must happen before the column
            // lookups by "KStType" just below.
            InitializeTreeList(_treeListExcluded);
            InitializeTreeList(_treeListIncluded);
            _treeListExcluded.GetSelectImage += CustomTreeListGetSelectImage;
            _treeListIncluded.GetSelectImage += CustomTreeListGetSelectImage;
            // The image combo of the Type column is used as the editor in the auto-filter row. Its
            // Closed event clears the filter when no value was picked.
            var repositoryItemImageComboBox = _treeListExcluded.Columns["KStType"].ColumnEdit as RepositoryItemImageComboBox;
            if (repositoryItemImageComboBox != null)
                repositoryItemImageComboBox.Closed += RepositoryItemImageComboBox_Closed;
            repositoryItemImageComboBox = _treeListIncluded.Columns["KStType"].ColumnEdit as RepositoryItemImageComboBox;
            if (repositoryItemImageComboBox != null)
                repositoryItemImageComboBox.Closed += RepositoryItemImageComboBox_Closed;
            _view.CustomEventAction += _view_CustomEventAction;
            _command.CustomEventAction += _command_CustomEventAction;
            _function.CustomEventAction += _function_CustomEventAction;
            Cursor.Current = Cursors.Default;
        }

        public void DeInitialize()
        {
            KStNodeHelper.DeInitialize();
        }

        /// <summary>
        /// Builds the columns and options for either list, telling them apart by control name. The
        /// included list gets 7 columns (type, number, name and four flag columns); the excluded
        /// list gets 3.
        /// </summary>
        private static void InitializeTreeList(TreeList treeList)
        {
            treeList.BeginInit();
            // The field names below bind to the KStNode members of the same names, which other
            // methods read as properties.
            var columnCount = treeList.Name == "_treeListIncluded" ? 7 : 3;
            for (var index = 0; index < columnCount; ++index)
            {
                var caption = string.Empty;
                var fieldName = string.Empty;
                // Only the excluded list may be sorted. The included list's row order is the
                // schema order the user builds, so header sorting must not change it.
                var allowSort = treeList.Name != "_treeListIncluded";
                var allowSize = false;
                var fixedWidth = true;
                var sortOrder = SortOrder.None;
                var sortIndex = -1;
                var column = treeList.Columns.Add();
                switch (index)
                {
                    case 0:
                        allowSort = false;
                        caption = "Typ";
                        fieldName = "KStType";
                        column.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
                        column.AppearanceCell.Options.UseTextOptions = true;
                        column.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                        column.AppearanceHeader.Options.UseTextOptions = true;
                        // In the included list the Type column has width 0. It stays in the column
                        // set but takes no space.
                        column.MinWidth = treeList.Name == "_treeListIncluded" ? 0 : 65;
                        column.Width = treeList.Name == "_treeListIncluded" ? 0 : 65;
                        column.ColumnEdit = GetRepositoryItem(new RepositoryItemImageComboBox(), fieldName);
                        column.ShowButtonMode = ShowButtonModeEnum.ShowOnlyInEditor;
                        break;
                    case 1:
                        caption = "Nr.";
                        fieldName = "Nummer";
                        // The excluded list is sorted by Nummer ascending by default. The included
                        // list keeps the order of its data.
                        sortIndex = treeList.Name == "_treeListIncluded" ? -1 : 0;
                        sortOrder = treeList.Name == "_treeListIncluded" ? SortOrder.None : SortOrder.Ascending;
                        column.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
                        column.AppearanceCell.Options.UseTextOptions = true;
                        column.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
                        column.AppearanceHeader.Options.UseTextOptions = true;
                        column.MinWidth = 65; 
                        column.Width = 65; 
                        break;
                    case 2:
                        caption = "Bezeichnung";
                        fieldName = "Bezeichnung";
                        allowSize = true;
                        fixedWidth = false;
                        break;
                    case 3:
                        caption = " ";
                        // The four "Is" columns show a centred image instead of text;
                        // TreeList_CustomDrawNodeCell and the header handler draw it.
                        fieldName = "IsDetailed";
                        column.MinWidth = 30; 
                        column.Width = 30; 
                        column.ColumnEdit = GetRepositoryItem(new RepositoryItemImageComboBox(), fieldName);
                        column.ShowButtonMode = ShowButtonModeEnum.ShowOnlyInEditor;
                        break;
                    case 4:
                        caption = " ";
                        fieldName = "IsExpanded";
                        column.MinWidth = 30; 
                        column.Width = 30; 
                        column.ColumnEdit = GetRepositoryItem(new RepositoryItemImageComboBox(), fieldName);
                        column.ShowButtonMode = ShowButtonModeEnum.ShowOnlyInEditor;
                        break;
                    case 5:
                        caption = " ";
                        fieldName = "IsAddParentBefore";
                        column.MinWidth = 30; 
                        column.Width = 30; 
                        column.ColumnEdit = GetRepositoryItem(new RepositoryItemImageComboBox(), fieldName);
                        column.ShowButtonMode = ShowButtonModeEnum.ShowOnlyInEditor;
                        break;
                    case 6:
                        caption = " ";
                        fieldName = "IsWithoutRange";
                        column.MinWidth = 30; 
                        column.Width = 30; 
                        column.ColumnEdit = GetRepositoryItem(new RepositoryItemImageComboBox(), fieldName);
                        column.ShowButtonMode = ShowButtonModeEnum.ShowOnlyInEditor;
                        break;
                }
                column.Caption = caption;
                column.FieldName = fieldName;
                column.Name = string.Format("treeListColumn{0}", index + 1);
                column.Visible = true;
                column.VisibleIndex = index;
                // No cell can be edited. Editors only appear in the auto-filter row, where the
                // image combos choose a filter value.
                column.OptionsColumn.AllowEdit = false;
                column.OptionsColumn.AllowMove = false;
                column.OptionsColumn.AllowSize = allowSize; 
                column.OptionsColumn.AllowSort = allowSort;
                column.OptionsColumn.FixedWidth = fixedWidth;
                column.OptionsFilter.AllowFilter = false;
                column.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Like;
                column.SortIndex = sortIndex;
                column.SortOrder = sortOrder;
            }
            treeList.OptionsBehavior.AllowExpandOnDblClick = false;
            treeList.OptionsBehavior.AutoSelectAllInEditor = false;
            treeList.OptionsBehavior.Editable = false;
            treeList.OptionsBehavior.EditorShowMode = TreeListEditorShowMode.MouseUp;
            treeList.OptionsBehavior.EnableFiltering = true;
            treeList.OptionsCustomization.AllowColumnMoving = false;
            treeList.OptionsFilter.AllowAutoFilterConditionChange = DefaultBoolean.False;
            treeList.OptionsFind.AllowFindPanel = false;
            treeList.OptionsMenu.EnableColumnMenu = false;
            treeList.OptionsMenu.EnableFooterMenu = false;
            treeList.OptionsNavigation.UseTabKey = true;
            treeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            // Row multi-select lets MovingData move several nodes at once.
            treeList.OptionsSelection.MultiSelectMode = TreeListMultiSelectMode.RowSelect;
            treeList.OptionsSelection.MultiSelect = true;
            treeList.OptionsSelection.UseIndicatorForSelection = false;
            treeList.OptionsSelection.KeepSelectedOnClick = false;
            treeList.OptionsView.AutoWidth = true;
            treeList.OptionsView.FocusRectStyle = DrawFocusRectStyle.RowFullFocus;
            treeList.OptionsView.ShowAutoFilterRow = true;
            treeList.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            treeList.OptionsView.ShowHorzLines = false;
            treeList.OptionsView.ShowIndicator = false;
            // Only the excluded list shows root lines, because only it holds expandable children.
            treeList.OptionsView.ShowRoot = treeList.Name != "_treeListIncluded";
            treeList.OptionsView.ShowVertLines = true;
            treeList.OptionsView.ShowFirstLines = false;
            treeList.EndInit();
        }

        /// <summary>
        /// Fills the given image combo with one image and one value per choice for a column. The
        /// third tuple value is the index of the image, in the order the images were added. For
        /// "KStType" the values are KStTypeFilterEnum members; for the flag columns they are true
        /// and false.
        /// </summary>
        private static RepositoryItem GetRepositoryItem(RepositoryItemImageComboBox repositoryItemImageComboBox, string fieldName)
        {
            IList<Tuple<string, object, int>> tupleList = new List<Tuple<string, object, int>>();
            var imageCollection = new ImageCollection()
            {
                ImageSize = new Size(16, 16),
                ImageStream = null,
                IsDpiAware = DefaultBoolean.True
            };
            switch (fieldName)
            {
                case "KStType":
                    imageCollection.AddImage(ApplicationImages.Global_Alle_Kostenstellen_16);
                    imageCollection.AddImage(ApplicationImages.Global_Kostenstelle_abgerechnet_16);
                    imageCollection.AddImage(ApplicationImages.Global_Alle_Kostenstellen_16);
                    imageCollection.AddImage(ApplicationImages.Global_Ordner_Alle_Schliessen_16);
                    imageCollection.AddImage(ApplicationImages.Global_Kostenstellen_Bereiche_16);
                    tupleList.Add(new Tuple<string, object, int>("Alle Kostenstellen", KStNode.KStTypeFilterEnum.CostCenterAll, 0));
                    tupleList.Add(new Tuple<string, object, int>("Abgerechnete Kostenstellen", KStNode.KStTypeFilterEnum.CostCenterBilled, 1));
                    tupleList.Add(new Tuple<string, object, int>("Nicht abgerechnete Kostenstellen", KStNode.KStTypeFilterEnum.CostCenter, 2));
                    tupleList.Add(new Tuple<string, object, int>("Bereiche und Automatikbereiche", KStNode.KStTypeFilterEnum.RangeAutomaticRange, 3));
                    tupleList.Add(new Tuple<string, object, int>("Nicht abgerechnete Kostenstellen, Bereiche und Automatikbereiche", KStNode.KStTypeFilterEnum.CostCenterRangeAutomaticRange, 4));
                    break;
                case "IsDetailed":
                    imageCollection.AddImage(ApplicationImages.Global_Alle_Kostenstellen_16);
                    imageCollection.AddImage(ApplicationImages.Global_ohne_Kostenstellen_16);
                    tupleList.Add(new Tuple<string, object, int>("Mit KSt/KTr", true, 0));
                    tupleList.Add(new Tuple<string, object, int>("Ohne KSt/KTr", false, 1));
                    break;
                case "IsExpanded":
                    imageCollection.AddImage(ApplicationImages.Global_alles_aufklappen_16);
                    imageCollection.AddImage(ApplicationImages.Global_alles_zuklappen_16);
                    tupleList.Add(new Tuple<string, object, int>("Aufgeklappt", true, 0));
                    tupleList.Add(new Tuple<string, object, int>("Zugeklappt", false, 1));
                    break;
                case "IsAddParentBefore":
                    imageCollection.AddImage(ApplicationImages.Global_Parent_before_16);
                    imageCollection.AddImage(ApplicationImages.Global_Parent_after_16);
                    tupleList.Add(new Tuple<string, object, int>("Bereich an erster Stelle", true, 0));
                    tupleList.Add(new Tuple<string, object, int>("Bereich an letzer Stelle", false, 1));
                    break;
                case "IsWithoutRange":
                    imageCollection.AddImage(ApplicationImages.Global_ohne_Bereich_16);
                    imageCollection.AddImage(ApplicationImages.Global_Ordner_geschlossen_16);
                    tupleList.Add(new Tuple<string, object, int>("Ohne Bereich", true, 0));
                    tupleList.Add(new Tuple<string, object, int>("Mit Bereich", false, 1));
                    break;
            }
            // Every caller passes a new instance, so the null branch is never taken from this
            // file.
            if (repositoryItemImageComboBox == null)
                return null;
            repositoryItemImageComboBox.SmallImages = imageCollection;
            repositoryItemImageComboBox.GlyphAlignment = HorzAlignment.Center;
            foreach (var tuple in tupleList)
                repositoryItemImageComboBox.Items.Add(tuple.Item1, tuple.Item2, tuple.Item3);
            return repositoryItemImageComboBox;
        }

        /// <summary>
        /// Gives the tooltip for a flag column header. Any other field returns an empty string,
        /// which the tooltip handler treats as "no tooltip".
        /// </summary>
        private static string GetToolTip(string fieldName)
        {
            switch (fieldName)
            {
                case "IsDetailed":
                    return "Mit KSt/KTr";
                case "IsExpanded":
                    return "Aufgeklappt";
                case "IsAddParentBefore":
                    return "Bereich an erster Stelle";
                case "IsWithoutRange":
                    return "Ohne Bereich";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Finds a root node: first by Nummer when key is above 0, then by root index. Example: key
        /// 0 and index 3 with 2 roots gives null.
        /// </summary>
        private static TreeListNode GetTreeListNode(TreeList treeList, int index, long key)
        {
            if (treeList == null)
                return null;
            if (key > 0)
            {
                var nodeByFieldValue = treeList.FindNodeByFieldValue("Nummer", key);
                if (nodeByFieldValue != null)
                    return nodeByFieldValue;
            }
            // Only top-level nodes are searched by index, not children.
            return index >= 0 && index < treeList.Nodes.Count ? treeList.Nodes[index] : null;
        }

        /// <summary>
        /// Turns a node Id into its bound KStNode. It returns null for a missing list, a negative
        /// Id, an unknown Id or a record of another type.
        /// </summary>
        private static KStNode GetKStNode(TreeList treeList, int nodeId)
        {
            if (treeList == null || nodeId < 0)
                return null;
            var nodeById = treeList.FindNodeByID(nodeId);
            if (nodeById == null)
                return null;
            return treeList.GetDataRecordByNode(nodeById) as KStNode;
        }

        private static KStNode GetKStNode(TreeList treeList, TreeListNode treeListNode)
        {
            if (treeList == null || treeListNode == null)
                return null;
            return GetKStNode(treeList, treeListNode.Id);
        }

        /// <summary>
        /// Chooses the image for a flag column and centres the rectangle on it. A null kStNode is
        /// used for headers, which always get the image. A node gets the image only when its flag
        /// is true. Example: a cell at X=100 and 30 wide with a 16-pixel image gives X=107 and
        /// width 16.
        /// </summary>
        private static bool GetCustomDrawImage(string fieldName, KStNode kStNode, ref Image image, ref Rectangle rectangle)
        {
            switch (fieldName)
            {
                case "IsDetailed":
                    image = kStNode == null || kStNode.IsDetailed ? ApplicationImages.Global_Alle_Kostenstellen_16 : null;
                    break;
                case "IsExpanded":
                    image = kStNode == null || kStNode.IsExpanded ? ApplicationImages.Global_alles_aufklappen_16 : null;
                    break;
                case "IsAddParentBefore":
                    image = kStNode == null || kStNode.IsAddParentBefore ? ApplicationImages.Global_Parent_before_16 : null;
                    break;
                case "IsWithoutRange":
                    image = kStNode == null || kStNode.IsWithoutRange ? ApplicationImages.Global_ohne_Bereich_16 : null;
                    break;
            }
            // Fields that are not flags leave image null, so the caller draws nothing.
            if (image == null)
                return false;
            rectangle.X = rectangle.X + (rectangle.Width - image.Width) / 2;
            rectangle.Y = rectangle.Y + (rectangle.Height - image.Height) / 2;
            rectangle.Height = image.Height;
            rectangle.Width = image.Width;
            return true;
        }

        /// <summary>
        /// Tells whether the given control, or an editor inside it, has focus. It compares names,
        /// not references.
        /// </summary>
        private bool IsFocused(Control control)
        {
            var activeControl = ActiveControl;
            // The form's ActiveControl is the layout control, so the control really focused inside
            // it is used.
            if (activeControl is LayoutControl && ((LayoutControl) ActiveControl).ActiveControl != null)
                activeControl = ((LayoutControl) ActiveControl).ActiveControl;
            // Inline editors such as the filter-row box report their inner control, so the check
            // steps up to the owner.
            if (activeControl is TextBoxMaskBox || activeControl is ImageComboBoxEdit)
                activeControl = activeControl.Parent;
            // Climbs at most 10 parents while the name is empty, to reach a named control; the
            // result is compared by name.
            for (var index = 0; activeControl.Name == string.Empty && index < 10; ++index)
            {
                if (activeControl.Parent != null)
                    activeControl = activeControl.Parent;
            }
            return activeControl.Name == control.Name;
        }

        /// <summary>
        /// Id equal to TreeList.AutoFilterNodeId means the focus is on the filter row.
        /// </summary>
        private static bool IsFocusedNodeId(TreeList treeList, int nodeId)
        {
            return treeList?.FocusedNode != null && treeList.FocusedNode.Id == nodeId;
        }

        /// <summary>
        /// Works out the source row where selection should land after a move and the target index
        /// to insert at. It returns false when nothing is selected or the move would do nothing.
        /// Any exception also counts as false.
        /// </summary>
        private bool GetTreeListSelection(MovingDirection movingDirection, TreeList treeListSource, TreeList treeListTarget, ref int sourceNodeIndex, ref int targetNodeIndex)
        {
            try
            {
                sourceNodeIndex = 0;
                targetNodeIndex = 0;
                switch (movingDirection)
                {
                    case MovingDirection.LeftToRight:
                        if (!_treeListExcluded.Selection.Any())
                            return false;
                        // When the last selected node is the last row, the source selection moves
                        // up one, so it stays inside the shortened list.
                        if (treeListSource.Selection.Last() == treeListSource.Nodes.Last())
                            sourceNodeIndex = treeListSource.GetNodeIndex(treeListSource.Selection.Last()) - 1;
                        else
                            sourceNodeIndex = treeListSource.GetNodeIndex(treeListSource.Selection.Last());
                        // Inserts after the target's last selected node. With no target selection
                        // the index stays 0, which inserts at the top.
                        if (treeListTarget.Selection.Any())
                            targetNodeIndex = treeListTarget.GetNodeIndex(treeListTarget.Selection.Last()) + 1;
                        break;
                    case MovingDirection.RightToLeft:
                        if (!_treeListIncluded.Selection.Any())
                            return false;
                        if (treeListSource.Selection.Last() == treeListSource.Nodes.Last())
                            sourceNodeIndex = treeListSource.GetNodeIndex(treeListSource.Selection.Last()) - 1;
                        else
                            sourceNodeIndex = treeListSource.GetNodeIndex(treeListSource.Selection.Last());
                        // A value of -1 makes MovingData append to the excluded list. With no
                        // selection there it inserts at 0. The excluded list is shown sorted by
                        // Nummer.
                        if (treeListTarget.Selection.Any())
                            targetNodeIndex = -1;
                        break;
                    case MovingDirection.Up:
                        if (!_treeListIncluded.Selection.Any())
                            return false;
                        sourceNodeIndex = treeListSource.GetNodeIndex(treeListSource.Selection.Last());
                        // Source and target are the same list here. Example: last selected at
                        // index 5 gives target 4; at index 0 it gives -1, which is rejected.
                        targetNodeIndex = treeListTarget.GetNodeIndex(treeListTarget.Selection.Last()) - 1;
                        if (targetNodeIndex == sourceNodeIndex || targetNodeIndex < 0)
                            return false;
                        break;
                    case MovingDirection.TenUp:
                        if (!_treeListIncluded.Selection.Any())
                            return false;
                        sourceNodeIndex = treeListSource.GetNodeIndex(treeListSource.Selection.Last());
                        // Moves up by ten and clamps at the top. Example: index 4 gives -6, then
                        // 0. Index 0 gives 0 as well, which equals the source, so nothing happens.
                        targetNodeIndex = treeListTarget.GetNodeIndex(treeListTarget.Selection.Last()) - 10;
                        if (targetNodeIndex < 0)
                            targetNodeIndex = 0;
                        if (targetNodeIndex == sourceNodeIndex)
                            return false;
                        break;
                    case MovingDirection.Down:
                        if (!_treeListIncluded.Selection.Any())
                            return false;
                        sourceNodeIndex = treeListSource.GetNodeIndex(treeListSource.Selection.Last());
                        // Example: with 8 nodes and index 7 selected, the target is 8, which is
                        // not below AllNodesCount, so nothing happens.
                        targetNodeIndex = treeListTarget.GetNodeIndex(treeListTarget.Selection.Last()) + 1;
                        if (targetNodeIndex == sourceNodeIndex || targetNodeIndex >= treeListTarget.AllNodesCount)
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
        /// Moves the selected top-level nodes between the two lists, or reorders them inside the
        /// included list, by editing the bound KStNodes collections. It then refreshes both lists
        /// and selects the moved block again.
        /// </summary>
        private void MovingData(MovingDirection movingDirection, MovingContent movingContent)
        {
            TreeList treeListSource = null;
            TreeList treeListTarget = null;
            var sourceNodeIndex = 0;
            var targetNodeIndex = 0;
            var key = 0L;
            var count = 0;
            switch (movingDirection)
            {
                case MovingDirection.LeftToRight:
                    treeListSource = _treeListExcluded;
                    treeListTarget = _treeListIncluded;
                    break;
                case MovingDirection.RightToLeft:
                    treeListSource = _treeListIncluded;
                    treeListTarget = _treeListExcluded;
                    break;
                case MovingDirection.Up:
                    treeListSource = _treeListIncluded;
                    treeListTarget = _treeListIncluded;
                    break;
                case MovingDirection.TenUp:
                    treeListSource = _treeListIncluded;
                    treeListTarget = _treeListIncluded;
                    break;
                case MovingDirection.Down:
                    treeListSource = _treeListIncluded;
                    treeListTarget = _treeListIncluded;
                    break;
            }
            // The switch covers every MovingDirection value, so these stay null only for a value
            // outside the enum.
            if (treeListSource == null || treeListTarget == null)
                return;
            if (!GetTreeListSelection(movingDirection, treeListSource, treeListTarget, ref sourceNodeIndex, ref targetNodeIndex))
                return;
            // In "All" mode the whole source list is selected, after GetTreeListSelection has
            // computed the indices from the user's selection.
            if (movingContent != MovingContent.Marked && movingContent == MovingContent.All)
                treeListSource.SelectAll();
            // Updates are suspended on each list once; when source and target are the same list,
            // it is suspended only once.
            if (treeListSource != treeListTarget)
                treeListSource.BeginUpdate();
            treeListTarget.BeginUpdate();
            try
            {
                var kStNodes = new KStNodes();
                // Only root nodes are taken, in reverse selection order. Inserting each one at the
                // same index then restores the original order. Example: A,B,C are inserted at 2 as
                // C, then B, then A, which ends as A,B,C at 2 to 4.
                foreach (var kStNode in treeListSource.Selection.Reverse().Where(treeListNode => treeListNode.Level == 0).Select(treeListNode => treeListSource.GetDataRecordByNode(treeListNode) as KStNode).Where(kStNode => kStNode != null))
                {
                    // LeftToRight and RightToLeft are the two values below Up. A node that changes
                    // lists has its four flags reset, while reordering keeps them.
                    if (movingDirection < MovingDirection.Up)
                    {
                        kStNode.IsDetailed = false;
                        kStNode.IsExpanded = false;
                        kStNode.IsAddParentBefore = false;
                        kStNode.IsWithoutRange = false;
                    }
                    kStNodes.Add(kStNode);
                }
                // When no nodes are left, updates are cancelled instead of ended, so nothing is
                // redrawn.
                if (kStNodes.Count == 0)
                {
                    if (treeListSource != treeListTarget)
                        treeListSource.CancelUpdate();
                    treeListTarget.CancelUpdate();
                    return;
                }
                else
                {
                    var sourceNodes = treeListSource.DataSource as KStNodes;
                    var targetNodes = treeListTarget.DataSource as KStNodes;
                    // Both lists must be bound to KStNodes. This fails, for example, when no
                    // schema was loaded in Initialize.
                    if (sourceNodes == null || targetNodes == null)
                    {
                        if (treeListSource != treeListTarget)
                            treeListSource.CancelUpdate();
                        treeListTarget.CancelUpdate();
                        return;
                    }
                    else
                    {
                        foreach (var kStNode in kStNodes)
                        {
                            sourceNodes.Remove(kStNode);
                            // -1 appends the node. Any other index inserts at that position.
                            if (targetNodeIndex > -1)
                                targetNodes.Insert(targetNodeIndex, kStNode);
                            else
                                targetNodes.Add(kStNode);
                        }
                        // The first moved node's Nummer lets SetTreeListSelection find it in the
                        // target by key.
                        key = kStNodes.First().Nummer;
                        if (kStNodes.Count > 0)
                            _changed = true;
                        count = kStNodes.Count;
                        kStNodes.Clear();
                    }
                }
            }
            catch (Exception)
            {
            }
            // After a move across lists, the source keeps one selected node at the computed index.
            // The view bar's expand state is reset, because the excluded list's contents changed.
            if (treeListSource != treeListTarget)
            {
                _view.ResetExpandCollapse();
                treeListSource.EndUpdate();
                treeListSource.RefreshDataSource();
                SetTreeListSelection(treeListSource, sourceNodeIndex, 1, movingContent, 0);
            }
            treeListTarget.EndUpdate();
            treeListTarget.RefreshDataSource();
            SetTreeListSelection(treeListTarget, targetNodeIndex, count, movingContent, key);
        }

        /// <summary>
        /// Replaces the selection with count root nodes starting at index, then focuses and scrolls
        /// to the last one, or to the first node in "All" mode.
        /// </summary>
        private static void SetTreeListSelection(TreeList treeList, int index, int count, MovingContent movingContent, long key)
        {
            treeList.Selection.Clear();
            for (var i = 0; i < count; ++i)
            {
                // index++ passes the old index and then compares the new one. So the key is used
                // only on the first pass when index starts at 0. Example: index 0 with key 42
                // first looks up Nummer 42.
                var treeListNode = GetTreeListNode(treeList, index++, index == 1 ? key : 0L);
                if (treeListNode != null)
                    treeList.Selection.Add(treeListNode);
            }
            if (!treeList.Selection.Any())
                return;
            switch (movingContent)
            {
                case MovingContent.Marked:
                    treeList.SelectNode(treeList.Selection.Last());
                    treeList.SetFocusedNode(treeList.Selection.Last());
                    treeList.MakeNodeVisible(treeList.Selection.Last());
                    break;
                case MovingContent.All:
                    treeList.SelectNode(GetTreeListNode(treeList, 0, 0L));
                    treeList.SetFocusedNode(GetTreeListNode(treeList, 0, 0L));
                    treeList.MakeNodeVisible(GetTreeListNode(treeList, 0, 0L));
                    break;
            }
        }

        /// <summary>
        /// Asks for confirmation (default No), then rebinds the included list to a new KStNodes
        /// sorted by Nummer and selects the first row. An empty list does nothing.
        /// </summary>
        private void SortByNumber()
        {
            if (_treeListIncluded.Nodes.Count == 0 || DialogResult.No == MessageBox.Show("Möchten Sie die Kostenstellen in aufsteigender Reihenfolge sortieren?", "DORRINEX", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                return;
            var dataSource = _treeListIncluded.DataSource as KStNodes;
            var kstNodes = new KStNodes();
            if (dataSource == null)
                return;
            foreach (var kStNode in dataSource.OrderBy(kStNode => kStNode.Nummer))
                kstNodes.Add(kStNode);
            _treeListIncluded.DataSource = kstNodes;
            SetTreeListSelection(_treeListIncluded, 0, 1, MovingContent.All, 0L);
            _changed = true;
        }

        /// <summary>
        /// Copies the name, the included entries and the filter index into the schema and returns
        /// the result of its Save. It returns -1 when no schema is loaded or an exception occurs,
        /// after showing the message. The OK handler treats 0 as success.
        /// </summary>
        private int Save()
        {
            var result = -1;
            if (_kostenStellenSchema == null)
                return result;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                _kostenStellenSchema.Bezeichnung = _textEditBezeichnung.Text;
                _kostenStellenSchema.ListIncluded = KStNodeHelper.GetKostenStellenItems(_treeListIncluded.DataSource as KStNodes);
                _kostenStellenSchema.KStSelection = _comboBoxEditIncludeFilter.SelectedIndex;
                result = _kostenStellenSchema.Save(KStNodeHelper.Kostkreis);
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message, "DORRINEX", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return -1;
            }
            return result;
        }

        /// <summary>
        /// Sets the first selection once the lists are visible. The included list uses _selectedNr
        /// as the Nummer key, falling back to the first row.
        /// </summary>
        private void KostenStellenSchema_Shown(object sender, EventArgs e)
        {
            SetTreeListSelection(_treeListExcluded, 0, 1, MovingContent.Marked, 0L);
            SetTreeListSelection(_treeListIncluded, 0, 1, MovingContent.Marked, _selectedNr);
            if (_newMode)
                _textEditNummer.Focus();
            else
            {
                // A failed parse gives 0, so this branch focuses the included list unless a
                // negative number was passed.
                if (_selectedNr >= 0)
                    _treeListIncluded.Focus();
                else
                    _textEditBezeichnung.Focus();
            }
        }

        /// <summary>
        /// Saves the window size for the next Initialize, unless the window is maximized.
        /// </summary>
        private void KostenStellenSchema_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.IsMaximized())
                return;
            Settings.Default.KostenStellenSchemaHeight = Height;
            Settings.Default.KostenStellenSchemaWidth = Width;
            Settings.Default.Save();
        }

        /// <summary>
        /// Asks before closing only after Escape has cleared _fromClosingAuthorized, the close came
        /// from the user and the form is not in the taskbar. Answering No cancels the close and
        /// sets the flag again, so a later close by button does not ask.
        /// </summary>
        private void KostenStellenSchema_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_fromClosingAuthorized)
                return;
            var closeReason = e.CloseReason;
            if (closeReason != CloseReason.UserClosing || ShowInTaskbar || MessageBox.Show("Möchten Sie diesen Dialog wirklich verlassen?", "DORRINEX", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.No)
                return;
            _fromClosingAuthorized = true;
            e.Cancel = true;
        }

        /// <summary>
        /// Chooses the node image in _resourceImageCollection16 by KStType. Types 8 and 16 use
        /// different images for expanded and collapsed nodes. Any other type gets -1, which means
        /// no image.
        /// </summary>
        private static void CustomTreeListGetSelectImage(object sender, GetSelectImageEventArgs e)
        {
            if (!((sender as TreeList)?.GetDataRecordByNode(e.Node) is KStNode dataRecordByNode))
                return;
            switch (dataRecordByNode.KStType)
            {
                case 2:
                    e.NodeImageIndex = 1543;
                    break;
                case 4:
                    e.NodeImageIndex = 1546;
                    break;
                case 8:
                    e.NodeImageIndex = e.Node.Expanded ? 29 : 30;
                    break;
                case 16:
                    e.NodeImageIndex = e.Node.Expanded ? 1544 : 1545;
                    break;
                default:
                    e.NodeImageIndex = -1;
                    break;
            }
        }

        /// <summary>
        /// Applies only in new mode and only when the entered number parses and differs from the
        /// current one. It never sets e.Cancel, so focus always leaves the field.
        /// </summary>
        private void _textEditNummer_Validating(object sender, CancelEventArgs e)
        {
            var control = sender as TextEdit;
            if (!_newMode || control == null || (!int.TryParse(control.EditValue.ToString(), out var result) || result == _schemenNr))
                return;
            // 0 is not accepted; the field goes back to the current number.
            if (result == 0)
            {
                _textEditNummer.Text = _schemenNr.ToString();
            }
            else
            {
                // A return of 0 from the container is taken as "number already used": a message is
                // shown and the old number is restored. Example: current 5, entered 7, schema 7
                // exists, so the field shows 5 again.
                if (KStNodeHelper.KostenStellenSchemenContainer.GetKostenStellenSchema(result, out IKostenStellenSchema schemaContainer) == 0)
                {
                    MessageBox.Show("Die eingegebene Nummer ist bereits vergeben.", "DORRINEX", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    _textEditNummer.Text = _schemenNr.ToString();
                }
                else
                {
                    // The new number is set both here and on the schema object, which Save will
                    // write.
                    _schemenNr = result;
                    _kostenStellenSchema.Nummer = result;
                }
            }
        }

        /// <summary>
        /// Marks a change only when the text differs from the name stored in the schema.
        /// </summary>
        private void _textEditBezeichnung_Validated(object sender, EventArgs e)
        {
            if (_textEditBezeichnung.Text.Equals(_kostenStellenSchema?.Bezeichnung))
                return;
            _changed = true;
        }

        /// <summary>
        /// Handles the view bar for the excluded list. Button 0 switches to tree display with root
        /// lines. Button 1 collapses everything and hides root lines, and
        /// _treeListExcluded_BeforeExpand then blocks expanding. Button 2 expands or collapses all,
        /// depending on the value.
        /// </summary>
        private void _view_CustomEventAction(object sender, CustomEventHandler.CustomEventArgsAction e)
        {
            switch (e.Button)
            {
                case 0:
                    if (e.Value.Equals(true))
                    {
                        _treeListExcluded.OptionsView.ShowRoot = true;
                        break;
                    }
                    break;
                case 1:
                    if (e.Value.Equals(true))
                    {
                        _treeListExcluded.CollapseAll();
                        _treeListExcluded.OptionsView.ShowRoot = false;
                        break;
                    }
                    break;
                case 2:
                    if (e.Value.Equals(true))
                    {
                        _treeListExcluded.ExpandAll();
                        break;
                    }
                    _treeListExcluded.CollapseAll();
                    break;
            }
        }

        /// <summary>
        /// Maps command bar button indices to actions: 0 to 3 move marked or all nodes in either
        /// direction, 4 sorts, and 5 to 7 move up, ten up and down.
        /// </summary>
        private void _command_CustomEventAction(object sender, CustomEventHandler.CustomEventArgsAction e)
        {
            switch (e.Button)
            {
                case 0:
                    MovingData(MovingDirection.LeftToRight, MovingContent.Marked);
                    break;
                case 1:
                    MovingData(MovingDirection.RightToLeft, MovingContent.Marked);
                    break;
                case 2:
                    MovingData(MovingDirection.LeftToRight, MovingContent.All);
                    break;
                case 3:
                    MovingData(MovingDirection.RightToLeft, MovingContent.All);
                    break;
                case 4:
                    SortByNumber();
                    break;
                case 5:
                    MovingData(MovingDirection.Up, MovingContent.Marked);
                    break;
                case 6:
                    MovingData(MovingDirection.TenUp, MovingContent.Marked);
                    break;
                case 7:
                    MovingData(MovingDirection.Down, MovingContent.Marked);
                    break;
            }
        }

        /// <summary>
        /// Applies a flag button to the focused included node, then refreshes so the cell images
        /// are redrawn. Indices 2 and 3 map to IsWithoutRange and IsAddParentBefore, in that order.
        /// A value that is not a boolean makes bool.Parse throw, and the catch ignores it.
        /// </summary>
        private void _function_CustomEventAction(object sender, CustomEventHandler.CustomEventArgsAction e)
        {
            try
            {
                var kStNode = GetKStNode(_treeListIncluded, _treeListIncluded.FocusedNode);
                if (kStNode == null)
                    return;
                var changed = true;
                switch (e.Button)
                {
                    case 0:
                        kStNode.IsDetailed = bool.Parse(e.Value.ToString());
                        // Without detail the other three flags make no sense, so they are cleared
                        // and the flag bar is loaded again to show them off.
                        if (!kStNode.IsDetailed)
                        {
                            kStNode.IsExpanded = false;
                            kStNode.IsAddParentBefore = false;
                            kStNode.IsWithoutRange = false;
                        }
                        _function.Initialize(kStNode);
                        break;
                    case 1:
                        kStNode.IsExpanded = bool.Parse(e.Value.ToString());
                        break;
                    case 3:
                        kStNode.IsAddParentBefore = bool.Parse(e.Value.ToString());
                        break;
                    case 2:
                        kStNode.IsWithoutRange = bool.Parse(e.Value.ToString());
                        break;
                    default:
                        changed = false;
                        break;
                }
                if (!changed)
                    return;
                _treeListIncluded.RefreshDataSource();
                _changed = true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// A left double click on a cell moves the nodes in that list to the other list. Clicks
        /// outside a cell are ignored.
        /// </summary>
        private void TreeList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            var control = sender as TreeList;
            var treeListHitInfo = control?.CalcHitInfo(e.Location);
            if (treeListHitInfo?.Column == null || treeListHitInfo?.Node == null || e.Button != MouseButtons.Left)
                return;
            var name = control?.Name;
            if (!(name == "_treeListExcluded"))
            {
                if (!(name == "_treeListIncluded"))
                    return;
                MovingData(MovingDirection.RightToLeft, MovingContent.Marked);
            }
            else
                MovingData(MovingDirection.LeftToRight, MovingContent.Marked);
        }

        /// <summary>
        /// Validates the edited fields first, so their handlers update _schemenNr and _changed
        /// before the check. New mode always saves. A failed save keeps the dialog open. With
        /// nothing changed, the dialog closes with Cancel.
        /// </summary>
        private void _simpleButtonOK_Click(object sender, EventArgs e)
        {
            if (_newMode)
                _textEditNummer.DoValidate();
            _textEditBezeichnung.DoValidate();
            _comboBoxEditIncludeFilter.DoValidate();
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
        /// Closes without saving. FormClosing asks only when Escape has cleared
        /// _fromClosingAuthorized.
        /// </summary>
        private void _simpleButtonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Loads the focused node's flags into the flag bar. With no node, null is passed.
        /// </summary>
        private void _treeListIncluded_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            var kStNode = GetKStNode(sender as TreeList, e.Node);
            try
            {
                _function.Initialize(kStNode);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// With several nodes selected, the flag bar is cleared, because it can only show one node.
        /// </summary>
        private void _treeListIncluded_SelectionChanged(object sender, EventArgs e)
        {
            if (_treeListIncluded.Selection.Count <= 1)
                return;
            _function.Initialize(null);
        }

        /// <summary>
        /// Draws the default header for each flag column and then its image centred over it. Other
        /// columns keep the normal drawing.
        /// </summary>
        private void _treeListIncluded_CustomDrawColumnHeader(object sender, CustomDrawColumnHeaderEventArgs e)
        {
            if (e.Column == null || !e.Column.FieldName.StartsWith("Is"))
                return;
            Image image = null;
            var rectangle = e.Bounds;
            if (GetCustomDrawImage(e.Column.FieldName, null, ref image, ref rectangle))
            {
                e.DefaultDraw();
                e.Graphics.DrawImage(image, rectangle);
            }
            e.Handled = true;
        }

        /// <summary>
        /// Draws images instead of text. In the auto-filter row it shows the image of the active
        /// filter's item. In data rows it shows a flag image only when that flag is true.
        /// </summary>
        private void TreeList_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            if (!(sender is TreeList treeList))
                return;
            if (e.Node.Id == TreeList.AutoFilterNodeId)
            {
                if (!(e.Column.ColumnEdit is RepositoryItemImageComboBox columnEdit))
                    return;
                var halfWidth = e.Bounds.Width / 2;
                // GetItemIndex turns the column's current filter into an index into the combo
                // items; a negative result means there is nothing to draw.
                var itemIndex = GetItemIndex(e.Column.FieldName, e.Column.FilterInfo.FilterCriteria);
                if (itemIndex < 0)
                    return;
                var imageIndex = columnEdit.Items[itemIndex].ImageIndex;
                if (imageIndex < 0)
                    return;
                var image = (columnEdit.Items[itemIndex].Images as ImageCollection)?.Images[imageIndex];
                if (image == null)
                    return;
                // This centres the image horizontally. Example: X=100 and width 30 give Right 130
                // and half 15; with a 16-pixel image, x = 130-16-15+8 = 107.
                var x = e.Bounds.Right - image.Width - halfWidth + image.Width / 2;
                var y = e.Bounds.Y + 1;
                var width = image.Width;
                var height = image.Width;
                e.Graphics.DrawImage(image, new Rectangle(x, y, width, height));
            }
            else
            {
                // Only "Is" cells with a value are drawn here. Returning before e.Handled leaves
                // other cells to the default drawing.
                if (e.CellValue == null || !e.Column.FieldName.StartsWith("Is"))
                    return;
                var kStNode = GetKStNode(treeList, e.Node.Id);
                if (kStNode == null)
                    return;
                Image image = null;
                var rectangle = e.Bounds;
                if (GetCustomDrawImage(e.Column.FieldName, kStNode, ref image, ref rectangle))
                    e.Graphics.DrawImage(image, rectangle);
            }
            e.Handled = true;
        }

        /// <summary>
        /// When a filter-row image combo opens, its selection is set to the item that matches the
        /// column's current filter, using the index from GetItemIndex plus 1.
        /// </summary>
        private void TreeList_ShownEditor(object sender, EventArgs e)
        {
            var control1 = sender as TreeList;
            var control2 = sender as TreeList;
            var active = sender is TreeList ? control2.ActiveEditor : null;
            var focusedColumn = control1?.FocusedColumn;
            if (focusedColumn == null || !(active is ImageComboBoxEdit control3))
                return;
            var itemIndex = GetItemIndex(focusedColumn.FieldName, focusedColumn.FilterInfo.FilterCriteria);
            if (itemIndex <= -1)
                return;
            control3.SelectedIndex = itemIndex + 1;
        }

        /// <summary>
        /// Form-level keys, received because KeyPreview is on. Plain keys handle the filter row and
        /// the Alt shortcuts for the two buttons. Alt or Ctrl combinations then work only while one
        /// of the two lists has focus.
        /// </summary>
        private void KostenStellenSchema_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    // Escape in a filter row goes back to the first data row instead of closing
                    // the form.
                    if (IsFocused(_treeListExcluded) && IsFocusedNodeId(_treeListExcluded, TreeList.AutoFilterNodeId))
                    {
                        _treeListExcluded.SetFocusedNode(GetTreeListNode(_treeListExcluded, 0, 0L));
                        e.SuppressKeyPress = true;
                        e.Handled = true;
                        break;
                    }
                    if (IsFocused(_treeListIncluded) && IsFocusedNodeId(_treeListIncluded, TreeList.AutoFilterNodeId))
                    {
                        _treeListIncluded.SetFocusedNode(GetTreeListNode(_treeListIncluded, 0, 0L));
                        e.SuppressKeyPress = true;
                        e.Handled = true;
                        break;
                    }
                    // Any other Escape closes the form with the confirmation prompt in
                    // FormClosing.
                    _fromClosingAuthorized = false;
                    e.Handled = true;
                    Close();
                    break;
                case Keys.Down:
                    // Down from the filter row of a list that shows no rows: the list's first root
                    // node is focused, or null when it has none.
                    if (IsFocused(_treeListExcluded) && IsFocusedNodeId(_treeListExcluded, TreeList.AutoFilterNodeId) && _treeListExcluded.AllNodesCount == 0)
                    {
                        _treeListExcluded.SetFocusedNode(GetTreeListNode(_treeListExcluded, 0, 0L));
                        e.SuppressKeyPress = true;
                        e.Handled = true;
                    }
                    if (IsFocused(_treeListIncluded) && IsFocusedNodeId(_treeListIncluded, TreeList.AutoFilterNodeId) && _treeListIncluded.AllNodesCount == 0)
                    {
                        _treeListIncluded.SetFocusedNode(GetTreeListNode(_treeListIncluded, 0, 0L));
                        e.SuppressKeyPress = true;
                        e.Handled = true;
                        break;
                    }
                    break;
                case Keys.Delete:
                    // Delete clears the filter of a list's filter row. This happens when no editor
                    // is open there, or with Shift even while one is open.
                    if (IsFocused(_treeListExcluded) && IsFocusedNodeId(_treeListExcluded, TreeList.AutoFilterNodeId) && (_treeListExcluded.ActiveEditor == null || e.Shift))
                    {
                        _treeListExcluded.ActiveFilterCriteria = null;
                        e.Handled = true;
                    }
                    if (IsFocused(_treeListIncluded) && IsFocusedNodeId(_treeListIncluded, TreeList.AutoFilterNodeId) && (_treeListIncluded.ActiveEditor == null || e.Shift))
                    {
                        _treeListIncluded.ActiveFilterCriteria = null;
                        e.Handled = true;
                        break;
                    }
                    break;
                case Keys.B:
                    if (e.Alt)
                    {
                        _simpleButtonCancel_Click(this, EventArgs.Empty);
                        e.Handled = true;
                        break;
                    }
                    break;
                case Keys.O:
                    if (e.Alt)
                    {
                        _simpleButtonOK_Click(this, EventArgs.Empty);
                        e.Handled = true;
                        break;
                    }
                    break;
            }
            // Everything below needs Alt or Ctrl together with focus in one of the two lists.
            if (!e.Alt && !e.Control)
                return;
            if (!IsFocused(_treeListExcluded) && !IsFocused(_treeListIncluded))
                return;
            if (e.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.F:
                        if (IsFocused(_treeListExcluded))
                        {
                            // Ctrl+F focuses the filter row and opens its editor.
                            _treeListExcluded.SetFocusedNode(_treeListExcluded.GetNodeByVisibleIndex(TreeList.AutoFilterNodeId));
                            _treeListExcluded.ShowEditor();
                        }
                        if (IsFocused(_treeListIncluded))
                        {
                            _treeListIncluded.SetFocusedNode(_treeListIncluded.GetNodeByVisibleIndex(TreeList.AutoFilterNodeId));
                            _treeListIncluded.ShowEditor();
                        }
                        e.Handled = true;
                        break;
                }
            }
            switch (e.KeyCode)
            {
                // Alt or Ctrl with Left or Right moves the marked nodes, or all of them with
                // Shift.
                case Keys.Left:
                    MovingData(MovingDirection.RightToLeft, e.Shift ? MovingContent.All : MovingContent.Marked);
                    e.Handled = true;
                    break;
                case Keys.Right:
                    MovingData(MovingDirection.LeftToRight, e.Shift ? MovingContent.All : MovingContent.Marked);
                    e.Handled = true;
                    break;
            }
            if (IsFocused(_treeListExcluded))
            {
                switch (e.KeyCode)
                {
                    case Keys.D1:
                    case Keys.NumPad1:
                        // With the excluded list focused, 1, 2 and 3 work the view bar buttons,
                        // and changing those buttons sends their action to
                        // _view_CustomEventAction.
                        _view.CheckButtonTreeView.Checked = !_view.CheckButtonTreeView.Checked;
                        e.Handled = true;
                        break;
                    case Keys.D2:
                    case Keys.NumPad2:
                        _view.CheckButtonListView.Checked = !_view.CheckButtonListView.Checked;
                        e.Handled = true;
                        break;
                    case Keys.D3:
                    case Keys.NumPad3:
                        _view.PerformClick(_view.SimpleButtonExpandCollapse, EventArgs.Empty);
                        e.Handled = true;
                        break;
                }
            }
            else
            {
                if (!IsFocused(_treeListIncluded))
                    return;
                switch (e.KeyCode)
                {
                    case Keys.D1:
                    case Keys.NumPad1:
                        // With the included list focused, 1 to 4 toggle the flag buttons. Up,
                        // Shift+Up and Down reorder, and S sorts.
                        _function.CheckButtonDetailed.Checked = !_function.CheckButtonDetailed.Checked;
                        e.Handled = true;
                        break;
                    case Keys.D2:
                    case Keys.NumPad2:
                        _function.CheckButtonExpanded.Checked = !_function.CheckButtonExpanded.Checked;
                        e.Handled = true;
                        break;
                    case Keys.D3:
                    case Keys.NumPad3:
                        _function.CheckButtonAddParentBefore.Checked = !_function.CheckButtonAddParentBefore.Checked;
                        e.Handled = true;
                        break;
                    case Keys.D4:
                    case Keys.NumPad4:
                        _function.CheckButtonWithoutRange.Checked = !_function.CheckButtonWithoutRange.Checked;
                        e.Handled = true;
                        break;
                    case Keys.Up:
                        MovingData(e.Shift ? MovingDirection.TenUp : MovingDirection.Up, MovingContent.Marked);
                        e.Handled = true;
                        break;
                    case Keys.Down:
                        MovingData(MovingDirection.Down, MovingContent.Marked);
                        e.Handled = true;
                        break;
                    case Keys.S:
                        SortByNumber();
                        e.Handled = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Every child whose parent is visible stays visible, whether it matches the filter or not.
        /// Root nodes are filtered in the normal way.
        /// </summary>
        private void TreeList_FilterNode(object sender, FilterNodeEventArgs e)
        {
            if (e.Node.Level <= 0 || !e.Node.ParentNode.Visible)
                return;
            e.Node.Visible = true;
            e.Handled = true;
        }

        /// <summary>
        /// Shows a header or cell tooltip for the flag columns only. Object combines the hit area
        /// and the column, so the tooltip changes when the mouse moves to another column.
        /// </summary>
        private void _toolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            var treeListHitInfo = (e.SelectedControl as TreeList)?.CalcHitInfo(e.ControlMousePosition);
            if (treeListHitInfo?.Column == null)
                return;
            try
            {
                var toolTip = GetToolTip(treeListHitInfo.Column.FieldName);
                if (toolTip.Length <= 0)
                    return;
                e.Info = new ToolTipControlInfo(treeListHitInfo, toolTip)
                {
                    Object = treeListHitInfo.HitTest + treeListHitInfo.Column.ToString()
                };
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Expanding is blocked in list view. Otherwise, when the first child has KStType 1, the
        /// children are replaced by the ones KStNodeHelper.GetChildNodes loads for this node's
        /// Nummer. A later expand loads again only if the first child still has KStType 1.
        /// </summary>
        private void _treeListExcluded_BeforeExpand(object sender, BeforeExpandEventArgs e)
        {
            if (_view.CheckButtonListView.Checked)
            {
                e.CanExpand = false;
            }
            else
            {
                var dataRecordByNode = (KStNode)_treeListExcluded.GetDataRecordByNode(e.Node);
                if (dataRecordByNode.Children.Count <= 0 || dataRecordByNode.Children[0].KStType != 1)
                    return;
                dataRecordByNode.Children.Clear();
                KStNodeHelper.GetChildNodes(dataRecordByNode.Children, dataRecordByNode.Nummer);
            }
        }

        /// <summary>
        /// A plain Tab would move between cells, because UseTabKey is on. Unless the focused node's
        /// Id is -100000, it is replaced by a Ctrl+Tab sent through SendKeys and the Tab itself is
        /// suppressed.
        /// </summary>
        private void TreeList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control || !(sender is TreeList control))
                return;
            if (e.KeyCode == Keys.Tab && IsFocused(control) && !IsFocusedNodeId(control, -100000))
            {
                SendKeys.SendWait("^{TAB}");
                e.SuppressKeyPress = true;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Marks a change only when the chosen filter differs from the value stored in the schema.
        /// </summary>
        private void _comboBoxEditIncludeFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_comboBoxEditIncludeFilter.SelectedIndex != _kostenStellenSchema.KStSelection)
                _changed = true;
        }

        /// <summary>
        /// When a filter-row image combo closes without a value, the filter of the focused list is
        /// cleared.
        /// </summary>
        private void RepositoryItemImageComboBox_Closed(object sender, ClosedEventArgs e)
        {
            var control = sender as ImageComboBoxEdit;
            if (control == null || control.EditValue != null)
                return;
            if (IsFocused(_treeListExcluded))
                _treeListExcluded.ActiveFilterCriteria = null;
            if (!IsFocused(_treeListIncluded))
                return;
            _treeListIncluded.ActiveFilterCriteria = null;
        }

    }

}
