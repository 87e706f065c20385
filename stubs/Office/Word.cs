// Stand-in for Microsoft Word (COM automation): documents held in memory as Open XML blocks, saved as .docx (no COM).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Microsoft.Office.Interop.Word
{
    public enum WdBreakType { wdPageBreak = 7 }
    public enum WdSaveFormat { wdFormatXMLDocument = 12 }
    public enum WdCollapseDirection { wdCollapseEnd = 0, wdCollapseStart = 1 }

    public class Application : _Application
    {
        private bool visible;

        public Application() { Documents = new Documents(this); }

        public string Name => "Microsoft Word";
        public Documents Documents { get; }
        /// <summary>
        /// This is a fixed value, unlike Word, which reports the version that is installed.
        /// </summary>
        public string Version => "16.0";

        /// <summary>
        /// Stands for Word's window: each document shown and not saved by the program is written to a
        /// .docx in the temp folder ("Word" subfolder) for the user to open.
        /// </summary>
        public bool Visible
        {
            get => visible;
            set
            {
                visible = value;
                if (!value) return;
                // No window is shown: each unsaved document is written to the temp folder instead,
                // under a name that replaces any earlier file of that name.
                foreach (Document doc in Documents.List)
                    if (!doc.Saved)
                    {
                        string dir = Path.Combine(Path.GetTempPath(), "Word");
                        Directory.CreateDirectory(dir);
                        WordFile.Write(doc, Path.Combine(dir, doc.Name + ".docx"));
                    }
            }
        }

        public float MillimetersToPoints(float Millimeters) => Millimeters * 72f / 25.4f;

        /// <summary>
        /// This body is empty in this stub, unlike Word, which brings its window to the front.
        /// </summary>
        public void Activate() { }
    }

    public class Documents
    {
        private static int created;
        private readonly Application app;
        internal readonly List<Document> List = new List<Document>();

        internal Documents(Application app) { this.app = app; }

        public Document Add(object Template = null, object NewTemplate = null, object DocumentType = null, object Visible = null)
        {
            // Template, NewTemplate, DocumentType and Visible are ignored, unlike Word, which
            // bases the new document on the template. The counter is static, so it is shared by
            // every Application.
            Document doc = new Document(app, "Document" + ++created);
            List.Add(doc);
            return doc;
        }
    }

    public class Document
    {
        internal readonly List<OpenXmlElement> Blocks = new List<OpenXmlElement>();

        internal Document(Application app, string name) { Application = app; Name = name; }

        public Application Application { get; }
        public string Name { get; private set; }
        public bool Saved { get; set; }
        public PageSetup PageSetup { get; } = new WordPageSetup();
        /// <summary>The whole document.</summary>
        public Range Content => new WordRange(this, 0, Blocks.Count);

        public void SaveAs2(object FileName = null, object FileFormat = null)
        {
            string path = Path.GetFullPath((string)FileName);
            // FileFormat is ignored and the file is always written as .docx, unlike Word, which
            // saves in the format requested.
            WordFile.Write(this, path);
            Name = Path.GetFileName(path);
            Saved = true;
        }

        public void Close(object SaveChanges = null, object OriginalFormat = null, object RouteDocument = null)
        {
            // SaveChanges is ignored and unsaved changes are dropped without a prompt, unlike
            // Word, which saves or prompts depending on that argument.
            Application.Documents.List.Remove(this);
        }
    }

    public class WordPageSetup : PageSetup
    {
        public float TopMargin { get; set; } = 72;
        public float BottomMargin { get; set; } = 72;
        public float LeftMargin { get; set; } = 72;
        public float RightMargin { get; set; } = 72;
        public WdPaperSize PaperSize { get; set; } = WdPaperSize.wdPaperA4;
    }

    public class ParagraphFormat { }

    /// <summary>A stretch of a document's blocks (paragraphs, tables, breaks), from Start up to End.</summary>
    public class WordRange : Range
    {
        private readonly Document doc;
        private int start, end;

        internal WordRange(Document doc, int start, int end) { this.doc = doc; this.start = start; this.end = end; }

        public string Text
        {
            get => WordFile.TextOf(doc.Blocks.GetRange(start, end - start));
            set => Replace(WordFile.Paragraphs(value));
        }

        public ParagraphFormat ParagraphFormat { get; set; } = new ParagraphFormat();

        public void Collapse(ref object Direction)
        {
            // When Direction is omitted, this collapses to the end, unlike Word, whose default is
            // wdCollapseStart.
            if (Given(Direction) && Convert.ToInt32(Direction) == (int)WdCollapseDirection.wdCollapseStart) end = start;
            else start = end;
        }

        public void InsertAfter(string Text)
        {
            var blocks = WordFile.Paragraphs(Text);
            doc.Blocks.InsertRange(end, blocks);
            end += blocks.Count;
        }

        /// <summary>
        /// Type is ignored and a page break is always inserted, unlike Word, which inserts the kind
        /// of break it is given.
        /// </summary>
        public void InsertBreak(ref object Type) => Replace(new List<OpenXmlElement> { WordFile.PageBreak() });

        /// <summary>Inserts an HTML file's headings, paragraphs and tables in place of the range.</summary>
        public void InsertFile(string FileName, ref object Range, ref object ConfirmConversions, ref object Link, ref object Attachment)
            => Replace(WordFile.FromHtml(File.ReadAllText(FileName)));

        private void Replace(List<OpenXmlElement> blocks)
        {
            doc.Blocks.RemoveRange(start, end - start);
            doc.Blocks.InsertRange(start, blocks);
            end = start + blocks.Count;
            doc.Saved = false;
        }

        private static bool Given(object o) => o != null && !(o is System.Reflection.Missing);
    }

    /// <summary>Word's file work: HTML to Open XML blocks (HtmlAgilityPack), blocks to .docx (Open XML SDK).</summary>
    internal static class WordFile
    {
        internal static string TextOf(List<OpenXmlElement> blocks) => string.Join("\r", blocks.Select(b => b.InnerText));

        internal static List<OpenXmlElement> Paragraphs(string text) =>
            text.Replace("\r\n", "\r").Split('\r', '\n').Select(line => (OpenXmlElement)new W.Paragraph(new W.Run(new W.Text(line) { Space = SpaceProcessingModeValues.Preserve }))).ToList();

        internal static OpenXmlElement PageBreak() => new W.Paragraph(new W.Run(new W.Break { Type = W.BreakValues.Page }));

        private static readonly string[] BlockTags = { "p", "div", "h1", "h2", "h3", "h4", "h5", "h6", "li", "ul", "ol", "table", "tr", "center", "body", "html", "caption" };
        private static readonly Dictionary<string, int> HeadingSizes = new Dictionary<string, int> { ["h1"] = 32, ["h2"] = 28, ["h3"] = 26, ["h4"] = 24, ["h5"] = 22, ["h6"] = 20 };

        /// <summary>Headings and paragraphs become paragraphs, tables tables (with their spans), br a line break.</summary>
        internal static List<OpenXmlElement> FromHtml(string text)
        {
            var html = new HtmlAgilityPack.HtmlDocument();
            html.LoadHtml(text);
            var blocks = new List<OpenXmlElement>();
            W.Paragraph current = null;
            Walk(html.DocumentNode, blocks, ref current, false, 0);
            return blocks;
        }

        private static void Walk(HtmlAgilityPack.HtmlNode node, List<OpenXmlElement> blocks, ref W.Paragraph current, bool bold, int size)
        {
            foreach (var child in node.ChildNodes)
            {
                string tag = child.Name;
                if (tag == "head" || tag == "script" || tag == "style" || tag == "title" || child.NodeType == HtmlAgilityPack.HtmlNodeType.Comment) continue;
                if (child.NodeType == HtmlAgilityPack.HtmlNodeType.Text)
                {
                    string t = Regex.Replace(Excel.ExcelFile.Decode(child.InnerText), @"\s+", " ");
                    if (t.Trim().Length == 0) continue;
                    if (current == null) blocks.Add(current = new W.Paragraph());
                    var props = new W.RunProperties();
                    if (bold) props.Append(new W.Bold());
                    if (size > 0) props.Append(new W.FontSize { Val = size.ToString() });
                    current.Append(new W.Run(props, new W.Text(t) { Space = SpaceProcessingModeValues.Preserve }));
                }
                else if (tag == "br")
                {
                    if (current == null) blocks.Add(current = new W.Paragraph());
                    current.Append(new W.Run(new W.Break()));
                }
                else if (tag == "table")
                {
                    current = null;
                    blocks.Add(Table(child));
                }
                else if (BlockTags.Contains(tag))
                {
                    current = null;
                    Walk(child, blocks, ref current, bold || HeadingSizes.ContainsKey(tag), HeadingSizes.TryGetValue(tag, out int s) ? s : size);
                    current = null;
                    if (child.GetAttributeValue("style", "").Replace(" ", "").Contains("page-break-after:always")) blocks.Add(PageBreak());
                }
                else Walk(child, blocks, ref current, bold || tag == "b" || tag == "strong" || tag == "th", size);
            }
        }

        private static W.Table Table(HtmlAgilityPack.HtmlNode table)
        {
            W.BorderType Edge<T>() where T : W.BorderType, new() => new T { Val = W.BorderValues.Single, Size = 4 };
            var result = new W.Table(new W.TableProperties(
                new W.TableWidth { Type = W.TableWidthUnitValues.Auto, Width = "0" },
                new W.TableBorders(Edge<W.TopBorder>(), Edge<W.LeftBorder>(), Edge<W.BottomBorder>(), Edge<W.RightBorder>(),
                                   Edge<W.InsideHorizontalBorder>(), Edge<W.InsideVerticalBorder>())));
            var grid = new W.TableGrid();
            result.Append(grid);
            // Columns still covered by a rowspan from a row above: column → (rows left, columns spanned).
            var covered = new Dictionary<int, (int, int)>();
            int columns = 0;
            foreach (var tr in Microsoft.Office.Interop.Excel.ExcelFile.Rows(table))
            {
                var row = new W.TableRow();
                int col = 0;
                void Cover()
                {
                    while (covered.TryGetValue(col, out var c))
                    {
                        var props = new W.TableCellProperties(new W.VerticalMerge { Val = W.MergedCellValues.Continue });
                        if (c.Item2 > 1) props.Append(new W.GridSpan { Val = c.Item2 });
                        row.Append(new W.TableCell(props, new W.Paragraph()));
                        if (c.Item1 <= 1) covered.Remove(col); else covered[col] = (c.Item1 - 1, c.Item2);
                        col += c.Item2;
                    }
                }
                foreach (var td in tr)
                {
                    Cover();
                    int colspan = Math.Max(1, td.GetAttributeValue("colspan", 1)), rowspan = Math.Max(1, td.GetAttributeValue("rowspan", 1));
                    var props = new W.TableCellProperties();
                    if (colspan > 1) props.Append(new W.GridSpan { Val = colspan });
                    if (rowspan > 1) { props.Append(new W.VerticalMerge { Val = W.MergedCellValues.Restart }); covered[col] = (rowspan - 1, colspan); }
                    var content = new List<OpenXmlElement>();
                    W.Paragraph current = null;
                    Walk(td, content, ref current, td.Name == "th", 0);
                    if (!content.OfType<W.Paragraph>().Any() || content.Last() is W.Table) content.Add(new W.Paragraph());
                    var cell = new W.TableCell(props);
                    cell.Append(content);
                    row.Append(cell);
                    col += colspan;
                }
                Cover();
                columns = Math.Max(columns, col);
                result.Append(row);
            }
            for (int i = 0; i < Math.Max(columns, 1); i++) grid.Append(new W.GridColumn { Width = (9000 / Math.Max(columns, 1)).ToString() });
            return result;
        }

        /// <summary>Paper sizes in twentieths of a point (width, height).</summary>
        private static (uint, uint) PaperOf(WdPaperSize size)
        {
            switch (size)
            {
                case WdPaperSize.wdPaperA3: return (16838, 23811);
                case WdPaperSize.wdPaperA5: return (8391, 11906);
                case WdPaperSize.wdPaperLetter: return (12240, 15840);
                case WdPaperSize.wdPaperLegal: return (12240, 20160);
                default: return (11906, 16838);
            }
        }

        internal static void Write(Document doc, string path)
        {
            if (File.Exists(path)) File.Delete(path);
            using (WordprocessingDocument file = WordprocessingDocument.Create(path, WordprocessingDocumentType.Document))
            {
                MainDocumentPart main = file.AddMainDocumentPart();
                var body = new W.Body();
                body.Append(doc.Blocks.Select(b => b.CloneNode(true)));
                PageSetup ps = doc.PageSetup;
                var paper = PaperOf(ps.PaperSize);
                body.Append(new W.SectionProperties(
                    new W.PageSize { Width = paper.Item1, Height = paper.Item2 },
                    new W.PageMargin { Top = (int)(ps.TopMargin * 20), Bottom = (int)(ps.BottomMargin * 20), Left = (uint)(ps.LeftMargin * 20), Right = (uint)(ps.RightMargin * 20), Header = 720, Footer = 720, Gutter = 0 }));
                main.Document = new W.Document(body);
            }
        }
    }
}
