// Stand-in for Microsoft Word (COM automation): documents held in memory as Open XML, saved as .docx (no COM).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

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

        public void Activate() { }
    }

    public class Documents
    {
        private static int created;
        private readonly Application app;
        internal readonly List<Document> List = new List<Document>();

        internal Documents(Application app) { this.app = app; }

        public int Count => List.Count;

        public Document Add(object Template = null, object NewTemplate = null, object DocumentType = null, object Visible = null)
        {
            Document doc = new Document(app, "Document" + ++created);
            List.Add(doc);
            return doc;
        }
    }

    public class Document
    {
        internal readonly List<object> Blocks = new List<object>();

        internal Document(Application app, string name) { Application = app; Name = name; }

        public Application Application { get; }
        public string Name { get; private set; }
        public string FullName { get; private set; }
        public bool Saved { get; set; }
        public PageSetup PageSetup { get; } = new WordPageSetup();
        /// <summary>The whole document.</summary>
        public Range Content => new WordRange(this, 0, Blocks.Count);

        public void SaveAs2(object FileName = null, object FileFormat = null)
        {
            string path = Path.GetFullPath((string)FileName);
            WordFile.Write(this, path);
            FullName = path;
            Name = Path.GetFileName(path);
            Saved = true;
        }

        public void Close(object SaveChanges = null, object OriginalFormat = null, object RouteDocument = null)
        {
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
            if (Application_Given(Direction) && (int)(WdCollapseDirection)Direction == (int)WdCollapseDirection.wdCollapseStart) end = start;
            else start = end;
        }

        public void InsertAfter(string Text)
        {
            var blocks = WordFile.Paragraphs(Text);
            doc.Blocks.InsertRange(end, blocks);
            end += blocks.Count;
        }

        public void InsertBreak(ref object Type) => Replace(new List<object> { WordFile.PageBreak() });

        /// <summary>Inserts an HTML file's headings, paragraphs and tables in place of the range.</summary>
        public void InsertFile(string FileName, ref object Range, ref object ConfirmConversions, ref object Link, ref object Attachment)
            => Replace(WordFile.FromHtml(File.ReadAllText(FileName)));

        private void Replace(List<object> blocks)
        {
            doc.Blocks.RemoveRange(start, end - start);
            doc.Blocks.InsertRange(start, blocks);
            end = start + blocks.Count;
            doc.Saved = false;
        }

        private static bool Application_Given(object o) => o != null && !(o is System.Reflection.Missing);
    }

    internal static class WordFile
    {
        internal static string TextOf(List<object> blocks) => throw new NotImplementedException();
        internal static List<object> Paragraphs(string text) => throw new NotImplementedException();
        internal static object PageBreak() => throw new NotImplementedException();
        internal static List<object> FromHtml(string html) => throw new NotImplementedException();
        internal static void Write(Document doc, string path) => throw new NotImplementedException();
    }
}
