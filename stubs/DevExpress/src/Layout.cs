// Stands in for DevExpress WinForms (DevExpress.XtraLayout, .XtraLayout.Utils, .XtraTab): the
// layout control places the controls of its items itself (by table definitions or by the items'
// design-time bounds, scaled), the tab control is a TabControl.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutMode { Regular, Flow, Table }

    public struct Padding
    {
        public Padding(int all) : this(all, all, all, all) { }
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }
}

namespace DevExpress.XtraLayout
{
    using Padding = DevExpress.XtraLayout.Utils.Padding;

    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }

    public class ColumnDefinition
    {
        public SizeType SizeType { get; set; } = SizeType.Percent;
        public double Width { get; set; } = 100;
    }

    public class RowDefinition
    {
        public SizeType SizeType { get; set; } = SizeType.Percent;
        public double Height { get; set; } = 100;
    }

    public class OptionsTableLayoutGroup
    {
        public List<ColumnDefinition> ColumnDefinitions { get; } = new List<ColumnDefinition>();
        public List<RowDefinition> RowDefinitions { get; } = new List<RowDefinition>();
        public int AutoSizeDefaultDefinitionLength { get; set; }
    }

    public class OptionsTableLayoutItem
    {
        public int ColumnIndex { get; set; }
        public int RowIndex { get; set; }
        public int ColumnSpan { get; set; } = 1;
        public int RowSpan { get; set; } = 1;
    }

    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public bool TextVisible { get; set; } = true;
        public Size TextSize { get; set; }
        public Locations TextLocation { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public Padding Padding { get; set; }
        public Padding Spacing { get; set; }
        public OptionsTableLayoutItem OptionsTableLayoutItem { get; } = new OptionsTableLayoutItem();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }
        internal Label Caption;
    }

    public class SplitterItem : BaseLayoutItem
    {
        public bool AllowHotTrack { get; set; }
    }

    public class EmptySpaceItem : BaseLayoutItem { }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public List<BaseLayoutItem> Items { get; } = new List<BaseLayoutItem>();
        public Utils.LayoutMode LayoutMode { get; set; }
        public OptionsTableLayoutGroup OptionsTableLayoutGroup { get; } = new OptionsTableLayoutGroup();
        public bool GroupBordersVisible { get; set; } = true;
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }

        /// <summary>Places the controls of the items in <paramref name="bounds"/>.</summary>
        internal void Arrange(Control host, Rectangle bounds)
        {
            if (LayoutMode == Utils.LayoutMode.Table) ArrangeTable(host, bounds);
            else
            {
                // Outside table mode, the stub scales each item's design-time Location and Size by
                // the ratio of the bounds to the group's Size, or to the items' outer extent when
                // Size is empty; Flow is treated like Regular. DevExpress instead lays items out
                // from their size constraints.
                var design = Size.Width > 0 && Size.Height > 0 ? Size : new Size(Math.Max(1, Items.Max(i => i.Location.X + i.Size.Width)), Math.Max(1, Items.Max(i => i.Location.Y + i.Size.Height)));
                float sx = (float)bounds.Width / design.Width, sy = (float)bounds.Height / design.Height;
                foreach (var item in Items)
                    Place(host, item, new Rectangle(bounds.X + (int)(item.Location.X * sx), bounds.Y + (int)(item.Location.Y * sy), (int)(item.Size.Width * sx), (int)(item.Size.Height * sy)));
            }
        }

        void ArrangeTable(Control host, Rectangle bounds)
        {
            var columns = Lengths(OptionsTableLayoutGroup.ColumnDefinitions.Select(c => (c.SizeType, c.Width)).ToList(), bounds.Width - Spacing.Left - Spacing.Right);
            var rows = Lengths(OptionsTableLayoutGroup.RowDefinitions.Select(r => (r.SizeType, r.Height)).ToList(), bounds.Height - Spacing.Top - Spacing.Bottom);
            foreach (var item in Items)
            {
                var t = item.OptionsTableLayoutItem;
                int x = bounds.X + Spacing.Left + columns.Take(t.ColumnIndex).Sum(), y = bounds.Y + Spacing.Top + rows.Take(t.RowIndex).Sum();
                Place(host, item, new Rectangle(x, y, columns.Skip(t.ColumnIndex).Take(Math.Max(1, t.ColumnSpan)).Sum(), rows.Skip(t.RowIndex).Take(Math.Max(1, t.RowSpan)).Sum()));
            }
        }

        /// <summary>Absolute lengths stay; percent and auto-size lengths share the rest.</summary>
        static List<int> Lengths(List<(SizeType type, double length)> definitions, int total)
        {
            var rest = Math.Max(0, total - (int)definitions.Where(d => d.type == SizeType.Absolute).Sum(d => d.length));
            var shares = definitions.Where(d => d.type != SizeType.Absolute).Sum(d => d.length);
            // Auto-size definitions share the remaining length like percent ones, in proportion to
            // their value, whereas DevExpress sizes auto-size rows and columns to their content.
            return definitions.Select(d => d.type == SizeType.Absolute ? (int)d.length : shares > 0 ? (int)(rest * d.length / shares) : 0).ToList();
        }

        static void Place(Control host, BaseLayoutItem item, Rectangle cell)
        {
            cell = new Rectangle(cell.X + item.Padding.Left, cell.Y + item.Padding.Top, Math.Max(0, cell.Width - item.Padding.Left - item.Padding.Right), Math.Max(0, cell.Height - item.Padding.Top - item.Padding.Bottom));
            if (item is LayoutControlGroup group) { group.Arrange(host, cell); return; }
            if (!(item is LayoutControlItem ci) || ci.Control == null) return;
            if (ci.TextVisible && !string.IsNullOrEmpty(ci.Text))
            {
                // Captions here are real Label controls added to the host's Controls, unlike
                // DevExpress, where the layout control draws item text itself.
                if (ci.Caption == null) { ci.Caption = new Label { Text = ci.Text, AutoSize = false, TextAlign = ContentAlignment.MiddleLeft }; host.Controls.Add(ci.Caption); }
                ci.Caption.Text = ci.Text;
                if (ci.TextLocation == Locations.Top)
                {
                    int h = Math.Max(ci.TextSize.Height, ci.Caption.PreferredHeight);
                    ci.Caption.Bounds = new Rectangle(cell.X, cell.Y, cell.Width, h);
                    cell = new Rectangle(cell.X, cell.Y + h + 2, cell.Width, Math.Max(0, cell.Height - h - 2));
                }
                else
                {
                    int w = ci.TextSize.Width > 0 ? ci.TextSize.Width : ci.Caption.PreferredWidth;
                    ci.Caption.Bounds = new Rectangle(cell.X, cell.Y, w, Math.Min(cell.Height, ci.Control.Height));
                    cell = new Rectangle(cell.X + w + 4, cell.Y, Math.Max(0, cell.Width - w - 4), cell.Height);
                }
            }
            // MinSize and SizeConstraintsType are ignored in this stub; only MaxSize limits the
            // control's bounds.
            if (item.MaxSize.Height > 0) cell.Height = Math.Min(cell.Height, item.MaxSize.Height);
            if (item.MaxSize.Width > 0) cell.Width = Math.Min(cell.Width, item.MaxSize.Width);
            ci.Control.Bounds = cell;
        }
    }

    public class LayoutControlOptionsView
    {
        public bool EnableIndentsInGroupsWithoutBorders { get; set; }
        public bool UseParentAutoScaleFactor { get; set; }
    }

    public class OptionsFocus
    {
        public bool EnableAutoTabOrder { get; set; } = true;
    }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    public class LayoutControl : ContainerControl, ISupportInitialize
    {
        public LayoutControl() { SetStyle(ControlStyles.SupportsTransparentBackColor, true); }
        public LayoutControlGroup Root { get; set; }
        public bool UseLocalBindingContext { get; set; }
        public LayoutControlOptionsView OptionsView { get; } = new LayoutControlOptionsView();
        public OptionsFocus OptionsFocus { get; } = new OptionsFocus();
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public void BeginInit() { }
        /// <summary>
        /// BeginInit suspends nothing in this stub; EndInit just forces one layout pass.
        /// </summary>
        public void EndInit() => PerformLayout();

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            Root?.Arrange(this, DisplayRectangle);
        }
    }
}

