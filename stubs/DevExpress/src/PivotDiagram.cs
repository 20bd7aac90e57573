// Stands in for DevExpress WinForms (DevExpress.XtraPivotGrid, .XtraDiagram, .Diagram.Core): the
// pivot grid shows the pivot table of its data source in a DataGridView, the diagram draws its
// shapes and connectors on a panel.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Diagram.Core;
using DevExpress.Utils;

namespace DevExpress.XtraPivotGrid
{
    public enum PivotSortMode { Default, Value, DisplayText, Custom, Key, ID, DimensionAttribute, None }
    public enum PivotArea { RowArea, ColumnArea, FilterArea, DataArea }

    public class PivotGridFieldAppearances
    {
        public AppearanceObject Cell { get; } = new AppearanceObject();
        public AppearanceObject Value { get; } = new AppearanceObject();
        public AppearanceObject Header { get; } = new AppearanceObject();
    }

    public class PivotGridField : Component
    {
        PivotArea _area = PivotArea.FilterArea;
        bool _visible = true;

        public string FieldName { get; set; }
        public string Caption { get; set; }
        public string Name { get; set; }
        public PivotSortMode SortMode { get; set; }
        public FormatInfo CellFormat { get; } = new FormatInfo();
        public FormatInfo ValueFormat { get; } = new FormatInfo();
        public PivotGridFieldAppearances Appearance { get; } = new PivotGridFieldAppearances();
        /// <summary>The area the field stands in; a field put into an area goes last in it.</summary>
        public PivotArea Area { get => _area; set { _area = value; Place = ++_places; Owner?.Fill(); } }
        public bool Visible { get => _visible; set { _visible = value; Owner?.Fill(); } }
        public override string ToString() => string.IsNullOrEmpty(Caption) ? FieldName : Caption;

        static int _places;
        internal int Place;
        internal bool Descending;
        internal PivotGridControl Owner;
    }

    public class PivotGridFieldCollection : Collection<PivotGridField>
    {
        readonly PivotGridControl _owner;
        internal PivotGridFieldCollection(PivotGridControl owner) { _owner = owner; }
        protected override void InsertItem(int index, PivotGridField item) { item.Owner = _owner; base.InsertItem(index, item); _owner.Fill(); }
        protected override void RemoveItem(int index) { this[index].Owner = null; base.RemoveItem(index); _owner.Fill(); }
        protected override void ClearItems() { foreach (var f in this) f.Owner = null; base.ClearItems(); _owner.Fill(); }
    }

