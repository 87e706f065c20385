using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace PelraVex.Tests
{
    /// <summary>
    /// The reports window as FormTablo opens it (Raporlar), showing its reports through the
    /// mono-webkit engine stand-in, and its HTML and PDF exports.
    /// </summary>
    public class ReportTests
    {
        /// <summary>Opens the reports window after the set-up FormTablo does when it opens a table.</summary>
        internal static FormRapor Open(tablo_t t)
        {
            ayarlar.LoadSettings();
            reports.CreateReports(t.DersTakvimi ? TABLE_TYPE.COURSE_TABLE : TABLE_TYPE.EXAM_TABLE);
            rapor.SetTablo(t);
            rapor.SetStyle(utils.LoadCSSFile());
            FormRapor f = new FormRapor(t);
            f.Show();
            return f;
        }

        /// <summary>The text the engine stand-in answers for the page on show, on one line.</summary>
        internal static string Text(Form f) =>
            Regex.Replace(Dialogs.Get<WebBrowser>(f, "webBrowser1").Document.Body.InnerText, @"\s+", " ");

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void EveryReportTypeShowsItsItemsData(bool sinav)
        {
            using (var w = new TabloWindow(TestData.Tablo(sinav)))
            {
                tablo_t t = w.Tablo;
                Dialogs.Run(() => w.Call("toolStripButtonReports_Click", w.Form, EventArgs.Empty), f =>
                {
                    ComboBox kategori = Dialogs.Get<ComboBox>(f, "comboBox_kategori");
                    CheckedListBox liste = Dialogs.Get<CheckedListBox>(f, "checkedListBox_liste");
                    Assert.NotEmpty(kategori.Items);
                    for (int i = 0; i < kategori.Items.Count; i++)
                    {
                        kategori.SelectedIndex = i;
                        Assert.True(Dialogs.Get<ToolStripButton>(f, "toolStripButton_html").Enabled);
                        if (liste.Items.Count == 0)
                        {
                            // A report of the whole table: its title and some of the table's data.
                            Assert.Contains(t.Tabloadi, Text(f));
                            Assert.Contains(new[] { "Ayşe Yılmaz", "D1", "Pazartesi" }, s => Text(f).Contains(s));
                        }
                        for (int j = 0; j < liste.Items.Count; j++)
                        {
                            liste.SelectedIndex = j;
                            Assert.Contains(t.Tabloadi, Text(f));
                            Assert.Contains(liste.Items[j].ToString(), Text(f));
                        }
                    }
                    f.DialogResult = DialogResult.Cancel;
                });
            }
        }

        /// <summary>
        /// Exports the two lecturers' weekly programmes, one file each, into a new folder (the
        /// export dialog answered with OK), answering each overwrite question in turn.
        /// </summary>
        static string Export(string handler, bool existing, params Action<Form>[] answers)
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            if (existing)
                foreach (string name in new[] { "Ayşe Yılmaz.html", "Mehmet Kaya.html" })
                    File.WriteAllText(Path.Combine(folder, name), "eski");
            using (FormRapor f = Open(TestData.Tablo()))
            {
                ayarlar.Settings.ReportFolder = folder;
                ayarlar.Settings.ReportSingleDocument = false;
                ayarlar.Settings.ReportOpenFileOrFolder = false;
                Dialogs.Get<ComboBox>(f, "comboBox_kategori").SelectedIndex = 1; // Öğr.Elm. Haftalık Program
                CheckedListBox liste = Dialogs.Get<CheckedListBox>(f, "checkedListBox_liste");
                liste.SetItemChecked(0, true);
                liste.SetItemChecked(1, true);
                Dialogs.Run(() => Dialogs.Call(f, handler),
                    new Action<Form>[] { d => d.DialogResult = DialogResult.OK }.Concat(answers).ToArray());
            }
            return folder;
        }

        static string Read(string folder, string name) => File.ReadAllText(Path.Combine(folder, name));

        [Fact]
        public void AfterASaveDialogTheNextSuggestedNameIsStillTheReportsTitle()
        {
            using (FormRapor f = Open(TestData.Tablo()))
            {
                Dialogs.Get<ComboBox>(f, "comboBox_kategori").SelectedIndex = 1; // Öğr.Elm. Haftalık Program
                Dialogs.Get<CheckedListBox>(f, "checkedListBox_liste").SelectedIndex = 0;
                string name = null;
                Dialogs.Run(() => Dialogs.Call(f, "toolStripButtonHTML_Click"), d =>
                {
                    name = Dialogs.Get<SaveFileDialog>(f, "saveFileDialog1").FileName;
                    d.DialogResult = DialogResult.Cancel;
                });
                Assert.Equal("Ayşe Yılmaz.html", name);
                // The dialog disabled the window, which refreshed the browser: the next export is named from its title too.
                Assert.Equal("Ayşe Yılmaz", Dialogs.Get<WebBrowser>(f, "webBrowser1").DocumentTitle);
            }
        }

        [Fact]
        public void HtmlExportWritesEachReportsHtml()
        {
            string folder = Export("toolStripButtonHTML_Click", false);
            string html = Read(folder, "Ayşe Yılmaz.html");
            Assert.StartsWith("<!DOCTYPE HTML>", html);
            Assert.Contains("<title>Ayşe Yılmaz</title>", html);
            Assert.Contains("BIL101", html);
            Assert.Contains("Prof. Dr. Mehmet Kaya", Read(folder, "Mehmet Kaya.html"));
        }

        [Fact]
        public void PdfExportWritesPdfFiles()
        {
            ayarlar.LoadSettings();
            ayarlar.ReportPageSettings = new PageSettings();
            string folder = Export("toolStripButtonPDF_Click", false);
            foreach (string name in new[] { "Ayşe Yılmaz.pdf", "Mehmet Kaya.pdf" })
                Assert.StartsWith("%PDF", Read(folder, name));
        }

        [Fact]
        public void OverwriteAnswersDoWhatTheySay()
        {
            // Yes writes the first file; No keeps the second.
            string folder = Export("toolStripButtonHTML_Click", true, d => Dialogs.Click(d, "button_yes"), d => Dialogs.Click(d, "button_no"));
            Assert.Contains("BIL101", Read(folder, "Ayşe Yılmaz.html"));
            Assert.Equal("eski", Read(folder, "Mehmet Kaya.html"));

            // Ignore (Tümüne Evet) writes this file and the next one without asking again.
            folder = Export("toolStripButtonHTML_Click", true, d => Dialogs.Click(d, "button_yes_all"));
            Assert.Contains("BIL101", Read(folder, "Ayşe Yılmaz.html"));
            Assert.Contains("Mehmet Kaya", Read(folder, "Mehmet Kaya.html"));

            // Cancel writes nothing and stops the run: the second file is not asked about.
            folder = Export("toolStripButtonHTML_Click", true, d => Dialogs.Click(d, "button_cancel"));
            Assert.Equal("eski", Read(folder, "Ayşe Yılmaz.html"));
            Assert.Equal("eski", Read(folder, "Mehmet Kaya.html"));
        }
    }
}
