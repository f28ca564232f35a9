// Stand-in for Excel's COM interop (Excel is a host program that is not here): it keeps the
// cells it is given, sheet by sheet, and SaveAs writes them as a real .xlsx through ClosedXML.
// Only the members that the program calls.
using System.Collections.Generic;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlWBATemplate { xlWBATWorksheet = -4167 }
    public enum XlFileFormat { xlOpenXMLWorkbook = 51 }
    public enum XlSaveAsAccessMode { xlShared = 2 }
    public enum XlSaveConflictResolution { xlUserResolution = 1 }

    public class Application
    {
        public Workbooks Workbooks = new Workbooks();

        /// <summary>
        /// No Excel process runs behind the stand-in, so there is nothing to end.
        /// </summary>
        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        public Workbook Add(object template)
        {
            Workbook book = new Workbook();
            book.Worksheets.Add(null, null, null, null);
            return book;
        }
    }

    public class Workbook
    {
        public Sheets Worksheets = new Sheets();

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            using (XLWorkbook book = new XLWorkbook())
            {
                foreach (Worksheet sheet in Worksheets.list)
                {
                    IXLWorksheet target = book.Worksheets.Add(sheet.Name);
                    foreach (KeyValuePair<KeyValuePair<int, int>, object> cell in sheet.Cells.values)
                        target.Cell(cell.Key.Key, cell.Key.Value).Value = cell.Value.ToString();
                    if (sheet == Worksheets.active)
                        target.SetTabActive();
                }
                book.SaveAs(Filename.ToString());
            }
        }

        /// <summary>
        /// A closed workbook keeps no sheets.
        /// </summary>
        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            Worksheets = new Sheets();
        }
    }

    public class Sheets
    {
        internal List<Worksheet> list = new List<Worksheet>();
        internal Worksheet active;

        public object this[int index] { get { return list[index - 1]; } }

        /// <summary>
        /// Adds a new sheet before the given one, or at the end when none is given.
        /// </summary>
        public object Add(object Before, object After, object Count, object Type)
        {
            Worksheet sheet = new Worksheet(this);
            sheet.Name = "Sheet" + (list.Count + 1);
            int at = list.IndexOf(Before as Worksheet);
            list.Insert(at < 0 ? list.Count : at, sheet);
            if (active == null)
                active = sheet;
            return sheet;
        }
    }

    public class Worksheet
    {
        private Sheets owner;
        public string Name;
        public Range Cells = new Range();

        internal Worksheet(Sheets owner)
        {
            this.owner = owner;
        }

        public void Activate()
        {
            owner.active = this;
        }
    }

    public class Range
    {
        internal Dictionary<KeyValuePair<int, int>, object> values = new Dictionary<KeyValuePair<int, int>, object>();

        public object this[int row, int column]
        {
            get { return values[new KeyValuePair<int, int>(row, column)]; }
            set { values[new KeyValuePair<int, int>(row, column)] = value; }
        }
    }
}
