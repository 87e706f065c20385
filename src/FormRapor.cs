/*
 * Shows reports for the table passed to the constructor and exports them. Choosing a report kind
 * in the combo box fills the checked list with that report's options, and selecting an option
 * renders its HTML into webBrowser1 through UpdateBrowser. The print command and the HTML, Word,
 * Excel and PDF exports all read what the browser holds, so with more than one checked item they
 * render each item in turn and read DocumentText and DocumentTitle straight after. Multi-item
 * exports first show FormReportExport, write its choices into ayarlar.Settings, and then either
 * merge every item into one file or write one file per item into ReportFolder. Each export handler
 * resets the overwrite field, and the save helpers share it so that an Ignore answer stops further
 * overwrite questions for the rest of that run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using System.IO;
using Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;
using System.Diagnostics;


namespace PelraVex
{
    public partial class FormRapor : Form
    {
        /// <summary>
        /// Monitor DPI divided by 96, set in FormRapor_Load; 144 DPI gives 1.5. In this form it is
        /// read only to derive scalingPercent.
        /// </summary>
        private float scalingFactor;
        /// <summary>
        /// scalingFactor times 100, truncated to an int; 144 DPI gives 150. Every Excel export sets
        /// the used range's font size to 8 whenever this is anything other than 100.
        /// </summary>
        private int scalingPercent;
        /// <summary>
        /// The larger of the horizontal and vertical DPI that utils.GetDeviceDPI reports, or 96 if
        /// neither default is changed.
        /// </summary>
        private int monitorDPI;

        /// <summary>
        /// Result of ExportToHTML, ExportToWord and ExportToPDF. The batch loops stop on CANCELLED
        /// and carry on to the next item on FILE_NOT_SAVED, which marks a single skipped file.
        /// </summary>
        private enum ExportStatus
        {
            CANCELLED,
            FILE_SAVED,
            FILE_NOT_SAVED
        }

        /// <summary>
        /// Set to true when the user answers Ignore in FormAskOverwrite, after which existing files
        /// are replaced without asking. Each export click handler resets it to false first, so that
        /// answer lasts for one export run only.
        /// </summary>
        private bool overwrite;

        /// <summary>
        /// The table every report is built from. When it is null, FormRapor_Load shows an error
        /// page and returns, and comboBox_kategori_SelectedIndexChanged does nothing.
        /// </summary>
        public tablo_t Tablo { get; private set; }

        /// <summary>
        /// Only stores the table; the combo box, the style menu and the browser are filled later,
        /// in FormRapor_Load.
        /// </summary>
        public FormRapor(tablo_t tablo)
        {
            InitializeComponent();

            Tablo = tablo;
        }

        /// <summary>
        /// Enables or disables every toolbar command together. They are usable only once a report
        /// kind is selected, and the Word and Excel buttons also need utils to report that
        /// application as installed.
        /// </summary>
        private void UpdateInterface()
        {
            bool state = false;
            // SelectedIndex is -1 when no report kind is chosen, which FormRapor_Load sets
            // explicitly after filling the combo box.
            if (comboBox_kategori.SelectedIndex >= 0)
                state = true;

            toolStripDropDownButtonPrinter.Enabled = state;
            toolStripMenuItemPrint.Enabled = state;
            toolStripMenuItemPrintPreview.Enabled = state;
            toolStripMenuItemPrintPageSettings.Enabled = state;

            toolStripButtonPageSettings.Enabled = state;

            toolStripDropDownButtonCSS.Enabled = state;

            toolStripButtonPreferences.Enabled = state;
            toolStripButton_html.Enabled = state;
            // Word and Excel are driven through COM interop, so their buttons also depend on the
            // detection flags.
            toolStripButton_word.Enabled = state && utils.WordInstalled;
            toolStripButton_excel.Enabled = state && utils.ExcelInstalled;
            toolStripButton_pdf.Enabled = state;

            toolStripButtonFolder.Enabled = state;
        }

        /// <summary>
        /// Restores the window bounds, gives the browser an empty document, then fills the report
        /// kinds and the style menu and applies the initial enabled state.
        /// </summary>
        private void FormRapor_Load(object sender, EventArgs e)
        {
            ayarlar.LoadFormPositionSize(this);

            // An empty DocumentText gives the browser a document to open and write into, which the
            // OpenNew and Write calls here and in UpdateBrowser work on.
            webBrowser1.DocumentText = string.Empty;
            // Without a table only the error page is shown, and the method returns before the
            // report list, the style menu and UpdateInterface are set up.
            if (Tablo == null)
            {
                string html = rapor.HtmlDoc("Hata Mesajı", "<b>Tablo bilgisi yok !</b>", "");

                webBrowser1.Document.OpenNew(true);
                webBrowser1.Document.Write(html);
                return;
            }

            // A stored position is applied only when it is positive; 0 or less keeps the
            // designer's 240.
            int pos = ayarlar.Settings.ReportSplitPosition;
            if (pos > 0)
            {
                splitContainer1.SplitterDistance = pos;
            }

            // determine DPI of monitor
            int dpiX = 96;
            int dpiY = 96;
            // GetDeviceDPI fills both values by reference; if it leaves them untouched, the 96
            // defaults give a scaling of 1.0 and 100 percent.
            utils.GetDeviceDPI(ref dpiX, ref dpiY);
            monitorDPI = Math.Max(dpiX, dpiY);

            // calculate DPI scaling factor 
            scalingFactor = monitorDPI / 96.0f;
            // 120 DPI gives 120 / 96 = 1.25, so scalingPercent becomes 125 and Excel exports use
            // font size 8.
            scalingPercent = (int)(100 * scalingFactor);

            // The report kinds appear in the order of reports.ReportList. SelectedIndex is set to
            // -1 so no report is chosen or rendered until the user picks one.
            comboBox_kategori.SuspendLayout();
            comboBox_kategori.Items.AddRange(reports.ReportList.ToArray());
            comboBox_kategori.SelectedIndex = -1;
            comboBox_kategori.ResumeLayout();

            // The style menu is rebuilt from every .css file in the Styles folder beside the
            // executable, and each entry is named after its file without the extension.
            toolStripDropDownButtonCSS.DropDownItems.Clear();
            foreach (string css_file in Directory.EnumerateFiles(Path.Combine(utils.ExecutablePath, "Styles"), "*.css"))
            {
                // fn and css_file are declared inside the loop, so each menu item's handler
                // captures its own file.
                string fn = Path.GetFileNameWithoutExtension(css_file);

                // Clicking a style loads its CSS into rapor, shows the style name on the button
                // and renders again with it.
                toolStripDropDownButtonCSS.DropDownItems.Add(fn, Properties.Resources.page_style_24, (a, b) =>
                {
                    rapor.SetStyle(utils.LoadCSSFile(css_file));
                    toolStripDropDownButtonCSS.Text = fn;

                    // When the report has options, the selected option is rendered again;
                    // otherwise the category handler rebuilds the list and renders the report with
                    // no option.
                    if (checkedListBox_liste.Items.Count > 0)
                    {
                        checkedListBox_liste_SelectedIndexChanged(this, EventArgs.Empty);
                    }
                    else
                    {
                        comboBox_kategori_SelectedIndexChanged(this, EventArgs.Empty);
                    }
                });
            }

            // An empty report folder falls back to the last used folder, so the export dialogs and
            // the open-folder button start with a path.
            if (string.IsNullOrEmpty(ayarlar.Settings.ReportFolder))
                ayarlar.Settings.ReportFolder = ayarlar.Settings.LastUsedFolder;

            // Runs after the combo box is filled with nothing selected, so at this point every
            // command is disabled.
            UpdateInterface();
        }

        /// <summary>
        /// Multiplies by 96 and divides by 2.54; 1.0 cm gives about 37.8, the value every Excel
        /// export here uses for each page margin.
        /// </summary>
        private float CmToPoint(float cm)
        {
            return cm * 96 / 2.54f;
        }

        /// <summary>
        /// Makes a file or sheet name from a title. Every invalid file name character and every dot
        /// becomes a space, and an empty result falls back to the table name cleaned the same way,
        /// then to "Rapor". A title "Sınıf 5/A.Liste" with ext "pdf" gives "Sınıf 5 A Liste.pdf".
        /// </summary>
        private string GenerateFileName(string filename, string ext)
        {
            string s = filename.Trim();
            foreach (char c in Path.GetInvalidFileNameChars())
                s = s.Replace(c, ' ');
            // Dots become spaces so that the extension added below is the only one in the name.
            s = s.Replace(".", " ");
            if (string.IsNullOrEmpty(s))
            {
                // The table name goes through the same replacements but is not trimmed first.
                s = Tablo.Tabloadi;
                foreach (char c in Path.GetInvalidFileNameChars())
                    s = s.Replace(c, ' ');
                s = s.Replace(".", " ");
                if (string.IsNullOrEmpty(s))
                    s = "Rapor";
            }

            // Without an extension the name is a sheet name, which Excel also refuses with these.
            if (string.IsNullOrEmpty(ext))
            {
                foreach (char c in "[]:*?/\\")
                    s = s.Replace(c, ' ');
                // Sheet names are returned without an extension, and the Excel callers cut them to
                // 31 characters.
                return s;
            }
            else
                return s + "." + ext;
        }


        /// <summary>
        /// Renders the selected report kind for option o, which may be null for reports without
        /// options. If no report kind is selected, the browser keeps its current page.
        /// </summary>
        private void UpdateBrowser(object o)
        {
            report r = (report)comboBox_kategori.SelectedItem;
            if (r == null)
                return;

            // OpenNew(true) replaces the current page and Write puts in the whole report HTML. The
            // export loops read DocumentText and DocumentTitle right after this call, so those
            // belong to the item last passed here.
            webBrowser1.Document.OpenNew(true);
            webBrowser1.Document.Write(r.GetReport(Tablo, o));
        }

        /// <summary>
        /// Rebuilds the option list for the newly chosen report kind and renders either the report
        /// itself or its first option.
        /// </summary>
        private void comboBox_kategori_SelectedIndexChanged(object sender, EventArgs e)
        {
            checkedListBox_liste.Items.Clear();
            // The list is already empty here, so the select-all handler this raises has no items
            // to uncheck.
            checkBoxSelectAll.CheckState = CheckState.Unchecked;

            if (Tablo == null)
                return;

            report r = (report)comboBox_kategori.SelectedItem;
            if (r == null)
                return;

            // GetOptions supplies the items for this table; they are added unchecked.
            checkedListBox_liste.Items.AddRange(r.GetOptions(Tablo));

            // A report without options is rendered once with a null option, since no list
            // selection will ever do it.
            if (checkedListBox_liste.Items.Count == 0)
            {
                webBrowser1.Document.OpenNew(true);
                webBrowser1.Document.Write(r.GetReport(Tablo, null));
            }
            else
            {
                // Selecting the first option raises SelectedIndexChanged, which renders it through
                // UpdateBrowser.
                checkedListBox_liste.SelectedIndex = 0;
            }

            // Called on every path that gets past the null checks, so the commands become enabled
            // once a report kind is set.
            UpdateInterface();
        }

        private void checkedListBox_liste_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Renders the highlighted option; this is independent of its check mark.
            UpdateBrowser(checkedListBox_liste.SelectedItem);
        }

        private void toolStripButton_printer_setup_Click(object sender, EventArgs e)
        {
            // Opens the browser's own page setup dialog.
            webBrowser1.ShowPageSetupDialog();
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Previews the page currently shown in the browser.
            webBrowser1.ShowPrintPreviewDialog();
        }

        /// <summary>
        /// With checked items, each one is printed through webBrowser1.Print after the user picks a
        /// printer and confirms the count. With nothing checked, the browser's print dialog opens
        /// for the page on screen.
        /// </summary>
        private void toolStripButton_yazdir_Click(object sender, EventArgs e)
        {
            if (checkedListBox_liste.CheckedItems.Count > 0)
            {
                // The current default printer is kept so that it can be put back once the batch is
                // done.
                string defaultPrinter = utils.GetDefaultPrinter();

                if (printDialog1.ShowDialog() == DialogResult.OK)
                {
                    string printerName = printDialog1.PrinterSettings.PrinterName;

                    if (MessageBox.Show(string.Format("Seçilen {0} adet dökümanı \r\n'{1}'\r\nyazıcısına yazdırmak istiyor musunuz?", checkedListBox_liste.CheckedItems.Count, printerName), "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        // webBrowser1.Print shows no dialog, so the chosen printer is made the
                        // system default for the length of the batch.
                        utils.SetDefaultPrinter(printerName);

                        FormProgress fp = new FormProgress(0, checkedListBox_liste.CheckedItems.Count, "Yazdırılıyor...");
                        fp.Show();

                        // Each checked item is rendered and then printed, so the browser ends up
                        // showing the last checked item.
                        foreach (object o in checkedListBox_liste.CheckedItems)
                        {
                            UpdateBrowser(o);
                            webBrowser1.Print();
                            fp.ProgressIncrement();
                        }

                        fp.Close();

                        // restore default printer
                        utils.SetDefaultPrinter(defaultPrinter);
                    }
                }
            }
            else
            {
                // Only the page currently on screen is printed here.
                webBrowser1.ShowPrintDialog();
            }
        }

        /// <summary>
        /// Opens the preferences of the selected report kind. On OK it renders again: the
        /// highlighted option if there is one, otherwise the category handler rebuilds the list,
        /// which clears the check marks.
        /// </summary>
        private void toolStripButtonPreferences_Click(object sender, EventArgs e)
        {
            FormReportPreferences frm_options = new FormReportPreferences((report)comboBox_kategori.SelectedItem);

            if (frm_options.ShowDialog() == DialogResult.OK)
            {
                if (checkedListBox_liste.SelectedIndex >= 0)
                {
                    UpdateBrowser(checkedListBox_liste.SelectedItem);
                }
                else
                {
                    comboBox_kategori_SelectedIndexChanged(sender, e);
                }
            }
        }

        /// <summary>
        /// Exports to HTML. With more than one checked item the export dialog chooses between one
        /// merged file and one file per item in ReportFolder. With zero or one checked item the
        /// page currently shown is saved, whichever item that is.
        /// </summary>
        private void toolStripButtonHTML_Click(object sender, EventArgs e)
        {
            overwrite = false;
            if (checkedListBox_liste.CheckedItems.Count > 1)
            {
                FormReportExport dlgExport = new FormReportExport();

                // The dialog starts from the stored settings, and its choices are written back to
                // the settings only on OK.
                dlgExport.Folder = ayarlar.Settings.ReportFolder;
                dlgExport.SingleDocument = ayarlar.Settings.ReportSingleDocument;
                dlgExport.DiscretePages = ayarlar.Settings.ReportDiscretePages;
                dlgExport.OpenFileOrFolder = ayarlar.Settings.ReportOpenFileOrFolder;

                if (dlgExport.ShowDialog() == DialogResult.OK)
                {
                    ayarlar.Settings.ReportFolder = dlgExport.Folder;
                    ayarlar.Settings.ReportSingleDocument = dlgExport.SingleDocument;
                    ayarlar.Settings.ReportDiscretePages = dlgExport.DiscretePages;
                    ayarlar.Settings.ReportOpenFileOrFolder = dlgExport.OpenFileOrFolder;

                    if (ayarlar.Settings.ReportSingleDocument)
                    {
                        // The save dialog asks no overwrite question of its own, because
                        // ExportToHTML asks it through FormAskOverwrite.
                        saveFileDialog1.OverwritePrompt = false;
                        saveFileDialog1.InitialDirectory = ayarlar.Settings.ReportFolder;
                        // The merged file takes its default name from the report kind's text.
                        saveFileDialog1.FileName = GenerateFileName(comboBox_kategori.Text, "html");

                        if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                        {
                            // Every checked item's full HTML document is concatenated into this
                            // string.
                            string sHTML = "";

                            FormProgress fp = new FormProgress(0, checkedListBox_liste.CheckedItems.Count);
                            fp.Show();

                            foreach (object o in checkedListBox_liste.CheckedItems)
                            {
                                UpdateBrowser(o);
                                // Each item is followed by a line break and a page-break div,
                                // whatever ReportDiscretePages says; three items give three
                                // documents, each with a break after it.
                                sHTML += webBrowser1.DocumentText;
                                sHTML += "<br/><div style=\"page-break-after:always\"></div>" + Environment.NewLine;
                                fp.ProgressIncrement(webBrowser1.DocumentTitle);

                                // Cancelling stops the collection, but the items gathered so far
                                // are still saved below.
                                if (fp.Cancel)
                                    break;
                            }

                            fp.Close();

                            // The saved file is opened with its default program, but only when it
                            // was really written; the return leaves the handler.
                            if (ExportStatus.FILE_SAVED == ExportToHTML(sHTML, saveFileDialog1.FileName))
                            {
                                Process.Start(saveFileDialog1.FileName);
                                return;
                            }
                        }
                    }
                    else
                    {
                        // Set when the user chooses Cancel in an overwrite question or cancels the
                        // progress form; it stops the loop and keeps the folder from being opened.
                        bool bFNE = false;

                        FormProgress fp = new FormProgress(0, checkedListBox_liste.CheckedItems.Count);
                        fp.Show();

                        foreach (object o in checkedListBox_liste.CheckedItems)
                        {
                            UpdateBrowser(o);

                            // Each file is named from its document title, so two items with the
                            // same title share one path and the second save raises the overwrite
                            // question unless Ignore was chosen before.
                            string filename = GenerateFileName(webBrowser1.DocumentTitle, "html");
                            string sFilePath = Path.Combine(ayarlar.Settings.ReportFolder, filename);

                            // FILE_NOT_SAVED (No) skips only this item; CANCELLED ends the run.
                            if (ExportStatus.CANCELLED == ExportToHTML(webBrowser1.DocumentText, sFilePath))
                                bFNE = true;

                            fp.ProgressIncrement(filename);
                            if (fp.Cancel)
                                bFNE = true;
                            if (bFNE)
                                break;
                        }

                        fp.Close();
                        // The folder is opened only when the run finished without a cancel and the
                        // user asked for it.
                        if (!bFNE && ayarlar.Settings.ReportOpenFileOrFolder)
                        {
                            Process.Start(ayarlar.Settings.ReportFolder);
                            return;
                        }
                    }
                }
            }
            else
            {
                // The page shown is saved under its title, and ExportToHTML asks about an existing
                // file.
                saveFileDialog1.OverwritePrompt = false;
                saveFileDialog1.InitialDirectory = ayarlar.Settings.ReportFolder;
                saveFileDialog1.FileName = GenerateFileName(webBrowser1.DocumentTitle, "html");

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    FormProgress fp = new FormProgress(Path.GetFileName(saveFileDialog1.FileName) + " kaydediliyor...");
                    fp.Show();

                    // The file is opened only when it was written, not when the user declined to
                    // overwrite it.
                    if (ExportStatus.FILE_SAVED == ExportToHTML(webBrowser1.DocumentText, saveFileDialog1.FileName))
                    {
                        Process.Start(saveFileDialog1.FileName);
                    }

                    fp.Close();
                }
            }
        }

        /// <summary>
        /// Writes htmlContent to filename, asking first when the file exists and no Ignore has been
        /// given in this run. Yes writes the file; Ignore writes it and sets overwrite so later
        /// calls in the run skip the question; Cancel writes nothing and returns CANCELLED; No or
        /// any other answer skips the file.
        /// </summary>
        private ExportStatus ExportToHTML(string htmlContent, string filename)
        {
            bool cancel = false;
            bool writeFile = true;

            if (!overwrite && File.Exists(filename))
            {
                string sFilename = Path.GetFileName(filename);

                FormAskOverwrite fao = new FormAskOverwrite();

                string message = "'" + sFilename + "' isimli dosya hedef klasörde zaten var." + Environment.NewLine;
                message += "Bu dosyanın üzerine yazmak istiyor musunuz?";
                fao.Message = message;

                DialogResult drDocExists = fao.ShowDialog();

                if (drDocExists == DialogResult.Yes)
                    writeFile = true;
                else if (drDocExists == DialogResult.Ignore)
                {
                    overwrite = true;
                    writeFile = true;
                }
                else if (drDocExists == DialogResult.Cancel)
                {
                    writeFile = false;
                    cancel = true;
                }
                else if (drDocExists == DialogResult.No)
                    writeFile = false;
                else
                    writeFile = false;
            }

            if (writeFile)
            {
                // FileMode.Create replaces the contents of an existing file. The writer is closed
                // before the stream so that its buffer reaches the file.
                FileStream fileStream = File.Open(filename, FileMode.Create, FileAccess.Write);
                StreamWriter writer = new StreamWriter(fileStream);
                writer.Write(htmlContent);
                writer.Close();
                fileStream.Close();
            }

            // Cancel is checked first; a cancelled call never writes, so CANCELLED and FILE_SAVED
            // never apply together.
            if (cancel)
                return ExportStatus.CANCELLED;
            if (writeFile)
                return ExportStatus.FILE_SAVED;
            else
                return ExportStatus.FILE_NOT_SAVED;
        }

        /// <summary>
        /// Exports to .xlsx through a hidden Excel instance. Excel opens each report's HTML from a
        /// temp file, and the sheet is then formatted: line breaks put back, cells trimmed, thin
        /// borders, wrapping, fixed column widths, A4 with 1 cm margins. The merge path copies
        /// every sheet into one workbook; the per-file path saves one workbook per item; a single
        /// report is saved through the save dialog.
        /// </summary>
        private void toolStripButtonEXCEL_Click(object sender, EventArgs e)
        {
            // Used only by the per-file path; once cancel is true it stays true and the loop ends
            // after the current item.
            bool cancel = false;
            bool writeFile = true;

            // init
            overwrite = false;

            if (checkedListBox_liste.CheckedItems.Count > 1)
            {
                FormReportExport dlgExport = new FormReportExport();

                dlgExport.Folder = ayarlar.Settings.ReportFolder;
                dlgExport.SingleDocument = ayarlar.Settings.ReportSingleDocument;
                dlgExport.DiscretePages = ayarlar.Settings.ReportDiscretePages;
                dlgExport.OpenFileOrFolder = ayarlar.Settings.ReportOpenFileOrFolder;

                if (dlgExport.ShowDialog() == DialogResult.OK)
                {
                    ayarlar.Settings.ReportFolder = dlgExport.Folder;
                    ayarlar.Settings.ReportSingleDocument = dlgExport.SingleDocument;
                    ayarlar.Settings.ReportDiscretePages = dlgExport.DiscretePages;
                    ayarlar.Settings.ReportOpenFileOrFolder = dlgExport.OpenFileOrFolder;

                    if (ayarlar.Settings.ReportSingleDocument)
                    {
                        // Here the save dialog itself asks about an existing file, and on OK the
                        // file is deleted before SaveAs.
                        saveFileDialog1.OverwritePrompt = true;
                        saveFileDialog1.InitialDirectory = ayarlar.Settings.ReportFolder;
                        saveFileDialog1.FileName = GenerateFileName(comboBox_kategori.Text, "xlsx");

                        if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                        {
                            FormProgress fp = new FormProgress(0, checkedListBox_liste.CheckedItems.Count);
                            fp.Show();

                            Microsoft.Office.Interop.Excel.Application excel = new Microsoft.Office.Interop.Excel.Application();
                            excel.Visible = false;

                            // A new workbook is cut down to one sheet that serves as an anchor:
                            // each report sheet is copied in before it, and the anchor is deleted
                            // once the loop ends.
                            Workbook workBook = excel.Workbooks.Add(System.Reflection.Missing.Value);

                            while (workBook.Sheets.Count > 1)
                                workBook.Sheets[workBook.Sheets.Count].Delete();

                            Worksheet mergeSheet = workBook.Sheets[1];

                            foreach (object o in checkedListBox_liste.CheckedItems)
                            {
                                UpdateBrowser(o);
                                fp.ProgressIncrement(webBrowser1.DocumentTitle);

                                // Excel reads the report from a temp file. Each <br/> becomes the
                                // _CRLF_ marker before the import and is turned back into a line
                                // break inside the cells afterwards.
                                string temp_path = Path.GetTempFileName();
                                string excelContent = webBrowser1.DocumentText.Replace("<br/>", "_CRLF_");
                                File.WriteAllText(temp_path, excelContent);
                                // The merge workbook is Workbooks[1], so the opened report is
                                // Workbooks[2]; it is closed at the end of each pass, which keeps
                                // that index valid for the next item.
                                excel.Workbooks.Open(temp_path, false, false);

                                Worksheet mainSheet = excel.Workbooks[2].ActiveSheet;
                                // The sheet is named as in the single-report export below.
                                string sSheetName = GenerateFileName(webBrowser1.DocumentTitle, "");
                                // Excel limits sheet names to 31 characters, so longer titles keep
                                // their first 31.
                                if (sSheetName.Length > 31)
                                    sSheetName = sSheetName.Substring(0, 31);
                                mainSheet.Name = sSheetName;
                                // Turns the markers back into line breaks within the cells.
                                mainSheet.UsedRange.Replace("_CRLF_", Environment.NewLine);

                                // Trims leading and trailing spaces from string cells, addressed
                                // relative to the used range from (1, 1); null and non-string
                                // values are left alone.
                                for (int j = 1; j < mainSheet.UsedRange.Columns.Count; j++)
                                {
                                    for (int i = 1; i < mainSheet.UsedRange.Rows.Count; i++)
                                    {
                                        if (mainSheet.UsedRange[i, j].Value2 != null)
                                        {
                                            if ((mainSheet.UsedRange[i, j].Value2) is string)
                                                if (!string.IsNullOrEmpty(mainSheet.UsedRange[i, j].Value2))
                                                    mainSheet.UsedRange[i, j].Value2 = mainSheet.UsedRange[i, j].Value2.Trim();
                                        }
                                    }
                                }

                                if (scalingPercent != 100)
                                    mainSheet.UsedRange.Font.Size = 8;

                                // Thin continuous borders, wrapping and vertical centring are
                                // applied to the whole used range.
                                mainSheet.UsedRange.Borders.LineStyle = XlLineStyle.xlContinuous;
                                mainSheet.UsedRange.Borders.Weight = XlBorderWeight.xlThin;
                                mainSheet.UsedRange.WrapText = true;
                                mainSheet.UsedRange.VerticalAlignment = XlVAlign.xlVAlignCenter;

                                // Every used column becomes 20 wide, then column A is set to 8.
                                mainSheet.UsedRange.Columns.ColumnWidth = 20;
                                mainSheet.Range["A1"].ColumnWidth = 8;

                                mainSheet.UsedRange.Rows.ShrinkToFit = false;
                                // Rows are auto-fitted after the widths are set, so heights follow
                                // the wrapped text.
                                mainSheet.UsedRange.Rows.AutoFit();

                                // A4 paper with 1 cm margins, converted through CmToPoint.
                                mainSheet.PageSetup.PaperSize = XlPaperSize.xlPaperA4;

                                mainSheet.PageSetup.TopMargin = CmToPoint(1.0f);
                                mainSheet.PageSetup.LeftMargin = CmToPoint(1.0f);
                                mainSheet.PageSetup.RightMargin = CmToPoint(1.0f);
                                mainSheet.PageSetup.BottomMargin = CmToPoint(1.0f);

                                // Copy places the sheet before the anchor, so the report sheets
                                // end up in checked-list order with the anchor last.
                                mainSheet.Copy(mergeSheet);

                                ((Workbook)excel.Workbooks[2]).Close(false);

                                // The temp file is deleted only after the workbook that read it is
                                // closed.
                                File.Delete(temp_path);

                                // A cancel stops the loop, but the sheets copied so far are still
                                // saved.
                                if (fp.Cancel)
                                    break;
                            }

                            // Removing the anchor leaves only report sheets, and the first one is
                            // selected so that the workbook opens on it.
                            mergeSheet.Delete();
                            excel.Workbooks[1].Worksheets[1].Select();

                            // The user already confirmed replacing the file in the save dialog, so
                            // it is removed to keep Excel from asking again.
                            if (File.Exists(saveFileDialog1.FileName))
                                File.Delete(saveFileDialog1.FileName);

                            workBook.SaveAs(saveFileDialog1.FileName, XlFileFormat.xlOpenXMLWorkbook,
                                                                                                    System.Reflection.Missing.Value,
                                                                                                    System.Reflection.Missing.Value,
                                                                                                    System.Reflection.Missing.Value,
                                                                                                    System.Reflection.Missing.Value,
                                                                                                    XlSaveAsAccessMode.xlNoChange,
                                                                                                    System.Reflection.Missing.Value,
                                                                                                    System.Reflection.Missing.Value,
                                                                                                    System.Reflection.Missing.Value,
                                                                                                    System.Reflection.Missing.Value,
                                                                                                    System.Reflection.Missing.Value);

                            fp.Close();

                            // When ReportOpenFileOrFolder is set, the saved workbook stays open
                            // and Excel is shown. Otherwise the workbook is closed without saving
                            // again and the hidden Excel quits.
                            if (ayarlar.Settings.ReportOpenFileOrFolder)
                                excel.Visible = true;
                            else
                            {
                                workBook.Close(false);
                                excel.Quit();
                            }
                        }
                    }
                    else
                    {
                        // One hidden Excel instance serves every item; each report becomes its own
                        // workbook, which is saved into ReportFolder and closed.
                        FormProgress fp = new FormProgress(0, checkedListBox_liste.CheckedItems.Count);
                        fp.Show();

                        Microsoft.Office.Interop.Excel.Application excel = new Microsoft.Office.Interop.Excel.Application();
                        excel.Visible = false;

                        foreach (object o in checkedListBox_liste.CheckedItems)
                        {
                            UpdateBrowser(o);

                            string filename = GenerateFileName(webBrowser1.DocumentTitle, "xlsx");
                            string sFilePath = Path.Combine(ayarlar.Settings.ReportFolder, filename);

                            string temp_path = Path.GetTempFileName();
                            string excelContent = webBrowser1.DocumentText.Replace("<br/>", "_CRLF_");
                            File.WriteAllText(temp_path, excelContent);
                            // Opened read-only, so the temp file can be deleted straight away and
                            // the workbook is then saved under a new name.
                            excel.Workbooks.Open(temp_path, false, true);
                            File.Delete(temp_path);

                            // The workbook just opened is the active one, because the previous
                            // item's workbook was closed at the end of its pass.
                            Workbook workBook = excel.ActiveWorkbook;
                            Worksheet WorkSheet = excel.ActiveWorkbook.ActiveSheet;
                            string sSheetName = GenerateFileName(webBrowser1.DocumentTitle, "");
                            if (sSheetName.Length > 31)
                                sSheetName = sSheetName.Substring(0, 31);
                            WorkSheet.Name = sSheetName;
                            // Markers become line breaks and cells are formatted as in the merge
                            // path.
                            WorkSheet.UsedRange.Replace("_CRLF_", Environment.NewLine);

                            for (int j = 1; j < WorkSheet.UsedRange.Columns.Count; j++)
                            {
                                for (int i = 1; i < WorkSheet.UsedRange.Rows.Count; i++)
                                {
                                    if (WorkSheet.UsedRange[i, j].Value2 != null)
                                    {
                                        if ((WorkSheet.UsedRange[i, j].Value2) is string)
                                            if (!string.IsNullOrEmpty(WorkSheet.UsedRange[i, j].Value2))
                                                WorkSheet.UsedRange[i, j].Value2 = WorkSheet.UsedRange[i, j].Value2.Trim();
                                    }
                                }
                            }

                            if (scalingPercent != 100)
                                WorkSheet.UsedRange.Font.Size = 8;

                            WorkSheet.UsedRange.Borders.LineStyle = XlLineStyle.xlContinuous;
                            WorkSheet.UsedRange.Borders.Weight = XlBorderWeight.xlThin;
                            WorkSheet.UsedRange.WrapText = true;
                            WorkSheet.UsedRange.VerticalAlignment = XlVAlign.xlVAlignCenter;

                            WorkSheet.UsedRange.Columns.ColumnWidth = 20;
                            WorkSheet.Range["A1"].ColumnWidth = 8;

                            WorkSheet.UsedRange.Rows.ShrinkToFit = false;
                            WorkSheet.UsedRange.Rows.AutoFit();

                            // Selecting A1 means the saved file opens at the top-left cell.
                            WorkSheet.Range["A1"].Select();

                            WorkSheet.PageSetup.PaperSize = XlPaperSize.xlPaperA4;

                            WorkSheet.PageSetup.TopMargin = CmToPoint(1.0f);
                            WorkSheet.PageSetup.LeftMargin = CmToPoint(1.0f);
                            WorkSheet.PageSetup.RightMargin = CmToPoint(1.0f);
                            WorkSheet.PageSetup.BottomMargin = CmToPoint(1.0f);

                            // The choices match ExportToHTML. Yes and Ignore save, and No skips
                            // this file. Cancel saves nothing and ends the loop once this workbook
                            // is closed. Each file starts as to be saved, as in ExportToHTML.
                            writeFile = true;
                            if (!overwrite && File.Exists(sFilePath))
                            {
                                string sFilename = Path.GetFileName(sFilePath);

                                FormAskOverwrite fao = new FormAskOverwrite();

                                string message = "'" + sFilename + "' isimli dosya hedef klasörde zaten var." + Environment.NewLine;
                                message += "Bu dosyanın üzerine yenisini yazmak istiyor musunuz?";
                                fao.Message = message;

                                DialogResult drDocExists = fao.ShowDialog();

                                if (drDocExists == DialogResult.Yes)
                                {
                                    writeFile = true;
                                }
                                else if (drDocExists == DialogResult.Ignore)
                                {
                                    overwrite = true;
                                    writeFile = true;
                                }
                                else if (drDocExists == DialogResult.No)
                                {
                                    writeFile = false;
                                }
                                else if (drDocExists == DialogResult.Cancel)
                                {
                                    cancel = true;
                                    writeFile = false;
                                }
                                else
                                    writeFile = false;
                            }

                            if (writeFile)
                            {
                                // Reached only after Yes or Ignore, or when no file existed; the
                                // old file is removed so that Excel's SaveAs does not ask about
                                // it.
                                if (File.Exists(sFilePath))
                                    File.Delete(sFilePath);

                                workBook.SaveAs(sFilePath, XlFileFormat.xlOpenXMLWorkbook,
                                                                                                System.Reflection.Missing.Value,
                                                                                                System.Reflection.Missing.Value,
                                                                                                System.Reflection.Missing.Value,
                                                                                                System.Reflection.Missing.Value,
                                                                                                XlSaveAsAccessMode.xlNoChange,
                                                                                                System.Reflection.Missing.Value,
                                                                                                System.Reflection.Missing.Value,
                                                                                                System.Reflection.Missing.Value,
                                                                                                System.Reflection.Missing.Value,
                                                                                                System.Reflection.Missing.Value);
                            }
                            // The workbook is closed without saving again, whether it was saved or
                            // skipped, so the next item's workbook becomes the active one.
                            workBook.Close(false);

                            fp.ProgressIncrement(filename);
                            // Either a progress-form cancel or a Cancel answer in the overwrite
                            // question ends the loop.
                            if (fp.Cancel | cancel)
                                break;
                        }

                        fp.Close();
                        // Excel quits after the loop; the folder opens whenever
                        // ReportOpenFileOrFolder is set.
                        excel.Quit();

                        if (ayarlar.Settings.ReportOpenFileOrFolder)
                        {
                            Process.Start(ayarlar.Settings.ReportFolder);
                        }
                    }
                }
            }
            else
            {
                // The page on screen is converted and formatted first and saved only afterwards.
                FormProgress fp = new FormProgress();
                fp.Show();

                Microsoft.Office.Interop.Excel.Application excel = new Microsoft.Office.Interop.Excel.Application();

                string temp_path = Path.GetTempFileName();
                string excelContent = webBrowser1.DocumentText.Replace("<br/>", "_CRLF_");
                File.WriteAllText(temp_path, excelContent);
                // Opened read-only from the temp file, which is deleted right away; the workbook
                // stays in memory.
                excel.Workbooks.Open(temp_path, false, true);
                File.Delete(temp_path);

                Workbook workBook = excel.ActiveWorkbook;
                Worksheet WorkSheet = excel.ActiveWorkbook.ActiveSheet;

                string sSheetName = GenerateFileName(webBrowser1.DocumentTitle, "");
                // Excel sheet names hold at most 31 characters, so a 40-character title keeps its
                // first 31. GenerateFileName with an empty extension also turns characters a file
                // or sheet name cannot hold into spaces.
                if (sSheetName.Length > 31)
                {
                    sSheetName = sSheetName.Substring(0, 31);
                }
                WorkSheet.Name = sSheetName;

                // Markers become line breaks and the cells are trimmed and formatted the same way
                // as in the batch paths.
                WorkSheet.UsedRange.Replace("_CRLF_", Environment.NewLine);

                for (int j = 1; j < WorkSheet.UsedRange.Columns.Count; j++)
                {
                    for (int i = 1; i < WorkSheet.UsedRange.Rows.Count; i++)
                    {
                        if (WorkSheet.UsedRange[i, j].Value2 != null)
                        {
                            if ((WorkSheet.UsedRange[i, j].Value2) is string)
                                if (!string.IsNullOrEmpty(WorkSheet.UsedRange[i, j].Value2))
                                    WorkSheet.UsedRange[i, j].Value2 = WorkSheet.UsedRange[i, j].Value2.Trim();
                        }
                    }
                }

                if (scalingPercent != 100)
                    WorkSheet.UsedRange.Font.Size = 8;

                WorkSheet.UsedRange.Borders.LineStyle = XlLineStyle.xlContinuous;
                WorkSheet.UsedRange.Borders.Weight = XlBorderWeight.xlThin;
                WorkSheet.UsedRange.WrapText = true;
                WorkSheet.UsedRange.VerticalAlignment = XlVAlign.xlVAlignCenter;

                WorkSheet.UsedRange.Columns.ColumnWidth = 20;
                WorkSheet.Range["A1"].ColumnWidth = 8;

                WorkSheet.UsedRange.Rows.ShrinkToFit = false;
                WorkSheet.UsedRange.Rows.AutoFit();

                WorkSheet.Range["A1"].Select();

                WorkSheet.PageSetup.PaperSize = XlPaperSize.xlPaperA4;

                WorkSheet.PageSetup.TopMargin = CmToPoint(1.0f);
                WorkSheet.PageSetup.LeftMargin = CmToPoint(1.0f);
                WorkSheet.PageSetup.RightMargin = CmToPoint(1.0f);
                WorkSheet.PageSetup.BottomMargin = CmToPoint(1.0f);

                // Formatting finishes before the save dialog. If the dialog is cancelled, the
                // workbook is closed unsaved and the hidden Excel quits.
                fp.Close();

                // The save dialog asks about an existing file, which is then deleted before
                // SaveAs.
                saveFileDialog1.OverwritePrompt = true;
                saveFileDialog1.InitialDirectory = ayarlar.Settings.ReportFolder;
                saveFileDialog1.FileName = GenerateFileName(webBrowser1.DocumentTitle, "xlsx");

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // Deleting the file first keeps Excel from showing its own replace prompt.
                    if (File.Exists(saveFileDialog1.FileName))
                        File.Delete(saveFileDialog1.FileName);

                    // Saved as .xlsx through the sheet; Excel is then made visible with the
                    // workbook left open.
                    WorkSheet.SaveAs(saveFileDialog1.FileName, XlFileFormat.xlOpenXMLWorkbook,
                                                                                            System.Reflection.Missing.Value,
                                                                                            System.Reflection.Missing.Value,
                                                                                            System.Reflection.Missing.Value,
                                                                                            System.Reflection.Missing.Value,
                                                                                            System.Reflection.Missing.Value,
                                                                                            System.Reflection.Missing.Value,
                                                                                            System.Reflection.Missing.Value,
                                                                                            System.Reflection.Missing.Value);

                    // show the report immediately
                    excel.Visible = true;
                }
                else
                {
                    // Cancelling the save dialog closes the workbook unsaved and quits Excel.
                    workBook.Close(false);
                    excel.Quit();
                }
            }
        }

        /// <summary>
        /// Exports to .docx through a hidden Word instance. Every report is built by inserting the
        /// browser's HTML into a new A4 document from NewWordDocument, and ExportToWord handles the
        /// overwrite question and the save.
        /// </summary>
        private void toolStripButtonWORD_Click(object sender, EventArgs e)
        {
            overwrite = false;

            if (checkedListBox_liste.CheckedItems.Count > 1)
            {
                FormReportExport dlgExport = new FormReportExport();

                dlgExport.Folder = ayarlar.Settings.ReportFolder;
                dlgExport.SingleDocument = ayarlar.Settings.ReportSingleDocument;
                dlgExport.DiscretePages = ayarlar.Settings.ReportDiscretePages;
                dlgExport.OpenFileOrFolder = ayarlar.Settings.ReportOpenFileOrFolder;

                if (dlgExport.ShowDialog() == DialogResult.OK)
                {
                    ayarlar.Settings.ReportFolder = dlgExport.Folder;
                    ayarlar.Settings.ReportSingleDocument = dlgExport.SingleDocument;
                    ayarlar.Settings.ReportDiscretePages = dlgExport.DiscretePages;
                    ayarlar.Settings.ReportOpenFileOrFolder = dlgExport.OpenFileOrFolder;

                    if (ayarlar.Settings.ReportSingleDocument)
                    {
                        // ExportToWord asks about existing files, so the save dialog does not.
                        saveFileDialog1.OverwritePrompt = false;
                        saveFileDialog1.InitialDirectory = ayarlar.Settings.ReportFolder;
                        // The merged document takes its default name from the report kind's text.
                        saveFileDialog1.FileName = GenerateFileName(comboBox_kategori.Text, "docx");

                        if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                        {
                            FormProgress fp = new FormProgress(0, checkedListBox_liste.CheckedItems.Count);
                            fp.Show();

                            // A hidden Word instance builds one document from every checked item.
                            Word.Application word = new Word.Application();
                            word.Visible = false;
                            Word.Document document = NewWordDocument(word);

                            foreach (object o in checkedListBox_liste.CheckedItems)
                            {
                                // InsertReport reads webBrowser1.DocumentText, so each item is
                                // rendered first. With three checked items and ReportDiscretePages
                                // set, breaks go in before items two and three only.
                                UpdateBrowser(o);
                                // As in the PDF export, a page break goes only between items and
                                // only when ReportDiscretePages is set.
                                InsertReport(document, checkedListBox_liste.CheckedItems.IndexOf(o) > 0 && ayarlar.Settings.ReportDiscretePages);
                                fp.ProgressIncrement(webBrowser1.DocumentTitle);

                                if (fp.Cancel)
                                    break;
                            }

                            fp.Close();

                            // A cancelled run saves nothing. The saved document is shown only when
                            // ReportOpenFileOrFolder is set.
                            if (!fp.Cancel && ExportStatus.FILE_SAVED == ExportToWord(document, saveFileDialog1.FileName)
                                && ayarlar.Settings.ReportOpenFileOrFolder)
                            {
                                // The saved document is left open and Word is brought to the
                                // front.
                                word.Visible = true;
                                word.Activate();
                            }
                            else
                                document.Close(false);
                        }
                    }
                    else
                    {
                        // Set on a Cancel answer or a progress-form cancel; it ends the loop and
                        // keeps the folder from being opened.
                        bool bFNE = false;

                        FormProgress fp = new FormProgress(0, checkedListBox_liste.CheckedItems.Count);
                        fp.Show();

                        Word.Application word = new Word.Application();
                        word.Visible = false;

                        foreach (object o in checkedListBox_liste.CheckedItems)
                        {
                            UpdateBrowser(o);

                            // Named from each title, so items with the same title share a path and
                            // trigger the overwrite question.
                            string filename = GenerateFileName(webBrowser1.DocumentTitle, "docx");
                            string sFilePath = Path.Combine(ayarlar.Settings.ReportFolder, filename);

                            // Progress advances before the save here, unlike the HTML loop.
                            fp.ProgressIncrement(filename);

                            // A new document is made for each item and closed after the save or
                            // skip, so Word holds one report at a time.
                            Word.Document document = NewWordDocument(word);
                            InsertReport(document, false);
                            if (ExportStatus.CANCELLED == ExportToWord(document, sFilePath))
                                bFNE = true;
                            document.Close(false);

                            if (fp.Cancel)
                                bFNE = true;
                            if (bFNE)
                                break;
                        }

                        fp.Close();
                        // The folder opens only when no cancel happened and the user asked for it.
                        if (!bFNE && ayarlar.Settings.ReportOpenFileOrFolder)
                        {
                            Process.Start(ayarlar.Settings.ReportFolder);
                        }
                    }
                }
            }
            else
            {
                // The page on screen goes into one new document; ExportToWord asks about an
                // existing file.
                saveFileDialog1.OverwritePrompt = false;
                saveFileDialog1.InitialDirectory = ayarlar.Settings.ReportFolder;
                saveFileDialog1.FileName = GenerateFileName(webBrowser1.DocumentTitle, "docx");

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    FormProgress fp = new FormProgress(Path.GetFileName(saveFileDialog1.FileName) + " kaydediliyor...");
                    fp.Show();

                    Word.Application word = new Word.Application();
                    word.Visible = false;
                    Word.Document document = NewWordDocument(word);
                    InsertReport(document, false);

                    // The progress form closes before ExportToWord, so any overwrite question is
                    // not hidden behind it.
                    fp.Close();

                    // show the report immediately
                    if (ExportStatus.FILE_SAVED == ExportToWord(document, saveFileDialog1.FileName))
                    {
                        word.Visible = true;
                        word.Activate();
                    }
                    else
                        document.Close(false);
                }
            }
        }

        /// <summary>
        /// A new Word document on A4 paper with 10 mm margins, the page the PDF export uses.
        /// </summary>
        private Word.Document NewWordDocument(Word.Application word)
        {
            Word.Document document = word.Documents.Add();
            document.PageSetup.PaperSize = Word.WdPaperSize.wdPaperA4;
            // Word converts millimetres to points; 10 mm is about 28.35 points on each side.
            document.PageSetup.TopMargin = word.MillimetersToPoints(10);
            document.PageSetup.BottomMargin = word.MillimetersToPoints(10);
            document.PageSetup.LeftMargin = word.MillimetersToPoints(10);
            document.PageSetup.RightMargin = word.MillimetersToPoints(10);
            return document;
        }

        /// <summary>
        /// Appends the report shown in webBrowser1 to the end of the document, after a page break
        /// when pageBreak is set. Word reads the HTML from a temp file, as Excel does.
        /// </summary>
        private void InsertReport(Word.Document document, bool pageBreak)
        {
            // Word's optional COM parameters are passed by reference as Missing.
            object missing = System.Reflection.Missing.Value;
            object end = Word.WdCollapseDirection.wdCollapseEnd;

            Word.Range range = document.Content;
            // Collapsing the whole content to its end makes the insertion append rather than
            // replace the text.
            range.Collapse(ref end);
            if (pageBreak)
            {
                object breakType = Word.WdBreakType.wdPageBreak;
                range.InsertBreak(ref breakType);
                // After the break the content is read and collapsed again, so the report goes in
                // after the break and not before it.
                range = document.Content;
                range.Collapse(ref end);
            }

            string temp_path = Path.GetTempFileName();
            File.WriteAllText(temp_path, webBrowser1.DocumentText);
            // Word converts the HTML file as it inserts it at the range.
            range.InsertFile(temp_path, ref missing, ref missing, ref missing, ref missing);
            // The temp file is deleted once Word has read it.
            File.Delete(temp_path);
        }

        /// <summary>
        /// Asks the same overwrite questions as ExportToHTML, then saves the document as .docx.
        /// </summary>
        private ExportStatus ExportToWord(Word.Document document, string filename)
        {
            bool cancel = false;
            bool writeFile = true;

            if (!overwrite && File.Exists(filename))
            {
                string sFilename = Path.GetFileName(filename);

                FormAskOverwrite fao = new FormAskOverwrite();

                string message = "'" + sFilename + "' isimli dosya hedef klasörde zaten var." + Environment.NewLine;
                message += "Bu dosyanın üzerine yenisini yazmak istiyor musunuz?";
                fao.Message = message;

                DialogResult drDocExists = fao.ShowDialog();

                // Same answers as in ExportToHTML: Yes writes; Ignore writes and sets overwrite
                // for the rest of the run; Cancel returns CANCELLED; No or any other answer skips
                // the file.
                if (drDocExists == DialogResult.Yes)
                    writeFile = true;
                else if (drDocExists == DialogResult.Ignore)
                {
                    overwrite = true;
                    writeFile = true;
                }
                else if (drDocExists == DialogResult.Cancel)
                {
                    cancel = true;
                    writeFile = false;
                }
                else
                    writeFile = false;
            }

            if (writeFile)
            {
                // The file is removed first so that Word raises no replace prompt of its own.
                if (File.Exists(filename))
                    File.Delete(filename);
                // The document stays open after saving; the callers either close it or show it.
                document.SaveAs2(filename, Word.WdSaveFormat.wdFormatXMLDocument);
            }

            // CANCELLED makes the batch loop stop; FILE_NOT_SAVED lets it go on.
            if (cancel)
                return ExportStatus.CANCELLED;
            if (writeFile)
                return ExportStatus.FILE_SAVED;
            else
                return ExportStatus.FILE_NOT_SAVED;
        }

        /// <summary>
        /// Exports to PDF through utils.HtmlToPDF. Several items are either joined into one HTML
        /// string and converted once, or converted one file per item into ReportFolder; with zero
        /// or one checked item the page shown is converted.
        /// </summary>
        private void toolStripButtonPDF_Click(object sender, EventArgs e)
        {
            overwrite = false;

            if (checkedListBox_liste.CheckedItems.Count > 1)
            {
                FormReportExport dlgExport = new FormReportExport();

                dlgExport.Folder = ayarlar.Settings.ReportFolder;
                dlgExport.SingleDocument = ayarlar.Settings.ReportSingleDocument;
                dlgExport.DiscretePages = ayarlar.Settings.ReportDiscretePages;
                dlgExport.OpenFileOrFolder = ayarlar.Settings.ReportOpenFileOrFolder;

                if (dlgExport.ShowDialog() == DialogResult.OK)
                {
                    ayarlar.Settings.ReportFolder = dlgExport.Folder;
                    ayarlar.Settings.ReportSingleDocument = dlgExport.SingleDocument;
                    ayarlar.Settings.ReportDiscretePages = dlgExport.DiscretePages;
                    ayarlar.Settings.ReportOpenFileOrFolder = dlgExport.OpenFileOrFolder;

                    if (ayarlar.Settings.ReportSingleDocument)
                    {
                        saveFileDialog1.OverwritePrompt = false;
                        saveFileDialog1.InitialDirectory = ayarlar.Settings.ReportFolder;
                        // The merged PDF takes its default name from the report kind's text.
                        saveFileDialog1.FileName = GenerateFileName(comboBox_kategori.Text, "pdf");

                        if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                        {
                            string sHTML = string.Empty;

                            FormProgress fp = new FormProgress(0, checkedListBox_liste.CheckedItems.Count);
                            fp.Show();

                            foreach (object o in checkedListBox_liste.CheckedItems)
                            {
                                UpdateBrowser(o);
                                sHTML += webBrowser1.DocumentText;
                                // A page-break div follows every item except the last, and only
                                // when ReportDiscretePages is set; three items get breaks after
                                // the first and second.
                                if (checkedListBox_liste.CheckedItems.IndexOf(o) < checkedListBox_liste.CheckedItems.Count - 1)
                                    if (ayarlar.Settings.ReportDiscretePages)
                                        sHTML += "<div style=\"page-break-after:always\"></div>" + Environment.NewLine;
                                fp.ProgressIncrement(webBrowser1.DocumentTitle);

                                if (fp.Cancel)
                                    break;
                            }

                            // A cancel during collection skips the conversion entirely, so no
                            // partial PDF is written.
                            if (!fp.Cancel)
                            {
                                // The conversion reports no steps, so the progress form switches
                                // to a marquee bar.
                                fp.LabelText = "PDF dosyası oluşturuluyor...";
                                fp.ProgressStyle = ProgressBarStyle.Marquee;

                                // The PDF is opened with its default program only when it was
                                // written.
                                if (ExportStatus.FILE_SAVED == ExportToPDF(sHTML, saveFileDialog1.FileName))
                                {
                                    Process.Start(saveFileDialog1.FileName);
                                }
                            }
                            fp.Close();
                        }
                    }
                    else
                    {
                        bool bFNE = false;

                        FormProgress fp = new FormProgress(0, checkedListBox_liste.CheckedItems.Count);
                        fp.Show();

                        foreach (object o in checkedListBox_liste.CheckedItems)
                        {
                            UpdateBrowser(o);

                            // Named from each title, so items with the same title share a path and
                            // trigger the overwrite question.
                            string filename = GenerateFileName(webBrowser1.DocumentTitle, "pdf");

                            string sFilePath = Path.Combine(ayarlar.Settings.ReportFolder, filename);

                            fp.ProgressIncrement(filename);

                            // A Cancel answer or a failed conversion returns CANCELLED and ends
                            // the loop.
                            if (ExportStatus.CANCELLED == ExportToPDF(webBrowser1.DocumentText, sFilePath))
                                bFNE = true;
                            if (fp.Cancel)
                                bFNE = true;
                            if (bFNE)
                                break;
                        }

                        fp.Close();
                        if (!bFNE && ayarlar.Settings.ReportOpenFileOrFolder)
                        {
                            Process.Start(ayarlar.Settings.ReportFolder);
                        }
                    }
                }
            }
            else
            {
                saveFileDialog1.OverwritePrompt = false;
                saveFileDialog1.InitialDirectory = ayarlar.Settings.ReportFolder;
                saveFileDialog1.FileName = GenerateFileName(webBrowser1.DocumentTitle, "pdf");

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    FormProgress fp = new FormProgress(Path.GetFileName(saveFileDialog1.FileName) + " kaydediliyor...");
                    fp.Show();

                    // The file is opened only when it was reported saved and also exists on disk.
                    if (ExportStatus.FILE_SAVED == ExportToPDF(webBrowser1.DocumentText, saveFileDialog1.FileName))
                        if (File.Exists(saveFileDialog1.FileName))
                            Process.Start(saveFileDialog1.FileName);

                    fp.Close();
                }
            }
        }

        /// <summary>
        /// Asks the same overwrite questions as ExportToHTML, then converts htmlContent to a PDF at
        /// filename through utils.HtmlToPDF.
        /// </summary>
        private ExportStatus ExportToPDF(string htmlContent, string filename)
        {
            bool cancel = false;
            bool writeFile = true;

            if (!overwrite && File.Exists(filename))
            {
                string sFilename = Path.GetFileName(filename);

                FormAskOverwrite fao = new FormAskOverwrite();

                string message = "'" + sFilename + "' isimli dosya hedef klasörde zaten var." + Environment.NewLine;
                message += "Bu dosyanın üzerine yenisini yazmak istiyor musunuz?";
                fao.Message = message;

                DialogResult drDocExists = fao.ShowDialog();

                if (drDocExists == DialogResult.Yes)
                {
                    writeFile = true;
                }
                else if (drDocExists == DialogResult.Ignore)
                {
                    overwrite = true;
                    writeFile = true;
                }
                else if (drDocExists == DialogResult.No)
                    writeFile = false;
                else if (drDocExists == DialogResult.Cancel)
                {
                    cancel = true;
                    writeFile = false;
                }
                else
                    writeFile = false;
            }

            // A non-zero return from HtmlToPDF is treated like a Cancel answer, so a failed
            // conversion also stops a batch.
            if (writeFile)
                if (utils.HtmlToPDF(filename, htmlContent) != 0)
                    cancel = true;

            if (cancel)
                return ExportStatus.CANCELLED;
            if (writeFile)
                return ExportStatus.FILE_SAVED;
            else
                return ExportStatus.FILE_NOT_SAVED;
        }

        /// <summary>
        /// Checked checks every item and Unchecked clears them all. Indeterminate, which the
        /// item-check handler sets for a mixed selection, changes nothing.
        /// </summary>
        private void checkBoxSelectAll_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxSelectAll.CheckState == CheckState.Checked)
            {
                for (int i = 0; i < checkedListBox_liste.Items.Count; i++)
                    checkedListBox_liste.SetItemChecked(i, true);
            }
            else if (checkBoxSelectAll.CheckState == CheckState.Unchecked)
            {
                for (int i = 0; i < checkedListBox_liste.Items.Count; i++)
                    checkedListBox_liste.SetItemChecked(i, false);
            }
        }

        /// <summary>
        /// Keeps the select-all box in step with the list. ItemCheck fires before the item changes,
        /// so e.NewValue stands in for the changing item and the others are read as they are.
        /// </summary>
        private void checkedListBox_liste_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // The handler is detached while the box is updated; otherwise setting it to Checked or
            // Unchecked would check or clear every item.
            checkBoxSelectAll.CheckStateChanged -= new EventHandler(checkBoxSelectAll_CheckStateChanged);

            bool bAllChecked = true;
            bool bAnyChecked = false;

            for (int i = 0; i < checkedListBox_liste.Items.Count; i++)
            {
                bool itemChecked;
                if (i == e.Index)
                    itemChecked = (e.NewValue == CheckState.Checked);
                else
                    itemChecked = checkedListBox_liste.GetItemChecked(i);

                // With three items, two checked, checking the third makes all true, so the box
                // shows Checked; unchecking one of two checked items gives a mixed list and
                // Indeterminate.
                bAllChecked = bAllChecked && itemChecked;
                bAnyChecked = bAnyChecked || itemChecked;
            }

            if (bAllChecked)
                checkBoxSelectAll.CheckState = CheckState.Checked;
            else if (!bAnyChecked)
                checkBoxSelectAll.CheckState = CheckState.Unchecked;
            else
                checkBoxSelectAll.CheckState = CheckState.Indeterminate;

            checkBoxSelectAll.CheckStateChanged += new EventHandler(checkBoxSelectAll_CheckStateChanged);
        }

        /// <summary>
        /// Flips every item; each SetItemChecked raises ItemCheck, which updates the select-all
        /// box.
        /// </summary>
        private void buttonInvert_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBox_liste.Items.Count; i++)
            {
                bool itemChecked = checkedListBox_liste.GetItemChecked(i);
                checkedListBox_liste.SetItemChecked(i, !itemChecked);
            }
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // Opens the report folder in the shell if it exists; otherwise only a message is
            // shown.
            if (Directory.Exists(ayarlar.Settings.ReportFolder))
            {
                Process.Start(ayarlar.Settings.ReportFolder);
            }
            else
            {
                MessageBox.Show("Son kullanılan klasör bulunamadı. Silinmiş olabilir.", "Klasör Bulunamadı", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Saves the report preferences, the window bounds and the splitter position into the
        /// settings when the form closes.
        /// </summary>
        private void FormYazdir_FormClosing(object sender, FormClosingEventArgs e)
        {
            // save form properties
            reports.SaveReportPreferences();
            ayarlar.SaveFormPositionSize(this);

            ayarlar.Settings.ReportSplitPosition = splitContainer1.SplitterDistance;
        }

        private void checkedListBox_liste_KeyDown(object sender, KeyEventArgs e)
        {
            // because of user can not check itemsE 

            if (e.KeyCode == Keys.Space)
            {
                // Space toggles the highlighted item here; SuppressKeyPress keeps the list from
                // handling the key too, so one press gives one toggle.
                int i = checkedListBox_liste.SelectedIndex;
                if (i >= 0)
                {
                    bool itemChecked = checkedListBox_liste.GetItemChecked(i);
                    checkedListBox_liste.SetItemChecked(i, !itemChecked);
                }
                e.SuppressKeyPress = true;      // Stops other controls on the form receiving event.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Loads the stored report page settings into FormPageSettings and writes them back only on
        /// OK, with the margins cast to float; nothing is rendered again here.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            FormPageSettings f = new FormPageSettings();
            f.PageKind = ayarlar.ReportPageSettings.PageKind;
            f.PageLandscape = ayarlar.ReportPageSettings.Landscape;
            f.PageColorMode = ayarlar.ReportPageSettings.ColorMode;
            f.PageMarginsTop = ayarlar.ReportPageSettings.MarginTop;
            f.PageMarginsRight = ayarlar.ReportPageSettings.MarginRight;
            f.PageMarginsBottom = ayarlar.ReportPageSettings.MarginBottom;
            f.PageMarginsLeft = ayarlar.ReportPageSettings.MarginLeft;
            f.Scaling = ayarlar.ReportPageSettings.Scaling;
            f.FitToPage = ayarlar.ReportPageSettings.FitToPage;

            if (f.ShowDialog() == DialogResult.OK)
            {
                ayarlar.ReportPageSettings.PageKind = f.PageKind;
                ayarlar.ReportPageSettings.Landscape = f.PageLandscape;
                ayarlar.ReportPageSettings.ColorMode = f.PageColorMode;
                ayarlar.ReportPageSettings.MarginTop = (float)f.PageMarginsTop;
                ayarlar.ReportPageSettings.MarginLeft = (float)f.PageMarginsLeft;
                ayarlar.ReportPageSettings.MarginRight = (float)f.PageMarginsRight;
                ayarlar.ReportPageSettings.MarginBottom = (float)f.PageMarginsBottom;
                ayarlar.ReportPageSettings.Scaling = f.Scaling;
                ayarlar.ReportPageSettings.FitToPage = f.FitToPage;
            }
        }

        /// <summary>
        /// KeyPreview is on, so the form sees keys before its controls. Return sets DialogResult to
        /// OK and Escape to Cancel, which closes the form when it was shown with ShowDialog.
        /// </summary>
        private void FormRapor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                DialogResult = DialogResult.OK;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                DialogResult = DialogResult.Cancel;
            }
        }
    }
}