namespace DevExpress.XtraTab
{
    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        XtraTabPage _selected, _pending;

        /// <summary>A page chosen before it is added is selected when it is added.</summary>
        public XtraTabPage SelectedTabPage { get => SelectedTab as XtraTabPage; set { if (value == null || TabPages.Contains(value)) SelectedTab = value; else _pending = value; } }
        public int SelectedTabPageIndex { get => SelectedIndex; set => SelectedIndex = value; }
        public event TabPageChangedEventHandler SelectedPageChanged;
        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control == _pending) { _pending = null; SelectedTab = (TabPage)e.Control; }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            var previous = _selected;
            _selected = SelectedTabPage;
            if (previous != _selected) SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(previous, _selected));
        }
    }

    /// <summary>A tab page; PageVisible takes it out of its tab control and puts it back at its place.</summary>
    public class XtraTabPage : TabPage
    {
        XtraTabControl _owner;
        int _index;

        public bool PageVisible
        {
            get => Parent != null || _owner == null;
            set
            {
                if (value == PageVisible) return;
                // Hiding removes the page from TabPages, so indices and Count shift, unlike
                // DevExpress, where a hidden page stays in TabPages with only its header hidden.
                if (!value) { _owner = (XtraTabControl)Parent; _index = _owner.TabPages.IndexOf(this); _owner.TabPages.Remove(this); }
                else { _owner.TabPages.Insert(Math.Min(_index, _owner.TabPages.Count), this); _owner = null; }
            }
        }
    }
}
