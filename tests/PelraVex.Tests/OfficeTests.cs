/*
 * Round-trips the departments, classes, lecturers and courses of the test table through each list
 * form's Excel export and import handlers, and checks the whole-table, programme, template and
 * report exports to Excel and Word. Export shows a list form, calls a handler by name and uses
 * Showing to find the workbook written into the temp folder's Excel subfolder. Import puts a path
 * into the form's open dialog and runs the handler, answering the file dialog and then reading the
 * summary box. The report tests go through OpenReports, which writes the shared settings and
 * report state before the window opens, so each test gives it a folder of its own.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;
using X = DocumentFormat.OpenXml.Spreadsheet;

namespace PelraVex.Tests
{
    /// <summary>
    /// The Excel and Word jobs through the program's handlers. The Office stand-in writes a
    /// workbook that is shown unsaved to the temp folder's "Excel" subfolder, where the user (and
    /// these tests) open it.
    /// </summary>
    public class OfficeTests
    {
        public OfficeTests()
        {
            // Settings are shared static state; they are loaded only while FormPositionSizes is
            // still null, so later test instances in the same run do not load them again.
            if (ayarlar.FormPositionSizes == null) ayarlar.LoadSettings();
        }

        static readonly string Shown = Path.Combine(Path.GetTempPath(), "Excel");

        /// <summary>Runs action; returns the workbook it showed to the user (the file it wrote last).</summary>
        static string Showing(Action action)
        {
            Directory.CreateDirectory(Shown);
            // Snapshots each existing workbook's full path and last write time, so files already
            // in the folder are not taken for the one this action writes.
            var before = new DirectoryInfo(Shown).GetFiles("*.xlsx").ToDictionary(f => f.FullName, f => f.LastWriteTimeUtc);
            action();
            // Keeps files that are new or whose write time changed, and returns the latest. With
            // a.xlsx unchanged and b.xlsx written, the result is b.xlsx. If nothing was written,
            // Last throws and the test fails.
            return new DirectoryInfo(Shown).GetFiles("*.xlsx")
                .Where(f => !before.TryGetValue(f.FullName, out DateTime t) || t != f.LastWriteTimeUtc)
                .OrderBy(f => f.LastWriteTimeUtc).Last().FullName;
        }

        static string Export(Form list, string handler)
        {
            // The form is shown before the handler runs and is closed and disposed in finally,
            // even when the handler or Showing throws.
            list.Show();
            try { return Showing(() => Dialogs.Call(list, handler)); }
            finally { list.Close(); list.Dispose(); }
        }

        /// <summary>Clicks Open or Save in a file dialog (Mono's own dialog form).</summary>
        static void Accept(Form fileDialog)
        {
            // Yields every descendant depth-first, each child followed by its own children, so
            // buttons nested inside panels are found too.
            IEnumerable<Control> all(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(all(x)));
            // First throws if the dialog has no button with either caption.
            all(fileDialog).OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
        }

        /// <summary>Imports file through the list's import handler; returns its summary message.</summary>
        static string Import(Form list, string handler, string file)
        {
            string message = null;
            list.Show();
            try
            {
                // The path is set on the form's own open dialog before the handler runs; Accept
                // then only has to press Open.
                Dialogs.Get<OpenFileDialog>(list, "openFileDialog1").FileName = file;
                // The file dialog is answered first and the summary box second; that box is closed
                // with OK after its text is read.
                Dialogs.Run(() => Dialogs.Call(list, handler), Accept, box =>
                {
                    message = Dialogs.Get<string>(box, "msgbox_text");
                    box.DialogResult = DialogResult.OK;
                });
            }
            finally { list.Close(); list.Dispose(); }
            // Stays null if no summary box appeared.
            return message;
        }

        /// <summary>A new table holding the test table's departments, brought over through Excel.</summary>
        static tablo_t NewTableWithDepartments(tablo_t from)
        {
            var to = new tablo_t();
            string file = Export(new FormBolumlerList(from, -1), "toolStripMenuItemExportExcel_Click");
            // Both departments of the test data must come back: the message reads 2 of 2 records
            // added.
            Assert.Equal("2/2 kayıt eklendi.", Import(new FormBolumlerList(to, -1), "toolStripMenuItemImportExcel_Click", file));
            return to;
        }

        /// <summary>The same with the classes too, which the course import needs.</summary>
        static tablo_t NewTableWithClasses(tablo_t from)
        {
            // Departments are imported first, because the class rows refer to a department that
            // must already exist in the new table.
            tablo_t to = NewTableWithDepartments(from);
            string file = Export(new FormSiniflarList(from, -1), "toolStripMenuItemExcelExport_Click");
            // Only the leading count is checked here; the full message is checked in the bad-cell
            // test.
            Assert.StartsWith("2/2", Import(new FormSiniflarList(to, -1), "toolStripMenuItemExcelImport_Click", file));
            return to;
        }

        /// <summary>
        /// Classes, lecturers and courses are compared by department name rather than by
        /// Xref_bolum, so the two tables need not give their departments the same indexes. A
        /// missing department gives null.
        /// </summary>
        static string BolumAdi(tablo_t t, int index) => t.Bolum(index)?.Adi;

        [Fact]
        public void Departments_ExportedToExcelAndImported_IntoANewTable()
        {
            tablo_t from = TestData.Tablo();
            tablo_t to = NewTableWithDepartments(from);
            // The sequences are compared in order, so the import must keep the exported row order.
            Assert.Equal(from.Bolumler.Select(b => (b.Rumuz, b.Adi)), to.Bolumler.Select(b => (b.Rumuz, b.Adi)));
        }

        [Fact]
        public void Classes_ExportedToExcelAndImported_IntoANewTable()
        {
            tablo_t from = TestData.Tablo(), to = NewTableWithClasses(from);
            Assert.Equal(from.Siniflar.Select(s => (BolumAdi(from, s.Xref_bolum), s.Yil, s.Rumuz, s.Adi, s.Ikinci_ogretim)),
                         to.Siniflar.Select(s => (BolumAdi(to, s.Xref_bolum), s.Yil, s.Rumuz, s.Adi, s.Ikinci_ogretim)));
        }

        [Fact]
        public void Lecturers_ExportedToExcelAndImported_IntoANewTable()
        {
            tablo_t from = TestData.Tablo(), to = NewTableWithDepartments(from);
            string file = Export(new FormLecturerList(from, -1), "toolStripMenuItemExcelExport_Click");
            Assert.StartsWith("2/2", Import(new FormLecturerList(to, -1), "toolStripMenuItemExcelImport_Click", file));
            // Null phone, e-mail and note are turned into "" on both sides, so a null that comes
            // back as an empty cell still matches.
            Assert.Equal(from.OgrElmlar.Select(o => (o.Rumuz, o.Unvan, o.AdSoyad, BolumAdi(from, o.Xref_bolum), o.Telefon ?? "", o.Eposta ?? "", o.Not ?? "")),
                         to.OgrElmlar.Select(o => (o.Rumuz, o.Unvan, o.AdSoyad, BolumAdi(to, o.Xref_bolum), o.Telefon ?? "", o.Eposta ?? "", o.Not ?? "")));
        }

        [Fact]
        public void Courses_ExportedToExcelAndImported_IntoANewTable()
        {
            tablo_t from = TestData.Tablo(), to = NewTableWithClasses(from);
            string file = Export(new FormDerslerList(from, -1), "toolStripMenuItemExcelExport_Click");
            Assert.StartsWith("2/2", Import(new FormDerslerList(to, -1), "toolStripMenuItemExcelImport_Click", file));
            Assert.Equal(from.Dersler.Select(d => (BolumAdi(from, d.Xref_bolum), d.Yil, d.Donem, d.ZorSec, d.Kodu, d.Adi, d.Teo, d.Uyg, d.Saat, d.Kredi, d.Akts)),
                         to.Dersler.Select(d => (BolumAdi(to, d.Xref_bolum), d.Yil, d.Donem, d.ZorSec, d.Kodu, d.Adi, d.Teo, d.Uyg, d.Saat, d.Kredi, d.Akts)));
        }

        [Fact]
        public void ImportedRowWithABadCell_IsMarkedPinkAndSkipped()
        {
            tablo_t from = TestData.Tablo(), to = NewTableWithDepartments(from);
            string exported = Export(new FormSiniflarList(from, -1), "toolStripMenuItemExcelExport_Click");
            // The user types a year that is not a number into the first class's row.
            string file = Path.Combine(Path.GetTempPath(), "pelravex-bad-year-" + Guid.NewGuid().ToString("N") + ".xlsx");
            // The exported class workbook is edited through Excel and saved under a new name, so
            // the exported file itself is left as it was.
            Excel.Workbook wb = new Excel.Application().Workbooks.Open(exported);
            // B2 is the year column of the first data row; it gets a word instead of a number.
            wb.Sheets[1].Range["B2"].Value = "bir";
            wb.SaveAs(file);

            string message = null;
            // The import is wrapped in Showing because an import with a bad row shows a workbook
            // with the rows marked.
            string shown = Showing(() => message = Import(new FormSiniflarList(to, -1), "toolStripMenuItemExcelImport_Click", file));

            Assert.Equal("1/2 kayıt eklendi.\r\n1 adet eksik/hatalı bilgisi olan kayıt eklenmedi.", message);
            // Only ELK1 is left, which shows that the row holding the bad year was dropped and the
            // other row was kept.
            Assert.Equal(new[] { "ELK1" }, to.Siniflar.Select(s => s.Rumuz));
            // The workbook left open for the user: B2 pink with a note, the good row lime.
            using (SpreadsheetDocument doc = SpreadsheetDocument.Open(shown, false))
            {
                WorkbookPart part = doc.WorkbookPart;
                // Cells are keyed by their reference, such as "B2".
                var cells = part.WorksheetParts.Single().Worksheet.Descendants<X.Cell>().ToDictionary(c => c.CellReference.Value);
                var formats = part.WorkbookStylesPart.Stylesheet.CellFormats.Elements<X.CellFormat>().ToList();
                var fills = part.WorkbookStylesPart.Stylesheet.Fills.Elements<X.Fill>().ToList();
                // Follows a cell's style index to its CellFormat, then its FillId to the Fill, and
                // reads the pattern's ARGB foreground. The result is null when the fill has no
                // foreground colour.
                string fill(string cell) => fills[(int)formats[(int)cells[cell].StyleIndex.Value].FillId.Value].PatternFill.ForegroundColor?.Rgb;
                // ARGB values: FFFFC0CB is pink for the bad cell, and FF00FF00 is lime for A3 in
                // the row that was kept.
                Assert.Equal("FFFFC0CB", fill("B2"));
                Assert.Equal("FF00FF00", fill("A3"));
                // Single also checks that the bad cell is the only one that got a note.
                X.Comment note = part.WorksheetParts.Single().WorksheetCommentsPart.Comments.CommentList.Elements<X.Comment>().Single();
                Assert.Equal(("B2", "Yıl sıfırdan büyük tamsayı olmalı"), (note.Reference.Value, note.CommentText.InnerText));
            }
        }

        [Fact]
        public void WholeTableExport_HasItsFiveSheetsInOrderWithTheirRows()
        {
            using (var w = new TabloWindow(TestData.Tablo()))
            {
                // The handler takes a sender and EventArgs; null is passed as the sender.
                string file = Showing(() => w.Call("ToolStripMenuItemExportToExcel_Click", null, EventArgs.Empty));
                Excel.Workbook wb = new Excel.Application().Workbooks.Open(file);
                var sheets = Enumerable.Range(1, wb.Sheets.Count).Select(i => wb.Sheets[i]).ToList();
                Assert.Equal(new[] { "Bölümler", "Sınıflar", "Öğretim Elemanları", "Dersler", "Derslikler" }, sheets.Select(s => s.Name));
                tablo_t t = w.Tablo;
                // Every sheet holds one header row plus one row per record, so two departments
                // give three used rows.
                Assert.Equal(new[] { t.Bolumler.Count, t.Siniflar.Count, t.OgrElmlar.Count, t.Dersler.Count, t.Derslikler.Count }.Select(n => n + 1),
                             sheets.Select(s => s.UsedRange.Rows.Count));
                Assert.Equal("BIL", sheets[0].Range["A2"].Text);
                Assert.Equal("Derslik 2", sheets[4].Range["D3"].Text);
            }
        }

        static string[] HeaderRow(string file)
        {
            Excel.Worksheet ws = new Excel.Application().Workbooks.Open(file).ActiveSheet;
            // Reads row 1 of the active sheet across its used columns, as the cells display it.
            return Enumerable.Range(1, ws.UsedRange.Columns.Count).Select(c => (string)ws.Cells[1, c].Text).ToArray();
        }

        [Theory]
        [InlineData(typeof(FormBolumlerList), "toolStripMenuItemExcelTemplate_Click", "toolStripMenuItemExportExcel_Click")]
        [InlineData(typeof(FormSiniflarList), "toolStripMenuItemExcelTemplate_Click", "toolStripMenuItemExcelExport_Click")]
        [InlineData(typeof(FormLecturerList), "toolStripMenuItemExcelTemplate_Click", "toolStripMenuItemExcelExport_Click")]
        [InlineData(typeof(FormDerslerList), "toolStripMenuItemExcelTemplate_Click", "toolStripMenuItemExcelExport_Click")]
        public void ListTemplate_ShowsAnEmptySheetWithTheColumnsOfTheExport(Type list, string template, string export)
        {
            tablo_t t = TestData.Tablo();
            // Each list form is built from the same (table, -1) arguments that the Export calls
            // above pass.
            string empty = Export((Form)Activator.CreateInstance(list, t, -1), template);
            string full = Export((Form)Activator.CreateInstance(list, t, -1), export);
            Assert.Equal(HeaderRow(full), HeaderRow(empty));
            // The template keeps the export's header and has no data rows.
            Assert.Equal(1, new Excel.Application().Workbooks.Open(empty).ActiveSheet.UsedRange.Rows.Count);
        }

        [Fact]
        public void ProgrammeTableExport_ShowsDaysHoursClassesAndLessons()
        {
            using (var w = new TabloWindow(TestData.Tablo()))
            {
                string file = Showing(() => w.Call("ToolStripMenuItemExportProgram_Click", null, EventArgs.Empty));
                Excel.Workbook wb = new Excel.Application().Workbooks.Open(file);
                Assert.Equal(1, wb.Sheets.Count);
                // The single sheet is looked up by its name, so a wrong name fails the lookup
                // here.
                Excel.Worksheet ws = wb.Sheets["Program"];
                Assert.Equal("Test Ders Programı", ws.Range["A1"].Text);
                Assert.Equal(new[] { "Bilgisayar 1. Sınıf", "Elektrik 1. Sınıf" }, new[] { ws.Range["C2"].Text, ws.Range["D2"].Text });
                Assert.Equal("Pazartesi", ws.Range["A3"].Text);
                Assert.Contains("BIL101", ws.Range["C3"].Text);
                Assert.Equal(11, ws.UsedRange.Rows.Count);
            }
        }

        /// <summary>The reports window after the set-up FormTablo does before it opens it, showing the first report type.</summary>
        static FormRapor OpenReports(string folder)
        {
            // The report folder is shared by every report test; a fresh folder per test lets
            // GetFiles(...).Single() see only the file that this test wrote.
            Directory.CreateDirectory(folder);
            ayarlar.Settings.ReportFolder = folder;
            utils.CheckOfficeInstallations();
            tablo_t t = TestData.Tablo();
            reports.CreateReports(TABLE_TYPE.COURSE_TABLE);
            rapor.SetTablo(t);
            rapor.SetStyle(utils.LoadCSSFile());
            var f = new FormRapor(t);
            f.Show();
            // Selecting a category shows its report, so the browser has content before any export.
            Dialogs.Get<ComboBox>(f, "comboBox_kategori").SelectedIndex = 0;
            return f;
        }

        /// <summary>The text of the report on show, without white space.</summary>
        static string ReportText(FormRapor f)
        {
            var html = new HtmlAgilityPack.HtmlDocument();
            html.LoadHtml(Dialogs.Get<WebBrowser>(f, "webBrowser1").DocumentText);
            // DeEntitize turns entities into characters, and all whitespace is removed, so the
            // text can be compared with exported cells regardless of how it is laid out.
            return Regex.Replace(HtmlAgilityPack.HtmlEntity.DeEntitize(html.DocumentNode.SelectSingleNode("//body").InnerText), @"\s", "");
        }

        [Fact]
        public void ReportExportToExcel_SavesTheShownReportsCells()
        {
            string folder = Path.Combine(Path.GetTempPath(), "pelravex-excel-" + Guid.NewGuid().ToString("N"));
            using (FormRapor f = OpenReports(folder))
            {
                ToolStripButton excel = Dialogs.Get<ToolStripButton>(f, "toolStripButton_excel");
                Assert.True(excel.Enabled);
                string text = ReportText(f);
                // The Excel button opens a save dialog, which Accept answers with Save.
                Dialogs.Run(() => excel.PerformClick(), Accept);

                Excel.Worksheet ws = new Excel.Application().Workbooks.Open(Directory.GetFiles(folder, "*.xlsx").Single()).ActiveSheet;
                Excel.Range used = ws.UsedRange;
                // Joins the cells row by row, left to right, so the export must keep the report's
                // reading order for the stripped texts to match.
                string cells = string.Concat(Enumerable.Range(1, used.Rows.Count).SelectMany(r => Enumerable.Range(1, used.Columns.Count).Select(c => (string)used[r, c].Text)));
                Assert.Equal(text, Regex.Replace(cells, @"\s", ""));
                f.Close();
            }
        }

        /// <summary>
        /// Exports both lecturers' weekly programmes through handler into folder, into one file or
        /// one each (the export dialog answered with OK, then answers). The second lecturer's name
        /// is too long for a sheet name and holds a character that a sheet name may not.
        /// </summary>
        static void ExportTwo(string folder, string handler, bool intoOne, params Action<Form>[] answers)
        {
            using (FormRapor f = OpenReports(folder))
            {
                // Set after OpenReports and before the export, because the export handler reads
                // these settings.
                ayarlar.Settings.ReportSingleDocument = intoOne;
                ayarlar.Settings.ReportDiscretePages = true;
                ayarlar.Settings.ReportOpenFileOrFolder = false;
                // The name is changed on the table the report module holds, after SetTablo, so the
                // exports use this name. Both the brackets and the length test how sheet names are
                // made.
                rapor.Tablo.OgrElmlar[1].AdSoyad = "Mehmet Kaya [Abdurrahmanoğlu Karadeniz]";
                Dialogs.Get<ComboBox>(f, "comboBox_kategori").SelectedIndex = 1; // Öğr.Elm. Haftalık Program
                CheckedListBox liste = Dialogs.Get<CheckedListBox>(f, "checkedListBox_liste");
                // Both lecturers are checked, so two reports are exported.
                liste.SetItemChecked(0, true);
                liste.SetItemChecked(1, true);
                // The export dialog's OK comes first; the caller's answers follow for the dialogs
                // after it.
                Dialogs.Run(() => Dialogs.Call(f, handler), new Action<Form>[] { d => d.DialogResult = DialogResult.OK }.Concat(answers).ToArray());
                f.Close();
            }
        }

        static string ExportTwoIntoOne(string handler, string ext)
        {
            string folder = Path.Combine(Path.GetTempPath(), "pelravex-one-" + Guid.NewGuid().ToString("N"));
            ExportTwo(folder, handler, true, Accept);
            // Single fails unless exactly one file of this type was written.
            return Directory.GetFiles(folder, "*." + ext).Single();
        }

        [Fact]
        public void ReportsExportToAWorkbookEach_NoKeepsAnExistingOneAndTheNextIsWritten()
        {
            string folder = Path.Combine(Path.GetTempPath(), "pelravex-each-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // A file that already holds "eski" makes the export ask about overwriting the first
            // lecturer's workbook.
            File.WriteAllText(Path.Combine(folder, "Ayşe Yılmaz.xlsx"), "eski");
            ExportTwo(folder, "toolStripButtonEXCEL_Click", false, d => Dialogs.Click(d, "button_no"));
            Assert.Equal("eski", File.ReadAllText(Path.Combine(folder, "Ayşe Yılmaz.xlsx")));
            Excel.Workbook wb = new Excel.Application().Workbooks.Open(Path.Combine(folder, "Mehmet Kaya [Abdurrahmanoğlu Karadeniz].xlsx"));
            // The file keeps the brackets, but the sheet name turns each bracket into a space and
            // cuts at 31 characters: "Kaya" plus a space plus the replaced "[" gives two spaces,
            // and "Abdurrahmanoğlu Ka" brings it to 31.
            Assert.Equal("Mehmet Kaya  Abdurrahmanoğlu Ka", wb.Sheets[1].Name);
        }

        [Fact]
        public void ReportsExportToOneWorkbook_OneSheetEach()
        {
            Excel.Workbook wb = new Excel.Application().Workbooks.Open(ExportTwoIntoOne("toolStripButtonEXCEL_Click", "xlsx"));
            Assert.Equal(new[] { "Ayşe Yılmaz", "Mehmet Kaya  Abdurrahmanoğlu Ka" }, new[] { wb.Sheets[1].Name, wb.Sheets[2].Name });
            Excel.Range used = ((Excel.Worksheet)wb.Sheets[1]).UsedRange;
            Assert.Contains(Enumerable.Range(1, used.Rows.Count).SelectMany(r => Enumerable.Range(1, used.Columns.Count).Select(c => (string)used[r, c].Text)),
                            cell => cell.Contains("Programlamaya Giriş (Teo)"));
            // Exactly two sheets, one per checked lecturer.
            Assert.Equal(2, wb.Sheets.Count);
        }

        [Fact]
        public void ReportsExportToOneWordDocument_EachAfterAPageBreak()
        {
            using (WordprocessingDocument doc = WordprocessingDocument.Open(ExportTwoIntoOne("toolStripButtonWORD_Click", "docx"), false))
            {
                var body = doc.MainDocumentPart.Document.Body;
                string text = body.InnerText;
                // The first lecturer's report comes before the second's.
                Assert.True(text.IndexOf("Dr. Ayşe Yılmaz") < text.IndexOf("Prof. Dr. Mehmet Kaya"));
                // The reports' "&nbsp" without its semicolon is read as a browser reads it.
                Assert.Contains("Programlamaya Giriş (Teo)", text);
                // Exactly one page break, the one between the two reports.
                Assert.Single(body.Descendants<DocumentFormat.OpenXml.Wordprocessing.Break>(),
                              b => b.Type?.Value == DocumentFormat.OpenXml.Wordprocessing.BreakValues.Page);
            }
        }

        [Fact]
        public void ReportExportToWord_WritesTheShownReportToADocx()
        {
            string folder = Path.Combine(Path.GetTempPath(), "pelravex-word-" + Guid.NewGuid().ToString("N"));
            using (FormRapor f = OpenReports(folder))
            {
                ToolStripButton word = Dialogs.Get<ToolStripButton>(f, "toolStripButton_word");
                Assert.True(word.Enabled);
                string text = ReportText(f);
                Dialogs.Run(() => word.PerformClick(), Accept);

                // The document holds the report's text, table cells included.
                using (WordprocessingDocument doc = WordprocessingDocument.Open(Directory.GetFiles(folder, "*.docx").Single(), false))
                    Assert.Equal(text, Regex.Replace(doc.MainDocumentPart.Document.Body.InnerText, @"\s", ""));
                f.Close();
            }
        }
    }
}
