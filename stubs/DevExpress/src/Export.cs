// Stands in for DevExpress WinForms (DevExpress.XtraPrinting, .Export, .Export.Xl,
// .Printing.ExportHelpers): the data-aware xlsx export of a grid view, written with ClosedXML, and a
// print preview of a grid's rows (of a picture of another control).
using System;
using System.Collections.Generic;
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
        /// <summary>
        /// Nothing in this stub reads this setting, so a grid's xlsx export is always data-aware;
        /// in DevExpress it chooses between data-aware and WYSIWYG export when the options do not
        /// say.
        /// </summary>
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
        /// <summary>
        /// Never read in this stub, so formatting lands only on the cells written; in DevExpress
        /// this option carries a column's formatting to the whole sheet column.
        /// </summary>
        public DefaultBoolean ApplyFormattingToEntireColumn { get; set; }
        public event CustomizeSheetHeaderEventHandler CustomizeSheetHeader;
        public event CustomizeCellEventHandler CustomizeCell;
        internal void RaiseCustomizeSheetHeader(ContextEventArgs e) => CustomizeSheetHeader?.Invoke(e);
        internal bool HasCustomizeCell => CustomizeCell != null;
        internal void RaiseCustomizeCell(CustomizeCellEventArgs e) => CustomizeCell?.Invoke(e);
    }

    /// <summary>
    /// Prints through the print preview. A grid (GridControl, PivotGridControl) prints as a table:
    /// its column captions on every page, all rows in view and the visible columns (those that do not
    /// fit the page width on further pages), the footer last; another control as a picture scaled to
    /// the page width.
    /// </summary>
    public class ComponentPrinter
    {
        readonly Control _control;
        Bitmap _picture;
        DataGridViewColumn[] _columns;
        List<string[]> _rows;
        string[] _footer;

        public ComponentPrinter(object component) { _control = component as Control; }

        public void CreateDocument()
        {
            _picture?.Dispose();
            _picture = null;
            if (_control is DataGridView grid)
            {
                _columns = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToArray();
                var view = (grid as XtraGrid.GridControl)?.MainView as XtraGrid.Views.Grid.GridView;
                _rows = view != null ? Enumerable.Range(0, view.RowCount).Select(h => _columns.Select(c => view.GetRowCellDisplayText(h, c.Tag as XtraGrid.Columns.GridColumn)).ToArray()).ToList()
                    : grid.Rows.Cast<DataGridViewRow>().Select(r => _columns.Select(c => Convert.ToString(r.Cells[c.Index].FormattedValue)).ToArray()).ToList();
                _footer = view?.OptionsView.ShowFooter == true ? _columns.Select(c => (c.Tag as XtraGrid.Columns.GridColumn)?.SummaryText ?? "").ToArray() : null;
                return;
            }
            if (_control == null || _control.Width <= 0 || _control.Height <= 0) return;
            _picture = new Bitmap(_control.Width, _control.Height);
            _control.DrawToBitmap(_picture, new Rectangle(Point.Empty, _control.Size));
        }

        /// <summary>
        /// The look and feel argument is ignored here; DevExpress uses it to style the preview
        /// window.
        /// </summary>
        public void ShowPreview(LookAndFeel.UserLookAndFeel lookAndFeel) => ShowPreview();

        public void ShowPreview()
        {
            if (_picture == null && _rows == null) CreateDocument();
            if (_picture == null && _rows == null) return;
            using (var document = new PrintDocument())
            using (var preview = new PrintPreviewDialog { Document = document, Width = 900, Height = 700 })
            {
                if (_rows != null) PrintTable(document);
                else document.PrintPage += (s, e) =>
                {
                    var area = e.MarginBounds;
                    float scale = Math.Min(1f, (float)area.Width / _picture.Width);
                    e.Graphics.DrawImage(_picture, area.Left, area.Top, _picture.Width * scale, _picture.Height * scale);
                };
                preview.ShowDialog(_control?.FindForm());
            }
        }

        void PrintTable(PrintDocument document)
        {
            var font = _control.Font;
            int line = font.Height + 6, next = 0;
            List<(List<int> Columns, int First, int Count, bool Footer)> pages = null;
            document.BeginPrint += (s, e) => { pages = null; next = 0; };
            document.PrintPage += (s, e) =>
            {
                var area = e.MarginBounds;
                pages = pages ?? Pages(area, line);
                var page = pages[next++];
                int y = area.Top;
                PrintLine(e.Graphics, font, area, page.Columns, _columns.Select(c => c.HeaderText).ToArray(), ref y, line, true);
                for (int r = page.First; r < page.First + page.Count; r++) PrintLine(e.Graphics, font, area, page.Columns, _rows[r], ref y, line, false);
                if (page.Footer) PrintLine(e.Graphics, font, area, page.Columns, _footer, ref y, line, true);
                e.HasMorePages = next < pages.Count;
            };
        }

        /// <summary>The pages: the columns in bands as wide as the page, each band's rows in pages of the page height, the footer after its last row.</summary>
        List<(List<int> Columns, int First, int Count, bool Footer)> Pages(Rectangle area, int line)
        {
            var bands = new List<List<int>> { new List<int>() };
            int x = 0, perPage = Math.Max(1, area.Height / line - 1);
            for (int c = 0; c < _columns.Length; c++)
            {
                if (x > 0 && x + _columns[c].Width > area.Width) { bands.Add(new List<int>()); x = 0; }
                bands[bands.Count - 1].Add(c);
                x += Math.Min(_columns[c].Width, area.Width);
            }
            var pages = new List<(List<int>, int, int, bool)>();
            foreach (var band in bands)
            {
                int first = 0;
                do
                {
                    int count = Math.Min(perPage, _rows.Count - first);
                    pages.Add((band, first, count, _footer != null && first + count == _rows.Count && count < perPage));
                    first += count;
                } while (first < _rows.Count);
                if (_footer != null && !pages[pages.Count - 1].Item4) pages.Add((band, first, 0, true));
            }
            return pages;
        }

        void PrintLine(Graphics g, Font font, Rectangle area, List<int> columns, string[] texts, ref int y, int line, bool shaded)
        {
            int x = area.Left;
            foreach (int c in columns)
            {
                var cell = new Rectangle(x, y, Math.Min(_columns[c].Width, area.Right - x), line);
                if (shaded) g.FillRectangle(Brushes.Gainsboro, cell);
                g.DrawRectangle(Pens.Gray, cell);
                bool right = (_columns[c].InheritedStyle.Alignment & (DataGridViewContentAlignment.TopRight | DataGridViewContentAlignment.MiddleRight | DataGridViewContentAlignment.BottomRight)) != 0;
                using (var format = new StringFormat(StringFormatFlags.NoWrap) { Alignment = right ? StringAlignment.Far : StringAlignment.Near, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
                    g.DrawString(texts[c], font, Brushes.Black, new RectangleF(cell.X + 2, cell.Y, cell.Width - 4, cell.Height), format);
                x += cell.Width;
            }
            y += line;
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
                // Unlike DevExpress's data-aware export, which also writes group rows and summary
                // footers and raises CustomizeCell for header and footer cells, this stub writes
                // one flat line per row handle and raises CustomizeCell only for the data area.
                for (int h = 0; h < view.RowCount; h++)
                    for (int c = 0; c < columns.Count; c++)
                    {
                        var cell = sheet.Cell(header + 1 + h, c + 1);
                        var value = view.GetRowCellValue(h, columns[c]);
                        var text = view.GetRowCellDisplayText(h, columns[c]);
                        XlsxWriter.SetValue(cell, value is string || value is DBNull || value == null ? text : value is DateTime || IsNumber(value) ? value : (object)text);
                        // Only an "F" format keeps its digit count here ("F3" becomes "0.000", a
                        // bare "F" becomes "0.00"); every other numeric format string becomes
                        // "#,##0.00", while DevExpress translates the column's format string into
                        // an equivalent Excel format.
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
