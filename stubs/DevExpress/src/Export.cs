// Stands in for DevExpress WinForms (DevExpress.XtraPrinting, .Export, .Export.Xl,
// .Printing.ExportHelpers): the data-aware xlsx export of a grid view, written with ClosedXML, and a
// print preview of a control.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using DevExpress.Export;
using DevExpress.Export.Xl;
using DevExpress.Printing.ExportHelpers;
using DevExpress.Utils;
using DevExpress.XtraPrinting;

namespace DevExpress.Export
{
    public enum ExportType { Default, DataAware, WYSIWYG }
    public enum SheetAreaType { Header, GroupHeader, DataArea, GroupFooter, TotalFooter }

    public static class ExportSettings
    {
        public static ExportType DefaultExportType { get; set; }
    }

    public class XlCellFont
    {
        public bool Bold { get; set; }
        public bool Italic { get; set; }
        public double Size { get; set; }
        public string Name { get; set; }
        public Color Color { get; set; }
    }

    public class XlFormattingObject
    {
        public XlCellFont Font { get; set; }
        public XlCellAlignment Alignment { get; set; }
        public Color BackColor { get; set; }
        public string FormatString { get; set; }

        internal void ApplyTo(IXLStyle style)
        {
            if (Font != null)
            {
                style.Font.Bold = Font.Bold;
                style.Font.Italic = Font.Italic;
                if (Font.Size > 0) style.Font.FontSize = Font.Size;
                if (!string.IsNullOrEmpty(Font.Name)) style.Font.FontName = Font.Name;
                if (!Font.Color.IsEmpty) style.Font.FontColor = XLColor.FromColor(Font.Color);
            }
            if (Alignment != null)
            {
                style.Alignment.Horizontal = Alignment.HorizontalAlignment == XlHorizontalAlignment.Center ? XLAlignmentHorizontalValues.Center : Alignment.HorizontalAlignment == XlHorizontalAlignment.Right ? XLAlignmentHorizontalValues.Right : Alignment.HorizontalAlignment == XlHorizontalAlignment.Left ? XLAlignmentHorizontalValues.Left : XLAlignmentHorizontalValues.General;
                style.Alignment.Vertical = Alignment.VerticalAlignment == XlVerticalAlignment.Center ? XLAlignmentVerticalValues.Center : Alignment.VerticalAlignment == XlVerticalAlignment.Top ? XLAlignmentVerticalValues.Top : XLAlignmentVerticalValues.Bottom;
                if (Alignment.RelativeIndent > 0 && style.Alignment.Horizontal != XLAlignmentHorizontalValues.Center) style.Alignment.Indent = Alignment.RelativeIndent;
            }
            if (!BackColor.IsEmpty) style.Fill.BackgroundColor = XLColor.FromColor(BackColor);
            if (!string.IsNullOrEmpty(FormatString)) style.NumberFormat.Format = FormatString;
        }
    }

    /// <summary>The sheet being written: rows added here stand above the grid's rows.</summary>
    public class ExportContext
    {
        readonly IXLWorksheet _sheet;
        internal ExportContext(IXLWorksheet sheet) { _sheet = sheet; }
        internal int RowCount { get; private set; }

        public void AddRow(params CellObject[] cells)
        {
            RowCount++;
            for (int i = 0; i < cells.Length; i++)
            {
                if (cells[i] == null) continue;
                var cell = _sheet.Cell(RowCount, i + 1);
                XlsxWriter.SetValue(cell, cells[i].Value);
                cells[i].Formatting?.ApplyTo(cell.Style);
            }
        }

        public void MergeCells(XlCellRange range) => _sheet.Range(range.TopLeft.Row + 1, range.TopLeft.Column + 1, range.BottomRight.Row + 1, range.BottomRight.Column + 1).Merge();
    }

    public class ContextEventArgs : EventArgs
    {
        internal ContextEventArgs(ExportContext context) { ExportContext = context; }
        public ExportContext ExportContext { get; }
    }

    public delegate void CustomizeSheetHeaderEventHandler(ContextEventArgs e);

    public class CustomizeCellEventArgs : EventArgs
    {
        public SheetAreaType AreaType { get; internal set; }
        public int DataSourceRowIndex { get; internal set; }
        public int RowHandle { get; internal set; }
        public string ColumnFieldName { get; internal set; }
        public object Value { get; set; }
        public XlFormattingObject Formatting { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void CustomizeCellEventHandler(CustomizeCellEventArgs e);

    static class XlsxWriter
    {
        internal static void SetValue(IXLCell cell, object value)
        {
            switch (value)
            {
                case null: case DBNull _: break;
                case DateTime d: cell.Value = d; break;
                case bool b: cell.Value = b; break;
                case string s: cell.Value = s; break;
                case IConvertible c when !(value is char) && !(value is Enum): cell.Value = c.ToDouble(null); break;
                default: cell.Value = value.ToString(); break;
            }
        }
    }
}

namespace DevExpress.Export.Xl
{
    public enum XlHorizontalAlignment { General, Left, Center, Right, Fill, Justify }
    public enum XlVerticalAlignment { Top, Center, Bottom, Justify }

    public class XlCellAlignment
    {
        public XlHorizontalAlignment HorizontalAlignment { get; set; }
        public XlVerticalAlignment VerticalAlignment { get; set; } = XlVerticalAlignment.Bottom;
        public int RelativeIndent { get; set; }
    }

    public class XlCellPosition
    {
        public XlCellPosition(int column, int row) { Column = column; Row = row; }
        public int Column { get; }
        public int Row { get; }
    }

