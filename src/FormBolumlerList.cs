/*
 * Shows the departments of a tablo_t in a read-only grid and lets the user add, edit, delete,
 * reorder and exchange them with Excel, changing the shared Tablo object in place. Every handler
 * that changes data ends by calling LoadBolumler, which rebuilds the grid from BolumlerSirali and
 * reselects the row whose department index equals Index. Index is therefore the one piece of state
 * linking the grid, the toolbar actions and the caller. SelectionChanged writes the chosen row's
 * department index back into Index and updates the position label. Deleting a department also
 * removes its courses, its classes and those classes' tablets, and detaches OgrElmlar entries from
 * it.
 */
using Newtonsoft.Json.Linq;
using PelraVex.Properties;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;


namespace PelraVex
{
    public partial class FormBolumlerList : Form
    {
        /// <summary>
        /// Table passed in by the caller; every handler reads and modifies its lists directly, so
        /// changes are visible to the caller without any copy-back step.
        /// </summary>
        tablo_t Tablo;

        /// <summary>
        /// Index field of the selected department, not a grid row number; -1 means no department is
        /// selected, and the delete, edit and move handlers do nothing in that case. The caller can
        /// read it after the form closes.
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// The index passed in is the department to preselect when the grid is first filled in
        /// Load.
        /// </summary>
        public FormBolumlerList(tablo_t _tablo, 
                                int index)
        {
            InitializeComponent();
            Tablo = _tablo;
            Index = index;
        }

        /// <summary>
        /// Rebuilds the grid from BolumlerSirali and keeps Index pointing at the same department.
        /// The SelectionChanged handler is detached while rows are cleared and added: adding rows
        /// can change the selection, and the handler would then overwrite Index before the loop
        /// compares each department against it. Once the handler is reattached, it is called by
        /// hand so that Index and the status label match the final selection.
        /// </summary>
        void LoadBolumler()
        {
            this.dataGridViewDepartments.SelectionChanged -= this.dataGridView1_SelectionChanged;
            this.dataGridViewDepartments.Rows.Clear();

            foreach (bolum_t b in Tablo.BolumlerSirali)
            {
                // Rows.Add returns the new row's position, which is needed to select it; the
                // hidden first column holds the department index that SelectionChanged reads back.
                int r = this.dataGridViewDepartments.Rows.Add(b.Index, 
                                                              b.Rumuz, 
                                                              b.Adi);
                if (b.Index == Index)
                {
                    dataGridViewDepartments.Rows[r].Selected = true;
                }
            }

            this.dataGridViewDepartments.SelectionChanged += this.dataGridView1_SelectionChanged;
            dataGridView1_SelectionChanged(sender: this.dataGridViewDepartments, e: null);
        }

        /// <summary>
        /// With a full-row, single-select grid, the first selected row is the current one. Example:
        /// the third of five rows gives Index from its hidden cell and a label of "[ 3 / 5 ]". When
        /// nothing is selected the method returns early and leaves both Index and the label
        /// unchanged.
        /// </summary>
        void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            if (this.dataGridViewDepartments.SelectedRows.Count == 0) return;

            int i = this.dataGridViewDepartments.SelectedRows[0].Index;
            if (i >= 0)
            {
                Index = (int)this.dataGridViewDepartments.SelectedRows[0].Cells["bolum_index"].Value;
                this.toolStripStatusLabel_pos.Text = $"[ {i + 1} / {this.dataGridViewDepartments.Rows.Count} ]";
            }
            else
            {
                this.toolStripStatusLabel_pos.Text = "[ -- BOŞ -- ]";
            }
        }

        /// <summary>
        /// The form's StartPosition is Manual, so the saved position and size restored here decide
        /// where it appears.
        /// </summary>
        private void FormBolumlerList_Load(object sender, EventArgs e)
        {
            ayarlar.LoadFormPositionSize(this);

            // The whole Excel drop-down is disabled when Excel is not available, and its tooltip
            // then explains why, so none of the interop handlers below can be reached.
            if (utils.ExcelInstalled == true)
            {
                this.toolStripDropDownButtonExcel.Enabled = true;
            }
            else
            {
                this.toolStripDropDownButtonExcel.Enabled = false;
                this.toolStripDropDownButtonExcel.ToolTipText = Lang.ExcelNotInstalledOrVersionNotMeet;
            }

            LoadBolumler();
        }

