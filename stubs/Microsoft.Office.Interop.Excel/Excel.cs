// Stand-in for the Excel program reached through Microsoft.Office.Interop.Excel (COM automation),
// which cannot run here. It keeps workbooks, sheets and cell values in memory; Open reads an
// Excel XML (SpreadsheetML) file's cells, SaveAs writes the cells as SpreadsheetML where the code
// saves. Nothing is shown on screen: Visible, window states and zoom are only kept.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlWindowState { xlMaximized = -4137, xlMinimized = -4140, xlNormal = -4143 }

    public enum XlRangeAutoFormat { xlRangeAutoFormatNone = -4142, xlRangeAutoFormatSimple = -4154 }

    public class Application
    {
        private readonly Workbooks workbooks;
        private readonly Window window = new Window();

        public Application() { workbooks = new Workbooks(this); }

        public Workbooks Workbooks { get { return workbooks; } }
        public bool Visible { get; set; }
        public bool UserControl { get; set; }
        public bool DisplayAlerts { get; set; } = true;
        public XlWindowState WindowState { get; set; } = XlWindowState.xlNormal;
        public Window ActiveWindow { get { return workbooks.Count > 0 ? ActiveWorkbook.Windows[1] : window; } }
        public Workbook ActiveWorkbook { get { return workbooks.Count > 0 ? workbooks[workbooks.Count] : null; } }
        public object ActiveSheet { get { return ActiveWorkbook?.ActiveSheet; } }
        public Range Cells { get { return ((Worksheet)ActiveSheet).Cells; } }
        public void Quit() { workbooks.Close(); }
    }

    public class ApplicationClass : Application
    {
        public Application Application { get { return this; } }
    }

    public class Workbooks : System.Collections.IEnumerable
    {
        private readonly List<Workbook> list = new List<Workbook>();
        private readonly Application owner;

        internal Workbooks(Application owner) { this.owner = owner; }

        public int Count { get { return list.Count; } }
        public Workbook this[int index] { get { return list[index - 1]; } }

        /// <summary>
        /// Template is ignored and the new book always gets one sheet, Sheet1; Excel would use the
        /// template, or its own setting for the number of sheets.
        /// </summary>
        public Workbook Add(object Template = null)
        {
            Workbook book = new Workbook(owner, null);
            book.Worksheets.Add("Sheet1");
            list.Add(book);
            return book;
        }

        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null,
            object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null,
            object Origin = null, object Delimiter = null, object Editable = null, object Notify = null,
            object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            // A missing file throws FileNotFoundException here, while Excel through COM reports it
            // as a COMException.
            if (!File.Exists(Filename)) throw new FileNotFoundException("Excel cannot find the file.", Filename);
            Workbook book = new Workbook(owner, Path.GetFullPath(Filename));
            book.Read(Filename);
            list.Add(book);
            return book;
        }

        public void Close() { list.Clear(); }

        public System.Collections.IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public class _Workbook
    {
        internal readonly List<Worksheet> sheets = new List<Worksheet>();
        private readonly Windows windows = new Windows();
        internal int active = 0;

        public Application Application { get; internal set; }
        public string FullName { get; internal set; }
        public Sheets Worksheets { get { return new Sheets(this); } }
        public Sheets Sheets { get { return new Sheets(this); } }
        public object ActiveSheet { get { return sheets.Count > 0 ? sheets[active] : null; } }
        public Windows Windows { get { return windows; } }
        public bool Saved { get; set; }

        /// <summary>
        /// FileFormat, Password and the other arguments are ignored: the book is always written as
        /// SpreadsheetML XML, whatever format Excel would use.
        /// </summary>
        public void SaveAs(object Filename, object FileFormat = null, object Password = null, object WriteResPassword = null,
            object ReadOnlyRecommended = null, object CreateBackup = null, object AccessMode = null, object ConflictResolution = null,
            object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null, object Local = null)
        {
            FullName = Path.GetFullPath(Filename.ToString());
            Save();
        }

        public void Save()
        {
            XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
            XElement root = new XElement(ss + "Workbook", new XAttribute("xmlns", ss.NamespaceName),
                new XAttribute(XNamespace.Xmlns + "ss", ss.NamespaceName));
            foreach (Worksheet sheet in sheets)
            {
                XElement table = new XElement(ss + "Table");
                foreach (var row in sheet.cells.GroupBy(c => c.Key.Item1).OrderBy(g => g.Key))
                {
                    XElement r = new XElement(ss + "Row", new XAttribute(ss + "Index", row.Key));
                    foreach (var cell in row.OrderBy(c => c.Key.Item2))
                    {
                        bool number = cell.Value is int || cell.Value is long || cell.Value is double || cell.Value is decimal || cell.Value is float;
                        r.Add(new XElement(ss + "Cell", new XAttribute(ss + "Index", cell.Key.Item2),
                            new XElement(ss + "Data", new XAttribute(ss + "Type", number ? "Number" : "String"),
                                Convert.ToString(cell.Value, System.Globalization.CultureInfo.InvariantCulture))));
                    }
                    table.Add(r);
                }
                root.Add(new XElement(ss + "Worksheet", new XAttribute(ss + "Name", sheet.Name), table));
            }
            new XDocument(new XDeclaration("1.0", null, null), new XProcessingInstruction("mso-application", "progid=\"Excel.Sheet\""), root).Save(FullName);
            Saved = true;
        }

        /// <summary>
        /// Does nothing: the book stays in Workbooks and SaveChanges is ignored, while Excel closes
        /// the book and removes it from the collection.
        /// </summary>
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null) { }

        internal void Read(string file)
        {
            XDocument doc;
            try { doc = XDocument.Load(file); }
            catch (System.Xml.XmlException) { sheets.Add(new Worksheet(this, "Sheet1")); return; }
            foreach (XElement ws in doc.Descendants().Where(e => e.Name.LocalName == "Worksheet"))
            {
                Worksheet sheet = new Worksheet(this, (string)ws.Attributes().FirstOrDefault(a => a.Name.LocalName == "Name") ?? "Sheet" + (sheets.Count + 1));
                int r = 0;
                foreach (XElement row in ws.Descendants().Where(e => e.Name.LocalName == "Row"))
                {
                    r = Index(row, r + 1);
                    int c = 0;
                    foreach (XElement cell in row.Elements().Where(e => e.Name.LocalName == "Cell"))
                    {
                        c = Index(cell, c + 1);
                        XElement data = cell.Elements().FirstOrDefault(e => e.Name.LocalName == "Data");
                        // Every value read is kept as a string, even in Number cells, while
                        // Excel's Value2 gives a double for a number.
                        if (data != null) sheet.cells[Tuple.Create(r, c)] = data.Value;
                    }
                }
                sheets.Add(sheet);
            }
            if (sheets.Count == 0) sheets.Add(new Worksheet(this, "Sheet1"));
        }

        private static int Index(XElement e, int next)
        {
            XAttribute a = e.Attributes().FirstOrDefault(x => x.Name.LocalName == "Index");
            return a == null ? next : int.Parse(a.Value);
        }
    }

    public class Workbook : _Workbook
    {
        internal Workbook(Application app, string fullName) { Application = app; FullName = fullName; }
    }

    public class Sheets : System.Collections.IEnumerable
    {
        private readonly _Workbook book;
        internal Sheets(_Workbook book) { this.book = book; }
        public int Count { get { return book.sheets.Count; } }
        public object this[object index]
        {
            get { return index is string ? book.sheets.First(s => s.Name == (string)index) : book.sheets[Convert.ToInt32(index) - 1]; }
        }
        /// <summary>
        /// Before, After, Count and Type are ignored, and one sheet is appended at the end and made
        /// active; by default Excel inserts it before the active sheet.
        /// </summary>
        public object Add(object Before = null, object After = null, object Count = null, object Type = null)
        {
            return Add("Sheet" + (book.sheets.Count + 1));
        }
        internal Worksheet Add(string name)
        {
            Worksheet sheet = new Worksheet(book, name);
            book.sheets.Add(sheet);
            book.active = book.sheets.Count - 1;
            return sheet;
        }
        public System.Collections.IEnumerator GetEnumerator() { return book.sheets.GetEnumerator(); }
    }

    public class _Worksheet
    {
        internal readonly Dictionary<Tuple<int, int>, object> cells = new Dictionary<Tuple<int, int>, object>();
        internal _Workbook book;
        private readonly Shapes shapes = new Shapes();

        public string Name { get; set; }
        public Range Cells { get { return new Range((Worksheet)this, 1, 1); } }
        public Shapes Shapes { get { return shapes; } }
        public void Activate() { book.active = book.sheets.IndexOf((Worksheet)this); }
    }

    public class Worksheet : _Worksheet
    {
        internal Worksheet(_Workbook book, string name) { this.book = book; Name = name; }
    }

    public class Range
    {
        private readonly Worksheet sheet;
        private readonly int row, column;

        internal Range(Worksheet sheet, int row, int column) { this.sheet = sheet; this.row = row; this.column = column; }

        public object this[object RowIndex, object ColumnIndex]
        {
            get { return new Range(sheet, row + Convert.ToInt32(RowIndex) - 1, column + Convert.ToInt32(ColumnIndex) - 1); }
            set { new Range(sheet, row + Convert.ToInt32(RowIndex) - 1, column + Convert.ToInt32(ColumnIndex) - 1).Value2 = value; }
        }

        public object Value2
        {
            get { object v; return sheet.cells.TryGetValue(Tuple.Create(row, column), out v) ? v : null; }
            set
            {
                object v = value is Range ? ((Range)value).Value2 : value;
                if (v == null || v is DBNull) sheet.cells.Remove(Tuple.Create(row, column));
                else sheet.cells[Tuple.Create(row, column)] = v;
            }
        }

        public object Value { get { return Value2; } set { Value2 = value; } }
        public string Text { get { return Convert.ToString(Value2); } }
        public Range Rows { get { return this; } }
        public Range Columns { get { return this; } }
        public Worksheet Worksheet { get { return sheet; } }
        /// <summary>
        /// Changes nothing here, while Excel resizes the rows or columns to fit their content.
        /// </summary>
        public object AutoFit() { return true; }
    }

    public class Shape
    {
        public string FileName { get; internal set; }
        public float Left, Top, Width, Height;
    }

    public class Shapes : System.Collections.IEnumerable
    {
        private readonly List<Shape> list = new List<Shape>();
        public int Count { get { return list.Count; } }

        public Shape AddPicture(string Filename, Microsoft.Office.Core.MsoTriState LinkToFile, Microsoft.Office.Core.MsoTriState SaveWithDocument,
            float Left, float Top, float Width, float Height)
        {
            if (!File.Exists(Filename)) throw new FileNotFoundException("The picture cannot be found.", Filename);
            Shape shape = new Shape { FileName = Filename, Left = Left, Top = Top, Width = Width, Height = Height };
            list.Add(shape);
            return shape;
        }

        public System.Collections.IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public class Window
    {
        public XlWindowState WindowState { get; set; } = XlWindowState.xlNormal;
        public object Zoom { get; set; } = 100;
    }

    public class Windows
    {
        private readonly Window window = new Window();
        public int Count { get { return 1; } }
        public Window this[object index] { get { return window; } }
    }
}

namespace Microsoft.Office.Core
{
    public enum MsoTriState { msoTrue = -1, msoFalse = 0, msoCTrue = 1, msoTriStateToggle = -3, msoTriStateMixed = -2 }
}
