// Stands in for DevExpress WinForms (DevExpress.XtraTreeList and its Columns, Nodes namespaces): the
// TreeList is a DataGridView in virtual mode whose rows are the expanded, visible nodes; data comes
// from AppendNode values, a bound list or IVirtualTreeListData.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public enum TreeListEditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused, DoubleClick }
    public enum TreeListMultiSelectMode { RowSelect, CellSelect }
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }
    public enum HitInfoType { None, Cell, Column, ColumnEdge, RowIndicator, Button, Empty, AutoFilterRow }

    public class TreeListOptionsBehavior
    {
        public bool AllowExpandOnDblClick { get; set; } = true;
        public bool AutoSelectAllInEditor { get; set; } = true;
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public TreeListEditorShowMode EditorShowMode { get; set; }
        public bool EnableFiltering { get; set; }
    }

    public class TreeListOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }

    public class TreeListOptionsFilter
    {
        public DefaultBoolean AllowAutoFilterConditionChange { get; set; }
    }

    public class TreeListOptionsFind
    {
        public bool AllowFindPanel { get; set; } = true;
    }

    public class TreeListOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
    }

    public class TreeListOptionsNavigation
    {
        public bool UseTabKey { get; set; }
    }

    public class TreeListOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool KeepSelectedOnClick { get; set; } = true;
        public bool MultiSelect { get; set; }
        public TreeListMultiSelectMode MultiSelectMode { get; set; }
        public bool UseIndicatorForSelection { get; set; }
    }

    public class TreeListOptionsView
    {
        public bool AutoWidth { get; set; } = true;
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public bool ShowAutoFilterRow { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowFirstLines { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowRoot { get; set; } = true;
    }

    public class VirtualTreeGetChildNodesInfo
    {
        internal VirtualTreeGetChildNodesInfo(object node) { Node = node; }
        public object Node { get; }
        public IList Children { get; set; }
    }

    public class VirtualTreeGetCellValueInfo
    {
        internal VirtualTreeGetCellValueInfo(object node, TreeListColumn column) { Node = node; Column = column; }
        public object Node { get; }
        public TreeListColumn Column { get; }
        public object CellData { get; set; }
    }

    public class VirtualTreeSetCellValueInfo
    {
        internal VirtualTreeSetCellValueInfo(object node, TreeListColumn column, object newCellData) { Node = node; Column = column; NewCellData = newCellData; }
        public object Node { get; }
        public TreeListColumn Column { get; }
        public object NewCellData { get; }
    }

    public class TreeListHitInfo
    {
        public TreeListColumn Column { get; internal set; }
        public TreeListNode Node { get; internal set; }
        public HitInfoType HitInfoType { get; internal set; }
        public HitInfoType HitTest => HitInfoType;
    }

    public class TreeList : VirtualGridControl, ISupportInitialize
    {
        public const int AutoFilterNodeId = -100000;

        /// <summary>Answers children and cell values of a virtual tree; the data source itself implements it.</summary>
        public interface IVirtualTreeListData
        {
            void VirtualTreeGetChildNodes(VirtualTreeGetChildNodesInfo info);
            void VirtualTreeGetCellValue(VirtualTreeGetCellValueInfo info);
            void VirtualTreeSetCellValue(VirtualTreeSetCellValueInfo info);
        }

        object _dataSource;
        int _lock, _nextId;
        bool _busy;
        List<TreeListNode> _rows = new List<TreeListNode>();
        CriteriaOperator _customFilter;
        PropertyDescriptorCollection _properties;
        TreeListNode _focused;
        readonly TreeListNode _autoFilterNode;

        public TreeList()
        {
            Columns = new TreeListColumnCollection(this);
            Nodes = new TreeListNodes(this, null);
            Selection = new TreeListMultiSelection(this);
            _autoFilterNode = new TreeListNode(this, null, null) { Id = AutoFilterNodeId };
        }

        public new TreeListColumnCollection Columns { get; }
        public TreeListNodes Nodes { get; }
        public TreeListMultiSelection Selection { get; }
        public object DataSource { get => _dataSource; set { _dataSource = value; RefreshDataSource(); } }
        public new string DataMember { get; set; }
        public object SelectImageList { get; set; }
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsCustomization OptionsCustomization { get; } = new TreeListOptionsCustomization();
        public TreeListOptionsFilter OptionsFilter { get; } = new TreeListOptionsFilter();
        public TreeListOptionsFind OptionsFind { get; } = new TreeListOptionsFind();
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
        public TreeListOptionsNavigation OptionsNavigation { get; } = new TreeListOptionsNavigation();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public Control ActiveEditor => EditingControl;
        public int AllNodesCount => All(Nodes).Count();
        public List<TreeListColumn> VisibleColumns => Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public new event EventHandler SelectionChanged;
        public event BeforeExpandEventHandler BeforeExpand;
        public event FilterNodeEventHandler FilterNode;
        public event GetSelectImageEventHandler GetSelectImage;
        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
        public event CustomDrawColumnHeaderEventHandler CustomDrawColumnHeader;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event GetCustomNodeCellStyleEventHandler NodeCellStyle;
        public event EventHandler ShownEditor;

        int FilterRows => OptionsView.ShowAutoFilterRow ? 1 : 0;
        TreeListNode NodeAt(int row) => row < FilterRows ? _autoFilterNode : row - FilterRows < _rows.Count ? _rows[row - FilterRows] : null;
        int RowOf(TreeListNode node) => node == _autoFilterNode ? (FilterRows == 1 ? 0 : -1) : _rows.IndexOf(node) is int i && i >= 0 ? i + FilterRows : -1;
        TreeListColumn ColumnAt(int index) => index >= 0 && index < base.Columns.Count ? base.Columns[index].Tag as TreeListColumn : null;
        internal static IEnumerable<TreeListNode> All(IEnumerable<TreeListNode> nodes) => nodes.SelectMany(n => new[] { n }.Concat(All(n.Nodes)));

        // ---- init and update ----

        public void BeginInit() => _lock++;
        public void EndInit() => EndUpdate();
        public void BeginUpdate() => _lock++;
        public void EndUpdate() { if (_lock > 0 && --_lock == 0) { ApplyColumns(); Rebuild(); } }
        public void CancelUpdate() { if (_lock > 0) _lock--; }
        internal void LayoutChanged() { if (_lock == 0 && !_busy) { ApplyColumns(); Rebuild(); } }

        /// <summary>Builds the nodes anew from the data source (AppendNode nodes stay when there is none).</summary>
        public void RefreshDataSource()
        {
            if (_dataSource == null) { LayoutChanged(); return; }
            var expanded = new HashSet<object>(All(Nodes).Where(n => n.Expanded && n.Data != null).Select(n => n.Data));
            // The focused and selected records stay so on the new nodes.
            object focused = _focused?.Data;
            var selected = Selection.Where(n => n.Data != null).Select(n => n.Data).ToList();
            Nodes.ClearSilently();
            _nextId = 0;
            if (_dataSource is IVirtualTreeListData)
            {
                var info = new VirtualTreeGetChildNodesInfo(_dataSource);
                Virtual(_dataSource).VirtualTreeGetChildNodes(info);
                foreach (var item in (info.Children ?? (_dataSource as IList) ?? new object[0]).Cast<object>()) NewNode(item, null, expanded);
            }
            else
            {
                // A plain list gives a flat tree, one node per row.
                var list = XtraGrid.Views.Base.ColumnView.ResolveList(_dataSource, DataMember) ?? new object[0];
                _properties = ListBindingHelper.GetListItemProperties(list);
                foreach (var item in list) NewNode(item, null, expanded);
            }
            if (Columns.Count == 0 && _properties != null)
                foreach (PropertyDescriptor p in _properties) Columns.Add(new TreeListColumn { FieldName = p.Name, Caption = p.DisplayName, VisibleIndex = Columns.Count });
            if (focused != null) _focused = All(Nodes).FirstOrDefault(n => n.Data == focused) ?? _focused;
            Selection.SetSilently(All(Nodes).Where(n => selected.Contains(n.Data)));
            LayoutChanged();
        }

        IVirtualTreeListData Virtual(object data) => data as IVirtualTreeListData ?? (IVirtualTreeListData)_dataSource;

        TreeListNode NewNode(object data, TreeListNode parent, HashSet<object> expanded)
        {
            var node = new TreeListNode(this, parent, data) { Id = _nextId++ };
            (parent?.Nodes ?? Nodes).AddSilently(node);
            if (expanded.Contains(data)) { LoadChildren(node, expanded); node.ExpandedFlag = true; }
            return node;
        }

        IList VirtualChildren(object data)
        {
            var info = new VirtualTreeGetChildNodesInfo(data);
            Virtual(data).VirtualTreeGetChildNodes(info);
            return info.Children;
        }

        internal bool HasChildren(TreeListNode node) => node.Nodes.Count > 0 || (!node.ChildrenLoaded && _dataSource is IVirtualTreeListData && node.Data != null && VirtualChildren(node.Data)?.Count > 0);

        void LoadChildren(TreeListNode node, HashSet<object> expanded)
        {
            if (node.ChildrenLoaded || !(_dataSource is IVirtualTreeListData) || node.Data == null) return;
            node.ChildrenLoaded = true;
            foreach (var item in (VirtualChildren(node.Data) ?? new object[0]).Cast<object>()) NewNode(item, node, expanded);
        }

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            // Node data other than an object[] leaves the node without values in this stub;
            // DevExpress AppendNode also takes a DataRow as the node's values.
            var node = new TreeListNode(this, parentNode, null) { Id = _nextId++, Values = nodeData as object[] };
            (parentNode?.Nodes ?? Nodes).Add(node);
            return node;
        }

        // ---- values ----

        internal object GetValue(TreeListNode node, TreeListColumn column)
        {
            if (node == null || column == null) return null;
            if (node.Values != null) { var i = Columns.IndexOf(column); return i >= 0 && i < node.Values.Length ? node.Values[i] : null; }
            if (node.Data == null) return null;
            if (_dataSource is IVirtualTreeListData)
            {
                var info = new VirtualTreeGetCellValueInfo(node.Data, column);
                Virtual(node.Data).VirtualTreeGetCellValue(info);
                return info.CellData;
            }
            return (_properties?.Find(column.FieldName, true) ?? TypeDescriptor.GetProperties(node.Data).Find(column.FieldName, true))?.GetValue(node.Data);
        }

        internal void SetValue(TreeListNode node, TreeListColumn column, object value)
        {
            if (node.Values != null) { var i = Columns.IndexOf(column); if (i >= 0 && i < node.Values.Length) node.Values[i] = value; }
            else if (_dataSource is IVirtualTreeListData) Virtual(node.Data).VirtualTreeSetCellValue(new VirtualTreeSetCellValueInfo(node.Data, column, value));
            else (_properties?.Find(column.FieldName, true))?.SetValue(node.Data, value);
            InvalidateRow(RowOf(node));
        }

        internal string GetDisplayText(TreeListNode node, TreeListColumn column)
        {
            var value = GetValue(node, column);
            var text = column.ColumnEdit is RepositoryItemImageComboBox images ? images.GetDisplayText(value) : column.Format.GetDisplayText(value);
            if (CustomColumnDisplayText == null) return text;
            var e = new CustomColumnDisplayTextEventArgs(node, column, value, text);
            CustomColumnDisplayText(this, e);
            return e.DisplayText;
        }

        public object GetDataRecordByNode(TreeListNode node) => node?.Data ?? node?.Values;
        public TreeListNode FindNodeByID(int nodeId) => nodeId == AutoFilterNodeId ? _autoFilterNode : All(Nodes).FirstOrDefault(n => n.Id == nodeId);
        public TreeListNode FindNodeByFieldValue(string fieldName, object value) { var c = Columns[fieldName] ?? new TreeListColumn { FieldName = fieldName }; return All(Nodes).FirstOrDefault(n => CriteriaOperator.Compare(GetValue(n, c), value) == 0); }
        public int GetNodeIndex(TreeListNode node) => node?.ParentNode != null ? node.ParentNode.Nodes.IndexOf(node) : Nodes.IndexOf(node);
        public TreeListNode GetNodeByVisibleIndex(int visibleIndex) => visibleIndex == AutoFilterNodeId ? (FilterRows == 1 ? _autoFilterNode : null) : visibleIndex >= 0 && visibleIndex < _rows.Count ? _rows[visibleIndex] : null;

        // ---- filter ----

        /// <summary>The criterion of a column's auto filter: a text condition, or the chosen item's value.</summary>
        protected virtual CriteriaOperator CreateAutoFilterCriterion(TreeListColumn column, AutoFilterCondition condition, object value, string strVal)
        {
            if (value == null && string.IsNullOrEmpty(strVal)) return null;
            if (!(value is string) && value != null) return new BinaryOperator(column.FieldName, value);
            var type = condition == AutoFilterCondition.Contains ? FunctionOperatorType.Contains : FunctionOperatorType.StartsWith;
            // Only Contains and Equals are told apart here, so every other text condition
            // (EndsWith, DoesNotContain, DoesNotEqual, Like, Default) filters as StartsWith; in
            // DevExpress, EndsWith, DoesNotContain and DoesNotEqual filter by their own meaning.
            return condition == AutoFilterCondition.Equals ? new BinaryOperator(column.FieldName, strVal) : (CriteriaOperator)new FunctionOperator(type, new OperandProperty(column.FieldName), new OperandValue(strVal));
        }

        public CriteriaOperator ActiveFilterCriteria
        {
            get => CriteriaOperator.And(Columns.Select(c => c.FilterInfo.FilterCriteria).Concat(new[] { _customFilter }).ToArray());
            set
            {
                _customFilter = null;
                foreach (var c in Columns) { c.AutoFilterText = ""; c.FilterInfo = new TreeListColumnFilterInfo(); }
                if (!ReferenceEquals(value, null)) _customFilter = value;
                Rebuild();
            }
        }

        void SetAutoFilter(TreeListColumn column, string text)
        {
            column.AutoFilterText = text ?? "";
            object value = column.AutoFilterText;
            if (column.ColumnEdit is RepositoryItemImageComboBox images)
                value = images.Items.OfType<XtraEditors.Controls.ImageComboBoxItem>().FirstOrDefault(i => i.Description == column.AutoFilterText)?.Value;
            column.FilterInfo = new TreeListColumnFilterInfo(value == null || "".Equals(value) ? null : CreateAutoFilterCriterion(column, column.OptionsFilter.AutoFilterCondition, value, column.AutoFilterText));
            Rebuild();
        }

        bool Fits(TreeListNode node)
        {
            if (!OptionsBehavior.EnableFiltering && FilterRows == 0 && ReferenceEquals(_customFilter, null)) return true;
            foreach (var c in Columns)
            {
                var criteria = c.FilterInfo.FilterCriteria;
                if (criteria is null) continue;
                bool text = criteria is FunctionOperator;
                if (!criteria.Fit(f => f == c.FieldName && text ? GetDisplayText(node, c) : GetValue(node, Columns[f] ?? new TreeListColumn { FieldName = f }))) return false;
            }
            return _customFilter is null || _customFilter.Fit(f => GetValue(node, Columns[f] ?? new TreeListColumn { FieldName = f }));
        }

        void ApplyFilter(IEnumerable<TreeListNode> nodes)
        {
            foreach (var node in nodes)
            {
                node.VisibleFlag = Fits(node);
                if (FilterNode != null)
                {
                    // Handled is never read: whatever the handler sets on Node.Visible stands
                    // either way and can be undone by the child check below; in DevExpress the
                    // handler's visibility counts only when it sets Handled.
                    var e = new FilterNodeEventArgs(node);
                    FilterNode(this, e);
                }
                ApplyFilter(node.Nodes);
                if (!node.Visible && node.Nodes.Any(n => n.Visible)) node.VisibleFlag = true;
            }
        }

        // ---- rows ----

        IEnumerable<TreeListNode> Sorted(TreeListNodes nodes)
        {
            var sorted = Columns.Where(c => c.SortOrder != SortOrder.None).OrderBy(c => c.SortIndex < 0 ? int.MaxValue : c.SortIndex).ToList();
            if (sorted.Count == 0) return nodes;
            return nodes.OrderBy(n => n, Comparer<TreeListNode>.Create((a, b) =>
            {
                foreach (var c in sorted) { var r = CriteriaOperator.Compare(GetValue(a, c), GetValue(b, c)); if (r != 0) return c.SortOrder == SortOrder.Descending ? -r : r; }
                return 0;
            }));
        }

        void Flatten(TreeListNodes nodes, List<TreeListNode> rows)
        {
            foreach (var node in Sorted(nodes))
            {
                if (!node.Visible) continue;
                rows.Add(node);
                if (node.Expanded) Flatten(node.Nodes, rows);
            }
        }

        internal void Rebuild()
        {
            if (_lock > 0 || _busy) return;
            _busy = true;
            var focused = _focused;
            var selected = Selection.ToList();
            ApplyFilter(Nodes);
            var rows = new List<TreeListNode>();
            Flatten(Nodes, rows);
            _rows = rows;
            CancelEdit();
            base.Rows.Clear();
            if (ColumnCount > 0) RowCount = _rows.Count + FilterRows;
            if (FilterRows == 1 && ColumnCount > 0) SetUpFilterRow();
            foreach (DataGridViewColumn dc in base.Columns)
                dc.HeaderCell.SortGlyphDirection = dc.Tag is TreeListColumn c ? c.SortOrder : SortOrder.None;
            ClearSelection();
            Selection.SetSilently(selected.Where(n => RowOf(n) >= 0));
            foreach (var n in Selection) base.Rows[RowOf(n)].Selected = true;
            _busy = false;
            SetFocusedNode(focused != null && RowOf(focused) >= 0 ? focused : _rows.FirstOrDefault());
        }

        void SetUpFilterRow()
        {
            var row = base.Rows[0];
            row.DefaultCellStyle.BackColor = Color.LightYellow;
            for (int i = 0; i < ColumnCount; i++)
                if (ColumnAt(i).ColumnEdit is RepositoryItemComboBox combo)
                {
                    var cell = new DataGridViewComboBoxCell { FlatStyle = FlatStyle.Flat, DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing };
                    cell.Items.Add("");
                    cell.Items.AddRange(combo.Items.Select(o => o.ToString()).Where(s => s != "").Distinct().ToArray());
                    row.Cells[i] = cell;
                }
        }

        void ApplyColumns()
        {
            if (_lock > 0) return;
            _busy = true;
            CancelEdit();
            base.Rows.Clear();
            base.Columns.Clear();
            foreach (var c in VisibleColumns)
            {
                bool resizable = c.OptionsColumn.AllowSize && !c.OptionsColumn.FixedWidth;
                base.Columns.Add(c.NewGridViewColumn(c.GetCaption(), resizable, !resizable));
            }
            AutoSizeColumnsMode = OptionsView.AutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            RowHeadersVisible = OptionsView.ShowIndicator;
            // Selection is always by whole rows here, so MultiSelectMode.CellSelect selects rows
            // like RowSelect, unlike DevExpress, which then selects single cells.
            MultiSelect = OptionsSelection.MultiSelect;
            AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
            CellBorderStyle = OptionsView.ShowHorzLines ? (OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.Single : DataGridViewCellBorderStyle.SingleHorizontal) : OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.None;
            // The editor opens on a keystroke or F2 only, whatever OptionsBehavior.EditorShowMode
            // says; DevExpress also opens it with the mouse by that mode.
            EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            _busy = false;
        }

        // ---- nodes ----

        internal void SetExpanded(TreeListNode node, bool expanded)
        {
            if (expanded == node.Expanded) return;
            if (expanded)
            {
                var e = new BeforeExpandEventArgs(node);
                BeforeExpand?.Invoke(this, e);
                if (!e.CanExpand) return;
                LoadChildren(node, new HashSet<object>());
            }
            node.ExpandedFlag = expanded;
            Rebuild();
        }

        public void ExpandAll() { BeginUpdate(); foreach (var n in All(Nodes).ToList()) ExpandDeep(n); EndUpdate(); }
        void ExpandDeep(TreeListNode node) { if (!HasChildren(node)) return; node.Expanded = true; foreach (var c in node.Nodes.ToList()) ExpandDeep(c); }
        public void CollapseAll() { foreach (var n in All(Nodes)) n.ExpandedFlag = false; Rebuild(); }

        public void MakeNodeVisible(TreeListNode node)
        {
            if (node == null) return;
            for (var p = node.ParentNode; p != null; p = p.ParentNode) p.Expanded = true;
            var row = RowOf(node);
            if (row >= 0 && !base.Rows[row].Displayed) FirstDisplayedScrollingRowIndex = row;
        }

        // ---- focus and selection ----

        public TreeListNode FocusedNode { get => _focused; set => SetFocusedNode(value); }

        public void SetFocusedNode(TreeListNode node)
        {
            var row = node == null ? -1 : RowOf(node);
            if (row >= 0 && ColumnCount > 0)
            {
                var column = Math.Max(0, Math.Min(CurrentCell?.ColumnIndex ?? 0, ColumnCount - 1));
                _busy = true;
                CurrentCell = base.Rows[row].Cells[column];
                if (Selection.Count > 0) { ClearSelection(); foreach (var n in Selection) if (RowOf(n) >= 0) base.Rows[RowOf(n)].Selected = true; }
                _busy = false;
            }
            FocusTo(row >= 0 ? node : null);
        }

        void FocusTo(TreeListNode node)
        {
            if (node == _focused) return;
            _focused = node;
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(node));
        }

        public TreeListColumn FocusedColumn
        {
            get => ColumnAt(CurrentCell?.ColumnIndex ?? -1);
            set { var i = base.Columns.Cast<DataGridViewColumn>().FirstOrDefault(d => d.Tag == value)?.Index ?? -1; if (i >= 0 && CurrentCell != null) CurrentCell = base.Rows[CurrentCell.RowIndex].Cells[i]; }
        }

        public void SelectNode(TreeListNode node) { if (node != null && !Selection.Contains(node)) Selection.Add(node); }
        public new void SelectAll() => Selection.Set(_rows);
        internal void SelectionSync(TreeListNode node, bool selected) { var row = RowOf(node); if (row >= 0 && !_busy) { _busy = true; base.Rows[row].Selected = selected; _busy = false; } }
        internal void SelectionCleared() { if (!_busy) { _busy = true; ClearSelection(); _busy = false; } }
        internal void RaiseSelectionChanged() => SelectionChanged?.Invoke(this, EventArgs.Empty);

        public void ShowEditor() => BeginEdit(true);

        public TreeListHitInfo CalcHitInfo(Point point)
        {
            var hit = HitTest(point.X, point.Y);
            var node = hit.RowIndex >= 0 ? NodeAt(hit.RowIndex) : null;
            // Clicks on a node's expand button report Cell here, since the button is painted
            // inside the first cell; DevExpress reports HitInfoType.Button for it.
            return new TreeListHitInfo
            {
                Column = ColumnAt(hit.ColumnIndex), Node = node,
                HitInfoType = node == _autoFilterNode ? HitInfoType.AutoFilterRow : hit.Type == DataGridViewHitTestType.Cell ? HitInfoType.Cell : hit.Type == DataGridViewHitTestType.ColumnHeader ? HitInfoType.Column : hit.Type == DataGridViewHitTestType.RowHeader ? HitInfoType.RowIndicator : HitInfoType.None,
            };
        }

        // ---- DataGridView ----

        int Indent(TreeListNode node) => node == _autoFilterNode ? 0 : (node.Level + (OptionsView.ShowRoot ? 1 : 0)) * 16 + (GetSelectImage != null && SelectImageList != null ? 18 : 0);

        protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            var node = NodeAt(e.RowIndex);
            var c = ColumnAt(e.ColumnIndex);
            if (node != null && c != null) e.Value = node == _autoFilterNode ? c.AutoFilterText : GetDisplayText(node, c);
            base.OnCellValueNeeded(e);
        }

        protected override void OnCellValuePushed(DataGridViewCellValueEventArgs e)
        {
            var node = NodeAt(e.RowIndex);
            var c = ColumnAt(e.ColumnIndex);
            if (node == _autoFilterNode && c != null) BeginInvoke((Action)(() => SetAutoFilter(c, Convert.ToString(e.Value))));
            else if (node != null && c != null) SetValue(node, c, e.Value);
            base.OnCellValuePushed(e);
        }

        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            var c = ColumnAt(e.ColumnIndex);
            e.Cancel = c == null || (NodeAt(e.RowIndex) != _autoFilterNode && (!OptionsBehavior.Editable || OptionsBehavior.ReadOnly || !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly));
            base.OnCellBeginEdit(e);
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            var node = NodeAt(e.RowIndex);
            var c = ColumnAt(e.ColumnIndex);
            if (node != null && c != null)
            {
                if (e.ColumnIndex == 0) e.CellStyle.Padding = new Padding(Indent(node), 0, 0, 0);
                if (NodeCellStyle != null && node != _autoFilterNode)
                {
                    var args = new GetCustomNodeCellStyleEventArgs(node, c);
                    NodeCellStyle(this, args);
                    args.Appearance.ApplyTo(e.CellStyle);
                }
            }
            base.OnCellFormatting(e);
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            var c = ColumnAt(e.ColumnIndex);
            if (c != null && e.RowIndex < 0 && CustomDrawColumnHeader != null)
            {
                // The Appearance the handler fills is never applied to the header; in DevExpress
                // it styles the default drawing.
                var args = new CustomDrawColumnHeaderEventArgs(e, c);
                CustomDrawColumnHeader(this, args);
                e.Handled = args.Handled;
            }
            else if (c != null && e.RowIndex >= 0)
            {
                var node = NodeAt(e.RowIndex);
                e.Paint(e.CellBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
                bool handled = false;
                if (CustomDrawNodeCell != null)
                {
                    // As with headers, the event's Appearance is ignored when the cell is painted,
                    // unlike DevExpress, where it changes the default drawing of the cell.
                    var args = new CustomDrawNodeCellEventArgs(e, node, c, node == _autoFilterNode ? null : GetValue(node, c));
                    CustomDrawNodeCell(this, args);
                    handled = args.Handled;
                }
                if (!handled && !DrawImageCell(e, node, c)) e.PaintContent(e.CellBounds);
                if (e.ColumnIndex == 0 && node != _autoFilterNode) DrawNodeGlyphs(e, node);
                e.Handled = true;
            }
            base.OnCellPainting(e);
        }

        bool DrawImageCell(DataGridViewCellPaintingEventArgs e, TreeListNode node, TreeListColumn c)
        {
            if (node == _autoFilterNode || !(c.ColumnEdit is RepositoryItemImageComboBox images) || !(images.SmallImages is ImageCollection collection)) return false;
            var value = GetValue(node, c);
            var item = images.Items.OfType<XtraEditors.Controls.ImageComboBoxItem>().FirstOrDefault(i => Equals(i.Value, value));
            if (item == null || item.ImageIndex < 0 || item.ImageIndex >= collection.Images.Count) return false;
            var image = collection.Images[item.ImageIndex];
            e.Graphics.DrawImage(image, e.CellBounds.X + (e.CellBounds.Width - image.Width) / 2, e.CellBounds.Y + (e.CellBounds.Height - image.Height) / 2, image.Width, image.Height);
            return true;
        }

        void DrawNodeGlyphs(DataGridViewCellPaintingEventArgs e, TreeListNode node)
        {
            int x = e.CellBounds.X + node.Level * 16;
            int y = e.CellBounds.Y + e.CellBounds.Height / 2;
            if (OptionsView.ShowRoot || node.Level > 0)
            {
                if (!OptionsView.ShowRoot) x -= 16;
                if (HasChildren(node))
                {
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, x + 3, y - 5, 9, 9);
                    e.Graphics.DrawLine(SystemPens.ControlText, x + 5, y, x + 10, y);
                    if (!node.Expanded) e.Graphics.DrawLine(SystemPens.ControlText, x + 7, y - 3, x + 7, y + 2);
                }
                x += 16;
            }
            if (GetSelectImage != null && SelectImageList != null)
            {
                var args = new GetSelectImageEventArgs(node, node == _focused);
                GetSelectImage(this, args);
                var image = SelectImageList is ImageCollection ic && args.NodeImageIndex >= 0 && args.NodeImageIndex < ic.Images.Count ? ic.Images[args.NodeImageIndex]
                    : SelectImageList is ImageList il && args.NodeImageIndex >= 0 && args.NodeImageIndex < il.Images.Count ? il.Images[args.NodeImageIndex] : null;
                if (image != null) e.Graphics.DrawImage(image, x + 1, y - 8, 16, 16);
            }
        }

        protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            var node = e.RowIndex >= 0 ? NodeAt(e.RowIndex) : null;
            if (e.RowIndex < 0 && ColumnAt(e.ColumnIndex) is TreeListColumn c && OptionsCustomization.AllowSort && c.OptionsColumn.AllowSort)
            {
                foreach (var other in Columns) if (other != c) { other.SortOrder = SortOrder.None; other.SortIndex = -1; }
                c.SortOrder = c.SortOrder == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
                c.SortIndex = 0;
                Rebuild();
            }
            else if (node != null && node != _autoFilterNode && e.ColumnIndex == 0 && e.X < Indent(node) - (GetSelectImage != null && SelectImageList != null ? 18 : 0) && HasChildren(node))
                node.Expanded = !node.Expanded;
            base.OnCellMouseClick(e);
        }

        protected override void OnCellMouseDoubleClick(DataGridViewCellMouseEventArgs e)
        {
            var node = e.RowIndex >= 0 ? NodeAt(e.RowIndex) : null;
            if (OptionsBehavior.AllowExpandOnDblClick && node != null && node != _autoFilterNode && HasChildren(node)) node.Expanded = !node.Expanded;
            base.OnCellMouseDoubleClick(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            UserInput = true;
            base.OnKeyDown(e);
            UserInput = false;
            if (e.Handled || _focused == null || IsCurrentCellInEditMode) return;
            if ((e.KeyCode == Keys.Right || e.KeyCode == Keys.Add) && HasChildren(_focused)) { _focused.Expanded = true; e.Handled = true; }
            else if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Subtract) { if (_focused.Expanded) _focused.Expanded = false; else if (_focused.ParentNode != null) SetFocusedNode(_focused.ParentNode); e.Handled = true; }
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            if (_busy) return;
            var node = CurrentCell == null ? null : NodeAt(CurrentCell.RowIndex);
            // The DataGridView alone (rebinding) neither drops the focus nor puts it on the filter row.
            if ((node == null || node == _autoFilterNode) && !UserInput && _focused != null && _focused != _autoFilterNode && RowOf(_focused) >= 0) { var keep = _focused; if (IsHandleCreated) BeginInvoke((Action)(() => SetFocusedNode(keep))); return; }
            FocusTo(node);
        }

        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);
            if (_busy) return;
            if (FilterRows == 1 && RowCount > 0 && base.Rows[0].Selected) { base.Rows[0].Selected = false; return; }
            Selection.SetSilently(SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index).Select(r => NodeAt(r.Index)).Where(n => n != null && n != _autoFilterNode));
            RaiseSelectionChanged();
        }

        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e) { base.OnEditingControlShowing(e); ShownEditor?.Invoke(this, EventArgs.Empty); }
    }

    public class FocusedNodeChangedEventArgs : EventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }

    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class BeforeExpandEventArgs : EventArgs
    {
        public BeforeExpandEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
        public bool CanExpand { get; set; } = true;
    }

    public delegate void BeforeExpandEventHandler(object sender, BeforeExpandEventArgs e);

    public class FilterNodeEventArgs : EventArgs
    {
        public FilterNodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
        public bool Handled { get; set; }
    }

    public delegate void FilterNodeEventHandler(object sender, FilterNodeEventArgs e);

    public class GetSelectImageEventArgs : EventArgs
    {
        public GetSelectImageEventArgs(TreeListNode node, bool focusedNode) { Node = node; FocusedNode = focusedNode; }
        public TreeListNode Node { get; }
        public bool FocusedNode { get; }
        public int NodeImageIndex { get; set; } = -1;
    }

    public delegate void GetSelectImageEventHandler(object sender, GetSelectImageEventArgs e);

    public class CustomDrawNodeCellEventArgs : EventArgs
    {
        readonly DataGridViewCellPaintingEventArgs _paint;
        internal CustomDrawNodeCellEventArgs(DataGridViewCellPaintingEventArgs paint, TreeListNode node, TreeListColumn column, object cellValue) { _paint = paint; Node = node; Column = column; CellValue = cellValue; }
        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public object CellValue { get; }
        public Graphics Graphics => _paint.Graphics;
        public Rectangle Bounds => _paint.CellBounds;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool Handled { get; set; }
        public void DefaultDraw() { _paint.PaintContent(_paint.CellBounds); Handled = true; }
    }

    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);

    public class CustomDrawColumnHeaderEventArgs : EventArgs
    {
        readonly DataGridViewCellPaintingEventArgs _paint;
        internal CustomDrawColumnHeaderEventArgs(DataGridViewCellPaintingEventArgs paint, TreeListColumn column) { _paint = paint; Column = column; }
        public TreeListColumn Column { get; }
        public Graphics Graphics => _paint.Graphics;
        public Rectangle Bounds => _paint.CellBounds;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool Handled { get; set; }
        public void DefaultDraw() { _paint.Paint(_paint.ClipBounds, DataGridViewPaintParts.All); Handled = true; }
    }

    public delegate void CustomDrawColumnHeaderEventHandler(object sender, CustomDrawColumnHeaderEventArgs e);

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(TreeListNode node, TreeListColumn column, object value, string displayText) { Node = node; Column = column; Value = value; DisplayText = displayText; }
        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class GetCustomNodeCellStyleEventArgs : EventArgs
    {
        public GetCustomNodeCellStyleEventArgs(TreeListNode node, TreeListColumn column) { Node = node; Column = column; }
        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public delegate void GetCustomNodeCellStyleEventHandler(object sender, GetCustomNodeCellStyleEventArgs e);
}

