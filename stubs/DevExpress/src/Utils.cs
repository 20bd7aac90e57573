// Stands in for DevExpress WinForms (DevExpress.Utils, .LookAndFeel, .Data, .Data.Filtering): the
// helper types, appearance holders and criteria the screens use, over plain WinForms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum Locations { Default, Left, Top, Right, Bottom }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
        public IFormatProvider Format { get; set; }

        public string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return "";
            var format = FormatType == FormatType.None || string.IsNullOrEmpty(FormatString) ? (value is DateTime ? "{0:d}" : "{0}") : FormatString.Contains("{") ? FormatString : "{0:" + FormatString + "}";
            return string.Format(Format ?? CultureInfo.CurrentCulture, format, value);
        }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    public class AppearanceOptions
    {
        /// <summary>
        /// Setting BackColor does not turn this flag on here, and ApplyTo never reads it, unlike
        /// DevExpress, where assigning BackColor sets UseBackColor and the flag decides whether the
        /// color is used.
        /// </summary>
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class AppearanceObject
    {
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public FontStyle FontStyleDelta { get; set; }
        public TextOptions TextOptions { get; } = new TextOptions();
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public Font GetFont() => Font ?? Control.DefaultFont;

        internal void ApplyTo(Control control)
        {
            if (!BackColor.IsEmpty) control.BackColor = BackColor;
            if (!ForeColor.IsEmpty) control.ForeColor = ForeColor;
            if (Font != null) control.Font = Font;
            if (control is TextBox box && TextOptions.HAlignment != HorzAlignment.Default)
                box.TextAlign = TextOptions.HAlignment == HorzAlignment.Far ? HorizontalAlignment.Right : TextOptions.HAlignment == HorzAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
        }

        /// <summary>Applies what was set here to a DataGridView cell style.</summary>
        internal void ApplyTo(DataGridViewCellStyle style)
        {
            if (!BackColor.IsEmpty) style.BackColor = BackColor;
            if (!ForeColor.IsEmpty) style.ForeColor = ForeColor;
            if (Font != null || FontStyleDelta != FontStyle.Regular) style.Font = new Font(Font ?? style.Font ?? Control.DefaultFont, (Font ?? style.Font ?? Control.DefaultFont).Style | FontStyleDelta);
            if (TextOptions.HAlignment != HorzAlignment.Default)
                style.Alignment = TextOptions.HAlignment == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight : TextOptions.HAlignment == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleLeft;
            if (TextOptions.WordWrap != WordWrap.Default) style.WrapMode = TextOptions.WordWrap == WordWrap.Wrap ? DataGridViewTriState.True : DataGridViewTriState.False;
        }
    }

    public class BaseToolTipItem { }

    public class ToolTipItem : BaseToolTipItem
    {
        public string Text { get; set; }
        public int LeftIndent { get; set; }
    }

    public class ToolTipTitleItem : ToolTipItem { }

    public class SuperToolTip
    {
        public List<BaseToolTipItem> Items { get; } = new List<BaseToolTipItem>();
        public override string ToString() => string.Join(Environment.NewLine, Items.OfType<ToolTipItem>().Select(i => i.Text));
    }

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo(object obj, string text) { Object = obj; Text = text; }
        public object Object { get; set; }
        public string Text { get; set; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, Point position) { SelectedControl = control; ControlMousePosition = position; }
        public Control SelectedControl { get; }
        public Point ControlMousePosition { get; }
        public ToolTipControlInfo Info { get; set; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    /// <summary>Asks its GetActiveObjectInfo handlers for the text under the mouse of each control that uses it.</summary>
    public class ToolTipController : Component
    {
        readonly ToolTip _toolTip = new ToolTip();

        public ToolTipController() { }
        public ToolTipController(IContainer container) { container?.Add(this); }

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        internal void Attach(Control control)
        {
            object shown = null;
            control.MouseMove += (s, e) =>
            {
                var args = new ToolTipControllerGetActiveObjectInfoEventArgs(control, e.Location);
                GetActiveObjectInfo?.Invoke(this, args);
                if (args.Info == null) { if (shown != null) _toolTip.Hide(control); shown = null; }
                else if (!Equals(args.Info.Object, shown)) { shown = args.Info.Object; _toolTip.Show(args.Info.Text, control, e.X + 12, e.Y + 16); }
            };
            control.MouseLeave += (s, e) => { _toolTip.Hide(control); shown = null; };
        }
    }

    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection() { }
        public ImageCollection(IContainer container) { container?.Add(this); }
        public Size ImageSize { get; set; } = new Size(16, 16);
        /// <summary>
        /// Only kept here: no images are loaded from it, so Images holds only what AddImage puts
        /// in, unlike the DevExpress ImageCollection, which reads its images from the assigned
        /// stream.
        /// </summary>
        public object ImageStream { get; set; }
        public DefaultBoolean IsDpiAware { get; set; }
        public List<Image> Images { get; } = new List<Image>();
        public void AddImage(Image image) => Images.Add(image);
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons buttons, int clicks, int x, int y, int delta) : base(buttons, clicks, x, y, delta) { }
        public bool Handled { get; set; }
        public static DXMouseEventArgs GetMouseArgs(MouseEventArgs e) => e as DXMouseEventArgs ?? new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
    }
}

namespace DevExpress.LookAndFeel
{
    /// <summary>The look of a control (the screens only pass it on to the print preview).</summary>
    public class UserLookAndFeel { }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }

    public class RowDeletedEventArgs : EventArgs
    {
        public RowDeletedEventArgs(int rowHandle, object row) { RowHandle = rowHandle; Row = row; }
        public int RowHandle { get; }
        public object Row { get; }
    }

    public delegate void RowDeletedEventHandler(object sender, RowDeletedEventArgs e);

    public class SelectionChangedEventArgs : EventArgs
    {
        public CollectionChangeAction Action { get; set; } = CollectionChangeAction.Refresh;
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}

namespace DevExpress.Utils.Extensions
{
    public static class ControlExtensions
    {
        /// <summary>Whether the form of the control is maximised.</summary>
        public static bool IsMaximized(this Control control) => control.FindForm()?.WindowState == FormWindowState.Maximized;
    }
}

namespace DevExpress.Data.Extensions
{
    public static class ListExtensions
    {
        public static bool IsValidIndex<T>(this IList<T> list, int index) => list != null && index >= 0 && index < list.Count;
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>The kind of an editor error (only the namespace is imported by the screens).</summary>
    public enum ErrorType { None, Default, Information, Warning, Critical, User1, User2, User3, User4, User5, User6, User7, User8, User9 }
}