    public class PivotGridCustomFieldSortEventArgs : EventArgs
    {
        internal PivotGridCustomFieldSortEventArgs(PivotGridField field, object value1, object value2) { Field = field; Value1 = value1; Value2 = value2; }
        public PivotGridField Field { get; }
        public object Value1 { get; }
        public object Value2 { get; }
        public int Result { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void PivotGridCustomFieldSortEventHandler(object sender, PivotGridCustomFieldSortEventArgs e);

    /// <summary>
    /// The pivot table of its data source: a row for each value (combination) of the row-area fields,
    /// a column for each value of the column-area fields and each data-area field, the data fields
    /// summed in the cells, grand totals last. The context menu puts the fields into the areas (as
    /// dragging their headers does in DevExpress); a click on a row field's header turns its order.
    /// </summary>
    public class PivotGridControl : DataGridView, ISupportInitialize
    {
        const string Total = "Gesamtergebnis";
        object _dataSource;
        bool _inInit;

        public PivotGridControl()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            ReadOnly = true;
            AutoGenerateColumns = false;
            BackgroundColor = SystemColors.Window;
            Fields = new PivotGridFieldCollection(this);
            ContextMenuStrip = new ContextMenuStrip();
            ContextMenuStrip.Opening += (s, e) => { ContextMenuStrip.Items.Clear(); ContextMenuStrip.Items.AddRange(Fields.Select(AreaMenu).ToArray()); e.Cancel = Fields.Count == 0; };
        }

        public new object DataSource { get => _dataSource; set { _dataSource = value; Fill(); } }
        public PivotGridFieldCollection Fields { get; }
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public event PivotGridCustomFieldSortEventHandler CustomFieldSort;
        public void BeginInit() => _inInit = true;
        public void EndInit() { _inInit = false; Fill(); }

        /// <summary>A field for each column of the data source, in the filter area.</summary>
        public void RetrieveFields()
        {
            Fields.Clear();
            var list = XtraGrid.Views.Base.ColumnView.ResolveList(_dataSource, null);
            if (list != null)
                foreach (PropertyDescriptor p in ListBindingHelper.GetListItemProperties(list))
                    Fields.Add(new PivotGridField { FieldName = p.Name, Caption = p.DisplayName });
        }

        ToolStripItem AreaMenu(PivotGridField field)
        {
            var item = new ToolStripMenuItem(field.ToString());
            foreach (var area in new[] { (PivotArea.RowArea, "Zeilenbereich"), (PivotArea.ColumnArea, "Spaltenbereich"), (PivotArea.DataArea, "Datenbereich"), (PivotArea.FilterArea, "Filterbereich") })
                item.DropDownItems.Add(new ToolStripMenuItem(area.Item2, null, (s, e) => field.Area = area.Item1) { Checked = field.Area == area.Item1 });
            item.Checked = field.Area != PivotArea.FilterArea;
            return item;
        }

        internal void Fill()
        {
            if (_inInit) return;
            // back to the first column first, as VirtualGridControl.ScrollToFirstColumn does (Mono paints past fewer columns)
            HorizontalScrollBar.Value = 0;
            OnResize(EventArgs.Empty);
            Rows.Clear();
            Columns.Clear();
            var list = XtraGrid.Views.Base.ColumnView.ResolveList(_dataSource, null);
            if (list == null) return;
            var properties = ListBindingHelper.GetListItemProperties(list);
            List<PivotGridField> In(PivotArea area) => Fields.Where(f => f.Visible && f.Area == area && properties.Find(f.FieldName, true) != null).OrderBy(f => f.Place).ToList();
            List<PivotGridField> rowFields = In(PivotArea.RowArea), columnFields = In(PivotArea.ColumnArea), dataFields = In(PivotArea.DataArea);
            if (rowFields.Count + columnFields.Count + dataFields.Count == 0) return;
            var items = list.Cast<object>().ToList();
            object[] Key(object item, List<PivotGridField> fields) => fields.Select(f => properties.Find(f.FieldName, true).GetValue(item)).ToArray();
            string Id(object[] key) => string.Join("\u0001", key.Select(v => Convert.ToString(v, CultureInfo.InvariantCulture)));
            List<object[]> Keys(List<PivotGridField> fields) => items.Select(i => Key(i, fields)).GroupBy(Id).Select(g => g.First()).OrderBy(k => k, Comparer<object[]>.Create((a, b) => CompareKeys(fields, a, b))).ToList();
            List<object[]> rowKeys = Keys(rowFields), columnKeys = Keys(columnFields);

            foreach (var f in rowFields)
                Columns.Add(new DataGridViewTextBoxColumn { HeaderText = f.ToString(), Tag = f, SortMode = DataGridViewColumnSortMode.Programmatic });
            var cells = new List<(string Column, PivotGridField Data)>();
            foreach (var key in columnFields.Count > 0 ? columnKeys.Append(null) : columnKeys)
                foreach (var f in dataFields.Count > 0 ? dataFields : new List<PivotGridField> { null })
                {
                    var header = key == null ? Total : string.Join(" | ", columnFields.Select((c, i) => c.ValueFormat.GetDisplayText(key[i])));
                    if (f != null && dataFields.Count > 1 || header.Length == 0) header = (header.Length > 0 ? header + " - " : "") + (f?.ToString() ?? Total);
                    Columns.Add(new DataGridViewTextBoxColumn { HeaderText = header, Tag = f, SortMode = DataGridViewColumnSortMode.NotSortable, DefaultCellStyle = { Alignment = DataGridViewContentAlignment.MiddleRight } });
                    cells.Add((key == null ? null : Id(key), f));
                }
            if (Columns.Count == 0) return;

            var byRow = items.ToLookup(i => Id(Key(i, rowFields)));
            foreach (var key in rowFields.Count > 0 ? rowKeys.Append(null) : rowKeys)
            {
                var rowItems = key == null ? items : byRow[Id(key)].ToList();
                var byColumn = rowItems.ToLookup(i => Id(Key(i, columnFields)));
                var values = rowFields.Select((f, i) => key == null ? (i == 0 ? Total : null) : key[i])
                    .Concat(cells.Select(c => Summary(c.Data, c.Column == null ? rowItems : byColumn[c.Column].ToList(), properties)));
                var row = Rows[Rows.Add(values.ToArray())];
                if (key == null) row.DefaultCellStyle.Font = new Font(Font, FontStyle.Bold);
            }
            AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }

        /// <summary>The data field's sum over the items (its count where the field holds no numbers); empty where no item falls in the cell.</summary>
        static object Summary(PivotGridField field, List<object> items, PropertyDescriptorCollection properties)
        {
            if (field == null || items.Count == 0) return null;
            var p = properties.Find(field.FieldName, true);
            var type = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
            bool numbers = Type.GetTypeCode(type) >= TypeCode.SByte && Type.GetTypeCode(type) <= TypeCode.Decimal;
            var values = items.Select(p.GetValue).Where(v => v != null && !(v is DBNull)).ToList();
            return numbers ? values.Sum(v => Convert.ToDecimal(v, CultureInfo.InvariantCulture)) : (object)values.Count;
        }

        int CompareKeys(List<PivotGridField> fields, object[] a, object[] b)
        {
            for (int i = 0; i < fields.Count; i++)
            {
                var e = new PivotGridCustomFieldSortEventArgs(fields[i], a[i], b[i]);
                if (fields[i].SortMode == PivotSortMode.Custom) CustomFieldSort?.Invoke(this, e);
                int result = e.Handled ? e.Result : CriteriaOperator.Compare(a[i], b[i]);
                if (result != 0) return fields[i].Descending ? -result : result;
            }
            return 0;
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            if (Columns[e.ColumnIndex].Tag is PivotGridField f && e.RowIndex >= 0 && !(e.Value is string))
            {
                bool value = f.Area == PivotArea.RowArea;
                e.Value = (value ? f.ValueFormat : f.CellFormat).GetDisplayText(e.Value);
                e.FormattingApplied = true;
                (value ? f.Appearance.Value : f.Appearance.Cell).ApplyTo(e.CellStyle);
            }
            base.OnCellFormatting(e);
        }

        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnColumnHeaderMouseClick(e);
            if (!(Columns[e.ColumnIndex].Tag is PivotGridField f) || f.Area != PivotArea.RowArea) return;
            f.Descending = !f.Descending;
            Fill();
            Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = f.Descending ? SortOrder.Descending : SortOrder.Ascending;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ColumnCount == 0 && Fields.Count > 0)
                TextRenderer.DrawText(e.Graphics, "Felder über das Kontextmenü in den Zeilen-, Spalten- und Datenbereich legen", Font, ClientRectangle, SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}

namespace DevExpress.Diagram.Core
{
    public enum CanvasSizeMode { None, AutoSize, Fill, ExactContent }
    public enum DiagramLayoutKind { None, Tree, Sugiyama, Circular, TipOver, Mind, Fractal }
    public enum Direction { Down, Up, Right, Left }

