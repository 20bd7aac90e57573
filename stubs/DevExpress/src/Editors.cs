// Stands in for DevExpress WinForms (DevExpress.XtraEditors and its Repository, Controls, Mask
// namespaces): each editor is the nearest WinForms control, its Properties a plain holder.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }

    public class XtraUserControl : UserControl
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// Appearance.BackColor is copied once, when the handle is created, so later changes to
        /// Appearance are not shown. The library repaints the control when its appearance changes.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e) { if (Appearance.Options.UseBackColor) BackColor = Appearance.BackColor; base.OnHandleCreated(e); }
    }

    public class XtraForm : Form
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
    }

    public class ImageOptions
    {
        public int ImageIndex { get; set; } = -1;
        public object ImageList { get; set; }
        public ImageLocation Location { get; set; }
        public Image Image { get; set; }
        /// <summary>Shows the tool tips of the buttons (their only label where the image has no caption beside it).</summary>
        internal static readonly ToolTip Tips = new ToolTip { ShowAlways = true };

        internal Image GetImage()
        {
            if (Image != null || ImageIndex < 0) return Image;
            if (ImageList is ImageList il && ImageIndex < il.Images.Count) return il.Images[ImageIndex];
            if (ImageList is ImageCollection ic && ImageIndex < ic.Images.Count) return ic.Images[ImageIndex];
            return null;
        }
    }

    public class SimpleButton : Button
    {
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public bool AllowFocus { get => GetStyle(ControlStyles.Selectable); set => SetStyle(ControlStyles.Selectable, value); }
        public string ToolTip { get => ImageOptions.Tips.GetToolTip(this); set => ImageOptions.Tips.SetToolTip(this, value); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public new int ImageIndex { get => ImageOptions.ImageIndex; set => ImageOptions.ImageIndex = value; }
        public new object ImageList { get => ImageOptions.ImageList; set => ImageOptions.ImageList = value; }

        protected override void OnPaint(PaintEventArgs e)
        {
            var image = ImageOptions.GetImage();
            if (image != Image) Image = image;
            base.OnPaint(e);
        }
    }

    /// <summary>A toggle button; buttons of one parent with the same GroupIndex (≥ 0) act as radio buttons.</summary>
    public class CheckButton : CheckBox
    {
        public CheckButton() { Appearance = System.Windows.Forms.Appearance.Button; TextAlign = ContentAlignment.MiddleCenter; }
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public bool AllowFocus { get => GetStyle(ControlStyles.Selectable); set => SetStyle(ControlStyles.Selectable, value); }
        public string ToolTip { get => ImageOptions.Tips.GetToolTip(this); set => ImageOptions.Tips.SetToolTip(this, value); }
        public int GroupIndex { get; set; } = -1;
        public new int ImageIndex { get => ImageOptions.ImageIndex; set => ImageOptions.ImageIndex = value; }
        public new object ImageList { get => ImageOptions.ImageList; set => ImageOptions.ImageList = value; }

        protected override void OnClick(EventArgs e)
        {
            // A checked button of a group stays checked when clicked again.
            if (GroupIndex >= 0 && Checked) { AutoCheck = false; base.OnClick(e); AutoCheck = true; return; }
            base.OnClick(e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (Checked && GroupIndex >= 0 && Parent != null)
                foreach (var other in Parent.Controls.OfType<CheckButton>().Where(b => b != this && b.GroupIndex == GroupIndex))
                    other.Checked = false;
            base.OnCheckedChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var image = ImageOptions.GetImage();
            if (image != Image) Image = image;
            base.OnPaint(e);
        }
    }

    public class LabelControl : Label
    {
        /// <summary>The label fits its text, as the editor's label does by default.</summary>
        public LabelControl() { AutoSize = true; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        /// <summary>
        /// Every value but NoBorder maps to one FixedSingle border, so Simple, Flat, Style3D and
        /// the rest look alike here. The library draws each of these styles differently. Reading
        /// the property back gives Default for any set border.
        /// </summary>
        public new BorderStyles BorderStyle { get => base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Default; set => base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public void BeginInit() { }
        public void EndInit() { if (Appearance.Options.UseBackColor) BackColor = Appearance.BackColor; }
    }

    public class TextEdit : TextBox
    {
        public TextEdit() : this(new RepositoryItemTextEdit()) { }
        internal TextEdit(RepositoryItemTextEdit properties) { Properties = properties; }

        public RepositoryItemTextEdit Properties { get; }
        public bool EnterMoveNextControl { get; set; }
        public event EventHandler EditValueChanged;

        /// <summary>
        /// EditValue is always the text here: a number assigned comes back as a string, and null
        /// comes back as an empty string. The library's TextEdit keeps the assigned object and its
        /// type.
        /// </summary>
        public object EditValue { get => Text; set => Text = Convert.ToString(value); }

        public bool DoValidate()
        {
            var e = new CancelEventArgs();
            OnValidating(e);
            if (!e.Cancel) OnValidated(EventArgs.Empty);
            return !e.Cancel;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Only MaxLength and Appearance reach the box. Properties.Mask, DisplayFormat,
            // EditFormat and ReadOnly are not applied by this TextEdit, so input is neither masked
            // nor formatted and stays editable. The library's TextEdit enforces all four.
            if (Properties.MaxLength > 0) MaxLength = Properties.MaxLength;
            Properties.Appearance.ApplyTo(this);
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); EditValueChanged?.Invoke(this, e); }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && EnterMoveNextControl && e.KeyCode == Keys.Enter && !Multiline)
                Parent?.SelectNextControl(this, true, true, true, true);
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() { Multiline = true; ScrollBars = ScrollBars.Vertical; AcceptsReturn = true; }
    }

    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit() : this(new RepositoryItemComboBox()) { }
        internal ComboBoxEdit(RepositoryItemComboBox properties)
        {
            Properties = properties;
            Properties.Items.Changed = SyncItems;
            Properties.Changed = () => { DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList; MaxDropDownItems = Math.Max(1, Properties.DropDownRows); };
            Properties.Changed();
        }

        public RepositoryItemComboBox Properties { get; }
        public event EventHandler EditValueChanged;

        /// <summary>An index outside the list selects nothing (as the editor does), it does not throw.</summary>
        public new int SelectedIndex { get => base.SelectedIndex; set => base.SelectedIndex = value >= -1 && value < Items.Count ? value : -1; }

        public virtual object EditValue { get => SelectedItem ?? (DropDownStyle == ComboBoxStyle.DropDownList ? null : Text); set { SelectedItem = value; if (SelectedItem == null && DropDownStyle != ComboBoxStyle.DropDownList) Text = Convert.ToString(value); } }

        public bool DoValidate()
        {
            var e = new CancelEventArgs();
            OnValidating(e);
            if (!e.Cancel) OnValidated(EventArgs.Empty);
            return !e.Cancel;
        }

        void SyncItems()
        {
            var selected = SelectedIndex;
            BeginUpdate();
            base.Items.Clear();
            base.Items.AddRange(Properties.Items.ToArray());
            EndUpdate();
            if (selected < base.Items.Count) SelectedIndex = selected;
        }

        protected override void OnSelectedIndexChanged(EventArgs e) { base.OnSelectedIndexChanged(e); EditValueChanged?.Invoke(this, e); }
    }

    public class ImageComboBoxEdit : ComboBoxEdit
    {
        /// <summary>
        /// Items show only their Description (through ToString). ImageIndex and SmallImages are
        /// never drawn here, whereas the library paints each item's image beside its text.
        /// </summary>
        public ImageComboBoxEdit() : base(new RepositoryItemImageComboBox()) { DropDownStyle = ComboBoxStyle.DropDownList; }
        public new RepositoryItemImageComboBox Properties => (RepositoryItemImageComboBox)base.Properties;
        public override object EditValue { get => (SelectedItem as ImageComboBoxItem)?.Value; set => SelectedItem = Properties.Items.OfType<ImageComboBoxItem>().FirstOrDefault(i => Equals(i.Value, value)); }
        protected override void OnDropDownClosed(EventArgs e) { base.OnDropDownClosed(e); Properties.RaiseClosed(this); }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties = new RepositoryItemCheckEdit();
            Properties.Changed = () => Text = Properties.Caption;
        }

        public RepositoryItemCheckEdit Properties { get; }
        /// <summary>
        /// Any value other than a boolean true unchecks the box, and there is no grayed third state
        /// here. The library maps EditValue through the repository item's checked, unchecked and
        /// grayed values.
        /// </summary>
        public object EditValue { get => Checked; set => Checked = value is bool b && b; }
        public event EventHandler EditValueChanged;
        protected override void OnCheckedChanged(EventArgs e) { base.OnCheckedChanged(e); EditValueChanged?.Invoke(this, e); }
    }

    /// <summary>A panel of radio buttons, one per item of Properties.Items.</summary>
    public class RadioGroup : Panel
    {
        int _selectedIndex = -1;

        public RadioGroup()
        {
            Properties = new RepositoryItemRadioGroup();
            Properties.Items.Changed = Build;
            Properties.Changed = () => { base.BorderStyle = Properties.BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; if (Properties.Appearance.Options.UseBackColor) BackColor = Properties.Appearance.BackColor; };
        }

        public RepositoryItemRadioGroup Properties { get; }
        public event EventHandler SelectedIndexChanged;
        public event EventHandler EditValueChanged;

        public int SelectedIndex
        {
            get => _selectedIndex;
            set
            {
                if (_selectedIndex == value) return;
                _selectedIndex = value;
                var buttons = Controls.OfType<RadioButton>().ToList();
                for (int i = 0; i < buttons.Count; i++) buttons[i].Checked = i == value;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public object EditValue
        {
            get => _selectedIndex >= 0 && _selectedIndex < Properties.Items.Count ? Properties.Items[_selectedIndex].Value : null;
            set => SelectedIndex = Properties.Items.ToList().FindIndex(i => Equals(i.Value, value));
        }

        void Build()
        {
            SuspendLayout();
            Controls.Clear();
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                int index = i;
                // RadioGroupItem.Enabled is not used, so every button stays enabled. The library
                // disables the button of an item whose Enabled is false.
                var button = new RadioButton { Text = Properties.Items[i].Description, AutoSize = true, Location = new Point(4, 4 + i * 22), Checked = i == _selectedIndex };
                button.CheckedChanged += (s, e) => { if (button.Checked) SelectedIndex = index; };
                Controls.Add(button);
            }
            ResumeLayout();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            // Items share the height; with room across they stand side by side.
            var buttons = Controls.OfType<RadioButton>().ToList();
            if (buttons.Count > 0)
            {
                bool across = buttons.Sum(b => b.PreferredSize.Width + 8) <= ClientSize.Width && ClientSize.Height < buttons.Count * 22;
                int x = 4, y = 4;
                foreach (var b in buttons)
                {
                    b.Location = new Point(x, y);
                    if (across) x += b.PreferredSize.Width + 8; else y += Math.Max(22, (ClientSize.Height - 8) / buttons.Count);
                }
            }
            base.OnLayout(e);
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Combo, Close, Right, Left, Up, Down, OK, Plus, Minus, Redo, Undo, Delete, Ellipsis, DropDown, Clear, Search }
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum TextEditStyles { Standard, HideTextEditor, DisableTextEditor }

    public class EditorButton
    {
        public EditorButton() { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class EditorButtonCollection : List<EditorButton> { }

    /// <summary>A list that tells its editor when it changes.</summary>
    public class ItemCollection<T> : Collection<T>
    {
        internal Action Changed;
        public void AddRange(T[] items) { foreach (var i in items) base.InsertItem(Count, i); Changed?.Invoke(); }
        public void AddRange(IEnumerable<T> items) => AddRange(items.ToArray());
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
        /// <summary>
        /// Both calls do nothing in this stub, so each Add or Remove between them still raises
        /// Changed, and the editor rebuilds its list every time. The library holds back change
        /// notification until EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }
    }

    public class ComboBoxItemCollection : ItemCollection<object> { }

    public class ImageComboBoxItem
    {
        public ImageComboBoxItem() { }
        public ImageComboBoxItem(string description) : this(description, description, -1) { }
        public ImageComboBoxItem(string description, object value, int imageIndex) { Description = description; Value = value; ImageIndex = imageIndex; }
        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; }
        /// <summary>The owner's SmallImages.</summary>
        public object Images { get; internal set; }
        public override string ToString() => Description;
    }

    public class ImageComboBoxItemCollection : ComboBoxItemCollection
    {
        internal RepositoryItemImageComboBox Owner;
        public new ImageComboBoxItem this[int index] => (ImageComboBoxItem)base[index];
        public void Add(string description, object value, int imageIndex) => Add(new ImageComboBoxItem(description, value, imageIndex));
        protected override void InsertItem(int index, object item) { if (item is ImageComboBoxItem i) i.Images = Owner?.SmallImages; base.InsertItem(index, item); }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; } = true;
    }

    public class RadioGroupItemCollection : ItemCollection<RadioGroupItem> { }

    public class ClosedEventArgs : EventArgs { }

    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }

    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; }
    }

    public class TextBoxMaskBox : TextBox { }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        internal Action Changed;
        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public bool ReadOnly { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public event EventHandler EditValueChanged;
        internal void RaiseEditValueChanged(object sender) => EditValueChanged?.Invoke(sender, EventArgs.Empty);
        public void BeginInit() { }
        public void EndInit() => Changed?.Invoke();
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public int MaxLength { get; set; }
        public MaskProperties Mask { get; } = new MaskProperties();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles _textEditStyle;
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get => _textEditStyle; set { _textEditStyle = value; Changed?.Invoke(); } }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox() : this(new ComboBoxItemCollection()) { }
        internal RepositoryItemComboBox(ComboBoxItemCollection items) { Items = items; }
        public ComboBoxItemCollection Items { get; }
        public int DropDownRows { get; set; } = 7;
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public RepositoryItemImageComboBox() : base(new ImageComboBoxItemCollection()) { Items.Owner = this; }
        public new ImageComboBoxItemCollection Items => (ImageComboBoxItemCollection)base.Items;
        public object SmallImages { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
        public event ClosedEventHandler Closed;
        internal void RaiseClosed(object sender) => Closed?.Invoke(sender, new ClosedEventArgs());

        /// <summary>The description of the item with this value (or the value's text).</summary>
        internal string GetDisplayText(object value) => Items.OfType<ImageComboBoxItem>().FirstOrDefault(i => Equals(i.Value, value))?.Description ?? Convert.ToString(value);
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string _caption;
        public string Caption { get => _caption; set { _caption = value; Changed?.Invoke(); } }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        BorderStyles _borderStyle;
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public BorderStyles BorderStyle { get => _borderStyle; set { _borderStyle = value; Changed?.Invoke(); } }
    }

    public class RepositoryItemZoomTrackBar : RepositoryItem
    {
        public int Minimum { get; set; }
        public int Maximum { get; set; } = 10;
    }
}
