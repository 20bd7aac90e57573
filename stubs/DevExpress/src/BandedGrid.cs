// Stands in for DevExpress WinForms (DevExpress.XtraGrid.Views.BandedGrid): a grid view whose
// columns stand under bands; the DataGridView shows the bands' visible columns in band order.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class BandedGridColumn : GridColumn
    {
        GridBand _ownerBand;

        public GridBand OwnerBand
        {
            get => _ownerBand;
            set
            {
                if (_ownerBand == value) return;
                _ownerBand?.Columns.Remove(this);
                _ownerBand = value;
                if (value != null && !value.Columns.Contains(this)) value.Columns.Add(this);
                View?.ColumnChanged();
            }
        }
    }

    public class BandedGridColumnCollection : GridColumnCollection
    {
        internal BandedGridColumnCollection(BandedGridView view) : base(view) { }
        public new BandedGridColumn this[int index] => (BandedGridColumn)base[index];
        public new BandedGridColumn this[string fieldName] => (BandedGridColumn)base[fieldName];
        public new BandedGridColumn Add() { var c = new BandedGridColumn(); Add(c); return c; }
        public new BandedGridColumn AddField(string fieldName) { var c = new BandedGridColumn { FieldName = fieldName }; Add(c); return c; }
        public new BandedGridColumn ColumnByFieldName(string fieldName) => (BandedGridColumn)base.ColumnByFieldName(fieldName);
    }

    public class GridBandColumnCollection : Collection<BandedGridColumn>
    {
        readonly GridBand _band;
        internal GridBandColumnCollection(GridBand band) { _band = band; }
        protected override void InsertItem(int index, BandedGridColumn item) { base.InsertItem(index, item); item.OwnerBand = _band; }
        protected override void RemoveItem(int index) { var c = this[index]; base.RemoveItem(index); if (c.OwnerBand == _band) c.OwnerBand = null; }
    }

    public class GridBand : Component
    {
        public GridBand() { Columns = new GridBandColumnCollection(this); }
        public string Caption { get; set; }
        public string Name { get; set; }
        public int VisibleIndex { get; set; }
        public bool Visible { get; set; } = true;
        public int Width { get; set; }
        public GridBandColumnCollection Columns { get; }
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        internal BandedGridView View;
    }

    public class GridBandCollection : Collection<GridBand>
    {
        readonly BandedGridView _view;
        internal GridBandCollection(BandedGridView view) { _view = view; }
        public GridBand this[string name] => this.FirstOrDefault(b => b.Name == name);
        public void AddRange(GridBand[] bands) { foreach (var b in bands) Add(b); }
        protected override void InsertItem(int index, GridBand item) { item.View = _view; base.InsertItem(index, item); _view.ColumnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); _view.ColumnChanged(); }
        protected override void ClearItems() { base.ClearItems(); _view.ColumnChanged(); }
    }

    /// <summary>Draws each band's caption over its columns, in the upper half of the header row.</summary>
    public class BandedGridView : GridView
    {
        public BandedGridView() { Bands = new GridBandCollection(this); }
        public GridBandCollection Bands { get; }
        public new BandedGridColumnCollection Columns => (BandedGridColumnCollection)base.Columns;
        protected override GridColumnCollection CreateColumnCollection() => new BandedGridColumnCollection(this);

        public override List<GridColumn> VisibleColumns
        {
            get
            {
                if (Bands.Count == 0) return base.VisibleColumns;
                return Bands.Where(b => b.Visible).Select((b, i) => new { b, i }).OrderBy(x => x.b.VisibleIndex).ThenBy(x => x.i)
                    .SelectMany(x => x.b.Columns.Where(c => c.Visible && base.Columns.Contains(c)).OrderBy(c => c.VisibleIndex)).Cast<GridColumn>().ToList();
            }
        }

        internal override void ApplyColumns()
        {
            base.ApplyColumns();
            var grid = GridControl;
            if (grid == null || Bands.Count == 0) return;
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // Two text rows of header let the band caption share each column's header cell: with a
            // 15-pixel font this gives 2 × (15 + 9) = 48 pixels, and the caption takes the upper
            // 24. The library instead draws bands in a band panel of their own above the column
            // headers.
            grid.ColumnHeadersHeight = 2 * (grid.Font.Height + 9);
        }

        internal override bool PaintBandHeader(DataGridViewCellPaintingEventArgs e, GridColumn column)
        {
            var band = (column as BandedGridColumn)?.OwnerBand;
            if (band == null || Bands.Count == 0) return false;
            var grid = GridControl;
            e.PaintBackground(e.ClipBounds, false);
            int left = e.CellBounds.Left, right = e.CellBounds.Right;
            for (int i = e.ColumnIndex - 1; i >= 0 && (grid.Columns[i].Tag as BandedGridColumn)?.OwnerBand == band; i--) left -= grid.Columns[i].Width;
            for (int i = e.ColumnIndex + 1; i < grid.ColumnCount && (grid.Columns[i].Tag as BandedGridColumn)?.OwnerBand == band; i++) right += grid.Columns[i].Width;
            var bounds = new Rectangle(left, e.CellBounds.Top, right - left, e.CellBounds.Height / 2);
            var state = e.Graphics.Save();
            e.Graphics.SetClip(Rectangle.Intersect(e.CellBounds, bounds));
            using (var back = new SolidBrush(grid.ColumnHeadersDefaultCellStyle.BackColor)) e.Graphics.FillRectangle(back, bounds);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
            var align = band.AppearanceHeader.TextOptions.HAlignment;
            TextRenderer.DrawText(e.Graphics, band.Caption ?? "", grid.Font, bounds, grid.ColumnHeadersDefaultCellStyle.ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | (align == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : align == HorzAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left));
            e.Graphics.Restore(state);
            var lower = new Rectangle(e.CellBounds.X + 2, e.CellBounds.Top + bounds.Height, e.CellBounds.Width - 4, e.CellBounds.Height - bounds.Height);
            TextRenderer.DrawText(e.Graphics, Convert.ToString(e.Value), grid.Font, lower, grid.ColumnHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.Left);
            e.Handled = true;
            return true;
        }
    }
}
