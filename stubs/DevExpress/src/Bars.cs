// Stands in for DevExpress WinForms (DevExpress.XtraBars, .XtraBars.Docking): a BarManager turns
// its bars into ToolStrips (the main menu into a MenuStrip) inside the bar dock controls, and each
// bar item into a ToolStrip item that raises ItemClick.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    [Flags] public enum BarCanDockStyle { Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }
    [Flags] public enum BarLinkUserDefines { None = 0, Caption = 1, Glyph = 2, PaintStyle = 4, Width = 8, KeyTip = 16 }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
    public enum BarAutoPopupMode { Default, All, OnlyMenu, None }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, object link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public object Link { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItemImageOptions
    {
        public int ImageIndex { get; set; } = -1;
        public Image Image { get; set; }
    }

    public abstract class BarItem : Component
    {
        string _caption;
        bool _enabled = true;
        internal readonly List<ToolStripItem> Views = new List<ToolStripItem>();

        public BarManager Manager { get; set; }
        public string Caption { get => _caption; set { _caption = value; Update(); } }
        public int Id { get; set; }
        public string Name { get; set; }
        public bool Enabled { get => _enabled; set { _enabled = value; Update(); } }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public int ImageIndex { get => ImageOptions.ImageIndex; set => ImageOptions.ImageIndex = value; }
        public SuperToolTip SuperTip { get; set; }
        public object Tag { get; set; }
        public event ItemClickEventHandler ItemClick;

        public void PerformClick() => ItemClick?.Invoke(this, new ItemClickEventArgs(this, null));

        protected virtual void Update()
        {
            foreach (var view in Views)
            {
                view.Text = _caption;
                view.Enabled = _enabled;
            }
        }

        /// <summary>The ToolStrip item that shows this bar item; <paramref name="inMenu"/> for a drop-down menu.</summary>
        internal virtual ToolStripItem CreateView(bool inMenu, BarItemPaintStyle paintStyle)
        {
            ToolStripItem view = inMenu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton();
            view.Click += (s, e) => ItemClick?.Invoke(this, new ItemClickEventArgs(this, s));
            return Dress(view, paintStyle);
        }

        internal ToolStripItem Dress(ToolStripItem view, BarItemPaintStyle paintStyle)
        {
            view.Name = Name;
            view.Image = ImageOptions.Image ?? Manager?.GetImage(ImageIndex);
            // The caption shows beside the image too: the stand-in's images are blank.
            view.DisplayStyle = paintStyle == BarItemPaintStyle.Caption ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.ImageAndText;
            view.ToolTipText = SuperTip?.ToString() ?? _caption;
            Views.Add(view);
            Update();
            return view;
        }
    }

    public class BarButtonItem : BarItem { }

    public class BarLargeButtonItem : BarButtonItem
    {
        internal override ToolStripItem CreateView(bool inMenu, BarItemPaintStyle paintStyle)
        {
            var view = base.CreateView(inMenu, BarItemPaintStyle.CaptionGlyph);
            view.TextImageRelation = TextImageRelation.ImageAboveText;
            return view;
        }
    }

    public class BarStaticItem : BarItem
    {
        public StringAlignment TextAlignment { get; set; }
        internal override ToolStripItem CreateView(bool inMenu, BarItemPaintStyle paintStyle) => Dress(new ToolStripStatusLabel { Spring = false, TextAlign = ContentAlignment.MiddleLeft }, BarItemPaintStyle.Caption);
    }

    public class BarSubItem : BarItem
    {
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();

        internal override ToolStripItem CreateView(bool inMenu, BarItemPaintStyle paintStyle)
        {
            var view = inMenu ? new ToolStripMenuItem() : (ToolStripDropDownItem)new ToolStripDropDownButton();
            foreach (var link in LinksPersistInfo)
            {
                if (link.BeginGroup && view.DropDownItems.Count > 0) view.DropDownItems.Add(new ToolStripSeparator());
                view.DropDownItems.Add(link.Item.CreateView(true, link.PaintStyle));
            }
            return Dress(view, paintStyle);
        }
    }

    /// <summary>An editor on a bar: a combo box or a track bar, whose value is EditValue.</summary>
    public class BarEditItem : BarItem
    {
        object _editValue;
        ToolStripItem _host;

        public RepositoryItem Edit { get; set; }
        public int EditWidth { get; set; } = 100;
        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get => _editValue;
            set
            {
                if (Equals(_editValue, value)) return;
                _editValue = value;
                Show();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
                Edit?.RaiseEditValueChanged(this);
            }
        }

        void Show()
        {
            if (_host is ToolStripComboBox combo) { if (combo.SelectedItem != _editValue) combo.SelectedItem = _editValue; if (combo.DropDownStyle != ComboBoxStyle.DropDownList && combo.SelectedItem == null) combo.Text = Convert.ToString(_editValue); }
            else if ((_host as ToolStripControlHost)?.Control is TrackBar track && _editValue != null) track.Value = Math.Max(track.Minimum, Math.Min(track.Maximum, Convert.ToInt32(_editValue)));
        }

        internal override ToolStripItem CreateView(bool inMenu, BarItemPaintStyle paintStyle)
        {
            if (Edit is RepositoryItemZoomTrackBar zoom)
            {
                var track = new TrackBar { Minimum = zoom.Minimum, Maximum = Math.Max(zoom.Minimum, zoom.Maximum), TickStyle = TickStyle.None, AutoSize = false, Height = 22, Width = EditWidth };
                track.ValueChanged += (s, e) => EditValue = track.Value;
                _host = new ToolStripControlHost(track) { AutoSize = false, Width = EditWidth };
            }
            else
            {
                var combo = new ToolStripComboBox { AutoSize = false, Width = EditWidth };
                if (Edit is RepositoryItemComboBox items)
                {
                    combo.Items.AddRange(items.Items.ToArray());
                    combo.DropDownStyle = items.TextEditStyle == XtraEditors.Controls.TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
                }
                combo.SelectedIndexChanged += (s, e) => EditValue = combo.SelectedItem;
                _host = combo;
            }
            Show();
            return _host;
        }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, BarItemPaintStyle paintStyle) : this(item) { UserDefines = userDefines; PaintStyle = paintStyle; }
        /// <summary>
        /// userCaption, userGlyph and visible are dropped in this stub, so the link always shows
        /// its item's own caption and image and is always shown. The library's links take these
        /// values when UserDefines names them.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, string userCaption, bool userGlyph, bool visible, bool beginGroup, int width) : this(item, beginGroup) { UserDefines = userDefines; Width = width; }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
        public BarLinkUserDefines UserDefines { get; }
        public BarItemPaintStyle PaintStyle { get; }
        public int Width { get; }
    }

    public class LinksInfo : List<LinkPersistInfo> { }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public BarAutoPopupMode AutoPopupMode { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DrawBorder { get; set; } = true;
        public bool DrawDragBorder { get; set; } = true;
        public bool UseWholeRow { get; set; }
    }

    public class BarItemLinkCollection
    {
        readonly Bar _bar;
        internal BarItemLinkCollection(Bar bar) { _bar = bar; }
        public int Count => _bar.LinksPersistInfo.Count;
        public BarItemLink this[int index] => new BarItemLink(_bar.LinksPersistInfo[index].Item);
        public void Add(BarItem item) => _bar.LinksPersistInfo.Add(new LinkPersistInfo(item));
    }

    public class BarItemLink
    {
        internal BarItemLink(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    public class Bar : Component
    {
        public Bar() { ItemLinks = new BarItemLinkCollection(this); }
        public string BarName { get; set; }
        public string Text { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
        public int BarItemHorzIndent { get; set; }
        public bool Visible { get; set; } = true;
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarItemLinkCollection ItemLinks { get; }
        public BarOptions OptionsBar { get; } = new BarOptions();
        internal ToolStrip View;

        internal ToolStrip CreateView(bool isMenu, bool isStatus)
        {
            // Every bar becomes a strip docked at the top of its host. Floating and CanDockStyle
            // have no effect in this stub, whereas the library lets the user float and redock
            // bars.
            View = isMenu ? new MenuStrip() : isStatus ? new StatusStrip { SizingGrip = false } : new ToolStrip { GripStyle = OptionsBar.DrawDragBorder ? ToolStripGripStyle.Visible : ToolStripGripStyle.Hidden };
            View.Name = BarName;
            View.Text = Text;
            View.Dock = System.Windows.Forms.DockStyle.Top;
            View.Visible = Visible;
            View.ShowItemToolTips = true;
            foreach (var link in LinksPersistInfo)
            {
                if (link.BeginGroup && View.Items.Count > 0) View.Items.Add(new ToolStripSeparator());
                if (link.Item is BarEditItem edit) View.Items.Add(edit.Dress(new ToolStripLabel(), BarItemPaintStyle.Caption));
                var item = link.Item.CreateView(isMenu, link.PaintStyle);
                if (link.UserDefines.HasFlag(BarLinkUserDefines.Width) && link.Width > 0) { item.AutoSize = false; item.Width = link.Width; }
                View.Items.Add(item);
            }
            return View;
        }
    }

    public class BarDockControl : Panel
    {
        public BarDockControl() { AutoSize = true; AutoSizeMode = AutoSizeMode.GrowAndShrink; }
        public BarManager Manager { get; set; }
    }

    public class BarManagerOptionsLayout
    {
        public bool AllowAddNewItems { get; set; } = true;
    }

    /// <summary>Builds its bars into the dock controls once initialised (EndInit).</summary>
    public class BarManager : Component, ISupportInitialize
    {
        public BarManager() { }
        public BarManager(IContainer container) { container?.Add(this); }

        public List<Bar> Bars { get; } = new List<Bar>();
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public List<BarItem> Items { get; } = new List<BarItem>();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public Control Form { get; set; }
        public object Images { get; set; }
        public int MaxItemId { get; set; }
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public bool UseAltKeyForMenu { get; set; } = true;
        /// <summary>
        /// AllowCustomization, AllowQuickCustomization and AllowShowToolbarsPopup are never read by
        /// this BarManager, so no customisation menu or toolbars popup ever appears. The library
        /// offers these when they are true.
        /// </summary>
        public bool AllowCustomization { get; set; } = true;
        public bool AllowQuickCustomization { get; set; } = true;
        public bool AllowShowToolbarsPopup { get; set; } = true;
        public BarManagerOptionsLayout OptionsLayout { get; } = new BarManagerOptionsLayout();

        public void BeginInit() { }

        /// <summary>
        /// Bars and items get their ToolStrip views only here. A bar added after EndInit is never
        /// shown, unlike the library, which shows bars added at run time. Calling EndInit twice
        /// builds every bar again.
        /// </summary>
        public void EndInit()
        {
            foreach (var item in Items) item.Manager = item.Manager ?? this;
            foreach (var bar in Bars.OrderByDescending(b => b.DockRow))
            {
                var view = bar.CreateView(bar == MainMenu, bar == StatusBar);
                // Left, Right, None and Standalone bars all land at the top. The library docks
                // Left and Right bars along the form's sides.
                var dock = bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : DockStyle.Top;
                var host = DockControls.FirstOrDefault(d => d.Dock == dock);
                if (host != null) host.Controls.Add(view);
                else if (Form != null) { view.Dock = dock; Form.Controls.Add(view); }
            }
        }

        /// <summary>Puts the keyboard on the link's item, as Alt does for a menu.</summary>
        public void SelectLink(BarItemLink link) => link?.Item.Views.FirstOrDefault()?.Select();

        internal Image GetImage(int index)
        {
            if (index < 0) return null;
            if (Images is ImageCollection ic) return index < ic.Images.Count ? ic.Images[index] : null;
            if (Images is ImageList il) return index < il.Images.Count ? il.Images[index] : null;
            return null;
        }
    }
}

namespace DevExpress.XtraBars.Docking
{
    /// <summary>Where a dock panel stands (only the namespace is imported by the screens).</summary>
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }
}
