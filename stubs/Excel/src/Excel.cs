// Stands in for Microsoft.Office.Interop.Excel (Excel over COM): the members the Konsolidierung
// export (001) calls, doing the work on the xlsx files with ClosedXML. There is no Excel process:
// the application has no window (Hwnd 0) and Quit has nothing to end.
using System;
using System.Collections.Generic;
using System.Linq;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlSaveAsAccessMode { xlNoChange = 1, xlShared = 2, xlExclusive = 3 }

    public class ApplicationClass
    {
        public ApplicationClass() { Workbooks = new Workbooks(); }

        public Workbooks Workbooks { get; }

        public ApplicationClass Application => this;

        public int Hwnd => 0;

        public void Quit() => Workbooks.Close();
    }

    public class Workbooks
    {
        readonly List<Workbook> _offen = new List<Workbook>();

        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password, object WriteResPassword, object IgnoreReadOnlyRecommended,
            object Origin, object Delimiter, object Editable, object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            var wb = new Workbook(new XLWorkbook(Filename));
            _offen.Add(wb);
            return wb;
        }

        /// <summary>A new workbook with one empty sheet, as Excel makes it.</summary>
        public Workbook Add(object Template)
        {
            var xl = new XLWorkbook();
            xl.AddWorksheet("Tabelle1");
            var wb = new Workbook(xl);
            _offen.Add(wb);
            return wb;
        }

        public void Close()
        {
            foreach (Workbook wb in _offen.ToList())
                wb.Close(null, null, null);
            _offen.Clear();
        }
    }

    public class Workbook
    {
        internal XLWorkbook Xl;

        internal Workbook(XLWorkbook xl)
        {
            Xl = xl;
            Sheets = new Sheets(this);
        }

        public Sheets Sheets { get; }

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended, object CreateBackup,
            XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            Xl.SaveAs((string)Filename);
        }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            Xl?.Dispose();
            Xl = null;
        }
    }

    /// <summary>The sheets of a workbook: by name or by 1-based position.</summary>
    public class Sheets
    {
        readonly Workbook _workbook;

        internal Sheets(Workbook workbook) { _workbook = workbook; }

        public int Count => _workbook.Xl.Worksheets.Count;

        public object this[object Index] =>
            new Worksheet(_workbook, Index is string name ? _workbook.Xl.Worksheet(name) : _workbook.Xl.Worksheet(Convert.ToInt32(Index)));
    }

    public class Worksheet
    {
        readonly Workbook _workbook;
        readonly IXLWorksheet _sheet;

        internal Worksheet(Workbook workbook, IXLWorksheet sheet)
        {
            _workbook = workbook;
            _sheet = sheet;
        }

        /// <summary>Copies the sheet before or after a sheet of the same or another workbook.</summary>
        public void Copy(object Before, object After)
        {
            Worksheet ziel = (Worksheet)(After is Worksheet ? After : Before);
            int position = ziel._sheet.Position + (After is Worksheet ? 1 : 0);
            _sheet.CopyTo(ziel._workbook.Xl, _sheet.Name, position);
        }

        public void Delete() => _sheet.Delete();

        public void Activate() => _sheet.SetTabActive();
    }
}