    public class ShapeDescription
    {
        internal ShapeDescription(string id) { Id = id; }
        public string Id { get; }
    }

    public static class BasicShapes
    {
        public static ShapeDescription Rectangle { get; } = new ShapeDescription("Rectangle");
    }

    public class StencilCollection : List<string>
    {
        public StencilCollection(params string[] stencils) : base(stencils) { }
    }

    public class DiagramBinding
    {
        public DiagramBinding(string propertyName, string expression) { PropertyName = propertyName; Expression = expression; }
        public string PropertyName { get; }
        public string Expression { get; }
    }

    public interface IDiagramShape
    {
        string Content { get; set; }
        FontFamily FontFamily { get; }
        double FontSize { get; }
        bool CanResize { get; set; }
        bool CanRotate { get; set; }
        bool CanEdit { get; set; }
        bool CanMove { get; set; }
    }
}

namespace DevExpress.XtraDiagram
{
    public class DiagramItem
    {
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; } = 100;
        public float Height { get; set; } = 75;
        public object DataContext { get; set; }
        public List<DiagramBinding> Bindings { get; } = new List<DiagramBinding>();
        internal RectangleF Bounds => new RectangleF(X, Y, Width, Height);
    }

    public class DiagramShape : DiagramItem, IDiagramShape
    {
        public ShapeDescription Shape { get; set; }
        public string Content { get; set; }
        /// <summary>
        /// Both values are fixed to the control's default font in this stub, whereas a DevExpress
        /// diagram item's font family and size can be set per item.
        /// </summary>
        public FontFamily FontFamily => Control.DefaultFont.FontFamily;
        public double FontSize => Control.DefaultFont.Size;
        /// <summary>
        /// The four Can flags are stored but never read, and no shape can be moved, resized,
        /// rotated or edited with the mouse here at all; DevExpress allows all four by default.
        /// </summary>
        public bool CanResize { get; set; } = true;
        public bool CanRotate { get; set; } = true;
        public bool CanEdit { get; set; } = true;
        public bool CanMove { get; set; } = true;
    }

