// Stand-in for Microsoft Excel (COM automation): reads .xlsx (Open XML SDK) and HTML tables (HtmlAgilityPack), writes .xlsx.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using X = DocumentFormat.OpenXml.Spreadsheet;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Moves workbooks between the in-memory sheet model and files. Read checks the first two
    /// bytes: a zip goes to ReadXlsx, which copies each sheet's cell values and notes, and anything
    /// else goes to ReadHtml, which turns body text and tables into rows of one sheet, merging
    /// spanned cells. Write deletes the target and builds a new package with one worksheet part per
    /// sheet. Every distinct cell format is gathered into a Styles table whose indexes the cells
    /// carry, so the stylesheet part is added only after all sheets are written. SheetName and
    /// ColumnName keep sheet names and A1 references valid on both paths.
    /// </summary>
    internal static class ExcelFile
    {
        /// <summary>A valid sheet name: no []:*?/\ and at most 31 characters.</summary>
        internal static string SheetName(string s)
        {
            foreach (char ch in "[]:*?/\\") s = s.Replace(ch, '_');
            return s.Length > 31 ? s.Substring(0, 31) : s.Length == 0 ? "Sheet1" : s;
        }

        internal static string ColumnName(int c)
        {
            string s = "";
            for (; c > 0; c = (c - 1) / 26) s = (char)('A' + (c - 1) % 26) + s;
            return s;
        }

        /// <summary>An .xlsx (a zip, "PK") or else an HTML page, whose tables and text become rows of one sheet; not .xls.</summary>
        internal static void Read(Workbook wb, string path)
        {
            byte[] head = new byte[2];
            using (FileStream f = File.OpenRead(path)) f.Read(head, 0, 2);
            // An .xls file raises NotSupportedException here, whereas Excel opens the 97-2003
            // format.
            if (head[0] == 0xD0 && head[1] == 0xCF) throw new NotSupportedException("The Excel 97-2003 format (.xls) is not read here: save the file as .xlsx.");
            if (head[0] == 'P' && head[1] == 'K') ReadXlsx(wb, path);
            else ReadHtml(wb, path);
        }

        private static void ReadXlsx(Workbook wb, string path)
        {
            using (SpreadsheetDocument doc = SpreadsheetDocument.Open(path, false))
            {
                WorkbookPart wbp = doc.WorkbookPart;
                var strings = wbp.SharedStringTablePart?.SharedStringTable.Elements<X.SharedStringItem>().Select(i => i.InnerText).ToList();
                foreach (X.Sheet sheet in wbp.Workbook.Sheets.Elements<X.Sheet>())
                {
                    Worksheet ws = wb.Sheets.Add(After: wb.Sheets.Count > 0 ? wb.Sheets[wb.Sheets.Count] : null);
                    ws.Name = sheet.Name;
                    var wsp = (WorksheetPart)wbp.GetPartById(sheet.Id);
                    // Only each cell's stored value is read, and notes below. Formulas, styles,
                    // merges, column widths and validation lists in the file are not loaded, while
                    // Excel keeps them when it opens a workbook.
                    foreach (X.Cell cell in wsp.Worksheet.Descendants<X.Cell>())
                    {
                        object v;
                        X.CellValues type = cell.DataType?.Value ?? X.CellValues.Number;
                        if (type == X.CellValues.InlineString) v = cell.InlineString?.InnerText;
                        else if (cell.CellValue == null) continue;
                        else if (type == X.CellValues.SharedString) v = strings[int.Parse(cell.CellValue.Text)];
                        else if (type == X.CellValues.Boolean) v = cell.CellValue.Text == "1";
                        else if (type == X.CellValues.Number) v = double.Parse(cell.CellValue.Text, CultureInfo.InvariantCulture);
                        else v = cell.CellValue.Text;
                        ws.Range[cell.CellReference.Value].Value2 = v;
                    }
                    foreach (X.Comment note in wsp.WorksheetCommentsPart?.Comments.CommentList.Elements<X.Comment>() ?? Enumerable.Empty<X.Comment>())
                        ws.Range[note.Reference.Value].NoteText(note.CommentText.InnerText);
                }
            }
        }

        private static readonly string[] Blocks = { "h1", "h2", "h3", "h4", "h5", "h6", "p", "li", "caption", "div", "ul", "ol", "center", "br" };

        private static void ReadHtml(Workbook wb, string path)
        {
            var html = new HtmlAgilityPack.HtmlDocument();
            html.Load(path);
            Worksheet ws = wb.Sheets.Add();
            ws.Name = SheetName(Path.GetFileNameWithoutExtension(path));
            int row = 1;
            var line = new StringBuilder();
            ReadNode(ws, html.DocumentNode.SelectSingleNode("//body") ?? html.DocumentNode, ref row, line);
            Flush(ws, ref row, line);
        }

        private static string TextOf(HtmlAgilityPack.HtmlNode node) => TextOf(node.InnerText);

        private static string TextOf(string html) => Regex.Replace(Decode(html), @"\s+", " ").Trim();

        /// <summary>HTML text as a browser reads it: entities decoded, "&amp;nbsp" without its semicolon too.</summary>
        internal static string Decode(string html) => HtmlAgilityPack.HtmlEntity.DeEntitize(Regex.Replace(html, "&nbsp(?!;)", "&nbsp;"));

        /// <summary>Text outside tables: each block (heading, paragraph, a line of inline text) becomes a row.</summary>
        private static void ReadNode(Worksheet ws, HtmlAgilityPack.HtmlNode node, ref int row, StringBuilder line)
        {
            foreach (var child in node.ChildNodes)
            {
                if (child.Name == "script" || child.Name == "style" || child.Name == "head" || child.NodeType == HtmlAgilityPack.HtmlNodeType.Comment) continue;
                if (child.Name == "table")
                {
                    Flush(ws, ref row, line);
                    ReadTable(ws, child, ref row);
                }
                else if (Blocks.Contains(child.Name) || child.Descendants("table").Any())
                {
                    Flush(ws, ref row, line);
                    ReadNode(ws, child, ref row, line);
                    Flush(ws, ref row, line);
                }
                else line.Append(child.InnerText);
            }
        }

        private static void Flush(Worksheet ws, ref int row, StringBuilder line)
        {
            string text = TextOf(line.ToString());
            line.Clear();
            if (text.Length > 0) ws.Cells[row++, 1].Value2 = text;
        }

        /// <summary>
        /// A table's rows of td/th cells; cells that stand outside a tr make a row of their own, as
        /// a browser reads them.
        /// </summary>
        internal static List<List<HtmlAgilityPack.HtmlNode>> Rows(HtmlAgilityPack.HtmlNode table)
        {
            var rows = new List<List<HtmlAgilityPack.HtmlNode>>();
            List<HtmlAgilityPack.HtmlNode> open = null;
            void walk(HtmlAgilityPack.HtmlNode parent)
            {
                foreach (var n in parent.ChildNodes)
                {
                    if (n.Name == "tr") { open = null; rows.Add(n.ChildNodes.Where(c => c.Name == "td" || c.Name == "th").ToList()); }
                    else if (n.Name == "td" || n.Name == "th") { if (open == null) rows.Add(open = new List<HtmlAgilityPack.HtmlNode>()); open.Add(n); }
                    else if (n.Name == "tbody" || n.Name == "thead" || n.Name == "tfoot") { open = null; walk(n); }
                }
            }
            walk(table);
            return rows;
        }

        /// <summary>One row per table row; colspan and rowspan cells are merged as Excel's HTML import does.</summary>
        private static void ReadTable(Worksheet ws, HtmlAgilityPack.HtmlNode table, ref int row)
        {
            var taken = new HashSet<(int, int)>();
            foreach (var tr in Rows(table))
            {
                int col = 1;
                foreach (var td in tr)
                {
                    while (taken.Contains((row, col))) col++;
                    int colspan = Math.Max(1, td.GetAttributeValue("colspan", 1)), rowspan = Math.Max(1, td.GetAttributeValue("rowspan", 1));
                    string text = TextOf(td);
                    Range cell = ws.Cells[row, col];
                    if (text.Length > 0) cell.Value2 = text;
                    if (td.Name == "th") cell.Font.Bold = true;
                    if (colspan > 1 || rowspan > 1) ws.Range[ColumnName(col) + row + ":" + ColumnName(col + colspan - 1) + (row + rowspan - 1)].Merge();
                    for (int r = row; r < row + rowspan; r++)
                        for (int c = col; c < col + colspan; c++) taken.Add((r, c));
                    col += colspan;
                }
                row++;
            }
        }

        internal static void Write(Workbook wb, string path)
        {
            // An existing file is deleted and replaced without a prompt, whereas Excel asks before
            // replacing a file when DisplayAlerts is true.
            if (File.Exists(path)) File.Delete(path);
            using (SpreadsheetDocument doc = SpreadsheetDocument.Create(path, SpreadsheetDocumentType.Workbook))
            {
                doc.PackageProperties.Title = wb.Title;
                doc.PackageProperties.Subject = wb.Subject;
                doc.PackageProperties.Creator = wb.Author;
                doc.PackageProperties.Description = wb.Comments;
                WorkbookPart wbp = doc.AddWorkbookPart();
                wbp.Workbook = new X.Workbook();
                var styles = new Styles();
                var sheets = new X.Sheets();
                var names = new HashSet<string>();
                uint id = 1;
                foreach (Worksheet ws in wb.Sheets.List)
                {
                    var wsp = wbp.AddNewPart<WorksheetPart>();
                    wsp.Worksheet = WriteSheet(ws, styles);
                    WriteNotes(ws, wsp);
                    string name = SheetName(ws.Name);
                    for (int n = 2; !names.Add(name); n++) name = SheetName(ws.Name.Substring(0, Math.Min(ws.Name.Length, 27)) + " (" + n + ")");
                    sheets.Append(new X.Sheet { Id = wbp.GetIdOfPart(wsp), SheetId = id, Name = name });
                    if (ws == wb.ActiveSheet)
                        wbp.Workbook.BookViews = new X.BookViews(new X.WorkbookView { ActiveTab = id - 1 });
                    id++;
                }
                wbp.Workbook.Append(sheets);
                wbp.AddNewPart<WorkbookStylesPart>().Stylesheet = styles.Stylesheet();
            }
        }

        private static X.Worksheet WriteSheet(Worksheet ws, Styles styles)
        {
            var result = new X.Worksheet();
            // Cells with a value or note, and every cell of a bounded area given a format.
            var cells = new HashSet<(int, int)>(ws.CellData.Where(p => p.Value.Value != null || p.Value.Note != null).Select(p => p.Key));
            // A format given to an area of more than 100,000 cells, such as a whole column, is not
            // written at all, while Excel keeps it.
            foreach (Worksheet.Rule rule in ws.Rules)
                if ((long)(rule.R2 - rule.R1 + 1) * (rule.C2 - rule.C1 + 1) <= 100000)
                    for (int r = rule.R1; r <= rule.R2; r++)
                        for (int c = rule.C1; c <= rule.C2; c++) cells.Add((r, c));

            if (ws.ColumnWidths.Count > 0)
                result.Append(new X.Columns(ws.ColumnWidths.OrderBy(p => p.Key).Select(p =>
                    new X.Column { Min = (uint)p.Key, Max = (uint)p.Key, Width = p.Value, CustomWidth = true })));

            var data = new X.SheetData();
            foreach (var line in cells.GroupBy(k => k.Item1).OrderBy(g => g.Key))
            {
                var row = new X.Row { RowIndex = (uint)line.Key };
                if (ws.RowHeights.TryGetValue(line.Key, out double h)) { row.Height = h; row.CustomHeight = true; }
                foreach (var key in line.OrderBy(k => k.Item2))
                {
                    var cell = new X.Cell { CellReference = ColumnName(key.Item2) + key.Item1 };
                    uint style = styles.Index(ws.FormatOf(key.Item1, key.Item2));
                    if (style != 0) cell.StyleIndex = style;
                    object v = ws.GetCell(key.Item1, key.Item2, false)?.Value;
                    if (v is double d) cell.CellValue = new X.CellValue(d.ToString("R", CultureInfo.InvariantCulture));
                    else if (v is bool b) { cell.DataType = X.CellValues.Boolean; cell.CellValue = new X.CellValue(b ? "1" : "0"); }
                    else if (v != null)
                    {
                        cell.DataType = X.CellValues.InlineString;
                        cell.InlineString = new X.InlineString(new X.Text(Convert.ToString(v, CultureInfo.InvariantCulture)) { Space = SpaceProcessingModeValues.Preserve });
                    }
                    row.Append(cell);
                }
                data.Append(row);
            }
            result.Append(data);

            if (ws.Merges.Count > 0)
                result.Append(new X.MergeCells(ws.Merges.Select(m =>
                    new X.MergeCell { Reference = ColumnName(m.Item2) + m.Item1 + ":" + ColumnName(m.Item4) + m.Item3 })));
            if (ws.Lists.Count > 0)
                result.Append(new X.DataValidations(ws.Lists.Select(l => new X.DataValidation
                {
                    Type = X.DataValidationValues.List,
                    ErrorStyle = X.DataValidationErrorStyleValues.Warning,
                    AllowBlank = l.IgnoreBlank,
                    ShowDropDown = !l.InCellDropdown, // Open XML's flag hides the arrow
                    ShowErrorMessage = l.ShowError,
                    SequenceOfReferences = new ListValue<StringValue> { InnerText = ColumnName(l.C1) + l.R1 + ":" + ColumnName(l.C2) + l.R2 },
                    Formula1 = new X.Formula1("\"" + string.Join(",", l.List.Split(';').Select(s => s.Replace("\"", "\"\""))) + "\"")
                })));
            var ps = (ExcelPageSetup)ws.PageSetup;
            result.Append(new X.PageMargins { Left = ps.LeftMargin / 72, Right = ps.RightMargin / 72, Top = ps.TopMargin / 72, Bottom = ps.BottomMargin / 72, Header = 0.3, Footer = 0.3 });
            result.Append(new X.PageSetup { PaperSize = (uint)ps.PaperSize });
            return result;
        }

        /// <summary>Cell notes as Excel keeps them: a comments part, and a VML drawing that shows each note.</summary>
        private static void WriteNotes(Worksheet ws, WorksheetPart wsp)
        {
            var notes = ws.CellData.Where(p => p.Value.Note != null).OrderBy(p => p.Key).ToList();
            if (notes.Count == 0) return;
            wsp.AddNewPart<WorksheetCommentsPart>().Comments = new X.Comments(
                new X.Authors(new X.Author("Excel")),
                new X.CommentList(notes.Select(p => new X.Comment(new X.CommentText(new X.Run(new X.Text(p.Value.Note) { Space = SpaceProcessingModeValues.Preserve })))
                    { Reference = ColumnName(p.Key.Item2) + p.Key.Item1, AuthorId = 0 })));
            var vml = new StringBuilder("<xml xmlns:v=\"urn:schemas-microsoft-com:vml\" xmlns:o=\"urn:schemas-microsoft-com:office:office\" xmlns:x=\"urn:schemas-microsoft-com:office:excel\">"
                + "<o:shapelayout v:ext=\"edit\"><o:idmap v:ext=\"edit\" data=\"1\"/></o:shapelayout>"
                + "<v:shapetype id=\"_x0000_t202\" coordsize=\"21600,21600\" o:spt=\"202\" path=\"m,l,21600r21600,l21600,xe\"><v:stroke joinstyle=\"miter\"/><v:path gradientshapeok=\"t\" o:connecttype=\"rect\"/></v:shapetype>");
            int id = 1025;
            foreach (var p in notes)
            {
                int r = p.Key.Item1 - 1, c = p.Key.Item2 - 1;
                vml.Append($"<v:shape id=\"_x0000_s{id++}\" type=\"#_x0000_t202\" style=\"position:absolute;margin-left:60pt;margin-top:2pt;width:108pt;height:60pt;z-index:1;visibility:hidden\" fillcolor=\"#ffffe1\" o:insetmode=\"auto\">"
                    + "<v:fill color2=\"#ffffe1\"/><v:shadow on=\"t\" color=\"black\" obscured=\"t\"/><v:path o:connecttype=\"none\"/><v:textbox style=\"mso-direction-alt:auto\"><div style=\"text-align:left\"></div></v:textbox>"
                    + $"<x:ClientData ObjectType=\"Note\"><x:MoveWithCells/><x:SizeWithCells/><x:Anchor>{c + 1}, 15, {Math.Max(r - 1, 0)}, 2, {c + 3}, 15, {r + 3}, 16</x:Anchor><x:AutoFill>False</x:AutoFill><x:Row>{r}</x:Row><x:Column>{c}</x:Column></x:ClientData></v:shape>");
            }
            vml.Append("</xml>");
            VmlDrawingPart drawing = wsp.AddNewPart<VmlDrawingPart>();
            using (var w = new StreamWriter(drawing.GetStream(FileMode.Create))) w.Write(vml.ToString());
            wsp.Worksheet.Append(new X.LegacyDrawing { Id = wsp.GetIdOfPart(drawing) });
        }

        /// <summary>The workbook's cell formats, one per distinct set of font, fill, border and alignment.</summary>
        private class Styles
        {
            private readonly List<string> fonts = new List<string> { "False|False|11" }, fills = new List<string> { "", "gray125" },
                borders = new List<string> { "0|0|0|0" }, formats = new List<string> { "" };
            private readonly List<X.CellFormat> cellFormats = new List<X.CellFormat> { new X.CellFormat() };

            private static uint IndexIn(List<string> list, string key)
            {
                int i = list.IndexOf(key);
                if (i < 0) { list.Add(key); i = list.Count - 1; }
                return (uint)i;
            }

            private static T Get<T>(Dictionary<string, object> f, string key, T otherwise) => f.TryGetValue(key, out object v) ? (T)v : otherwise;

            internal uint Index(Dictionary<string, object> f)
            {
                if (f.Count == 0) return 0;
                uint font = IndexIn(fonts, Get(f, "Bold", false) + "|" + Get(f, "Italic", false) + "|" + Get(f, "Size", 11.0).ToString(CultureInfo.InvariantCulture));
                uint fill = f.ContainsKey("Fill") ? IndexIn(fills, ((int)f["Fill"]).ToString()) : 0;
                int all = Get(f, "Border", Get(f, "LineStyle", 0) == (int)XlLineStyle.xlContinuous ? (int)XlBorderWeight.xlThin : 0);
                uint border = IndexIn(borders, string.Join("|", new[] { "BorderLeft", "BorderRight", "BorderTop", "BorderBottom" }.Select(k => Get(f, k, all))));
                string key = font + "|" + fill + "|" + border + "|" + Get(f, "NumberFormat", (object)"") + "|" + Get(f, "HAlign", 0) + "|" + Get(f, "VAlign", 0)
                             + "|" + Get(f, "WrapText", false) + "|" + Get(f, "ShrinkToFit", false) + "|" + Get(f, "Orientation", 0);
                int i = formats.IndexOf(key);
                if (i >= 0) return (uint)i;
                var cf = new X.CellFormat { FontId = font, FillId = fill, BorderId = border, ApplyFont = true, ApplyFill = fill != 0, ApplyBorder = border != 0 };
                if ((Get(f, "NumberFormat", (object)"") as string) == "@") { cf.NumberFormatId = 49; cf.ApplyNumberFormat = true; }
                var align = new X.Alignment();
                switch (Get(f, "HAlign", 0)) { case -4108: align.Horizontal = X.HorizontalAlignmentValues.Center; break; case -4131: align.Horizontal = X.HorizontalAlignmentValues.Left; break; case -4152: align.Horizontal = X.HorizontalAlignmentValues.Right; break; }
                switch (Get(f, "VAlign", 0)) { case -4108: align.Vertical = X.VerticalAlignmentValues.Center; break; case -4160: align.Vertical = X.VerticalAlignmentValues.Top; break; }
                if (Get(f, "WrapText", false)) align.WrapText = true;
                if (Get(f, "ShrinkToFit", false)) align.ShrinkToFit = true;
                if (Get(f, "Orientation", 0) == (int)XlOrientation.xlUpward) align.TextRotation = 90;
                if (align.HasAttributes) { cf.Append(align); cf.ApplyAlignment = true; }
                formats.Add(key);
                cellFormats.Add(cf);
                return (uint)(formats.Count - 1);
            }

            private static X.BorderPropertiesType Edge(X.BorderPropertiesType edge, string weight)
            {
                switch (weight)
                {
                    case "2": edge.Style = X.BorderStyleValues.Thin; break;
                    case "4": edge.Style = X.BorderStyleValues.Thick; break;
                    case "-4138": edge.Style = X.BorderStyleValues.Medium; break;
                    case "1": edge.Style = X.BorderStyleValues.Hair; break;
                }
                return edge;
            }

            internal X.Stylesheet Stylesheet()
            {
                var fontList = new X.Fonts(fonts.Select(k =>
                {
                    string[] p = k.Split('|');
                    var font = new X.Font();
                    if (p[0] == "True") font.Append(new X.Bold());
                    if (p[1] == "True") font.Append(new X.Italic());
                    font.Append(new X.FontSize { Val = double.Parse(p[2], CultureInfo.InvariantCulture) });
                    // Only bold, italic and size reach the file, and the font is always Calibri,
                    // whereas Excel saves a cell's own font name and colour.
                    font.Append(new X.FontName { Val = "Calibri" });
                    return font;
                }));
                var fillList = new X.Fills(fills.Select((k, i) => i == 0 ? new X.Fill(new X.PatternFill { PatternType = X.PatternValues.None })
                    : i == 1 ? new X.Fill(new X.PatternFill { PatternType = X.PatternValues.Gray125 })
                    : new X.Fill(new X.PatternFill(new X.ForegroundColor { Rgb = Rgb(int.Parse(k)) }) { PatternType = X.PatternValues.Solid })));
                var borderList = new X.Borders(borders.Select(k =>
                {
                    string[] p = k.Split('|');
                    return new X.Border((X.LeftBorder)Edge(new X.LeftBorder(), p[0]), (X.RightBorder)Edge(new X.RightBorder(), p[1]),
                        (X.TopBorder)Edge(new X.TopBorder(), p[2]), (X.BottomBorder)Edge(new X.BottomBorder(), p[3]), new X.DiagonalBorder());
                }));
                return new X.Stylesheet(fontList, fillList, borderList,
                    new X.CellStyleFormats(new X.CellFormat()), new X.CellFormats(cellFormats));
            }

            /// <summary>OLE colour 0x00BBGGRR to ARGB hex.</summary>
            private static string Rgb(int ole) => "FF" + (ole & 0xFF).ToString("X2") + ((ole >> 8) & 0xFF).ToString("X2") + ((ole >> 16) & 0xFF).ToString("X2");
        }
    }
}
