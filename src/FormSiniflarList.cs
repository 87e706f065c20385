/*
 * Shows the classes stored in a shared tablo_t in a read-only grid and lets the user add, edit and
 * delete them, or exchange them with Excel through COM interop. The Index property holds the Index
 * value of the selected class, not a grid row number. LoadSiniflar rebuilds the grid from Tablo
 * and reselects the row whose hidden id matches Index, and every action that changes the data
 * calls it afterwards. Changes are made directly on Tablo's Siniflar and Tabletler lists. The
 * Excel actions can build an empty template, export the current classes, or import rows back,
 * marking each imported cell's result with notes and colours.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace PelraVex
{
    public partial class FormSiniflarList : Form
    {
        /// <summary>
        /// Shared table object; the form changes its Siniflar and Tabletler lists in place rather
        /// than handing results back.
        /// </summary>
        private tablo_t Tablo;

        /// <summary>
        /// Holds the selected class's id from the hidden sinif_index column; a negative value means
        /// no class, which the edit and delete handlers check before acting. The caller can read it
        /// after the dialog closes.
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// The given index is only stored here; the matching row is selected when Load runs
        /// LoadSiniflar.
        /// </summary>
        public FormSiniflarList(tablo_t tablo, int index)
        {
            InitializeComponent();
            this.Tablo = tablo;
            this.Index = index;
        }

        #region Load Data
        /// <summary>
        /// The handler is detached during the rebuild because clearing and adding rows can raise
        /// SelectionChanged, which would overwrite Index with an earlier row's id before the
        /// matching row is reached.
        /// </summary>
        private void LoadSiniflar()
        {
            dataGridView1.SelectionChanged -= new EventHandler(dataGridView1_SelectionChanged);
            dataGridView1.Rows.Clear();
            foreach (var s in Tablo.SiniflarSirali)
            {
                // Derslik and Bolum lookups can return null here, so a class with a missing
                // reference shows a blank name instead of failing.
                var derslik = Tablo.Derslik(s.Xref_derslik);
                string derslikAdi = "";
                if (derslik != null) derslikAdi = derslik.Adi;

                var bolum = Tablo.Bolum(s.Xref_bolum);
                string bolumAdi = "";
                if (bolum != null) bolumAdi = bolum.Adi;

                // Values must follow the designer's column order: index, rumuz, adı, bölüm, yıl,
                // ikinci öğretim, derslik; the bölüm name comes after Adi, not before it.
                dataGridView1.Rows.Add(
                    s.Index,
                    s.Rumuz,
                    s.Adi,
                    bolumAdi,
                    s.Yil,
                    s.Ikinci_ogretim,
                    derslikAdi
                        );
                // MultiSelect is off, so selecting the matching row replaces any selection made
                // while earlier rows were added.
                if (s.Index == this.Index)
                {
                    dataGridView1.Rows[dataGridView1.Rows.Count - 1].Selected = true;
                }
            }
            dataGridView1.SelectionChanged += new EventHandler(dataGridView1_SelectionChanged);
            // Called by hand with null args to sync Index and the status label with the rebuilt
            // selection; if no row is selected the handler returns and leaves both unchanged.
            dataGridView1_SelectionChanged(dataGridView1, null);
        }
        #endregion

        #region Events
        /// <summary>
        /// Copies the selected row's hidden id into Index and shows a 1-based position, e.g. the
        /// third of ten rows gives "3/10".
        /// </summary>
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count == 0) return;
            int pos = dataGridView1.SelectedRows[0].Index;
            if (pos >= 0)
            {
                // This unboxing cast only works because LoadSiniflar stores s.Index in this column
                // as an int.
                Index = (int)dataGridView1.SelectedRows[0].Cells["sinif_index"].Value;
                toolStripStatusLabel_pos.Text = string.Format("{0}/{1}", pos + 1, dataGridView1.Rows.Count);
            }
            else
                toolStripStatusLabel_pos.Text = "-- BOŞ --";
        }

        /// <summary>
        /// Restores the saved window placement before the first load, disables the Excel menu with
        /// an explanatory tooltip when utils.ExcelInstalled is false, then loads the grid with the
        /// constructor's index preselected.
        /// </summary>
        private void FormSiniflarList_Load(object sender, EventArgs e)
        {
            ayarlar.LoadFormPositionSize(this);

            if (utils.ExcelInstalled)
                toolStripDropDownButtonExcel.Enabled = true;
            else
            {
                toolStripDropDownButtonExcel.Enabled = false;
                toolStripDropDownButtonExcel.ToolTipText = Properties.Lang.ExcelNotInstalledOrVersionNotMeet;
            }

            LoadSiniflar();
        }

        private void toolStripButton_Close_Click(object sender, EventArgs e)
        {
            // When shown with ShowDialog, setting DialogResult closes the form and returns OK to
            // the caller.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Warns with the number of Tabletler entries tied to the class, and on confirmation
        /// removes those entries and the class, then picks a neighbour to keep selected.
        /// </summary>
        private void toolStripButton_Delete_Click(object sender, EventArgs e)
        {
            if (Index < 0)
                return;

            int tabletsayisi = Tablo.Tabletler.Count(t => t.SinifIndex == Index);
            string message = Tablo.Sinif(Index).Adi + " Sınıfını silmek istediğinizden emin misiniz ?";

            if (tabletsayisi > 0)
            {
                message = message + Environment.NewLine + "Bu sınıfı silmeniz halinde, sınıfa bağlı tüm atamalar kaldırılacaktır!";
                message = message + Environment.NewLine + "Bu sınıfa bağlı " + tabletsayisi.ToString() + " adet atama vardır.";
            }

            if (MessageBox.Show(message, "Silme Onayı", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // The position is taken in the stored Siniflar order before removal, not in the
                // sorted grid order, so the next selection is the neighbour in stored order.
                int pos = Tablo.Siniflar.IndexOf(Tablo.Sinif(Index));
                // Assignments pointing at the class are removed together with it so none are left
                // referring to a removed id.
                Tablo.Tabletler.RemoveAll(t => t.SinifIndex == Index);
                Tablo.Siniflar.RemoveAll(s => s.Index == Index);
                // Clamps to the new last item: with five classes, deleting position 4 leaves Count
                // 4, so pos becomes 3; deleting the only class gives -1 and Index -1.
                if (pos >= Tablo.Siniflar.Count())
                    pos = Tablo.Siniflar.Count() - 1;
                if (pos >= 0)
                    Index = Tablo.Siniflar[pos].Index;
                else
                    Index = -1;
                LoadSiniflar();
            }
        }

        /// <summary>
        /// Repeats the edit dialog while it returns Retry; both OK and Retry add the returned
        /// class, while any other result adds nothing but still reloads.
        /// </summary>
        private void toolStripButton_New_Click(object sender, EventArgs e)
        {
            DialogResult dr;
            do
            {
                // Seed is assigned from Tablo.SinifGenerateIndex right before each new sinif_t is
                // constructed; the import code follows the same order.
                sinif_t.Seed = Tablo.SinifGenerateIndex;
                FormSiniflarEdit frm = new FormSiniflarEdit(Tablo, new sinif_t());
                dr = frm.ShowDialog();
                if (dr == DialogResult.OK || dr == DialogResult.Retry)
                {
                    Tablo.Siniflar.Add(frm.Sinif);
                }
                // Index is not changed here, so after the reload the previously selected class
                // stays selected rather than the new one.
                LoadSiniflar();
            } while (dr == DialogResult.Retry);
        }

        /// <summary>
        /// Opens the edit dialog on the stored class object itself; the dialog result is ignored
        /// and the grid is reloaded whatever it returns.
        /// </summary>
        private void toolStripButton_Edit_Click(object sender, EventArgs e)
        {
            // Index is negative when no class is selected.
            if (Index < 0) return;
            FormSiniflarEdit frm = new FormSiniflarEdit(Tablo, Tablo.Sinif(Index));
            frm.ShowDialog();
            LoadSiniflar();
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The clicked row from the event args is not used; editing relies on the selection
            // having already updated Index.
            toolStripButton_Edit_Click(this, null);
        }

        private void FormSiniflarList_FormClosing(object sender, FormClosingEventArgs e)
        {
            ayarlar.SaveFormPositionSize(this);
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form before the grid. Ctrl+S saves through the
        /// open FormTablo, found by name, and clears its changed flag; Enter closes with OK and
        /// Escape with Cancel.
        /// </summary>
        private void FormSiniflarList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.S)
            {
                FormTablo frm;
                frm = Application.OpenForms["FormTablo"] as FormTablo;
                if (frm != null)
                {
                    frm.Save();
                    frm.SetDegisti(false);
                }
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Return)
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
        #endregion

        #region Excel

        private void toolStripMenuItemExcelTemplate_Click(object sender, EventArgs e)
        {
            // Column A's dropdown is built from the bölüm names, so a template without any bölüm
            // would have no valid choices.
            if (Tablo.Bolumler.Count() == 0)
            {
                MessageBox.Show("Sınıflar Bölümlere/Programlara bağlı olmalıdır.\r\nAncak Tabloda tanımlı hiç Bölüm/Program yok!\r\n\r\nLütfen önce Bölüm/Program Tanımlayınız.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Names are joined with ';' and the trailing separator trimmed, e.g. "Mat" and
                // "Fiz" give "Mat;Fiz".
                string BolumAdlari = string.Empty;
                foreach (bolum_t b in Tablo.Bolumler)
                {
                    BolumAdlari += b.Adi + ";";
                }
                BolumAdlari = BolumAdlari.TrimEnd(";".ToCharArray());

                Microsoft.Office.Interop.Excel.Application app;
                Microsoft.Office.Interop.Excel.Workbook wb;
                Microsoft.Office.Interop.Excel.Worksheet ws;
                Microsoft.Office.Interop.Excel.Validation DropdownBolum;

                app = new Microsoft.Office.Interop.Excel.Application();
                app.Visible = false;

                wb = app.Workbooks.Add(Type.Missing);
                // A new workbook can start with several sheets depending on Excel settings; extras
                // are deleted from the end until one remains.
                while (wb.Sheets.Count > 1)
                    wb.Sheets[wb.Sheets.Count].Delete();
                wb = app.ActiveWorkbook;
                ws = (Microsoft.Office.Interop.Excel.Worksheet)wb.ActiveSheet;
                ws.Name = "Sınıflar";
                ws.get_Range("1:1").Font.Bold = true;

                ws.Columns["A:A"].ColumnWidth = 36;
                ws.get_Range("A1").Value = "Bölüm/Program";
                // Validation covers A2 to the sheet's last row, leaving the header free; the old
                // rule is deleted first so Add starts from an empty one.
                DropdownBolum = ws.get_Range(string.Format("A2:A{0}", ws.Rows.Count)).Validation;
                DropdownBolum.Delete();
                DropdownBolum.Add(
                    Microsoft.Office.Interop.Excel.XlDVType.xlValidateList,
                    Microsoft.Office.Interop.Excel.XlDVAlertStyle.xlValidAlertWarning,
                    Type.Missing,
                    BolumAdlari
                    );

                ws.Columns["B:B"].ColumnWidth = 10;
                ws.get_Range("B1").Value = "Yıl";
                // The Yıl column is formatted as text ("@") so entries stay as typed; import reads
                // the cell's Text and parses it as an integer.
                ws.get_Range(string.Format("B2:B{0}", ws.Rows.Count)).NumberFormat = "@";

                ws.Columns["C:C"].ColumnWidth = 16;
                ws.get_Range("C1").Value = "Rumuz";

                ws.Columns["D:D"].ColumnWidth = 36;
                ws.get_Range("D1").Value = "Adı";

                ws.Columns["E:E"].ColumnWidth = 16;
                ws.get_Range("E1").Value = "İkinci Öğretim";
                // The only list value is "Evet", matching import, which accepts exactly "Evet" or
                // an empty cell.
                var DropdownIkinciOgretim = ws.get_Range(string.Format("E2:E{0}", ws.Rows.Count)).Validation;
                DropdownIkinciOgretim.Delete();
                DropdownIkinciOgretim.Add(
                    Microsoft.Office.Interop.Excel.XlDVType.xlValidateList,
                    Microsoft.Office.Interop.Excel.XlDVAlertStyle.xlValidAlertWarning,
                    Type.Missing,
                    "Evet"
                    );
                DropdownIkinciOgretim.InCellDropdown = true;
                // Blank is allowed for İkinci Öğretim but not for Bölüm, whose IgnoreBlank is set
                // false below.
                DropdownIkinciOgretim.IgnoreBlank = true;
                DropdownIkinciOgretim.ShowError = true;

                DropdownBolum.InCellDropdown = true;
                DropdownBolum.IgnoreBlank = false;
                DropdownBolum.ShowError = true;

                ws.get_Range("A2").Select();

                // The workbook is only shown at the end, so the user sees it fully set up with A2
                // selected.
                app.Visible = true;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Writes every class into a new "Sınıflar" sheet with workbook properties taken from
        /// Tablo, showing a cancellable progress form. Cancelling throws, which sends control to
        /// the catch block, where Excel is closed.
        /// </summary>
        private void toolStripMenuItemExcelExport_Click(object sender, EventArgs e)
        {
            int r;
            Microsoft.Office.Interop.Excel.Application app = null;
            Microsoft.Office.Interop.Excel.Workbook wb;

            FormProgress frm = new FormProgress();

            try
            {
                app = new Microsoft.Office.Interop.Excel.Application();
                app.Visible = false;

                wb = app.Workbooks.Add(Type.Missing);
                wb.Title = Tablo.Okuladi;
                wb.Subject = string.Format("{0} {1} {2}",
                    Tablo.OgretimYili(),
                    tablo_t.DonemAdi(Tablo.Donem),
                    Tablo.Kapsam
                    );
                wb.Author = Tablo.Okuladi;
                wb.Comments = string.Format("Exported from PelraVex Application on {0}", DateTime.Now);

                while (wb.Sheets.Count > 1)
                    wb.Sheets[wb.Sheets.Count].Delete();
                // This is the workbook's remaining original sheet; it is deleted once the new data
                // sheet is filled.
                Microsoft.Office.Interop.Excel.Worksheet ws = wb.ActiveSheet;

                int maximum = 0;
                // The progress maximum is the total class count.
                maximum += Tablo.Siniflar.Count();

                frm.Show();
                frm.ProgressSet(0, maximum);

                Microsoft.Office.Interop.Excel.Worksheet wsT = wb.Sheets.Add();
                wsT.Name = "Sınıflar";
                wsT.get_Range("1:1").Font.Bold = true;

                wsT.Range["A1"].Value = "Bölüm/Program";
                wsT.Range["B1"].Value = "Yıl";
                wsT.Range["C1"].Value = "Rumuz";
                wsT.Range["D1"].Value = "Adı";
                wsT.Range["E1"].Value = "İkinci Öğretim";

                // Data starts in row 2 under the header, one row per class.
                r = 2;
                foreach (var s in Tablo.SiniflarSirali)
                {
                    var b = Tablo.Bolum(s.Xref_bolum);
                    // A missing bölüm becomes an empty cell, as in the grid.
                    string bolumAdi = b != null ? b.Adi : "";
                    wsT.Range[string.Format("A{0}", r)].Value = bolumAdi;
                    wsT.Range[string.Format("B{0}", r)].Value = s.Yil;
                    wsT.Range[string.Format("C{0}", r)].Value = s.Rumuz;
                    wsT.Range[string.Format("D{0}", r)].Value = s.Adi;
                    if (s.Ikinci_ogretim)
                        wsT.Range[string.Format("E{0}", r)].Value = "Evet";
                    else
                        wsT.Range[string.Format("E{0}", r)].Value = "";
                    r++;
                    frm.ProgressIncrement("Sınıf: " + s.Rumuz + " " + s.Adi);
                    // DoEvents lets the progress form repaint and register its cancel request
                    // between rows; Cancel is checked after every row.
                    Application.DoEvents();
                    if (frm.Cancel)
                        throw new Exception("İşlem İptal Edildi");
                }
                // Classes with a negative bölüm reference are written after the sorted list,
                // ordered by that reference and then by name.
                foreach (var s in Tablo.Siniflar.Where(x => x.Xref_bolum < 0).OrderBy(x => x.Xref_bolum).ThenBy(y => y.Adi))
                {
                    wsT.Range[string.Format("A{0}", r)].Value = "";
                    wsT.Range[string.Format("B{0}", r)].Value = s.Yil;
                    wsT.Range[string.Format("C{0}", r)].Value = s.Rumuz;
                    wsT.Range[string.Format("D{0}", r)].Value = s.Adi;
                    if (s.Ikinci_ogretim)
                        wsT.Range[string.Format("E{0}", r)].Value = "Evet";
                    else
                        wsT.Range[string.Format("E{0}", r)].Value = "";
                    r++;
                    frm.ProgressIncrement("Sınıf: " + s.Rumuz + " " + s.Adi);
                    Application.DoEvents();
                    if (frm.Cancel)
                        throw new Exception("İşlem İptal Edildi");
                }

                wsT.Columns.AutoFit();
                wsT.Rows.AutoFit();
                // Removing the original sheet leaves only the filled "Sınıflar" sheet.
                ws.Delete();
                wsT.Activate();
                app.Visible = true;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Bir Hata Oluştu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // On failure Excel is quit with alerts off so it does not ask to save the partial
                // workbook; errors from Quit are swallowed since the first error has already been
                // shown.
                if (app != null)
                {
                    try
                    {
                        app.DisplayAlerts = false;
                        app.Quit();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            finally
            {
                // The progress form is closed on success, cancel and error alike.
                frm.Close();
            }
        }

        /// <summary>
        /// Reads rows from the chosen workbook's active sheet in the template's A–E layout. Each
        /// cell is checked; a bad cell gets a note and pink fill. A row with all five cells valid
        /// is added (lime) or counted as a duplicate (light yellow); others are skipped. Excel
        /// stays visible so the user can see the marks.
        /// </summary>
        private void toolStripMenuItemExcelImport_Click(object sender, EventArgs e)
        {
            bool refreshNeeded = false;

            if (Tablo.Bolumler.Count() == 0)
            {
                MessageBox.Show("Sınıflar Bölümlere/Programlara bağlı olmalıdır.\r\nAncak Tabloda tanımlı hiç Bölüm/Program yok!\r\n\r\nLütfen önce Bölüm/Program Tanımlayınız.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string ExcelFilename = string.Empty;
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
                return;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                ExcelFilename = openFileDialog1.FileName;
                if (!File.Exists(ExcelFilename))
                    throw new Exception("Excel dosyası bulunamadı.");

                Microsoft.Office.Interop.Excel.Application ExcelApp = new Microsoft.Office.Interop.Excel.Application();
                Microsoft.Office.Interop.Excel.Workbook ExcelWorkbook = ExcelApp.Workbooks.Open(ExcelFilename);
                Microsoft.Office.Interop.Excel.Worksheet ExcelSheet = ExcelWorkbook.ActiveSheet;

                ExcelApp.Visible = true;

                bool sgk = true;
                if (ExcelApp == null) sgk = false;
                if (sgk && ExcelApp.Workbooks.Count == 0) sgk = false;
                if (sgk && ExcelWorkbook == null) sgk = false;
                if (sgk && ExcelWorkbook.Worksheets.Count == 0) sgk = false;
                if (sgk && ExcelSheet == null) sgk = false;
                if (sgk == false)
                {
                    throw new Exception("Excel dosyası bulunamadı.\r\nLütfen tekrar deneyiniz.");
                }

                // Notes from an earlier run on the same sheet are cleared so only this run's notes
                // remain.
                ExcelSheet.UsedRange.ClearNotes();

                int col;
                int success = 0;
                int duplicate = 0;
                int skipped = 0;
                var row = 2;
                // Row 1 is the header, so a used range of 11 rows gives 10 data rows, read from
                // row 2 to row 11.
                var maxRows = ExcelSheet.UsedRange.Rows.Count - 1;
                for (int i = 0; i < maxRows; i++)
                {
                    // col counts valid cells in this row; only a count of 5 lets the row be added.
                    col = 0;

                    int BolumIndex = -1;
                    // Text returns the displayed cell text, and the bölüm match is an exact,
                    // case-sensitive comparison with Adi.
                    var BolumAdi = (string)ExcelSheet.get_Range(string.Format("A{0}", row)).Text;
                    if (!string.IsNullOrEmpty(BolumAdi))
                    {
                        var B = Tablo.Bolumler.Find(b => b.Adi == BolumAdi);
                        if (B != null)
                            BolumIndex = B.Index;

                        if (BolumIndex >= 0)
                            col++;
                        else
                        {
                            ExcelSheet.get_Range(string.Format("A{0}", row)).NoteText("Bu bölüm kayıtlarda bulunamadı");
                            ExcelSheet.get_Range(string.Format("A{0}", row)).Interior.Color = ColorTranslator.ToOle(Color.Pink);
                        }
                    }
                    else
                    {
                        ExcelSheet.get_Range(string.Format("A{0}", row)).NoteText("Bölüm boş olamaz");
                        ExcelSheet.get_Range(string.Format("A{0}", row)).Interior.Color = ColorTranslator.ToOle(Color.Pink);
                    }

                    int Yil = -1;
                    var Yilstring = (string)ExcelSheet.get_Range(string.Format("B{0}", row)).Text;
                    int temp;
                    // Accepted when the text parses as a non-negative int; "2" gives 2, while
                    // "2.5" or an empty cell leave -1 and the cell is flagged.
                    if (!string.IsNullOrEmpty(Yilstring) && int.TryParse(Yilstring, out temp))
                        Yil = temp;
                    if (Yil >= 0)
                        col++;
                    else
                    {
                        ExcelSheet.get_Range(string.Format("B{0}", row)).NoteText("Yıl sıfırdan büyük tamsayı olmalı");
                        ExcelSheet.get_Range(string.Format("B{0}", row)).Interior.Color = ColorTranslator.ToOle(Color.Pink);
                    }

                    string Rumuz = (string)ExcelSheet.get_Range(string.Format("C{0}", row)).Text;
                    if (!string.IsNullOrEmpty(Rumuz))
                        col++;
                    else
                    {
                        ExcelSheet.get_Range(string.Format("C{0}", row)).NoteText("Rumuz boş olamaz");
                        ExcelSheet.get_Range(string.Format("C{0}", row)).Interior.Color = ColorTranslator.ToOle(Color.Pink);
                    }

                    string Adi = (string)ExcelSheet.get_Range(string.Format("D{0}", row)).Text;
                    if (!string.IsNullOrEmpty(Adi))
                        col++;
                    else
                    {
                        ExcelSheet.get_Range(string.Format("D{0}", row)).NoteText("Adı boş olamaz");
                        ExcelSheet.get_Range(string.Format("D{0}", row)).Interior.Color = ColorTranslator.ToOle(Color.Pink);
                    }

                    bool Ogretim = false;
                    var Ogretimstring = (string)ExcelSheet.get_Range(string.Format("E{0}", row)).Text;
                    // An empty cell counts as valid with Ogretim false; only the exact,
                    // case-sensitive "Evet" sets it true, and any other text is flagged.
                    if (!string.IsNullOrEmpty(Ogretimstring))
                    {
                        if (string.Equals(Ogretimstring, "Evet"))
                        {
                            Ogretim = true;
                            col++;
                        }
                        else
                        {
                            ExcelSheet.get_Range(string.Format("E{0}", row)).NoteText("Ya 'Evet' yazmalıdır ya da boş olmalıdır.");
                            ExcelSheet.get_Range(string.Format("E{0}", row)).Interior.Color = ColorTranslator.ToOle(Color.Pink);
                        }
                    }
                    else
                        col++;

                    if (col == 5)
                    {
                        // A duplicate matches an existing class on all five imported fields, with
                        // derslik not compared. Since new classes are added immediately, a row
                        // repeated later in the same sheet is reported as a duplicate.
                        if (!Tablo.Siniflar.Any(s => s.Rumuz == Rumuz && s.Adi == Adi && s.Yil == Yil && s.Ikinci_ogretim == Ogretim && s.Xref_bolum == BolumIndex))
                        {
                            sinif_t.Seed = Tablo.SinifGenerateIndex;
                            var s = new sinif_t();
                            s.Rumuz = Rumuz;
                            s.Adi = Adi;
                            s.Yil = Yil;
                            s.Ikinci_ogretim = Ogretim;
                            s.Xref_bolum = BolumIndex;
                            // Imported classes start with no derslik, so the grid shows that
                            // column blank for them.
                            s.Xref_derslik = -1;
                            Tablo.Siniflar.Add(s);
                            ExcelSheet.get_Range(string.Format("A{0}:E{0}", row)).Interior.Color = ColorTranslator.ToOle(Color.Lime);
                            refreshNeeded = true;
                            success++;
                        }
                        else
                        {
                            duplicate++;
                            ExcelSheet.get_Range(string.Format("A{0}:E{0}", row)).Interior.Color = ColorTranslator.ToOle(Color.LightYellow);
                            ExcelSheet.get_Range(string.Format("D{0}", row)).NoteText("Mükerrer Kayıt");
                        }
                    }
                    else
                        skipped++;

                    row++;
                    // Moves Excel's selection to the next row so the visible sheet follows the
                    // import.
                    ExcelSheet.get_Range(string.Format("A{0}:E{0}", row)).Select();
                }

                LoadSiniflar();

                // E.g. 10 data rows with 7 added, 2 duplicates and 1 skipped report "7/10 kayıt
                // eklendi." plus one line for each nonzero count.
                string message = string.Format("{0}/{1} kayıt eklendi.", success, maxRows);
                if (duplicate > 0)
                    message += string.Format("\r\n{0} adet mükerrer kayıt eklenmedi.", duplicate);
                if (skipped > 0)
                    message += string.Format("\r\n{0} adet eksik/hatalı bilgisi olan kayıt eklenmedi.", skipped);

                // Excel is minimised while the summary is shown so it cannot cover the message
                // box, then restored.
                ExcelApp.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMinimized;
                this.Cursor = Cursors.Default;
                MessageBox.Show( message ?? "", "İşlem Tamamlandı", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ExcelApp.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlNormal;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;

                // Runs in finally so FormTablo is marked changed even when a later row throws
                // after some classes were already added.
                if (refreshNeeded)
                {
                    FormTablo frm;
                    frm = Application.OpenForms["FormTablo"] as FormTablo;
                    if (frm != null) frm.SetDegisti(true);
                }
            }
        }
        #endregion

    }
}