    public class DiagramConnector : DiagramItem
    {
        public DiagramItem BeginItem { get; set; }
        public DiagramItem EndItem { get; set; }
    }

    public class DiagramOptionsView
    {
        public CanvasSizeMode CanvasSizeMode { get; set; }
        public PaperKind PaperKind { get; set; }
        public bool ShowGrid { get; set; } = true;
        public bool ShowPageBreaks { get; set; } = true;
        public bool ShowRulers { get; set; } = true;
    }

    public class DiagramOptionsBehavior
    {
        public StencilCollection SelectedStencils { get; set; }
    }

    public class DiagramItemCollection : List<DiagramItem> { }

    /// <summary>Draws its shapes (with their content) and the connectors between them.</summary>
    public class DiagramControl : Panel, ISupportInitialize
    {
        public DiagramControl() { DoubleBuffered = true; AutoScroll = true; BackColor = Color.White; }
        public DiagramItemCollection Items { get; } = new DiagramItemCollection();
        public DiagramOptionsView OptionsView { get; } = new DiagramOptionsView();
        public DiagramOptionsBehavior OptionsBehavior { get; } = new DiagramOptionsBehavior();
        public void BeginInit() { }
        public void EndInit() { }

        public DiagramItem CalcHitItem(Point point)
        {
            var p = new PointF(point.X - AutoScrollPosition.X, point.Y - AutoScrollPosition.Y);
            return Items.OfType<DiagramShape>().LastOrDefault(i => i.Bounds.Contains(p));
        }

        /// <summary>Places the shapes in levels along the connectors, the roots first, the levels following <paramref name="direction"/>.</summary>
        public void ApplyTreeLayout(Direction direction)
        {
            var shapes = Items.OfType<DiagramShape>().ToList();
            var connectors = Items.OfType<DiagramConnector>().ToList();
            var level = shapes.ToDictionary(s => s, s => 0);
            for (int pass = 0; pass < shapes.Count; pass++)
                foreach (var c in connectors)
                    if (c.BeginItem is DiagramShape b && c.EndItem is DiagramShape e && level[e] < level[b] + 1) level[e] = level[b] + 1;
            float across = shapes.Count == 0 ? 0 : shapes.Max(s => s.Width) + 60, along = shapes.Count == 0 ? 0 : shapes.Max(s => s.Height) + 20;
            foreach (var group in shapes.GroupBy(s => level[s]))
            {
                int i = 0;
                foreach (var s in group)
                {
                    // Up is laid out exactly as Down and Left exactly as Right, with the roots at
                    // the top or the left; in DevExpress, Up and Left grow the tree from the
                    // bottom and from the right.
                    bool horizontal = direction == Direction.Left || direction == Direction.Right;
                    float depth = group.Key * (horizontal ? across : along) + 20, offset = i++ * (horizontal ? along : across) + 20;
                    s.X = horizontal ? depth : offset;
                    s.Y = horizontal ? offset : depth;
                }
            }
            AutoScrollMinSize = shapes.Count == 0 ? Size.Empty : new Size((int)shapes.Max(s => s.X + s.Width) + 20, (int)shapes.Max(s => s.Y + s.Height) + 20);
            Invalidate();
        }

