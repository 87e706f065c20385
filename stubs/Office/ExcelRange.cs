// Stand-in for Microsoft Excel (COM automation): a range of cells of a worksheet held in memory.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Excel
{
    public class Range
    {
        internal readonly Worksheet Sheet;
        internal readonly int R1, C1, R2, C2;
        /// <summary>'A' cells, 'R' its rows, 'C' its columns (what Count and the indexer count).</summary>
        private readonly char kind;

        internal Range(Worksheet sheet, int r1, int c1, int r2, int c2, char kind)
        {
            Sheet = sheet; R1 = r1; C1 = c1; R2 = r2; C2 = c2; this.kind = kind;
        }

        public int Count => kind == 'R' ? R2 - R1 + 1 : kind == 'C' ? C2 - C1 + 1 : (R2 - R1 + 1) * (C2 - C1 + 1);
        public Range Rows => new Range(Sheet, R1, C1, R2, C2, 'R');
        public Range Columns => new Range(Sheet, R1, C1, R2, C2, 'C');

        /// <summary>
        /// An address ("B2", "A1:K1", "1:1", "A:A") relative to this range's first cell, or a cell
        /// by row and column counted from it (a row of Rows, a column of Columns when one index is given).
        /// </summary>
        public dynamic this[object RowIndex, object ColumnIndex = null]
        {
            get
            {
                if (RowIndex is string address) return At(address);
                int i = Convert.ToInt32(RowIndex);
                if (!Application.Given(ColumnIndex))
                {
                    if (kind == 'R') return new Range(Sheet, R1 + i - 1, C1, R1 + i - 1, C2, 'A');
                    if (kind == 'C') return new Range(Sheet, R1, C1 + i - 1, R2, C1 + i - 1, 'A');
                    int width = C2 - C1 + 1;
                    return Cell(R1 + (i - 1) / width, C1 + (i - 1) % width);
                }
                return Cell(R1 + i - 1, C1 + Convert.ToInt32(ColumnIndex) - 1);
            }
        }

        private Range Cell(int r, int c) => new Range(Sheet, r, c, r, c, 'A');

        internal Range At(string address)
        {
            string[] parts = address.Replace("$", "").ToUpperInvariant().Split(':');
            var a = Parse(parts[0], true);
            var b = Parse(parts.Length > 1 ? parts[1] : parts[0], false);
            return new Range(Sheet, R1 + a.Item1 - 1, C1 + a.Item2 - 1, R1 + b.Item1 - 1, C1 + b.Item2 - 1, 'A');
        }

        /// <summary>"B2" → (2, 2); a bare row or column stands for the whole row or column.</summary>
        private static (int, int) Parse(string s, bool first)
        {
            Match m = Regex.Match(s, "^([A-Z]*)([0-9]*)$");
            // A malformed address throws ArgumentException in this stub, unlike Excel, which
            // reports a bad range through a COMException.
            if (!m.Success || s.Length == 0) throw new ArgumentException("Bad cell address: " + s);
            int col = 0;
            foreach (char ch in m.Groups[1].Value) col = col * 26 + ch - 'A' + 1;
            int row = m.Groups[2].Value.Length > 0 ? int.Parse(m.Groups[2].Value) : 0;
            if (col == 0) col = first ? 1 : Worksheet.MaxColumns;
            if (row == 0) row = first ? 1 : Worksheet.MaxRows;
            return (row, col);
        }

        private bool Bounded => (long)(R2 - R1 + 1) * (C2 - C1 + 1) <= 100000;

        private void ForEachCell(Action<int, int> action)
        {
            if (!Bounded)
            {
                foreach (var key in Sheet.CellData.Keys.Where(k => k.Item1 >= R1 && k.Item1 <= R2 && k.Item2 >= C1 && k.Item2 <= C2).ToList())
                    action(key.Item1, key.Item2);
                return;
            }
            for (int r = R1; r <= R2; r++)
                for (int c = C1; c <= C2; c++) action(r, c);
        }

        #region Values
        /// <summary>The first cell's value: a string, a double or a bool, null when empty.</summary>
        public dynamic Value2
        {
            // Only the first cell is read, even for a range of many cells, unlike Excel, which
            // returns a two-dimensional array of values for such a range.
            get => Sheet.GetCell(R1, C1, false)?.Value;
            set
            {
                object v = value;
                if (v is float f) v = (double)(decimal)f;
                else if (v is int || v is long || v is short || v is decimal || v is byte) v = Convert.ToDouble(v, CultureInfo.InvariantCulture);
                if (v is string s && s.Length == 0) v = null;
                ForEachCell((r, c) => Sheet.GetCell(r, c, true).Value = v);
            }
        }

        public dynamic Value { get => Value2; set => Value2 = value; }

        /// <summary>The first cell as shown: numbers in the current culture, "" when empty.</summary>
        public string Text
        {
            get
            {
                object v = Value2;
                // The number format is ignored here, unlike Excel, whose Text shows the value in
                // the cell's NumberFormat.
                if (v is double d) return d.ToString(CultureInfo.CurrentCulture);
                if (v is bool b) return b ? "TRUE" : "FALSE";
                return v == null ? "" : v.ToString();
            }
        }

        public bool Replace(object What, object Replacement, object LookAt = null, object SearchOrder = null,
            object MatchCase = null, object MatchByte = null, object SearchFormat = null, object ReplaceFormat = null)
        {
            // LookAt, MatchCase and the format arguments are ignored, and matching is
            // case-sensitive within each string value, unlike Excel, where MatchCase false matches
            // any case.
            ForEachCell((r, c) =>
            {
                Worksheet.Cell cell = Sheet.GetCell(r, c, false);
                if (cell?.Value is string s) cell.Value = s.Replace((string)What, (string)Replacement);
            });
            return true;
        }
        #endregion

        #region Notes
        /// <summary>Sets the first cell's note when Text is given; returns the note.</summary>
        public string NoteText(object Text = null, object Start = null, object Length = null)
        {
            // Start and Length are ignored, unlike Excel, which uses them to read or write part of
            // the note.
            if (Application.Given(Text)) Sheet.GetCell(R1, C1, true).Note = (string)Text;
            return Sheet.GetCell(R1, C1, false)?.Note ?? "";
        }

        public void ClearNotes()
        {
            ForEachCell((r, c) => { Worksheet.Cell cell = Sheet.GetCell(r, c, false); if (cell != null) cell.Note = null; });
        }
        #endregion

        #region Formats
        internal object GetFormat(string key) => Sheet.FormatOf(R1, C1).TryGetValue(key, out object v) ? v : null;

        internal void SetFormat(string key, object value, int r1, int c1, int r2, int c2)
        {
            Sheet.Rules.Add(new Worksheet.Rule { R1 = r1, C1 = c1, R2 = r2, C2 = c2, Key = key, Value = value });
        }

        internal void SetFormat(string key, object value) => SetFormat(key, value, R1, C1, R2, C2);

        public Font Font => new ExcelFont(this);
        public Interior Interior => new ExcelInterior(this);
        public Borders Borders => new ExcelBorders(this);
        public Validation Validation => new Validation(this);

        public object NumberFormat { get => GetFormat("NumberFormat") ?? "General"; set => SetFormat("NumberFormat", value); }
        public object HorizontalAlignment { get => GetFormat("HAlign"); set => SetFormat("HAlign", Convert.ToInt32(value)); }
        public object VerticalAlignment { get => GetFormat("VAlign"); set => SetFormat("VAlign", Convert.ToInt32(value)); }
        public object WrapText { get => GetFormat("WrapText") ?? false; set => SetFormat("WrapText", Convert.ToBoolean(value)); }
        public object ShrinkToFit { get => GetFormat("ShrinkToFit") ?? false; set => SetFormat("ShrinkToFit", Convert.ToBoolean(value)); }
        public object Orientation { get => GetFormat("Orientation"); set => SetFormat("Orientation", Convert.ToInt32(value)); }

        public object ColumnWidth
        {
            get => Sheet.ColumnWidths.TryGetValue(C1, out double w) ? w : 8.43;
            set { for (int c = C1; c <= Math.Min(C2, Worksheet.MaxColumns); c++) Sheet.ColumnWidths[c] = Convert.ToDouble(value); }
        }

        public object RowHeight
        {
            get => Sheet.RowHeights.TryGetValue(R1, out double h) ? h : 15.0;
            // Ranges of 100000 rows or more are left unchanged in this stub, unlike Excel, which
            // sets their height.
            set { if (R2 - R1 < 100000) for (int r = R1; r <= R2; r++) Sheet.RowHeights[r] = Convert.ToDouble(value); }
        }

        /// <summary>Columns get the width of their longest text, rows lose any set height.</summary>
        public void AutoFit()
        {
            if (kind == 'R')
            {
                foreach (int r in Sheet.RowHeights.Keys.Where(r => r >= R1 && r <= R2).ToList()) Sheet.RowHeights.Remove(r);
                return;
            }
            // Width is the character count of the longest line plus two, capped at 255, unlike
            // Excel, which measures the rendered text in its font.
            foreach (var group in Sheet.CellData.Where(p => p.Key.Item2 >= C1 && p.Key.Item2 <= C2 && p.Key.Item1 >= R1 && p.Key.Item1 <= R2 && p.Value.Value != null)
                                              .GroupBy(p => p.Key.Item2))
            {
                int longest = group.Max(p => new Range(Sheet, p.Key.Item1, p.Key.Item2, p.Key.Item1, p.Key.Item2, 'A').Text
                                                   .Split('\n').Max(line => line.Length));
                Sheet.ColumnWidths[group.Key] = Math.Min(255, longest + 2);
            }
        }

        public object Merge(object Across = null)
        {
            // Across is ignored and the whole block is merged as one, unlike Excel, which merges
            // each row separately when Across is true.
            Sheet.Merges.Add((R1, C1, R2, C2));
            return null;
        }

        /// <summary>A border round the range's outside edges.</summary>
        public object BorderAround2(object LineStyle = null, XlBorderWeight Weight = XlBorderWeight.xlThin,
            XlColorIndex ColorIndex = XlColorIndex.xlColorIndexAutomatic, object Color = null, object ThemeColor = null)
        {
            // LineStyle, ColorIndex, Color and ThemeColor are ignored, and only the weight is
            // stored, unlike Excel, which applies them.
            SetFormat("BorderTop", (int)Weight, R1, C1, R1, C2);
            SetFormat("BorderBottom", (int)Weight, R2, C1, R2, C2);
            SetFormat("BorderLeft", (int)Weight, R1, C1, R2, C1);
            SetFormat("BorderRight", (int)Weight, R1, C2, R2, C2);
            return null;
        }

        /// <summary>
        /// Only the sheet is activated and no selection is recorded, unlike Excel, which also makes
        /// this range the selection.
        /// </summary>
        public object Select() { Sheet.Activate(); return null; }
        #endregion
    }

    public class ExcelFont : Font
    {
        private readonly Range range;
        internal ExcelFont(Range range) { this.range = range; }
        public object Bold { get => range.GetFormat("Bold") ?? false; set => range.SetFormat("Bold", Convert.ToBoolean(value)); }
        public object Italic { get => range.GetFormat("Italic") ?? false; set => range.SetFormat("Italic", Convert.ToBoolean(value)); }
        public object Size { get => range.GetFormat("Size") ?? 11.0; set => range.SetFormat("Size", Convert.ToDouble(value)); }
    }

    public class ExcelInterior : Interior
    {
        private readonly Range range;
        internal ExcelInterior(Range range) { this.range = range; }
        /// <summary>An OLE colour (0x00BBGGRR), as ColorTranslator.ToOle gives it.</summary>
        public object Color { get => range.GetFormat("Fill"); set => range.SetFormat("Fill", Convert.ToInt32(value)); }
    }

    public class ExcelBorders : Borders
    {
        private readonly Range range;
        internal ExcelBorders(Range range) { this.range = range; }
        public object LineStyle { get => range.GetFormat("LineStyle"); set => range.SetFormat("LineStyle", Convert.ToInt32(value)); }
        /// <summary>Every edge of every cell of the range.</summary>
        public object Weight { get => range.GetFormat("Border"); set => range.SetFormat("Border", Convert.ToInt32(value)); }
        /// <summary>
        /// Enumeration yields nothing in this stub, unlike Excel, whose Borders enumerates its
        /// Border objects.
        /// </summary>
        public IEnumerator GetEnumerator() { yield break; }
    }
}
