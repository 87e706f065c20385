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
            if (ayarlar.FormPositionSizes == null) ayarlar.LoadSettings();
        }

        static readonly string Shown = Path.Combine(Path.GetTempPath(), "Excel");

        /// <summary>The workbook last shown to the user.</summary>
        static string LastShown() =>
            new DirectoryInfo(Shown).GetFiles("*.xlsx").OrderBy(f => f.LastWriteTimeUtc).Last().FullName;

        static string Export(Form list, string handler)
        {
            list.Show();
            try { Dialogs.Call(list, handler); }
            finally { list.Close(); list.Dispose(); }
            return LastShown();
        }

        /// <summary>Clicks Open or Save in a file dialog (Mono's own dialog form).</summary>
        static void Accept(Form fileDialog)
        {
            IEnumerable<Control> all(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(all(x)));
            all(fileDialog).OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
        }

        /// <summary>Imports file through the list's import handler; returns its summary message.</summary>
        static string Import(Form list, string handler, string file)
        {
            string message = null;
            list.Show();
            try
            {
                Dialogs.Get<OpenFileDialog>(list, "openFileDialog1").FileName = file;
                Dialogs.Run(() => Dialogs.Call(list, handler), Accept, box =>
                {
                    message = Dialogs.Get<string>(box, "msgbox_text");
                    box.DialogResult = DialogResult.OK;
                });
            }
            finally { list.Close(); list.Dispose(); }
            return message;
        }

        /// <summary>A new table holding the test table's departments, brought over through Excel.</summary>
        static tablo_t NewTableWithDepartments(tablo_t from)
        {
            var to = new tablo_t();
            string file = Export(new FormBolumlerList(from, -1), "toolStripMenuItemExportExcel_Click");
            Assert.Equal("2/2 kayıt eklendi.", Import(new FormBolumlerList(to, -1), "toolStripMenuItemImportExcel_Click", file));
            return to;
        }

        /// <summary>The same with the classes too, which the course import needs.</summary>
        static tablo_t NewTableWithClasses(tablo_t from)
        {
            tablo_t to = NewTableWithDepartments(from);
            string file = Export(new FormSiniflarList(from, -1), "toolStripMenuItemExcelExport_Click");
            Assert.StartsWith("2/2", Import(new FormSiniflarList(to, -1), "toolStripMenuItemExcelImport_Click", file));
            return to;
        }

        static string BolumAdi(tablo_t t, int index) => t.Bolum(index)?.Adi;

        [Fact]
        public void Departments_ExportedToExcelAndImported_IntoANewTable()
        {
            tablo_t from = TestData.Tablo();
            tablo_t to = NewTableWithDepartments(from);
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
            Excel.Workbook wb = new Excel.Application().Workbooks.Open(exported);
            wb.Sheets[1].Range["B2"].Value = "bir";
            wb.SaveAs(file);

            string message = Import(new FormSiniflarList(to, -1), "toolStripMenuItemExcelImport_Click", file);

            Assert.Equal("1/2 kayıt eklendi.\r\n1 adet eksik/hatalı bilgisi olan kayıt eklenmedi.", message);
            Assert.Equal(new[] { "ELK1" }, to.Siniflar.Select(s => s.Rumuz));
            // The workbook left open for the user: B2 pink, the good row lime.
            using (SpreadsheetDocument doc = SpreadsheetDocument.Open(LastShown(), false))
            {
                WorkbookPart part = doc.WorkbookPart;
                var cells = part.WorksheetParts.Single().Worksheet.Descendants<X.Cell>().ToDictionary(c => c.CellReference.Value);
                var formats = part.WorkbookStylesPart.Stylesheet.CellFormats.Elements<X.CellFormat>().ToList();
                var fills = part.WorkbookStylesPart.Stylesheet.Fills.Elements<X.Fill>().ToList();
                string fill(string cell) => fills[(int)formats[(int)cells[cell].StyleIndex.Value].FillId.Value].PatternFill.ForegroundColor?.Rgb;
                Assert.Equal("FFFFC0CB", fill("B2"));
                Assert.Equal("FF00FF00", fill("A3"));
            }
        }

        [Fact]
        public void WholeTableExport_HasItsFiveSheetsInOrderWithTheirRows()
        {
            using (var w = new TabloWindow(TestData.Tablo()))
            {
                w.Call("ToolStripMenuItemExportToExcel_Click", null, EventArgs.Empty);
                Excel.Workbook wb = new Excel.Application().Workbooks.Open(LastShown());
                var sheets = Enumerable.Range(1, wb.Sheets.Count).Select(i => wb.Sheets[i]).ToList();
                Assert.Equal(new[] { "Bölümler", "Sınıflar", "Öğretim Elemanları", "Dersler", "Derslikler" }, sheets.Select(s => s.Name));
                tablo_t t = w.Tablo;
                Assert.Equal(new[] { t.Bolumler.Count, t.Siniflar.Count, t.OgrElmlar.Count, t.Dersler.Count, t.Derslikler.Count }.Select(n => n + 1),
                             sheets.Select(s => s.UsedRange.Rows.Count));
                Assert.Equal("BIL", sheets[0].Range["A2"].Text);
                Assert.Equal("Derslik 2", sheets[4].Range["D3"].Text);
            }
        }

        [Fact]
        public void ReportExportToWord_WritesTheShownReportToADocx()
        {
            string folder = Path.Combine(Path.GetTempPath(), "pelravex-word-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            ayarlar.Settings.ReportFolder = folder;
            utils.CheckOfficeInstallations();
            // The set-up FormTablo does before it opens the reports window.
            tablo_t t = TestData.Tablo();
            reports.CreateReports(TABLE_TYPE.COURSE_TABLE);
            rapor.SetTablo(t);
            rapor.SetStyle(utils.LoadCSSFile());
            var f = new FormRapor(t);
            f.Show();
            try
            {
                Dialogs.Get<ComboBox>(f, "comboBox_kategori").SelectedIndex = 0;
                ToolStripButton word = Dialogs.Get<ToolStripButton>(f, "toolStripButton_word");
                Assert.True(word.Enabled);
                var html = new HtmlAgilityPack.HtmlDocument();
                html.LoadHtml(Dialogs.Get<WebBrowser>(f, "webBrowser1").DocumentText);
                string text = HtmlAgilityPack.HtmlEntity.DeEntitize(html.DocumentNode.SelectSingleNode("//body").InnerText);
                Dialogs.Run(() => word.PerformClick(), Accept);

                // The document holds the report's text, table cells included.
                string file = Directory.GetFiles(folder, "*.docx").Single();
                using (WordprocessingDocument doc = WordprocessingDocument.Open(file, false))
                    Assert.Equal(Regex.Replace(text, @"\s", ""), Regex.Replace(doc.MainDocumentPart.Document.Body.InnerText, @"\s", ""));
            }
            finally { f.Close(); f.Dispose(); }
        }
    }
}