    public class XlCellRange
    {
        public XlCellRange(XlCellPosition topLeft, XlCellPosition bottomRight) { TopLeft = topLeft; BottomRight = bottomRight; }
        public XlCellPosition TopLeft { get; }
        public XlCellPosition BottomRight { get; }
    }
}

namespace DevExpress.Printing.ExportHelpers
{
    public class CellObject
    {
        public object Value { get; set; }
        public XlFormattingObject Formatting { get; set; }
    }
}

namespace DevExpress.XtraPrinting
{
    public class XlsxExportOptions
    {
        public string SheetName { get; set; }
    }

    public class XlsxExportOptionsEx : XlsxExportOptions
    {
        public DefaultBoolean AllowSortingAndFiltering { get; set; }
        public DefaultBoolean ApplyFormattingToEntireColumn { get; set; }
        public event CustomizeSheetHeaderEventHandler CustomizeSheetHeader;
        public event CustomizeCellEventHandler CustomizeCell;
        internal void RaiseCustomizeSheetHeader(ContextEventArgs e) => CustomizeSheetHeader?.Invoke(e);
        internal bool HasCustomizeCell => CustomizeCell != null;
        internal void RaiseCustomizeCell(CustomizeCellEventArgs e) => CustomizeCell?.Invoke(e);
    }

    /// <summary>Prints a picture of the control, scaled to the page width, through the print preview.</summary>
    public class ComponentPrinter
    {
        readonly Control _control;
        Bitmap _picture;

        public ComponentPrinter(object component) { _control = component as Control; }

        public void CreateDocument()
        {
            _picture?.Dispose();
            _picture = null;
            if (_control == null || _control.Width <= 0 || _control.Height <= 0) return;
            _picture = new Bitmap(_control.Width, _control.Height);
            _control.DrawToBitmap(_picture, new Rectangle(Point.Empty, _control.Size));
        }

        public void ShowPreview(LookAndFeel.UserLookAndFeel lookAndFeel) => ShowPreview();

        public void ShowPreview()
        {
            if (_picture == null) CreateDocument();
            if (_picture == null) return;
            using (var document = new PrintDocument())
            using (var preview = new PrintPreviewDialog { Document = document, Width = 900, Height = 700 })
            {
                document.PrintPage += (s, e) =>
                {
                    var area = e.MarginBounds;
                    float scale = Math.Min(1f, (float)area.Width / _picture.Width);
                    e.Graphics.DrawImage(_picture, area.Left, area.Top, _picture.Width * scale, _picture.Height * scale);
                };
                preview.ShowDialog(_control?.FindForm());
            }
        }
    }
}

namespace DevExpress.XtraPrinting.Export
{
    /// <summary>How a document is split into sheets or files (only the namespace is imported by the screens).</summary>
    public enum ExportMode { SingleFile, SingleFilePageByPage, DifferentFiles }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    static class XlsxExport
    {
        /// <summary>Writes the sheet header rows, the captions of the visible columns and the rows as the view shows them.</summary>
        internal static void ExportToXlsx(this GridView view, string filePath, XlsxExportOptionsEx options)
        {
            using (var book = new XLWorkbook())
            {
                var sheet = book.Worksheets.Add(string.IsNullOrEmpty(options.SheetName) ? "Sheet" : options.SheetName);
                var context = new ExportContext(sheet);
                options.RaiseCustomizeSheetHeader(new ContextEventArgs(context));
                var columns = view.VisibleColumns;
                int header = context.RowCount + 1;
                for (int c = 0; c < columns.Count; c++)
                {
                    sheet.Cell(header, c + 1).Value = columns[c].GetCaption();
                    sheet.Cell(header, c + 1).Style.Font.Bold = true;
                    sheet.Column(c + 1).Width = Math.Max(4, columns[c].Width / 7.0);
                }
                for (int h = 0; h < view.RowCount; h++)
                    for (int c = 0; c < columns.Count; c++)
                    {
                        var cell = sheet.Cell(header + 1 + h, c + 1);
                        var value = view.GetRowCellValue(h, columns[c]);
                        var text = view.GetRowCellDisplayText(h, columns[c]);
                        XlsxWriter.SetValue(cell, value is string || value is DBNull || value == null ? text : value is DateTime || IsNumber(value) ? value : (object)text);
                        if (IsNumber(value) && !string.IsNullOrEmpty(columns[c].DisplayFormat.FormatString) && columns[c].DisplayFormat.FormatType == FormatType.Numeric)
                            cell.Style.NumberFormat.Format = columns[c].DisplayFormat.FormatString.StartsWith("F") ? "0." + new string('0', int.TryParse(columns[c].DisplayFormat.FormatString.Substring(1), out var n) ? n : 2) : "#,##0.00";
                        if (!options.HasCustomizeCell) continue;
                        var e = new CustomizeCellEventArgs { AreaType = SheetAreaType.DataArea, DataSourceRowIndex = view.GetDataSourceRowIndex(h), RowHandle = h, ColumnFieldName = columns[c].FieldName, Value = value, Formatting = new XlFormattingObject { Font = new XlCellFont() } };
                        options.RaiseCustomizeCell(e);
                        if (e.Handled) e.Formatting?.ApplyTo(cell.Style);
                    }
                if (options.AllowSortingAndFiltering != DefaultBoolean.False && columns.Count > 0)
                    sheet.Range(header, 1, header + view.RowCount, columns.Count).SetAutoFilter();
                book.SaveAs(filePath);
            }
        }

        static bool IsNumber(object v) => v is int || v is long || v is short || v is decimal || v is double || v is float || v is byte;
    }
}
