// Part of the DevExpress stand-in: what the GridControl (Grid.cs) and the TreeList (TreeList.cs) have
// in common. Both are a DataGridView in virtual mode whose columns show DevExpress columns (their Tag).
// DevExpress has no classes of these names; the screens never name them.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Utils
{
    public abstract class VirtualGridControl : DataGridView
    {
        ToolTipController _toolTipController;

        protected VirtualGridControl()
        {
            VirtualMode = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            AutoGenerateColumns = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            BackgroundColor = SystemColors.Window;
            RowHeadersWidth = 24;
        }

        public ToolTipController ToolTipController { get => _toolTipController; set { _toolTipController = value; value?.Attach(this); } }

        /// <summary>True while a key or mouse press of the user is handled (not while the control rebinds).</summary>
        internal bool UserInput;

        protected override void OnMouseDown(MouseEventArgs e) { UserInput = true; base.OnMouseDown(e); UserInput = false; }
        protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e) { base.OnColumnWidthChanged(e); if (e.Column.Tag is VirtualGridColumn c) c.WidthFromGrid(e.Column.Width); }
        /// <summary>
        /// Back to the first column before the columns are rebuilt: Mono's DataGridView keeps the index of the
        /// first column in view when its columns go (only its scroll handler, which OnResize runs, sets it).
        /// </summary>
        internal void ScrollToFirstColumn() { HorizontalScrollBar.Value = 0; OnResize(EventArgs.Empty); }
        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; }
    }

    /// <summary>A column of a VirtualGridControl: caption, field, width, place, editor, appearance, the auto filter's text.</summary>
    public abstract class VirtualGridColumn : Component
    {
        string _caption, _fieldName = "";
        int _visibleIndex = -1, _width = 75;

        public string Caption { get => _caption; set { _caption = value; Changed(); } }
        public string FieldName { get => _fieldName; set { _fieldName = value ?? ""; Changed(); } }
        public string Name { get; set; }
        public int Width { get => _width; set { _width = value; Changed(); } }
        public int MinWidth { get; set; } = 20;
        public int VisibleIndex { get => _visibleIndex; set { _visibleIndex = value; Changed(); } }
        public bool Visible { get => _visibleIndex >= 0; set { if (value != Visible) VisibleIndex = value ? VisibleCount : -1; } }
        public RepositoryItem ColumnEdit { get; set; }
        public int SortIndex { get; set; } = -1;
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        internal string AutoFilterText = "";

        public string GetCaption() => string.IsNullOrEmpty(_caption) ? _fieldName : _caption;
        public override string ToString() => GetCaption();
        internal void WidthFromGrid(int width) => _width = width;

        /// <summary>The visible columns of the owner (a column made visible goes last); 10000 without an owner.</summary>
        internal abstract int VisibleCount { get; }
        internal abstract void Changed();

        /// <summary>The DataGridView column that shows this column.</summary>
        internal DataGridViewTextBoxColumn NewGridViewColumn(string headerText, bool resizable, bool fixedWidth)
        {
            var dc = new DataGridViewTextBoxColumn
            {
                Name = FieldName, HeaderText = headerText, MinimumWidth = Math.Max(2, Math.Min(MinWidth, Width)), Width = Math.Max(Width, 2), Tag = this,
                SortMode = DataGridViewColumnSortMode.Programmatic, Resizable = resizable ? DataGridViewTriState.True : DataGridViewTriState.False,
            };
            if (fixedWidth) dc.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            AppearanceCell.ApplyTo(dc.DefaultCellStyle);
            AppearanceHeader.ApplyTo(dc.HeaderCell.Style);
            return dc;
        }
    }
}
