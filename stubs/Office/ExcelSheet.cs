// Stand-in for Microsoft Excel (COM automation): a worksheet's cells, formats, notes and lists held in memory.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public class Worksheet
    {
        internal const int MaxRows = 1048576, MaxColumns = 16384;

        internal class Cell
        {
            public object Value;
            public string Note;
        }

        /// <summary>A format set on an area; the last one set on a cell wins.</summary>
        internal class Rule
        {
            public int R1, C1, R2, C2;
            public string Key;
            public object Value;
            public bool Contains(int r, int c) => r >= R1 && r <= R2 && c >= C1 && c <= C2;
        }

        internal class ListRule
        {
            public int R1, C1, R2, C2;
            public string List;
            public bool InCellDropdown = true, IgnoreBlank = true, ShowError = true;
        }

        internal Dictionary<(int, int), Cell> CellData = new Dictionary<(int, int), Cell>();
        internal List<Rule> Rules = new List<Rule>();
        internal List<ListRule> Lists = new List<ListRule>();
        internal List<(int, int, int, int)> Merges = new List<(int, int, int, int)>();
        internal Dictionary<int, double> ColumnWidths = new Dictionary<int, double>();
        internal Dictionary<int, double> RowHeights = new Dictionary<int, double>();
        private string name;

        internal Worksheet(Workbook wb, string name)
        {
            Parent = wb;
            this.name = name;
            PageSetup = new ExcelPageSetup();
        }

        public Workbook Parent { get; private set; }

        /// <summary>
        /// Excel refuses an empty name; here an empty one keeps the old name. A name of over 31
        /// characters, or with one of []:*?/\, is refused as Excel refuses it.
        /// </summary>
        public string Name
        {
            get => name;
            set
            {
                if (value != null && (value.Length > 31 || value.IndexOfAny("[]:*?/\\".ToCharArray()) >= 0))
                    throw new System.Runtime.InteropServices.COMException("The name '" + value + "' is not valid for a sheet.");
                if (!string.IsNullOrEmpty(value)) name = value;
            }
        }

        public PageSetup PageSetup { get; private set; }

        public Range Range => new Range(this, 1, 1, MaxRows, MaxColumns, 'A');
        public Range Cells => Range;
        public Range Rows => new Range(this, 1, 1, MaxRows, MaxColumns, 'R');
        public Range Columns => new Range(this, 1, 1, MaxRows, MaxColumns, 'C');
        public Range this[object Cell1, object Cell2] => get_Range(Cell1, Cell2);

        public Range get_Range(object Cell1, object Cell2 = null)
        {
            Range a = Cell1 as Range ?? Range.At((string)Cell1);
            if (!Application.Given(Cell2)) return a;
            Range b = Cell2 as Range ?? Range.At((string)Cell2);
            return new Range(this, Math.Min(a.R1, b.R1), Math.Min(a.C1, b.C1), Math.Max(a.R2, b.R2), Math.Max(a.C2, b.C2), 'A');
        }

        /// <summary>From the first to the last cell that holds a value or a note (A1 when none does).</summary>
        public Range UsedRange
        {
            get
            {
                // Excel also counts formatted cells in UsedRange; this stub ignores the formats
                // held in Rules.
                var used = CellData.Where(p => p.Value.Value != null || p.Value.Note != null).Select(p => p.Key).ToList();
                if (used.Count == 0) return new Range(this, 1, 1, 1, 1, 'A');
                return new Range(this, used.Min(k => k.Item1), used.Min(k => k.Item2), used.Max(k => k.Item1), used.Max(k => k.Item2), 'A');
            }
        }

        internal Cell GetCell(int r, int c, bool create)
        {
            if (!CellData.TryGetValue((r, c), out Cell cell) && create) CellData[(r, c)] = cell = new Cell();
            return cell;
        }

        /// <summary>The formats that hold for one cell, each key with its last value.</summary>
        internal Dictionary<string, object> FormatOf(int r, int c)
        {
            var f = new Dictionary<string, object>();
            foreach (Rule rule in Rules)
                if (rule.Contains(r, c)) f[rule.Key] = rule.Value;
            return f;
        }

        public void Activate() { Parent.ActiveSheet = this; Parent.Activate(); }

        /// <summary>
        /// Excel extends the current selection when Replace is false; this stub ignores Replace and
        /// only activates the sheet.
        /// </summary>
        public void Select(object Replace = null) { Activate(); }

        /// <summary>
        /// Excel refuses to delete a workbook's only visible sheet; this stub removes it and leaves
        /// the workbook with no active sheet.
        /// </summary>
        public void Delete()
        {
            List<Worksheet> list = Parent.Sheets.List;
            int i = list.IndexOf(this);
            list.Remove(this);
            if (Parent.ActiveSheet == this)
                Parent.ActiveSheet = list.Count == 0 ? null : list[Math.Min(i, list.Count - 1)];
        }

        /// <summary>Copies the sheet before Before or after After, which may be in another workbook.</summary>
        public void Copy(object Before = null, object After = null)
        {
            // With neither Before nor After, Excel puts the copy into a new workbook; this stub
            // falls back to this sheet and inserts the copy into its own workbook.
            Worksheet target = (Before ?? After) as Worksheet ?? this;
            Worksheet copy = (Worksheet)MemberwiseClone();
            copy.Parent = target.Parent;
            copy.CellData = CellData.ToDictionary(p => p.Key, p => new Cell { Value = p.Value.Value, Note = p.Value.Note });
            copy.Rules = new List<Rule>(Rules);
            copy.Lists = new List<ListRule>(Lists);
            copy.Merges = new List<(int, int, int, int)>(Merges);
            copy.ColumnWidths = new Dictionary<int, double>(ColumnWidths);
            copy.RowHeights = new Dictionary<int, double>(RowHeights);
            copy.PageSetup = ((ExcelPageSetup)PageSetup).Clone();
            target.Parent.Sheets.Insert(copy, Before as Worksheet, Before == null ? After : null);
        }

        /// <summary>Saves the whole workbook, as Excel does for the .xlsx format.</summary>
        public void SaveAs(string Filename, object FileFormat = null, object Password = null, object WriteResPassword = null,
            object ReadOnlyRecommended = null, object CreateBackup = null, object AddToMru = null, object TextCodepage = null,
            object TextVisualLayout = null, object Local = null)
        {
            // Password and the other options are ignored here, whereas Excel applies them when
            // saving.
            Parent.SaveAs(Filename, FileFormat);
        }
    }

    public class ExcelPageSetup : PageSetup
    {
        public double BottomMargin { get; set; } = 54;
        public double LeftMargin { get; set; } = 50.4;
        public XlPaperSize PaperSize { get; set; } = XlPaperSize.xlPaperA4;
        public double RightMargin { get; set; } = 50.4;
        public double TopMargin { get; set; } = 54;
        internal ExcelPageSetup Clone() => (ExcelPageSetup)MemberwiseClone();
    }

    public class Validation
    {
        private readonly Range range;
        internal Validation(Range range) { this.range = range; }

        private Worksheet.ListRule Rule => range.Sheet.Lists.Find(l => l.R1 == range.R1 && l.C1 == range.C1 && l.R2 == range.R2 && l.C2 == range.C2);

        public void Delete() { range.Sheet.Lists.RemoveAll(l => l.R1 == range.R1 && l.C1 == range.C1 && l.R2 == range.R2 && l.C2 == range.C2); }

        /// <summary>Only lists (xlValidateList) are used: Formula1 holds the items, ';'-separated.</summary>
        public void Add(XlDVType Type, object AlertStyle = null, object Operator = null, object Formula1 = null, object Formula2 = null)
        {
            // Excel's Add fails on a range that already has validation; this stub deletes the old
            // list first. It ignores AlertStyle, Operator and Formula2, which Excel applies.
            Delete();
            range.Sheet.Lists.Add(new Worksheet.ListRule { R1 = range.R1, C1 = range.C1, R2 = range.R2, C2 = range.C2, List = (string)Formula1 });
        }

        public bool InCellDropdown { get => Rule.InCellDropdown; set => Rule.InCellDropdown = value; }
        public bool IgnoreBlank { get => Rule.IgnoreBlank; set => Rule.IgnoreBlank = value; }
        public bool ShowError { get => Rule.ShowError; set => Rule.ShowError = value; }
    }
}