namespace DevExpress.XtraTreeList.Columns
{
    public enum AutoFilterCondition { Default, Like, Equals, Contains, BeginsWith, EndsWith, DoesNotContain, DoesNotEqual }

    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get; set; }
        public bool ShowCaption { get; set; } = true;
    }

    public class TreeListOptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
        public AutoFilterCondition AutoFilterCondition { get; set; }
    }

    public class TreeListColumnFilterInfo
    {
        public TreeListColumnFilterInfo() { }
        public TreeListColumnFilterInfo(CriteriaOperator criteria) { FilterCriteria = criteria; }
        public CriteriaOperator FilterCriteria { get; }
    }

    public class TreeListColumn : VirtualGridColumn
    {
        public TreeList TreeList { get; internal set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        /// <summary>
        /// Setting SortOrder or FilterInfo from code neither re-sorts nor re-filters the rows until
        /// the next rebuild, for example a header click or an expand; DevExpress applies both at
        /// once.
        /// </summary>
        public SortOrder SortOrder { get; set; }
        public TreeListColumnFilterInfo FilterInfo { get; set; } = new TreeListColumnFilterInfo();
        public FormatInfo Format { get; } = new FormatInfo();
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public TreeListOptionsColumnFilter OptionsFilter { get; } = new TreeListOptionsColumnFilter();

        internal override int VisibleCount => TreeList?.VisibleColumns.Count ?? 10000;
        internal override void Changed() => TreeList?.LayoutChanged();
    }

    public class TreeListColumnCollection : Collection<TreeListColumn>
    {
        readonly TreeList _treeList;
        internal TreeListColumnCollection(TreeList treeList) { _treeList = treeList; }
        public TreeListColumn this[string fieldName] => ColumnByFieldName(fieldName);
        public TreeListColumn ColumnByFieldName(string fieldName) => this.FirstOrDefault(c => c.FieldName == fieldName);
        public TreeListColumn Add() { var c = new TreeListColumn(); Add(c); return c; }
        public TreeListColumn AddField(string fieldName) { var c = new TreeListColumn { FieldName = fieldName }; Add(c); return c; }
        public void AddRange(TreeListColumn[] columns) { _treeList.BeginUpdate(); foreach (var c in columns) Add(c); _treeList.EndUpdate(); }
        protected override void InsertItem(int index, TreeListColumn item) { item.TreeList = _treeList; base.InsertItem(index, item); _treeList.LayoutChanged(); }
        protected override void RemoveItem(int index) { this[index].TreeList = null; base.RemoveItem(index); _treeList.LayoutChanged(); }
        protected override void ClearItems() { foreach (var c in this) c.TreeList = null; base.ClearItems(); _treeList.LayoutChanged(); }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        internal TreeListNode(TreeList treeList, TreeListNode parent, object data) { TreeList = treeList; ParentNode = parent; Data = data; Nodes = new TreeListNodes(treeList, this); }

        internal object Data;
        internal object[] Values;
        internal bool ChildrenLoaded, ExpandedFlag, VisibleFlag = true;

        public TreeList TreeList { get; }
        public int Id { get; internal set; }
        public TreeListNode ParentNode { get; internal set; }
        public TreeListNodes Nodes { get; }
        public int Level => ParentNode == null ? 0 : ParentNode.Level + 1;
        public bool Expanded { get => ExpandedFlag; set => TreeList.SetExpanded(this, value); }
        /// <summary>
        /// The setter only stores the flag: the node's row stays until the next rebuild, and that
        /// rebuild's filter pass overwrites the flag; in DevExpress, setting Visible hides or shows
        /// the node at once.
        /// </summary>
        public bool Visible { get => VisibleFlag; set => VisibleFlag = value; }
    }

    public class TreeListNodes : Collection<TreeListNode>
    {
        readonly TreeList _treeList;
        internal TreeListNodes(TreeList treeList, TreeListNode owner) { _treeList = treeList; ParentNode = owner; }
        public TreeListNode ParentNode { get; }
        internal void AddSilently(TreeListNode node) => base.InsertItem(Count, node);
        internal void ClearSilently() => base.ClearItems();
        protected override void InsertItem(int index, TreeListNode item) { item.ParentNode = ParentNode; base.InsertItem(index, item); _treeList.Rebuild(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); _treeList.Rebuild(); }
        protected override void ClearItems() { base.ClearItems(); _treeList.Rebuild(); }
    }

    /// <summary>The selected nodes, in the order they were selected.</summary>
    public class TreeListMultiSelection : Collection<TreeListNode>
    {
        readonly TreeList _treeList;
        internal TreeListMultiSelection(TreeList treeList) { _treeList = treeList; }
        internal void SetSilently(IEnumerable<TreeListNode> nodes) { var list = nodes.ToList(); base.ClearItems(); foreach (var n in list) base.InsertItem(Count, n); }
        internal void Set(IEnumerable<TreeListNode> nodes) { Clear(); foreach (var n in nodes.ToList()) Add(n); }
        protected override void InsertItem(int index, TreeListNode item) { base.InsertItem(index, item); _treeList.SelectionSync(item, true); _treeList.RaiseSelectionChanged(); }
        protected override void RemoveItem(int index) { var n = this[index]; base.RemoveItem(index); _treeList.SelectionSync(n, false); _treeList.RaiseSelectionChanged(); }
        protected override void ClearItems() { base.ClearItems(); _treeList.SelectionCleared(); _treeList.RaiseSelectionChanged(); }
    }
}