        /// <summary>
        /// The two counts only shape the confirmation text; the warning lines about linked classes
        /// and courses are added only when either count is above zero.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (Index < 0) return;

            int count_sinifs = Tablo.Siniflar.Count(s => s.Xref_bolum == Index);
            int count_courses = Tablo.Dersler.Count(d => d.Xref_bolum == Index);

            string msg = $"{Tablo.Bolum(Index).Adi} Bölümünü silmek istediğinizden emin misiniz ?";
            if (count_sinifs > 0 || count_courses > 0)
            {
                msg += Environment.NewLine + $"Bu bölümü silmeniz halinde, bölüme bağlı tüm sınıf ve dersler de silinecektir !!!";

                msg += Environment.NewLine + $"Bu Bölüme bağlı {count_sinifs} adet sınıf vardır.";
                msg += Environment.NewLine + $"Bu Bölüme bağlı {count_courses} adet ders vardır.";
            }
            if (MessageBox.Show(msg, "Silme Onayı", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) return;

            // Kayıt atadıkları bölümden alınacak
            for (int i = 0; i < Tablo.OgrElmlar.Count(); i++)
            {
                // OgrElmlar entries are not deleted; their department reference is reset to -1 so
                // they no longer point at the removed department.
                if (Tablo.OgrElmlar[i].Xref_bolum == Index)
                {
                    Tablo.OgrElmlar[i].Xref_bolum = -1;
                }
            }

            // The department's position in the unsorted Bolumler list is taken before removal, so
            // that a neighbouring department can be selected afterwards.
            int deleted_index = Tablo.Bolumler.IndexOf(Tablo.Bolum(Index));

            // Bu bölüme bağlı sınıf ve tabletleri bul
            var c = Tablo.Siniflar.Where(s => s.Xref_bolum == Index);
            foreach (var sinif in c)
            {
                Tablo.Tabletler.RemoveAll(t => t.SinifIndex == sinif.Index);
            }
            Tablo.Dersler.RemoveAll(d => d.Xref_bolum == Index);
            Tablo.Siniflar.RemoveAll(s => s.Xref_bolum == Index);
            Tablo.Bolumler.RemoveAll(b => b.Index == Index);

            // Chooses the department now at the deleted position. Example: with three departments,
            // deleting the one at position 2 leaves two, so the position is clamped to 1. When the
            // list becomes empty, Index becomes -1.
            if (Tablo.Bolumler.Count() > 0)
            {
                if (deleted_index >= Tablo.Bolumler.Count()) deleted_index = Tablo.Bolumler.Count() - 1;
                Index = Tablo.Bolumler[deleted_index].Index;
            }
            else
            {
                deleted_index = -1;
                Index = -1;
            }

            LoadBolumler();
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            // bolum_t.Seed is assigned from the table right before the new bolum_t is constructed,
            // here and in the import loop.
            bolum_t.Seed = Tablo.BolumGenerateIndex;
            FormBolumlerEdit f = new FormBolumlerEdit(new bolum_t());
            // The department is added only when the edit dialog returns OK; on cancel the new
            // object is dropped, and the grid is reloaded either way.
            if (f.ShowDialog() == DialogResult.OK)
            {
                Tablo.Bolumler.Add(f.Bolum);
            }
            LoadBolumler();
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            // Index is negative when no department is selected.
            if (Index < 0) return;
            // The existing department object from the table is passed to the dialog. Its result is
            // not checked, and the grid is reloaded in every case.
            FormBolumlerEdit f = new FormBolumlerEdit(Tablo.Bolum(Index));
            f.ShowDialog();
            LoadBolumler();
        }