        /// <summary>
        /// Paints no grid, rulers or page breaks whatever OptionsView says, and draws every shape
        /// as a rectangle whatever its Shape; DevExpress draws these by the options and draws the
        /// described shape.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            foreach (var c in Items.OfType<DiagramConnector>().Where(c => c.BeginItem != null && c.EndItem != null))
            {
                RectangleF a = c.BeginItem.Bounds, b = c.EndItem.Bounds;
                e.Graphics.DrawLine(Pens.DimGray, a.X + a.Width / 2, a.Y + a.Height / 2, b.X + b.Width / 2, b.Y + b.Height / 2);
            }
            foreach (var s in Items.OfType<DiagramShape>())
            {
                var r = Rectangle.Round(s.Bounds);
                e.Graphics.FillRectangle(Brushes.AliceBlue, r);
                e.Graphics.DrawRectangle(Pens.SteelBlue, r);
                TextRenderer.DrawText(e.Graphics, s.Content ?? "", Font, r, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            }
        }
    }

    public class DiagramGenerateItemEventArgs : EventArgs
    {
        internal DiagramGenerateItemEventArgs(object dataObject) { DataObject = dataObject; }
        public object DataObject { get; }
        public DiagramItem Item { get; set; }
    }

    public delegate void DiagramGenerateItemEventHandler(object sender, DiagramGenerateItemEventArgs e);

    /// <summary>Makes a shape for each data item (through GenerateItem) and a connector for each connection, in its Diagram.</summary>
    public class DiagramDataBindingController : Component, ISupportInitialize
    {
        object _dataSource, _connectorsSource;
        string _keyMember, _connectorFromMember, _connectorToMember;
        DiagramLayoutKind _layoutKind;

        public DiagramDataBindingController() { }
        public DiagramDataBindingController(IContainer container) { container?.Add(this); }

        public DiagramControl Diagram { get; set; }
        /// <summary>
        /// The template diagram is never consulted when items are generated here; only GenerateItem
        /// or the plain fallback shape produce items.
        /// </summary>
        public DiagramControl TemplateDiagram { get; } = new DiagramControl();
        public object DataSource { get => _dataSource; set { _dataSource = value; Generate(); } }
        public string KeyMember { get => _keyMember; set { _keyMember = value; Generate(); } }
        public object ConnectorsSource { get => _connectorsSource; set { _connectorsSource = value; Generate(); } }
        public string ConnectorFromMember { get => _connectorFromMember; set { _connectorFromMember = value; Generate(); } }
        public string ConnectorToMember { get => _connectorToMember; set { _connectorToMember = value; Generate(); } }
        /// <summary>
        /// The layout kind only triggers a new generation and is never applied, so generated items
        /// all keep X and Y at zero unless ApplyTreeLayout is called; DevExpress arranges the
        /// generated items by this kind.
        /// </summary>
        public DiagramLayoutKind LayoutKind { get => _layoutKind; set { _layoutKind = value; Generate(); } }
        public event DiagramGenerateItemEventHandler GenerateItem;
        public void BeginInit() { }
        public void EndInit() { }

        static object Read(object item, string member) => string.IsNullOrEmpty(member) || item == null ? item : TypeDescriptor.GetProperties(item).Find(member, false)?.GetValue(item);

        void Generate()
        {
            if (Diagram == null) return;
            Diagram.Items.Clear();
            var byKey = new Dictionary<object, DiagramItem>();
            foreach (var data in (_dataSource as IEnumerable ?? new object[0]).Cast<object>())
            {
                var e = new DiagramGenerateItemEventArgs(data);
                GenerateItem?.Invoke(this, e);
                var item = e.Item ?? new DiagramShape { Content = Convert.ToString(data) };
                item.DataContext = data;
                foreach (var b in item.Bindings)
                    item.GetType().GetProperty(b.PropertyName)?.SetValue(item, Convert.ToString(Read(data, b.Expression)));
                Diagram.Items.Add(item);
                var key = Read(data, _keyMember);
                if (key != null) byKey[key] = item;
            }
            foreach (var link in (_connectorsSource as IEnumerable ?? new object[0]).Cast<object>())
            {
                byKey.TryGetValue(Read(link, _connectorFromMember) ?? "", out var from);
                byKey.TryGetValue(Read(link, _connectorToMember) ?? "", out var to);
                if (from != null && to != null) Diagram.Items.Add(new DiagramConnector { BeginItem = from, EndItem = to, DataContext = link });
            }
            Diagram.Invalidate();
        }
    }
}
