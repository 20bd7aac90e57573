// Stands in for DevExpress WinForms (DevExpress.XtraGrid and its Columns, Views namespaces): the
// GridControl is a DataGridView in virtual mode whose MainView maps row handles to data-source rows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }

    public class EmbeddedNavigator
    {
        public Padding Margin { get; set; }
    }

    public class GridControl : VirtualGridControl, ISupportInitialize
    {
        public const int InvalidRowHandle = -2147483648;
        public const int AutoFilterRowHandle = -2147483646;

        object _dataSource;
        BaseView _mainView;
        bool _inInit;
        readonly GridFooter _footer;

        public GridControl() { _footer = new GridFooter(this); }

        public new object DataSource { get => _dataSource; set { _dataSource = value; RefreshDataSource(); } }
        public new string DataMember { get; set; }
        public BaseView MainView { get => _mainView; set { _mainView = value; if (value != null) value.GridControl = this; RefreshDataSource(); } }
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public DefaultBoolean AllowRestoreSelectionAndFocusedRow { get; set; }
        public object MenuManager { get; set; }
        public EmbeddedNavigator EmbeddedNavigator { get; } = new EmbeddedNavigator();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public bool IsFocused => ContainsFocus;
        internal bool InInit => _inInit;
        ColumnView View => _mainView as ColumnView;

        public void RefreshDataSource() { if (!_inInit) View?.Populate(); }
        public void ForceInitialize() => RefreshDataSource();
        /// <summary>
        /// The point is ignored in this stub and MainView always comes back, unlike DevExpress,
        /// which returns the view under the point (a detail view in a master-detail grid).
        /// </summary>
        public BaseView GetViewAt(Point point) => _mainView;
        public void ExportToXlsx(string filePath, XlsxExportOptionsEx options) => (_mainView as GridView)?.ExportToXlsx(filePath, options);

        public void BeginInit() => _inInit = true;
        public void EndInit() { _inInit = false; RefreshDataSource(); }

        /// <summary>Shows the footer below the grid, in its parent (the grids with a footer fill their page).</summary>
        internal void ShowFooter(bool show)
        {
            _footer.Visible = show;
            if (show && _footer.Parent != Parent) Parent?.Controls.Add(_footer);
        }

        protected override void OnParentChanged(EventArgs e) { base.OnParentChanged(e); ShowFooter((View as GridView)?.OptionsView.ShowFooter == true); }
        protected override void OnPaint(PaintEventArgs e) { base.OnPaint(e); if (_footer.Visible) _footer.Invalidate(); }

        protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e) { View?.CellValueNeeded(e); base.OnCellValueNeeded(e); }
        protected override void OnCellValuePushed(DataGridViewCellValueEventArgs e) { View?.CellValuePushed(e); base.OnCellValuePushed(e); }
        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e) { View?.CellBeginEdit(e); base.OnCellBeginEdit(e); }
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e) { (View as GridView)?.CellFormatting(e); base.OnCellFormatting(e); }
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e) { (View as GridView)?.CellPainting(e); base.OnCellPainting(e); }
        protected override void OnRowHeightInfoNeeded(DataGridViewRowHeightInfoNeededEventArgs e) { (View as GridView)?.RowHeightNeeded(e); base.OnRowHeightInfoNeeded(e); }
        protected override void OnCurrentCellChanged(EventArgs e) { base.OnCurrentCellChanged(e); View?.FocusChanged(true); }
        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);
            if (View != null && View.FilterRows == 1 && RowCount > 0 && Rows[0].Selected) { Rows[0].Selected = false; return; }
            View?.RaiseSelectionChanged();
        }
        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e) { base.OnColumnHeaderMouseClick(e); View?.HeaderClick(e.ColumnIndex, ModifierKeys.HasFlag(Keys.Shift)); }
        protected override void OnScroll(ScrollEventArgs e) { base.OnScroll(e); if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll) (View as GridView)?.RaiseLeftCoordChanged(); }
        protected override void OnKeyDown(KeyEventArgs e) { _mainView?.RaiseKeyDown(e); UserInput = true; if (!e.Handled) base.OnKeyDown(e); UserInput = false; }
        protected override void OnMouseDoubleClick(MouseEventArgs e) { base.OnMouseDoubleClick(e); _mainView?.RaiseDoubleClick(DXMouseEventArgs.GetMouseArgs(e)); }
        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e) { base.OnEditingControlShowing(e); View?.RaiseShownEditor(); }
    }

    /// <summary>The footer of a grid view: each column's summary under the column (DevExpress draws it inside the grid).</summary>
    class GridFooter : Control
    {
        readonly GridControl _grid;

        public GridFooter(GridControl grid) { _grid = grid; Dock = DockStyle.Bottom; Height = grid.Font.Height + 10; Visible = false; DoubleBuffered = true; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, Width, 0);
            foreach (DataGridViewColumn dc in _grid.Columns)
            {
                var r = _grid.GetColumnDisplayRectangle(dc.Index, false);
                var text = (dc.Tag as GridColumn)?.SummaryText ?? "";
                if (r.Width < 6 || text.Length == 0) continue;
                var cell = new Rectangle(PointToClient(_grid.PointToScreen(r.Location)).X + 2, 3, r.Width - 4, Height - 6);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, cell);
                var align = ((GridColumn)dc.Tag).SummaryItem.SummaryType == SummaryItemType.Count ? TextFormatFlags.Left : TextFormatFlags.Right;
                TextRenderer.DrawText(e.Graphics, text, _grid.Font, cell, ForeColor, align | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }
    }

    public class GridSummaryItem
    {
        public SummaryItemType SummaryType { get; set; } = SummaryItemType.None;
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
    }

    public class GridColumnSummaryItem : GridSummaryItem { }

    public class GridGroupSummaryItem : GridSummaryItem
    {
        public GridColumn ShowInGroupColumnFooter { get; set; }
    }

    public class GridGroupSummaryItemCollection : List<GridGroupSummaryItem>
    {
        public GridGroupSummaryItem Add(SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat)
        {
            var item = new GridGroupSummaryItem { SummaryType = summaryType, FieldName = fieldName, ShowInGroupColumnFooter = showInGroupColumnFooter, DisplayFormat = displayFormat };
            Add(item);
            return item;
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum AutoFilterCondition { Default, Like, Equals, Contains, BeginsWith, EndsWith, DoesNotContain, DoesNotEqual }

    public class OptionsColumn
    {
        public bool AllowSize { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
        public bool AllowEdit { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool FixedWidth { get; set; }
        public bool ShowCaption { get; set; } = true;
    }

    public class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowAutoFilter { get; set; } = true;
        public AutoFilterCondition AutoFilterCondition { get; set; }
    }

    public class ColumnFilterInfo
    {
        public ColumnFilterInfo() { }
        public ColumnFilterInfo(CriteriaOperator criteria) { FilterCriteria = criteria; }
        public CriteriaOperator FilterCriteria { get; }
        public override string ToString() => FilterCriteria?.ToString() ?? "";
    }

    public class GridColumn : VirtualGridColumn
    {
        public ColumnView View { get; internal set; }
        public int MaxWidth { get; set; }
        public Type ColumnType => View?.GetPropertyType(FieldName) ?? typeof(object);
        public string ToolTip { get; set; }
        public ColumnSortMode SortMode { get; set; }
        public ColumnSortOrder SortOrder { get; set; }
        public string FieldNameSortGroup { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public ColumnFilterInfo FilterInfo { get; set; } = new ColumnFilterInfo();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public GridColumnSummaryItem SummaryItem { get; } = new GridColumnSummaryItem();
        /// <summary>The summary of the rows in view, as the footer shows it.</summary>
        public string SummaryText => View?.SummaryText(this) ?? "";
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();

        internal override int VisibleCount => View?.VisibleColumns.Count ?? 10000;
        internal override void Changed() => View?.ColumnChanged();
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly ColumnView _view;
        protected internal GridColumnCollection(ColumnView view) { _view = view; }

        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName);
        public GridColumn ColumnByFieldName(string fieldName) => this.FirstOrDefault(c => c.FieldName == fieldName);
        public GridColumn Add() { var c = new GridColumn(); Add(c); return c; }
        public GridColumn AddField(string fieldName) { var c = new GridColumn { FieldName = fieldName }; Add(c); return c; }
        public void AddRange(GridColumn[] columns) { _view.BeginUpdate(); foreach (var c in columns) Add(c); _view.EndUpdate(); }

        protected override void InsertItem(int index, GridColumn item) { item.View = _view; base.InsertItem(index, item); _view.ColumnChanged(); }
        protected override void RemoveItem(int index) { this[index].View = null; base.RemoveItem(index); _view.ColumnChanged(); }
        protected override void ClearItems() { foreach (var c in this) c.View = null; base.ClearItems(); _view.ColumnChanged(); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }

    public class BaseView : Component, ISupportInitialize
    {
        int _lock;

        public string Name { get; set; }
        public GridControl GridControl { get; set; }
        public event KeyEventHandler KeyDown;
        public event EventHandler DoubleClick;

        public bool Focus() => GridControl?.Focus() ?? false;
        internal bool Locked => _lock > 0 || GridControl == null || GridControl.InInit || GridControl.MainView != this;
        public void BeginInit() => _lock++;
        public void EndInit() => EndUpdate();
        public virtual void BeginUpdate() => _lock++;
        public virtual void EndUpdate() { if (_lock > 0 && --_lock == 0) GridControl?.RefreshDataSource(); }
        public void BeginDataUpdate() => BeginUpdate();
        public void EndDataUpdate() => EndUpdate();
        public virtual void LayoutChanged() { }

        internal void RaiseKeyDown(KeyEventArgs e) => KeyDown?.Invoke(this, e);
        internal void RaiseDoubleClick(EventArgs e) => DoubleClick?.Invoke(this, e);
    }

    /// <summary>
    /// The rows of the data source as the grid shows them: a row handle is the index into the list
    /// of data-source rows that pass the filter, in sort order; the auto-filter row comes first.
    /// </summary>
    public class ColumnView : BaseView
    {
        IList _list;
        PropertyDescriptorCollection _properties;
        List<int> _rows = new List<int>();
        int _focused = GridControl.InvalidRowHandle;
        bool _refilterPosted, _populating;

        public ColumnView() { Columns = CreateColumnCollection(); }
        protected virtual GridColumnCollection CreateColumnCollection() => new GridColumnCollection(this);

        public GridColumnCollection Columns { get; }
        public bool ActiveFilterEnabled { get; set; } = true;
        public ViewFilter ActiveFilter => new ViewFilter(this);
        public object DataSource => _list;
        public int RowCount => _rows.Count;
        public int DataRowCount => _rows.Count;
        public Control ActiveEditor => GridControl?.EditingControl;

        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event CustomColumnSortEventHandler CustomColumnSort;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedRowObjectChangedEventHandler FocusedRowObjectChanged;
        public event SelectionChangedEventHandler SelectionChanged;
        public event RowDeletedEventHandler RowDeleted;
        public event EventHandler ShownEditor;

        public virtual List<GridColumn> VisibleColumns => Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
        /// <summary>1 while the grid's rows start with the auto-filter row (as last built).</summary>
        internal int FilterRows;
        int WantedFilterRows => this is GridView g && g.OptionsView.ShowAutoFilterRow ? 1 : 0;
        internal int ToHandle(int gridRow) => gridRow < FilterRows ? GridControl.AutoFilterRowHandle : gridRow - FilterRows;
        internal int ToGridRow(int handle) => handle == GridControl.AutoFilterRowHandle ? (FilterRows == 1 ? 0 : -1) : IsValidRowHandle(handle) ? handle + FilterRows : -1;
        public bool IsValidRowHandle(int rowHandle) => rowHandle >= 0 && rowHandle < _rows.Count;
        public bool IsFilterRow(int rowHandle) => rowHandle == GridControl.AutoFilterRowHandle;
        internal GridColumn GridColumnAt(int columnIndex) => columnIndex >= 0 && GridControl != null && columnIndex < GridControl.Columns.Count ? GridControl.Columns[columnIndex].Tag as GridColumn : null;

        // ---- data source ----

        internal void Populate()
        {
            if (Locked) return;
            _populating = true;
            try
            {
                if (_list is IBindingList old) old.ListChanged -= ListChanged;
                _list = ResolveList(GridControl.DataSource, GridControl.DataMember);
                _properties = _list == null ? null : ListBindingHelper.GetListItemProperties(_list);
                if (_list is IBindingList bl) bl.ListChanged += ListChanged;
                if (Columns.Count == 0 && _properties != null)
                {
                    foreach (PropertyDescriptor p in _properties)
                        if (p.IsBrowsable && !typeof(IList).IsAssignableFrom(p.PropertyType)) Columns.Add(new GridColumn { FieldName = p.Name, Caption = p.DisplayName, VisibleIndex = Columns.Count });
                }
                ApplyColumns();
                Refilter();
            }
            finally { _populating = false; }
        }

        internal static IList ResolveList(object source, string member)
        {
            if (source is DataSet ds) source = string.IsNullOrEmpty(member) ? (ds.Tables.Count > 0 ? ds.Tables[0] : null) : ds.Tables[member];
            if (source is BindingSource && !string.IsNullOrEmpty(member)) source = ListBindingHelper.GetList(source, member);
            if (source is DataTable dt) return dt.DefaultView;
            if (source is IListSource ls) return ls.GetList();
            return source as IList ?? (source is IEnumerable e ? e.Cast<object>().ToList() : null);
        }

        void ListChanged(object sender, ListChangedEventArgs e)
        {
            if (_populating || GridControl == null) return;
            if (e.ListChangedType == ListChangedType.ItemChanged) { _summaries.Clear(); GridControl.Invalidate(); return; }
            if (_refilterPosted) return;
            _refilterPosted = true;
            if (GridControl.IsHandleCreated) GridControl.BeginInvoke((Action)(() => { _refilterPosted = false; Refilter(); }));
            else { _refilterPosted = false; Refilter(); }
        }

        internal Type GetPropertyType(string fieldName) => _properties?.Find(fieldName, true)?.PropertyType;

        internal object GetValue(int listIndex, string fieldName)
        {
            if (_list == null || listIndex < 0 || listIndex >= _list.Count) return null;
            var row = _list[listIndex];
            var p = _properties?.Find(fieldName, true);
            if (p != null) return p.GetValue(row);
            return row is DataRowView drv && drv.Row.Table.Columns.Contains(fieldName) ? drv[fieldName] : null;
        }

        internal string GetDisplayText(int listIndex, GridColumn column)
        {
            var value = GetValue(listIndex, column.FieldName);
            var text = column.ColumnEdit is RepositoryItemImageComboBox images ? images.GetDisplayText(value) : column.DisplayFormat.GetDisplayText(value);
            if (CustomColumnDisplayText == null) return text;
            var e = new CustomColumnDisplayTextEventArgs(column, value, text, listIndex);
            CustomColumnDisplayText(this, e);
            return e.DisplayText;
        }

        // ---- rows ----

        internal void Refilter()
        {
            if (GridControl == null || Locked) return;
            var focusedRow = IsValidRowHandle(_focused) ? _rows[_focused] : -1;
            var filters = ActiveFilterEnabled ? Columns.Where(c => c.FilterInfo.FilterCriteria is object).ToList() : new List<GridColumn>();
            var rows = Enumerable.Range(0, _list?.Count ?? 0).Where(i => filters.All(c => c.FilterInfo.FilterCriteria.Fit(f => f == c.FieldName ? GetDisplayText(i, c) : GetValue(i, f)))).ToList();
            var sorted = Columns.Where(c => c.SortOrder != ColumnSortOrder.None).OrderBy(c => c.SortIndex < 0 ? int.MaxValue : c.SortIndex).ToList();
            if (sorted.Count > 0) rows = rows.OrderBy(i => i, Comparer<int>.Create((a, b) => CompareRows(sorted, a, b))).ToList();
            _rows = rows;
            _summaries.Clear();

            var grid = GridControl;
            grid.CancelEdit();
            _populating = true;
            grid.Rows.Clear();
            FilterRows = WantedFilterRows;
            if (grid.ColumnCount > 0) grid.RowCount = _rows.Count + FilterRows;
            _populating = false;
            if (FilterRows == 1 && grid.ColumnCount > 0) SetUpFilterRow();
            foreach (DataGridViewColumn dc in grid.Columns)
                dc.HeaderCell.SortGlyphDirection = dc.Tag is GridColumn c && c.SortOrder != ColumnSortOrder.None ? (c.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending : SortOrder.Descending) : SortOrder.None;
            var handle = focusedRow >= 0 && _rows.Contains(focusedRow) ? _rows.IndexOf(focusedRow) : _rows.Count > 0 ? 0 : GridControl.InvalidRowHandle;
            FocusedRowHandle = handle;
            FocusChanged();
        }

        int CompareRows(List<GridColumn> sorted, int a, int b)
        {
            foreach (var c in sorted)
            {
                object v1, v2;
                if (c.SortMode == ColumnSortMode.DisplayText) { v1 = GetDisplayText(a, c); v2 = GetDisplayText(b, c); }
                else { v1 = GetValue(a, c.FieldName); v2 = GetValue(b, c.FieldName); }
                int result = 0;
                bool handled = false;
                if (c.SortMode == ColumnSortMode.Custom && CustomColumnSort != null)
                {
                    var e = new CustomColumnSortEventArgs(c, v1, v2, a, b, c.SortOrder);
                    CustomColumnSort(this, e);
                    handled = e.Handled;
                    result = e.Result;
                }
                if (!handled) result = CriteriaOperator.Compare(v1, v2);
                if (result != 0) return c.SortOrder == ColumnSortOrder.Descending ? -result : result;
            }
            return a.CompareTo(b);
        }

        internal void HeaderClick(int columnIndex, bool add)
        {
            var c = GridColumnAt(columnIndex);
            if (c == null || !AllowSort(c)) return;
            var order = c.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            // Only Shift adds a column to the sort here. A Ctrl-click, which clears a column's
            // sort in DevExpress, sorts like a plain click in this stub.
            if (!add) foreach (var other in Columns) { other.SortOrder = ColumnSortOrder.None; other.SortIndex = -1; }
            c.SortOrder = order;
            if (c.SortIndex < 0) c.SortIndex = Columns.Count(x => x.SortIndex >= 0);
            Refilter();
        }

        protected virtual bool AllowSort(GridColumn column) => column.OptionsColumn.AllowSort != DefaultBoolean.False;

        void SetUpFilterRow()
        {
            var grid = GridControl;
            var row = grid.Rows[0];
            row.DefaultCellStyle.BackColor = Color.LightYellow;
            for (int i = 0; i < grid.ColumnCount; i++)
            {
                var c = GridColumnAt(i);
                var edit = (this as GridView)?.RaiseCustomRowCellEdit(GridControl.AutoFilterRowHandle, c) ?? c.ColumnEdit;
                if (edit is RepositoryItemComboBox combo)
                {
                    var cell = new DataGridViewComboBoxCell { FlatStyle = FlatStyle.Flat, DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing };
                    cell.Items.AddRange(new[] { "", c.AutoFilterText }.Concat(combo.Items.Select(o => Convert.ToString(o))).Distinct().ToArray());
                    row.Cells[i] = cell;
                }
            }
        }

        /// <summary>The auto filter of a column, as the filter row sets it from its text.</summary>
        internal void SetAutoFilter(GridColumn column, string text)
        {
            column.AutoFilterText = text ?? "";
            CriteriaOperator criteria = null;
            if (column.AutoFilterText.Length > 0)
            {
                var property = new OperandProperty(column.FieldName);
                var value = new OperandValue(column.AutoFilterText);
                switch (column.OptionsFilter.AutoFilterCondition)
                {
                    case AutoFilterCondition.Equals: criteria = new BinaryOperator(column.FieldName, column.AutoFilterText); break;
                    case AutoFilterCondition.Contains: criteria = new FunctionOperator(FunctionOperatorType.Contains, property, value); break;
                    // In this stub, Like, BeginsWith, EndsWith, DoesNotContain and DoesNotEqual
                    // all become a starts-with filter. DevExpress instead filters EndsWith,
                    // DoesNotContain and DoesNotEqual by the condition they name.
                    default: criteria = new FunctionOperator(FunctionOperatorType.StartsWith, property, value); break;
                }
            }
            column.FilterInfo = new ColumnFilterInfo(criteria);
        }

        public void ClearColumnsFilter()
        {
            foreach (var c in Columns) { c.AutoFilterText = ""; c.FilterInfo = new ColumnFilterInfo(); }
            Refilter();
        }

        // ---- footer ----

        readonly Dictionary<string, object> _summaries = new Dictionary<string, object>();

        /// <summary>The column's count or sum over the rows in view, in its display format.</summary>
        internal string SummaryText(GridColumn column)
        {
            var item = column.SummaryItem;
            // Only Count and Sum give a text in this stub, so Min, Max and Average summaries leave
            // the footer cell empty. DevExpress computes those three itself.
            if (item.SummaryType != SummaryItemType.Count && item.SummaryType != SummaryItemType.Sum) return "";
            var key = item.SummaryType + " " + column.FieldName;
            if (!_summaries.TryGetValue(key, out var value))
                _summaries[key] = value = item.SummaryType == SummaryItemType.Count ? (object)_rows.Count
                    : _rows.Select(i => GetValue(i, column.FieldName)).Where(v => v != null && !(v is DBNull)).Sum(v => Convert.ToDecimal(v, CultureInfo.CurrentCulture));
            return string.Format(CultureInfo.CurrentCulture, string.IsNullOrEmpty(item.DisplayFormat) ? "{0}" : item.DisplayFormat, value);
        }

        // ---- layout ----

        /// <summary>Writes each column's place, width, sort and auto filter.</summary>
        public void SaveLayoutToXml(string xmlFile)
        {
            var doc = new XmlDocument();
            // The layout is a plain list of Column elements with attributes, not DevExpress's own
            // serializer format of nested property elements that also holds the view's options. So
            // layout files saved by DevExpress do not restore in this stub, and these files do not
            // restore in DevExpress.
            var root = doc.AppendChild(doc.CreateElement("XtraSerializer"));
            foreach (var c in Columns)
            {
                var e = (XmlElement)root.AppendChild(doc.CreateElement("Column"));
                e.SetAttribute("FieldName", c.FieldName);
                e.SetAttribute("VisibleIndex", c.VisibleIndex.ToString(CultureInfo.InvariantCulture));
                e.SetAttribute("Width", c.Width.ToString(CultureInfo.InvariantCulture));
                e.SetAttribute("SortOrder", c.SortOrder.ToString());
                e.SetAttribute("SortIndex", c.SortIndex.ToString(CultureInfo.InvariantCulture));
                e.SetAttribute("Filter", c.AutoFilterText);
            }
            doc.Save(xmlFile);
        }

        public void RestoreLayoutFromXml(string xmlFile)
        {
            var doc = new XmlDocument();
            doc.Load(xmlFile);
            BeginUpdate();
            foreach (XmlElement e in doc.DocumentElement.GetElementsByTagName("Column"))
            {
                var c = Columns[e.GetAttribute("FieldName")];
                if (c == null) continue;
                c.VisibleIndex = int.Parse(e.GetAttribute("VisibleIndex"), CultureInfo.InvariantCulture);
                c.Width = int.Parse(e.GetAttribute("Width"), CultureInfo.InvariantCulture);
                c.SortOrder = (ColumnSortOrder)Enum.Parse(typeof(ColumnSortOrder), e.GetAttribute("SortOrder"));
                c.SortIndex = int.Parse(e.GetAttribute("SortIndex"), CultureInfo.InvariantCulture);
                SetAutoFilter(c, e.GetAttribute("Filter"));
            }
            EndUpdate();
        }

        // ---- grid columns ----

        internal void ColumnChanged() { if (!Locked && !_populating) ApplyColumns(); }

        internal virtual void ApplyColumns()
        {
            var grid = GridControl;
            if (grid == null) return;
            var view = this as GridView;
            var current = _focused;
            _populating = true;
            grid.CancelEdit();
            grid.ScrollToFirstColumn();
            grid.Rows.Clear();
            grid.Columns.Clear();
            foreach (var c in VisibleColumns)
            {
                var dc = c.NewGridViewColumn(c.OptionsColumn.ShowCaption ? c.GetCaption() : "", c.OptionsColumn.AllowSize && !c.OptionsColumn.FixedWidth, c.OptionsColumn.FixedWidth);
                dc.ToolTipText = c.ToolTip ?? "";
                grid.Columns.Add(dc);
            }
            view?.ApplyOptions();
            FilterRows = WantedFilterRows;
            if (grid.ColumnCount > 0 && _list != null) grid.RowCount = _rows.Count + FilterRows;
            _populating = false;
            if (FilterRows == 1 && grid.ColumnCount > 0) SetUpFilterRow();
            if (IsValidRowHandle(current)) FocusedRowHandle = current;
        }

        public override void LayoutChanged() { ApplyColumns(); GridControl?.Invalidate(); }

        internal void CellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            var c = GridColumnAt(e.ColumnIndex);
            if (c == null) return;
            var handle = ToHandle(e.RowIndex);
            e.Value = handle == GridControl.AutoFilterRowHandle ? c.AutoFilterText : IsValidRowHandle(handle) ? GetDisplayText(_rows[handle], c) : null;
        }

        internal void CellValuePushed(DataGridViewCellValueEventArgs e)
        {
            var c = GridColumnAt(e.ColumnIndex);
            if (c == null) return;
            var handle = ToHandle(e.RowIndex);
            if (handle == GridControl.AutoFilterRowHandle)
            {
                SetAutoFilter(c, Convert.ToString(e.Value));
                if (GridControl.IsHandleCreated) GridControl.BeginInvoke((Action)Refilter); else Refilter();
            }
            else SetRowCellValue(handle, c, e.Value);
        }

        internal void CellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            var c = GridColumnAt(e.ColumnIndex);
            var handle = ToHandle(e.RowIndex);
            if (handle == GridControl.AutoFilterRowHandle) e.Cancel = c == null || !c.OptionsFilter.AllowAutoFilter;
            else e.Cancel = c == null || !(this is GridView g && g.OptionsBehavior.Editable && !g.OptionsBehavior.ReadOnly) || !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly;
        }

        internal void RaiseShownEditor() => ShownEditor?.Invoke(this, EventArgs.Empty);

        // ---- row access ----

        public object GetRow(int rowHandle) => IsValidRowHandle(rowHandle) ? _list[_rows[rowHandle]] : null;
        public DataRow GetDataRow(int rowHandle) => (GetRow(rowHandle) as DataRowView)?.Row;
        public object GetRowCellValue(int rowHandle, GridColumn column) => column == null ? null : GetRowCellValue(rowHandle, column.FieldName);
        public object GetRowCellValue(int rowHandle, string fieldName) => IsValidRowHandle(rowHandle) ? GetValue(_rows[rowHandle], fieldName) : null;
        public string GetRowCellDisplayText(int rowHandle, GridColumn column) => column != null && IsValidRowHandle(rowHandle) ? GetDisplayText(_rows[rowHandle], column) : "";
        public string GetRowCellDisplayText(int rowHandle, string fieldName) => GetRowCellDisplayText(rowHandle, Columns[fieldName]);
        public int GetDataSourceRowIndex(int rowHandle) => IsValidRowHandle(rowHandle) ? _rows[rowHandle] : GridControl.InvalidRowHandle;
        public int ViewRowHandleToDataSourceIndex(int rowHandle) => GetDataSourceRowIndex(rowHandle);
        public int GetRowHandle(int dataSourceIndex) { var i = _rows.IndexOf(dataSourceIndex); return i < 0 ? GridControl.InvalidRowHandle : i; }
        public int FindRow(object row) { for (int i = 0; i < _rows.Count; i++) { var r = _list[_rows[i]]; if (Equals(r, row) || (r is DataRowView v && v.Row == row)) return i; } return GridControl.InvalidRowHandle; }

        public int LocateByValue(int startRowHandle, GridColumn column, object value)
        {
            for (int h = Math.Max(0, startRowHandle); h < _rows.Count; h++)
                if (CriteriaOperator.Compare(GetRowCellValue(h, column), value) == 0) return h;
            return GridControl.InvalidRowHandle;
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (!IsValidRowHandle(rowHandle) || column == null) return;
            var row = _list[_rows[rowHandle]];
            var p = _properties?.Find(column.FieldName, true);
            if (p == null || p.IsReadOnly) return;
            var type = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
            if (value is string s && type != typeof(string)) value = s.Length == 0 ? (p.PropertyType.IsValueType && type == p.PropertyType ? Activator.CreateInstance(type) : (object)DBNull.Value) : TypeDescriptor.GetConverter(type).ConvertFromString(s);
            if (value is DBNull && !(row is DataRowView)) value = null;
            p.SetValue(row, value);
            _summaries.Clear();
            GridControl?.InvalidateRow(ToGridRow(rowHandle));
        }

        public void DeleteRow(int rowHandle)
        {
            var row = GetRow(rowHandle);
            if (row == null) return;
            _populating = true;
            if (row is DataRowView drv) drv.Delete(); else _list.Remove(row);
            _populating = false;
            RowDeleted?.Invoke(this, new RowDeletedEventArgs(rowHandle, row));
            Refilter();
        }

        public void RefreshRow(int rowHandle) { var r = ToGridRow(rowHandle); if (r >= 0) GridControl?.InvalidateRow(r); }

        // ---- focus and selection ----

        public int FocusedRowHandle
        {
            get => _focused;
            set
            {
                var grid = GridControl;
                var row = ToGridRow(value);
                if (grid == null || row < 0 || row >= grid.RowCount || grid.ColumnCount == 0) return;
                var column = grid.CurrentCell?.ColumnIndex ?? 0;
                var selected = grid.MultiSelect ? grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).ToList() : new List<int>();
                _populating = true;
                grid.CurrentCell = grid.Rows[row].Cells[Math.Max(0, Math.Min(column, grid.ColumnCount - 1))];
                if (selected.Count > 0) { grid.ClearSelection(); foreach (var i in selected) grid.Rows[i].Selected = true; }
                _populating = false;
                FocusChanged();
            }
        }

        public GridColumn FocusedColumn
        {
            get => GridColumnAt(GridControl?.CurrentCell?.ColumnIndex ?? -1);
            set { var grid = GridControl; var i = grid?.Columns.Cast<DataGridViewColumn>().FirstOrDefault(d => d.Tag == value)?.Index ?? -1; if (i >= 0 && grid.CurrentCell != null) grid.CurrentCell = grid.Rows[grid.CurrentCell.RowIndex].Cells[i]; }
        }

        internal void FocusChanged(bool fromGrid = false)
        {
            if (_populating || GridControl == null) return;
            var now = GridControl.CurrentCell == null ? GridControl.InvalidRowHandle : ToHandle(GridControl.CurrentCell.RowIndex);
            if (now == _focused) return;
            // The DataGridView alone (rebinding) neither drops the focus nor puts it on the filter row.
            if ((now == GridControl.AutoFilterRowHandle || now == GridControl.InvalidRowHandle) && fromGrid && !GridControl.UserInput && IsValidRowHandle(_focused))
            {
                var keep = _focused;
                if (GridControl.IsHandleCreated) GridControl.BeginInvoke((Action)(() => FocusedRowHandle = keep));
                return;
            }
            var previous = _focused;
            _focused = now;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(previous, now));
            FocusedRowObjectChanged?.Invoke(this, new FocusedRowObjectChangedEventArgs(now, GetRow(now)));
        }

        public void MoveFirst() => FocusedRowHandle = 0;
        public void MoveLast() => FocusedRowHandle = _rows.Count - 1;
        public void MoveNext() { if (_focused < _rows.Count - 1) FocusedRowHandle = _focused + 1; }
        public void MovePrev() { if (_focused > 0) FocusedRowHandle = _focused - 1; }

        public int[] GetSelectedRows()
        {
            var grid = GridControl;
            if (grid == null) return new int[0];
            if (!grid.MultiSelect) return IsValidRowHandle(_focused) ? new[] { _focused } : new int[0];
            return grid.SelectedRows.Cast<DataGridViewRow>().Select(r => ToHandle(r.Index)).Where(IsValidRowHandle).OrderBy(h => h).ToArray();
        }

        public int SelectedRowsCount => GetSelectedRows().Length;
        public void SelectRow(int rowHandle) { var r = ToGridRow(rowHandle); if (r >= 0) GridControl.Rows[r].Selected = true; }
        public void SelectRows(int startRowHandle, int endRowHandle) { for (int h = Math.Min(startRowHandle, endRowHandle); h <= Math.Max(startRowHandle, endRowHandle); h++) SelectRow(h); }
        public void SelectAll() { for (int h = 0; h < _rows.Count; h++) SelectRow(h); }
        public void ClearSelection() => GridControl?.ClearSelection();
        internal void RaiseSelectionChanged() { if (!_populating) SelectionChanged?.Invoke(this, new SelectionChangedEventArgs()); }
    }

    public class ViewFilter
    {
        readonly ColumnView _view;
        internal ViewFilter(ColumnView view) { _view = view; }
        public void Clear() => _view.ClearColumnsFilter();
    }

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, object value, string displayText, int listSourceRowIndex) { Column = column; Value = value; DisplayText = displayText; ListSourceRowIndex = listSourceRowIndex; }
        public GridColumn Column { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
        public int ListSourceRowIndex { get; }
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class CustomColumnSortEventArgs : EventArgs
    {
        public CustomColumnSortEventArgs(GridColumn column, object value1, object value2, int listSourceRowIndex1, int listSourceRowIndex2, ColumnSortOrder sortOrder) { Column = column; Value1 = value1; Value2 = value2; ListSourceRowIndex1 = listSourceRowIndex1; ListSourceRowIndex2 = listSourceRowIndex2; SortOrder = sortOrder; }
        public GridColumn Column { get; }
        public object Value1 { get; }
        public object Value2 { get; }
        public int ListSourceRowIndex1 { get; }
        public int ListSourceRowIndex2 { get; }
        public ColumnSortOrder SortOrder { get; }
        public int Result { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class FocusedRowObjectChangedEventArgs : EventArgs
    {
        public FocusedRowObjectChangedEventArgs(int focusedRowHandle, object row) { FocusedRowHandle = focusedRowHandle; Row = row; }
        public int FocusedRowHandle { get; }
        public object Row { get; }
    }

    public delegate void FocusedRowObjectChangedEventHandler(object sender, FocusedRowObjectChangedEventArgs e);

    public class RowCellCustomDrawEventArgs : EventArgs
    {
        readonly DataGridViewCellPaintingEventArgs _paint;
        internal RowCellCustomDrawEventArgs(DataGridViewCellPaintingEventArgs paint, int rowHandle, GridColumn column, object cellValue, string displayText)
        {
            _paint = paint; RowHandle = rowHandle; Column = column; CellValue = cellValue; DisplayText = displayText;
            Cell = new Grid.ViewInfo.GridCellInfo(paint.CellBounds);
        }
        public Graphics Graphics => _paint.Graphics;
        public Rectangle Bounds => _paint.CellBounds;
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        /// <summary>
        /// A handler's changes to DisplayText and Appearance are never read back in this stub, so
        /// the default drawing keeps the cell's own text and style. In DevExpress, setting them
        /// changes what the cell shows.
        /// </summary>
        public string DisplayText { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public object Cell { get; }
        public bool Handled { get; set; }
        public void DefaultDraw() { _paint.PaintContent(_paint.ClipBounds); Handled = true; }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }

    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AutoSelectAllInEditor { get; set; } = true;
        public bool FocusLeaveOnTab { get; set; }
    }

    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowBandMoving { get; set; } = true;
    }

    public class GridOptionsFilter
    {
        public DefaultBoolean AllowAutoFilterConditionChange { get; set; }
        public bool AllowColumnMRUFilterList { get; set; } = true;
        public bool AllowFilterEditor { get; set; } = true;
        public bool AllowFilterIncrementalSearch { get; set; } = true;
        public bool AllowMRUFilterList { get; set; } = true;
        public bool AllowMultiSelectInCheckedFilterPopup { get; set; } = true;
    }

    public class ColumnViewOptionsFind
    {
        public bool AllowFindPanel { get; set; } = true;
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
    }

    /// <summary>Options whose change the view shows at once.</summary>
    public abstract class ViewOptions
    {
        internal Action Changed;
        protected void Set<T>(ref T field, T value) { field = value; Changed?.Invoke(); }
    }

    public class GridOptionsSelection : ViewOptions
    {
        bool _multiSelect;
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool MultiSelect { get => _multiSelect; set => Set(ref _multiSelect, value); }
        public bool UseIndicatorForSelection { get; set; } = true;
    }

    public class GridOptionsView : ViewOptions
    {
        bool _columnAutoWidth = true, _showAutoFilterRow, _showIndicator = true, _showFooter;
        DefaultBoolean _showHorizontalLines, _showVerticalLines;
        public bool ColumnAutoWidth { get => _columnAutoWidth; set => Set(ref _columnAutoWidth, value); }
        public bool RowAutoHeight { get; set; }
        public bool ShowAutoFilterRow { get => _showAutoFilterRow; set => Set(ref _showAutoFilterRow, value); }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowFooter { get => _showFooter; set => Set(ref _showFooter, value); }
        /// <summary>
        /// ShowGroupPanel and ShowFilterPanelMode are only stored, and this stub shows neither a
        /// group panel nor a filter panel. DevExpress shows them by these options, the group panel
        /// by default.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowGroupedColumns { get; set; }
        public DefaultBoolean ShowHorizontalLines { get => _showHorizontalLines; set => Set(ref _showHorizontalLines, value); }
        public DefaultBoolean ShowVerticalLines { get => _showVerticalLines; set => Set(ref _showVerticalLines, value); }
        public bool ShowIndicator { get => _showIndicator; set => Set(ref _showIndicator, value); }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
    }

    public class GridViewAppearances
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
    }

    /// <summary>The grid view: options, appearance and the styling and drawing events over the DataGridView.</summary>
    public class GridView : ColumnView
    {
        public GridView() { OptionsView.Changed = OptionsSelection.Changed = () => ColumnChanged(); }
        public GridView(GridControl grid) : this() { GridControl = grid; }

        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public ColumnViewOptionsFind OptionsFind { get; } = new ColumnViewOptionsFind();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public DrawFocusRectStyle FocusRectStyle { get; set; } = DrawFocusRectStyle.CellFocus;
        /// <summary>
        /// Group summaries are stored but never computed or shown, since this stub has no grouping.
        /// DevExpress shows them in group rows.
        /// </summary>
        public GridGroupSummaryItemCollection GroupSummary { get; } = new GridGroupSummaryItemCollection();
        public int LeftCoord { get => GridControl?.HorizontalScrollingOffset ?? 0; set { if (GridControl != null) GridControl.HorizontalScrollingOffset = Math.Max(0, value); } }

        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event ColumnHeaderCustomDrawEventHandler CustomDrawColumnHeader;
        public event RowCellStyleEventHandler RowCellStyle;
        public event RowStyleEventHandler RowStyle;
        public event RowHeightEventHandler CalcRowHeight;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event EventHandler LeftCoordChanged;

        protected override bool AllowSort(GridColumn column) => OptionsCustomization.AllowSort ? column.OptionsColumn.AllowSort != DefaultBoolean.False : column.OptionsColumn.AllowSort == DefaultBoolean.True;

        internal void ApplyOptions()
        {
            var grid = GridControl;
            grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            grid.RowHeadersVisible = OptionsView.ShowIndicator;
            grid.MultiSelect = OptionsSelection.MultiSelect;
            grid.AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
            grid.CellBorderStyle = OptionsView.ShowHorizontalLines == DefaultBoolean.False ? (OptionsView.ShowVerticalLines == DefaultBoolean.False ? DataGridViewCellBorderStyle.None : DataGridViewCellBorderStyle.SingleVertical)
                : OptionsView.ShowVerticalLines == DefaultBoolean.False ? DataGridViewCellBorderStyle.SingleHorizontal : DataGridViewCellBorderStyle.Single;
            grid.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            if (OptionsView.RowAutoHeight) grid.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            Appearance.Row.ApplyTo(grid.DefaultCellStyle);
            if (OptionsView.EnableAppearanceEvenRow) Appearance.EvenRow.ApplyTo(grid.AlternatingRowsDefaultCellStyle);
            grid.ShowFooter(OptionsView.ShowFooter);
        }

        internal RepositoryItem RaiseCustomRowCellEdit(int rowHandle, GridColumn column)
        {
            if (CustomRowCellEdit == null) return column.ColumnEdit;
            var e = new CustomRowCellEditEventArgs(rowHandle, column, column.ColumnEdit);
            CustomRowCellEdit(this, e);
            return e.RepositoryItem;
        }

        internal void CellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            var c = GridColumnAt(e.ColumnIndex);
            var handle = ToHandle(e.RowIndex);
            if (c == null || !IsValidRowHandle(handle)) return;
            if (RowStyle != null)
            {
                // As in DevExpress the row's appearance starts with the grid's font.
                var args = new RowStyleEventArgs(handle);
                var font = e.CellStyle.Font ?? GridControl.Font;
                args.Appearance.Font = font;
                RowStyle(this, args);
                if (args.Appearance.Font == font) args.Appearance.Font = null;
                args.Appearance.ApplyTo(e.CellStyle);
            }
            if (RowCellStyle != null)
            {
                var args = new RowCellStyleEventArgs(handle, c, GetRowCellValue(handle, c));
                RowCellStyle(this, args);
                args.Appearance.ApplyTo(e.CellStyle);
            }
        }

        internal void CellPainting(DataGridViewCellPaintingEventArgs e)
        {
            var c = GridColumnAt(e.ColumnIndex);
            if (c == null) return;
            if (e.RowIndex < 0)
            {
                if (PaintBandHeader(e, c) || CustomDrawColumnHeader == null) return;
                var header = new ColumnHeaderCustomDrawEventArgs(e, c);
                CustomDrawColumnHeader(this, header);
                e.Handled = header.Handled;
                return;
            }
            if (CustomDrawCell == null) return;
            var handle = ToHandle(e.RowIndex);
            e.Paint(e.CellBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
            var args = new RowCellCustomDrawEventArgs(e, handle, c, GetRowCellValue(handle, c), Convert.ToString(e.FormattedValue));
            CustomDrawCell(this, args);
            if (!args.Handled) e.PaintContent(e.CellBounds);
            e.Handled = true;
        }

        internal virtual bool PaintBandHeader(DataGridViewCellPaintingEventArgs e, GridColumn column) => false;

        internal void RowHeightNeeded(DataGridViewRowHeightInfoNeededEventArgs e)
        {
            if (CalcRowHeight == null) return;
            var args = new RowHeightEventArgs(ToHandle(e.RowIndex), e.Height);
            CalcRowHeight(this, args);
            e.Height = Math.Max(e.MinimumHeight, args.RowHeight);
        }

        internal void RaiseLeftCoordChanged() => LeftCoordChanged?.Invoke(this, EventArgs.Empty);

        public ViewInfo.GridHitInfo CalcHitInfo(int x, int y) => CalcHitInfo(new Point(x, y));

        public ViewInfo.GridHitInfo CalcHitInfo(Point point)
        {
            var info = new ViewInfo.GridHitInfo();
            if (GridControl == null) return info;
            var hit = GridControl.HitTest(point.X, point.Y);
            info.Column = GridColumnAt(hit.ColumnIndex);
            info.RowHandle = hit.RowIndex >= 0 ? ToHandle(hit.RowIndex) : GridControl.InvalidRowHandle;
            info.HitTest = hit.Type == DataGridViewHitTestType.Cell ? ViewInfo.GridHitTest.RowCell : hit.Type == DataGridViewHitTestType.ColumnHeader ? ViewInfo.GridHitTest.Column
                : hit.Type == DataGridViewHitTestType.RowHeader ? ViewInfo.GridHitTest.RowIndicator : ViewInfo.GridHitTest.None;
            return info;
        }

        public void BestFitColumns() => GridControl?.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);

        public void MakeRowVisible(int rowHandle)
        {
            var r = ToGridRow(rowHandle);
            if (r >= 0 && !GridControl.Rows[r].Displayed) GridControl.FirstDisplayedScrollingRowIndex = r;
        }

        public void ShowEditor() => GridControl?.BeginEdit(true);
    }

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, object cellValue) { RowHandle = rowHandle; Column = column; CellValue = cellValue; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class RowHeightEventArgs : EventArgs
    {
        public RowHeightEventArgs(int rowHandle, int rowHeight) { RowHandle = rowHandle; RowHeight = rowHeight; }
        public int RowHandle { get; }
        public int RowHeight { get; set; }
    }

    public delegate void RowHeightEventHandler(object sender, RowHeightEventArgs e);

    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem repositoryItem) { RowHandle = rowHandle; Column = column; RepositoryItem = repositoryItem; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }

    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    public class ColumnHeaderCustomDrawEventArgs : EventArgs
    {
        readonly DataGridViewCellPaintingEventArgs _paint;
        internal ColumnHeaderCustomDrawEventArgs(DataGridViewCellPaintingEventArgs paint, GridColumn column) { _paint = paint; Column = column; }
        public Graphics Graphics => _paint.Graphics;
        public Rectangle Bounds => _paint.CellBounds;
        public GridColumn Column { get; }
        /// <summary>
        /// Appearance set by a handler is ignored in this stub, so DefaultDraw paints the header
        /// with the grid's own style. DevExpress draws the header with that Appearance.
        /// </summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool Handled { get; set; }
        public void DefaultDraw() { _paint.Paint(_paint.ClipBounds, DataGridViewPaintParts.All); Handled = true; }
    }

    public delegate void ColumnHeaderCustomDrawEventHandler(object sender, ColumnHeaderCustomDrawEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, Column, ColumnEdge, RowIndicator, RowCell, Row, EmptyRow, FilterPanel }

    public class GridHitInfo
    {
        public GridColumn Column { get; set; }
        public int RowHandle { get; set; } = GridControl.InvalidRowHandle;
        public GridHitTest HitTest { get; set; }
        public bool InRow => RowHandle != GridControl.InvalidRowHandle && (HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator);
        public bool InRowCell => HitTest == GridHitTest.RowCell;
    }

    public class GridCellInfo
    {
        public GridCellInfo(Rectangle bounds) { Bounds = bounds; }
        public Rectangle Bounds { get; }
    }
}

namespace DevExpress.XtraGrid.Registrator
{
    /// <summary>Registers a kind of view (only its namespace is imported by the screens).</summary>
    public class ViewInfoRegistrator { }
}