        /// <summary>
        /// A double-click on any cell runs the same path as the Edit button for the department in
        /// Index.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            buttonEdit_Click(this, null);
        }

        private void toolStripButtonOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void FormBolumlerList_FormClosing(object sender, FormClosingEventArgs e)
        {
            ayarlar.SaveFormPositionSize(this);
        }

        /// <summary>
        /// KeyPreview is set on the form, so these keys reach this handler before the grid. Ctrl+S
        /// saves through the main FormTablo if it is open and clears its changed flag. Enter and
        /// Escape set DialogResult, which closes the form when it is shown with ShowDialog.
        /// </summary>
        private void FormBolumlerList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.S)
            {
                FormTablo f = Application.OpenForms["FormTablo"] as FormTablo;
                if (f != null)
                {
                    f.Save();
                    f.SetDegisti(false);
                }
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                this.DialogResult = DialogResult.OK;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Renumbers every department's Sira as 1..n in the current sorted order, giving the
        /// selected one the number of the department before it. Example: for A, B, C with B
        /// selected, A first gets 1; at B, A becomes 2 and B becomes 1; C gets 3, so the order is
        /// B, A, C. A selected first department keeps 1.
        /// </summary>
        private void toolStripButtonMoveUp_Click(object sender, EventArgs e)
        {
            if (Index < 0) return;

            int sira = 1;
            bolum_t last = null;
            foreach (var b in Tablo.BolumlerSirali)
            {
                if (b.Index == Index)
                {
                    if (last != null)
                    {
                        last.Sira = sira;
                        b.Sira = sira - 1;
                    }
                    else
                    {
                        b.Sira = sira;
                    }
                }
                else
                {
                    b.Sira = sira;
                }
                last = b;
                sira++;
            }

            LoadBolumler();
        }

        /// <summary>
        /// Also renumbers 1..n, but the swap happens one step later, when the loop reaches the
        /// department after the selected one. Example: for A, B, C with B selected, A gets 1 and B
        /// gets 2; at C, B is overwritten with 3 and C gets 2, giving A, C, B. A selected last
        /// department has no successor and keeps its place.
        /// </summary>
        private void toolStripButtonMoveDown_Click(object sender, EventArgs e)
        {
            if (Index < 0) return;

            int sira = 1;
            bolum_t last = null;
            foreach (var b in Tablo.BolumlerSirali)
            {
                if (last != null)
                {
                    if (last.Index == Index)
                    {
                        last.Sira = sira;
                        b.Sira = sira - 1;
                    }
                    else
                    {
                        b.Sira = sira;
                    }
                }
                else
                {
                    b.Sira = sira;
                }
                last = b;
                sira++;
            }

            LoadBolumler();
        }

        /// <summary>
        /// Opens a new hidden Excel instance, reduces the workbook to one sheet, and writes the
        /// bold header row with the two column titles that the import reads (Rumuz in A, Adı in B).
        /// The workbook is not saved; Excel is made visible with A2 selected so the user can fill
        /// it in. Errors are shown in a message box, and the cursor is restored in finally.
        /// </summary>
        private void toolStripMenuItemExcelTemplate_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                Microsoft.Office.Interop.Excel.Application excel = new Microsoft.Office.Interop.Excel.Application();
                excel.Visible = false;
                Microsoft.Office.Interop.Excel.Workbook workbook = excel.Workbooks.Add(Missing.Value);

                while (workbook.Sheets.Count > 1) workbook.Sheets[workbook.Sheets.Count].Delete();

                workbook = excel.ActiveWorkbook;
                Microsoft.Office.Interop.Excel.Worksheet sheet = workbook.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet;

                sheet.Name = "Bölümler";

                sheet.Range["1:1"].Font.Bold = true;

                sheet.Columns["A:A"].ColumnWidth = 16;
                sheet.Range["A1"].Value = "Rumuz";

                sheet.Columns["B:B"].ColumnWidth = 36;
                sheet.Range["B1"].Value = "Adı";

                sheet.Range["A2"].Select();

                excel.Visible = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, 
                                "Hata",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Writes departments in sorted order from row 2 of a new sheet, updating a progress form
        /// after each row. On success Excel is left visible and open for the user. On any error,
        /// including a cancel, Excel is closed without prompts and its COM object released.
        /// </summary>
        private void toolStripMenuItemExportExcel_Click(object sender, EventArgs e)
        {
            int rowno;
            FormProgress frm = new FormProgress();
            Microsoft.Office.Interop.Excel.Application excel = null;
            try
            {
                Cursor = Cursors.WaitCursor;
                excel = new Microsoft.Office.Interop.Excel.Application();
                excel.Visible = false;
                Microsoft.Office.Interop.Excel.Workbook workbook = excel.Workbooks.Add(Missing.Value);

                workbook.Title = Tablo.Okuladi;
                workbook.Subject = $"{Tablo.OgretimYili()} {tablo_t.DonemAdi(Tablo.Donem)} {Tablo.Kapsam}";
                workbook.Author = Tablo.Okuladi;
                workbook.Comments = $"Exported from PelraVex Application on {DateTime.Now}";

                while (workbook.Sheets.Count > 1) workbook.Sheets[workbook.Sheets.Count].Delete();

                // sheet1 is the workbook's only remaining sheet. The new sheet is added before it,
                // and sheet1 is deleted only after filling, because a workbook cannot have zero
                // sheets.
                Microsoft.Office.Interop.Excel.Worksheet sheet1 = workbook.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet;
                int totalcount = 0;
                totalcount += Tablo.Bolumler.Count();
                frm.Show();
                frm.ProgressSet(0, totalcount);

                Microsoft.Office.Interop.Excel.Worksheet sheet = workbook.Sheets.Add(workbook.ActiveSheet) as Microsoft.Office.Interop.Excel.Worksheet;

                sheet.Name = "Bölümler";

                sheet.Range["1:1"].Font.Bold = true;
                sheet.Range["A1"].Value = "Rumuz";
                sheet.Range["B1"].Value = "Adı";

                rowno = 2;
                foreach (var b in Tablo.BolumlerSirali)
                {
                    sheet.Range[$"A{rowno}"].Value = b.Rumuz;
                    sheet.Range[$"B{rowno}"].Value = b.Adi;
                    rowno++;

                    frm.ProgressIncrement("Bölüm: " + b.Rumuz + " " + b.Adi);
                    // DoEvents lets the progress form handle a Cancel click during this loop.
                    // Cancelling throws, so the catch block below closes Excel.
                    Application.DoEvents();
                    if (frm.Cancel) throw new Exception("İşlem İptal Edildi");
                }

                sheet.Columns.AutoFit();
                sheet.Rows.AutoFit();
                sheet1.Delete();
                sheet.Activate();
                excel.Visible = true;
            }
            catch (Exception ex)
            {
                if (excel != null)
                {
                    try
                    {
                        // DisplayAlerts is turned off so that Quit does not ask to save the
                        // unsaved workbook. Errors from this cleanup are ignored so that the
                        // original error message is still shown.
                        excel.DisplayAlerts = false;
                        excel.Quit();
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(excel);
                    }
                    catch (Exception)
                    {
                    }
                    excel = null;
                }
                MessageBox.Show(ex.Message, "Bir Hata Oluştu", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                frm.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Reads Rumuz and Adı from column A and B of the active sheet of the chosen file, starting
        /// at row 2. It adds each complete, new pair as a department and colours the sheet to show
        /// each row's outcome. Excel stays visible so the user can see the marks.
        /// </summary>
        private void toolStripMenuItemImportExcel_Click(object sender, EventArgs e)
        {
            bool yesil_isa_dustu_mu = false;
            string filePath = string.Empty;
            if (openFileDialog1.ShowDialog() != DialogResult.OK) return;

            try
            {
                Cursor = Cursors.WaitCursor;
                filePath = openFileDialog1.FileName;

                if (!System.IO.File.Exists(filePath))
                {
                    throw new Exception("Excel dosyası bulunamadı.");
                }

                Microsoft.Office.Interop.Excel.Application excel = new Microsoft.Office.Interop.Excel.Application();

                Microsoft.Office.Interop.Excel.Workbook workbook = excel.Workbooks.Open(filePath,
                                                                                        Type.Missing,
                                                                                        Type.Missing,
                                                                                        Type.Missing,
                                                                                        Type.Missing,
                                                                                        Type.Missing,
                                                                                        Type.Missing,
                                                                                        Type.Missing,
                                                                                        Type.Missing,
                                                                                        Type.Missing,
                                                                                        Type.Missing,
                                                                                        Type.Missing,
                                                                                        Type.Missing,
                                                                                        Type.Missing,
                                                                                        Type.Missing);
                
                Microsoft.Office.Interop.Excel.Worksheet sheet = workbook.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet;
                excel.Visible = true;

                bool dosya_hata_yok = true;
                if (excel == null) dosya_hata_yok = false;
                if (dosya_hata_yok && excel.Workbooks.Count == 0) dosya_hata_yok = false;
                if (dosya_hata_yok && workbook == null) dosya_hata_yok = false;
                if (dosya_hata_yok && workbook.Worksheets.Count == 0) dosya_hata_yok = false;
                if (dosya_hata_yok && sheet == null) dosya_hata_yok = false;
                if (!dosya_hata_yok) throw new Exception("Excel dosyası bulunamadı.\r\nLütfen tekrar deneyiniz.");
 
                // Notes left by an earlier import of the same file are cleared first, so that only
                // this run's notes remain.
                sheet.UsedRange.ClearNotes();

                int colno;
                int yazilan_kayit_sayisi = 0;
                int mukerrer_kayit_sayisi = 0;
                int hatali_kayit_sati = 0;

                int rowno = 2;
                // Row 1 is taken as the header. Example: a used range of 11 rows gives 10 data
                // rows, read from rows 2 to 11.
                int toplam_satir = sheet.UsedRange.Rows.Count - 1;
                for (int i = 0; i < toplam_satir; i++)
                {
                    // colno counts the non-empty cells of the row, so only a value of 2 means both
                    // Rumuz and Adı are present. Each empty cell gets a note and a pink fill.
                    colno = 0;
                    string Rumuz = sheet.Range[$"A{rowno}"].Text;

                    if (!string.IsNullOrEmpty(Rumuz))
                    {
                        colno++;
                    }
                    else
                    {
                        sheet.Range[$"A{rowno}"].NoteText("Rumuz boş olamaz");
                        sheet.Range[$"A{rowno}"].Interior.Color = System.Drawing.ColorTranslator.ToOle(Color.Pink);
                    }

                    string Adi = sheet.Range[$"B{rowno}"].Text;
                    if (!string.IsNullOrEmpty(Adi))
                    {
                        colno++;
                    }
                    else
                    {
                        sheet.Range[$"B{rowno}"].NoteText("Ad boş olamaz");
                        sheet.Range[$"B{rowno}"].Interior.Color = System.Drawing.ColorTranslator.ToOle(Color.Pink);
                    }

                    if (colno == 2)
                    {
                        // A row is a duplicate only when both Rumuz and Adi match an existing
                        // department. Departments added earlier in this loop are already in
                        // Bolumler, so a pair repeated within the file is also counted as a
                        // duplicate. Added rows turn lime, and duplicates turn light yellow with a
                        // note.
                        if (!Tablo.Bolumler.Any(b => b.Rumuz == Rumuz && b.Adi == Adi))
                        {
                            bolum_t.Seed = Tablo.BolumGenerateIndex;

                            bolum_t o = new bolum_t();
                            o.Rumuz = Rumuz;
                            o.Adi = Adi;
                            Tablo.Bolumler.Add(o);

                            sheet.Range[$"A{rowno}:B{rowno}"].Interior.Color = System.Drawing.ColorTranslator.ToOle(Color.Lime);

                            yazilan_kayit_sayisi++;
                        }
                        else
                        {
                            mukerrer_kayit_sayisi++;
                            sheet.Range[$"A{rowno}:B{rowno}"].Interior.Color = System.Drawing.ColorTranslator.ToOle(Color.LightYellow);
                            sheet.Range[$"B{rowno}"].NoteText("Mükerrer Kayıt");
                        }
                    }
                    else
                    {
                        hatali_kayit_sati++;
                    }
                    rowno++;

                    sheet.Range[$"A{rowno}:B{rowno}"].Select();
                }
                LoadBolumler();

                // Example: 7 added out of 10 data rows gives "7/10 kayıt eklendi.", followed by
                // lines for duplicate and incomplete counts when these are non-zero. Excel is
                // minimised while the message box is shown, then restored.
                string ReturnMessage = $"{yazilan_kayit_sayisi}/{toplam_satir} kayıt eklendi.";
                if (yazilan_kayit_sayisi > 0) yesil_isa_dustu_mu = true;
                if (mukerrer_kayit_sayisi > 0) ReturnMessage += $"\r\n{mukerrer_kayit_sayisi} adet mükerrer kayıt eklenmedi.";
                if (hatali_kayit_sati > 0) ReturnMessage += $"\r\n{hatali_kayit_sati} adet eksik/hatalı bilgisi olan kayıt eklenmedi.";
                excel.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMinimized;

                Cursor = Cursors.Default;
                MessageBox.Show(ReturnMessage ?? "", "İşlem Tamamlandı", MessageBoxButtons.OK, MessageBoxIcon.Information);
                excel.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlNormal;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
                // The main form is marked as changed only when at least one department was added.
                // This runs in finally, so it also happens when a later step throws after rows
                // were added.
                if (yesil_isa_dustu_mu)
                {
                    FormTablo m = Application.OpenForms["FormTablo"] as FormTablo;
                    if (m != null) m.SetDegisti(true);
                }
            }
        }
    }
}
