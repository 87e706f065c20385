// Stand-in for Microsoft Excel (COM automation): application, workbooks and sheets held in memory (no COM).
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        private bool visible;
        private XlWindowState windowState = XlWindowState.xlNormal;

        public Application() { Workbooks = new Workbooks(this); }

        public Workbooks Workbooks { get; }
        /// <summary>The workbook last added, opened or activated.</summary>
        public Workbook ActiveWorkbook { get; internal set; }
        public string Version => "16.0";

        public bool Visible
        {
            get => visible;
            set { visible = value; if (value) Show(); }
        }

        public XlWindowState WindowState
        {
            get => windowState;
            set { windowState = value; if (visible) Show(); }
        }

        /// <summary>
        /// Stands for Excel's window: each workbook shown and not saved by the program is written to
        /// an .xlsx in the temp folder ("Excel" subfolder) for the user to open.
        /// </summary>
        private void Show()
        {
            foreach (Workbook wb in Workbooks.List)
                if (!wb.Saved)
                {
                    string dir = Path.Combine(Path.GetTempPath(), "Excel");
                    Directory.CreateDirectory(dir);
                    string path = Path.Combine(dir, Path.GetFileNameWithoutExtension(wb.Name) + ".xlsx");
                    // A workbook opened from that very file is not written over it.
                    if (path == wb.FullName) path = Path.Combine(dir, Path.GetFileNameWithoutExtension(wb.Name) + " (1).xlsx");
                    ExcelFile.Write(wb, path);
                }
        }

        /// <summary>Whether closing asks about unsaved workbooks; no one is asked here either way.</summary>
        public bool DisplayAlerts { get; set; } = true;

        /// <summary>Ends the application: its workbooks close unsaved and unshown.</summary>
        public void Quit()
        {
            foreach (Workbook wb in Workbooks.List.ToArray()) wb.Close(false);
        }

        internal static bool Given(object o) => o != null && !(o is Missing);
    }

    public class Workbooks
    {
        private static int created;
        private readonly Application app;
        internal readonly List<Workbook> List = new List<Workbook>();

        internal Workbooks(Application app) { this.app = app; }

        public int Count => List.Count;

        public Workbook this[object Index] =>
            Index is string s ? List.Find(w => w.Name == s) : List[Convert.ToInt32(Index) - 1];

        /// <summary>A new workbook with one sheet; it becomes the active workbook.</summary>
        public Workbook Add(object Template = null)
        {
            Workbook wb = new Workbook(app, "Book" + ++created);
            wb.Sheets.Add();
            return Append(wb);
        }

        /// <summary>Reads an .xlsx, or the tables of an HTML file, at once; it becomes the active workbook.</summary>
        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null,
            object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null,
            object Origin = null, object Delimiter = null, object Editable = null, object Notify = null,
            object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            Workbook wb = new Workbook(app, Path.GetFileName(Filename)) { FullName = Path.GetFullPath(Filename) };
            ExcelFile.Read(wb, Filename);
            if (wb.Sheets.Count == 0) wb.Sheets.Add().Name = ExcelFile.SheetName(Path.GetFileNameWithoutExtension(Filename));
            wb.ActiveSheet = wb.Sheets[1];
            return Append(wb);
        }

        private Workbook Append(Workbook wb)
        {
            List.Add(wb);
            app.ActiveWorkbook = wb;
            return wb;
        }
    }

    public class Workbook
    {
        private int sheetsCreated;
        private string fullName;

        internal Workbook(Application app, string name)
        {
            Application = app;
            Name = name;
            Sheets = new Sheets(this);
        }

        public Application Application { get; }
        public string Name { get; private set; }
        /// <summary>The file last read or written, or the name while there is none.</summary>
        public string FullName { get => fullName ?? Name; internal set => fullName = value; }
        /// <summary>True once the program saved the workbook with SaveAs.</summary>
        public bool Saved { get; set; }
        public string Title { get; set; }
        public string Subject { get; set; }
        public string Author { get; set; }
        public string Comments { get; set; }
        public Sheets Sheets { get; }
        public Sheets Worksheets => Sheets;
        public Worksheet ActiveSheet { get; internal set; }

        internal string NewSheetName() => "Sheet" + ++sheetsCreated;

        public void Activate() { Application.ActiveWorkbook = this; }

        public void SaveAs(object Filename = null, object FileFormat = null, object Password = null,
            object WriteResPassword = null, object ReadOnlyRecommended = null, object CreateBackup = null,
            XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange, object ConflictResolution = null,
            object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null, object Local = null)
        {
            string path = Path.GetFullPath((string)Filename);
            ExcelFile.Write(this, path);
            FullName = path;
            Name = Path.GetFileName(path);
            Saved = true;
        }

        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            if (Application.Given(SaveChanges) && Convert.ToBoolean(SaveChanges))
                SaveAs(Application.Given(Filename) ? Filename : FullName);
            List<Workbook> list = Application.Workbooks.List;
            list.Remove(this);
            if (Application.ActiveWorkbook == this)
                Application.ActiveWorkbook = list.Count > 0 ? list[list.Count - 1] : null;
        }
    }

    public class Sheets
    {
        private readonly Workbook wb;
        internal readonly List<Worksheet> List = new List<Worksheet>();

        internal Sheets(Workbook wb) { this.wb = wb; }

        public int Count => List.Count;

        public Worksheet this[object Index]
        {
            get
            {
                if (Index is string s)
                    return List.Find(w => w.Name == s) ?? throw new ArgumentException("No sheet named " + s);
                return List[Convert.ToInt32(Index) - 1];
            }
        }

        /// <summary>
        /// Adds a sheet before Before, after After, or else before the active sheet; the new sheet
        /// becomes the active sheet.
        /// </summary>
        public Worksheet Add(object Before = null, object After = null, object Count = null, object Type = null)
        {
            Worksheet ws = new Worksheet(wb, wb.NewSheetName());
            Insert(ws, Before, After);
            return ws;
        }

        internal void Insert(Worksheet ws, object Before, object After)
        {
            int at = Before is Worksheet b ? List.IndexOf(b)
                : After is Worksheet a ? List.IndexOf(a) + 1
                : wb.ActiveSheet != null ? List.IndexOf(wb.ActiveSheet) : List.Count;
            List.Insert(Math.Max(at, 0), ws);
            wb.ActiveSheet = ws;
        }
    }
}
