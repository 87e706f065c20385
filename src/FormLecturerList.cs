/*
 * Shows the ogrelm_t records of a tablo_t in a grid and lets the user add, edit and delete them,
 * and exchange them with Excel through COM interop. LoadOgrElm rebuilds the grid from
 * Tablo.OgrElmlarSirali and reselects the row whose record Index equals this.Index. The
 * SelectionChanged handler writes the selected row's hidden index back into Index, so Index is the
 * shared state that edit and delete act on. Deleting also drops every tablet whose OgrelmIndex
 * matches. Import validates sheet rows, skips duplicates, adds new records, colours the sheet's
 * cells by outcome, and calls SetDegisti(true) on the open FormTablo when something was added.
 */
using Ookii.Dialogs.WinForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace PelraVex
{
	public class FormLecturerList : System.Windows.Forms.Form
	{
		/// <summary>
		/// Record Index (not grid row position) of the current selection; -1 means none, and edit
		/// and delete return early when it is negative.
		/// </summary>
		public int Index
		{
			get
			{
				return this._index;
			}
			set
			{
				this._index = value;
			}
		}

		/// <summary>
		/// index is the record Index to preselect when the grid first loads.
		/// </summary>
		public FormLecturerList(tablo_t tablo, int index)
		{
			this.InitializeComponent();
			this.Tablo = tablo;
			this._index = index;
		}

		/// <summary>
		/// The Excel menu is enabled only when utils.ExcelInstalled; otherwise it is disabled and
		/// its tooltip explains why.
		/// </summary>
		private void FormOgrElm_Load(object sender, EventArgs e)
		{
			ayarlar.LoadFormPositionSize(this);
			if (utils.ExcelInstalled)
			{
				this.toolStripDropDownButtonExcel.Enabled = true;
			}
			else
			{
				this.toolStripDropDownButtonExcel.Enabled = false;
				this.toolStripDropDownButtonExcel.ToolTipText = Properties.Lang.ExcelNotInstalledOrVersionNotMeet;
			}
			this.LoadOgrElm();
		}

		private void LoadOgrElm()
		{
			// Detached so that the Clear and the row adds do not run the handler and overwrite
			// Index before the matching row has been found; reattached afterwards.
			this.dataGridView1.SelectionChanged -= this.dataGridView1_SelectionChanged;
			this.dataGridView1.SuspendLayout();
			this.dataGridView1.Rows.Clear();
			foreach (ogrelm_t ogrelm_t in this.Tablo.OgrElmlarSirali)
			{
				// Bolum may return null for an unknown Xref_bolum, which shows as an empty name.
				bolum_t bolum_t = this.Tablo.Bolum(ogrelm_t.Xref_bolum);
				string bolumAdi = (bolum_t == null) ? "" : bolum_t.Adi;
				// A negative Xref_kosul means no kosul and shows the dot_24 resource; otherwise
				// the kosul's 24x24 image is used, with Magenta made transparent.
				Bitmap bitmap = (ogrelm_t.Xref_kosul < 0) ? Properties.Resources.dot_24 : this.Tablo.Kosul(ogrelm_t.Xref_kosul).Image(24, 24);
				bitmap.MakeTransparent(Color.Magenta);
				// Value order must match the grid's column order; the first value goes into the
				// hidden ogrelm_index column that SelectionChanged reads back.
				int rowIndex = this.dataGridView1.Rows.Add(new object[]
				{
					ogrelm_t.Index,
					ogrelm_t.Rumuz,
					ogrelm_t.UnvanAdSoyad,
					bitmap,
					bolumAdi,
					ogrelm_t.Telefon,
					ogrelm_t.Eposta
				});
				if (ogrelm_t.Index == this.Index)
				{
					this.dataGridView1.Rows[rowIndex].Selected = true;
				}
			}
			this.dataGridView1.ResumeLayout();
			this.dataGridView1.SelectionChanged += this.dataGridView1_SelectionChanged;
			// Called once by hand so Index and the status label follow whatever row ended up
			// selected; if no row is selected the handler returns and Index keeps its value.
			this.dataGridView1_SelectionChanged(this.dataGridView1, null);
		}

		/// <summary>
		/// Copies the selected row's hidden record index into Index and shows its 1-based position,
		/// e.g. the third of 10 rows gives "3/10".
		/// </summary>
		private void dataGridView1_SelectionChanged(object sender, EventArgs e)
		{
			if (this.dataGridView1.SelectedRows.Count == 0)
			{
				return;
			}
			int index = this.dataGridView1.SelectedRows[0].Index;
			if (index >= 0)
			{
				this.Index = (int)this.dataGridView1.SelectedRows[0].Cells["ogrelm_index"].Value;
				this.toolStripStatusLabel_pos.Text = string.Format("{0}/{1}", index + 1, this.dataGridView1.Rows.Count);
			}
			else
			{
				this.toolStripStatusLabel_pos.Text = "[-- BOŞ --]";
			}
		}

		/// <summary>
		/// Warns with the number of tablets assigned to the record, e.g. 4 tablets adds two lines
		/// ending with that count; on Yes, removes those tablets and then the record.
		/// </summary>
		private void button_delete_Click(object sender, EventArgs e)
		{
			if (this.Index < 0)
			{
				return;
			}
			int tabletCount = this.Tablo.Tabletler.Count((tablet_t t) => t.OgrelmIndex == this.Index);
			string message = this.Tablo.OgrElm(this.Index).UnvanAdSoyad + " Kaydını silmek istediğinizden emin misiniz ?";
			if (tabletCount > 0)
			{
				message = message + Environment.NewLine + "Bu öğretim elemanına atanmış olan tüm dersler tablodan kaldırılacaktır!";
				message = message + Environment.NewLine + "Şu anda " + tabletCount.ToString() + " adet ders bu öğretim elemanına atanmış durumdadır.";
			}
			if (MessageBox.Show(message, "Silme Onayı", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
			{
				return;
			}
			// Both lambdas read this.Index, so it must still hold the record's index here; it is
			// reset to -1 only after both removals.
			this.Tablo.Tabletler.RemoveAll((tablet_t t) => t.OgrelmIndex == this.Index);
			this.Tablo.OgrElmlar.RemoveAll((ogrelm_t o) => o.Index == this.Index);
			this.Index = -1;
			this.LoadOgrElm();
		}

		/// <summary>
		/// Loops while the editor returns Retry, so several records can be entered one after
		/// another.
		/// </summary>
		private void button_new_Click(object sender, EventArgs e)
		{
			DialogResult dialogResult;
			do
			{
				// Seed is assigned from OgrElmGenerateIndex before each new ogrelm_t is
				// constructed; the import keeps the same order.
				ogrelm_t.Seed = this.Tablo.OgrElmGenerateIndex;
				ogrelm_t ogrelm = new ogrelm_t();
				FormLecturerEdit formLecturerEdit = new FormLecturerEdit(this.Tablo, ogrelm);
				dialogResult = formLecturerEdit.ShowDialog();
				// Both OK and Retry add the edited record; Retry then reopens the editor with a
				// fresh record.
				if (dialogResult == DialogResult.OK || dialogResult == DialogResult.Retry)
				{
					this.Tablo.OgrElmlar.Add(formLecturerEdit.Ogrelm);
					this.LoadOgrElm();
				}
			}
			while (dialogResult == DialogResult.Retry);
		}

		private void button_edit_Click(object sender, EventArgs e)
		{
			if (this.Index < 0)
			{
				return;
			}
			// The grid is reloaded whatever the dialog result is.
			new FormLecturerEdit(this.Tablo, this.Tablo.OgrElm(this.Index)).ShowDialog();
			this.LoadOgrElm();
		}

		private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// Edits the record in Index, which SelectionChanged has already set from the clicked
			// row.
			this.button_edit_Click(this, null);
		}

		private void toolStripButton_tamam_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
		}

		private void FormOgrElmList_FormClosing(object sender, FormClosingEventArgs e)
		{
			ayarlar.SaveFormPositionSize(this);
		}

		/// <summary>
		/// KeyPreview is on, so these keys reach the form before the grid: Ctrl+S saves through the
		/// open FormTablo found by name and calls SetDegisti(false); Enter closes with OK, Escape
		/// with Cancel.
		/// </summary>
		private void FormLecturerList_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Control && e.KeyCode == Keys.S)
			{
				FormTablo formTablo = Application.OpenForms["FormTablo"] as FormTablo;
				if (formTablo != null)
				{
					formTablo.Save();
					formTablo.SetDegisti(false);
				}
				e.Handled = true;
				return;
			}
			if (e.KeyCode == Keys.Return)
			{
				e.Handled = true;
				this.DialogResult = DialogResult.OK;
				return;
			}
			if (e.KeyCode == Keys.Escape)
			{
				e.Handled = true;
				this.DialogResult = DialogResult.Cancel;
			}
		}

		/// <summary>
		/// Builds an empty workbook with the same A–G header layout that the import reads, and adds
		/// a dropdown of bolum names to column D.
		/// </summary>
		private void toolStripMenuItemExcelTemplate_Click(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				string bolumList = string.Empty;
				foreach (bolum_t bolum in this.Tablo.Bolumler)
				{
					bolumList = bolumList + bolum.Adi + ";";
				}
				// Drops the trailing separator, e.g. names "A" and "B" give "A;B"; with no bolum
				// at all the string stays empty and no validation is added.
				bolumList = bolumList.TrimEnd(";".ToCharArray());
				var excelApp = new Microsoft.Office.Interop.Excel.Application();
				excelApp.Visible = false;
				var excelWorkbook = excelApp.Workbooks.Add(Missing.Value);
				// Deletes sheets from the end until a single one remains.
				while (excelWorkbook.Sheets.Count > 1)
				{
					excelWorkbook.Sheets[excelWorkbook.Sheets.Count].Delete();
				}
				excelWorkbook = excelApp.ActiveWorkbook;
				var excelWorksheet = (Microsoft.Office.Interop.Excel.Worksheet)excelWorkbook.ActiveSheet;
				excelWorksheet.Name = "Öğretim Elemanları";
				excelWorksheet.Range["1:1"].Font.Bold = true;
				excelWorksheet.Columns["A:A"].ColumnWidth = 8;
				excelWorksheet.Range["A1"].Value = "Rumuz";
				excelWorksheet.Columns["B:B"].ColumnWidth = 16;
				excelWorksheet.Range["B1"].Value = "Ünvan";
				excelWorksheet.Columns["C:C"].ColumnWidth = 36;
				excelWorksheet.Range["C1"].Value = "Ad Soyad";
				excelWorksheet.Columns["D:D"].ColumnWidth = 36;
				excelWorksheet.Range["D1"].Value = "Bölüm/Program";
				if (!string.IsNullOrEmpty(bolumList))
				{
					// Rows.Count is the sheet's last row number, so the rule covers all of column
					// D below the header.
					Microsoft.Office.Interop.Excel.Validation validation = excelWorksheet.Range[string.Format("D2:D{0}", excelWorksheet.Rows.Count)].Validation;
					validation.Delete();
					// Warning style lets the user keep a value that is not in the list after
					// confirming the warning.
					validation.Add(Microsoft.Office.Interop.Excel.XlDVType.xlValidateList, Microsoft.Office.Interop.Excel.XlDVAlertStyle.xlValidAlertWarning, Missing.Value, bolumList);
					validation.InCellDropdown = true;
					validation.IgnoreBlank = true;
					validation.ShowError = true;
				}
				excelWorksheet.Columns["E:E"].ColumnWidth = 12;
				excelWorksheet.Range["E1"].Value = "Telefon";
				excelWorksheet.Columns["F:F"].ColumnWidth = 36;
				excelWorksheet.Range["F1"].Value = "E-Posta";
				excelWorksheet.Columns["G:G"].ColumnWidth = 64;
				excelWorksheet.Range["G1"].Value = "Adres/Açıklama/Not";
				excelWorksheet.Range["A2"].Select();
				excelApp.Visible = true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Writes every record to a new sheet under a progress window; Excel stays hidden until the
		/// data is complete.
		/// </summary>
		private void toolStripMenuItemExcelExport_Click(object sender, EventArgs e)
		{
			FormProgress formProgress = new FormProgress();
			Microsoft.Office.Interop.Excel.Application excelApp = null;
			try
			{
				this.Cursor = Cursors.WaitCursor;
				excelApp = new Microsoft.Office.Interop.Excel.Application();
				excelApp.Visible = false;
				var excelWorkbook = excelApp.Workbooks.Add(Missing.Value) as Microsoft.Office.Interop.Excel.Workbook;
				excelWorkbook.Title = this.Tablo.Okuladi;
				excelWorkbook.Subject = this.Tablo.OgretimYili() + " " + tablo_t.DonemAdi(this.Tablo.Donem) + " " + this.Tablo.Kapsam;
				excelWorkbook.Author = this.Tablo.Okuladi;
				excelWorkbook.Comments = string.Format("Exported from PelraVex Application on {0}", DateTime.Now);
				while (excelWorkbook.Sheets.Count > 1)
				{
					excelWorkbook.Sheets[excelWorkbook.Sheets.Count].Delete();
				}
				var activeWorksheet = (Microsoft.Office.Interop.Excel.Worksheet)excelWorkbook.ActiveSheet;
				int total = 0;
				int ogrElmCount = this.Tablo.OgrElmlar.Count();
				total += ogrElmCount;
				formProgress.Show();
				formProgress.ProgressSet(0, total);
				// A new sheet is added before the original one is deleted further down, because a
				// workbook must always keep at least one sheet.
				var worksheet = (Microsoft.Office.Interop.Excel.Worksheet)excelWorkbook.Sheets.Add(Missing.Value, Missing.Value, Missing.Value, Missing.Value);
				worksheet.Name = "Öğretim Elemanları";
				worksheet.Range["1:1"].Font.Bold = true;
				worksheet.Range["A1"].Value = "Rumuz";
				worksheet.Range["B1"].Value = "Ünvan";
				worksheet.Range["C1"].Value = "Ad Soyad";
				worksheet.Range["D1"].Value = "Bölüm/Program";
				worksheet.Range["E1"].Value = "Telefon";
				worksheet.Range["F1"].Value = "E-Posta";
				worksheet.Range["G1"].Value = "Adres/Açıklama/Not";
				int row = 2;
				foreach (ogrelm_t ogrelm_t in this.Tablo.OgrElmlarSirali)
				{
					worksheet.Range[string.Format("A{0}", row)].Value = ogrelm_t.Rumuz;
					worksheet.Range[string.Format("B{0}", row)].Value = ogrelm_t.Unvan;
					worksheet.Range[string.Format("C{0}", row)].Value = ogrelm_t.AdSoyad;
					bolum_t bolum_t = this.Tablo.Bolum(ogrelm_t.Xref_bolum);
					if (bolum_t != null)
					{
						worksheet.Range[string.Format("D{0}", row)].Value = bolum_t.Adi;
					}
					else
					{
						worksheet.Range[string.Format("D{0}", row)].Value = "";
					}
					worksheet.Range[string.Format("E{0}", row)].Value = ogrelm_t.Telefon;
					worksheet.Range[string.Format("F{0}", row)].Value = ogrelm_t.Eposta;
					worksheet.Range[string.Format("G{0}", row)].Value = ogrelm_t.Not;
					row++;
					formProgress.ProgressIncrement("Öğretim Elemanı: " + ogrelm_t.UnvanAdSoyad);
					// DoEvents lets the progress window handle its cancel request; a cancel is
					// raised as an exception so the catch block cleans up.
					Application.DoEvents();
					if (formProgress.Cancel)
					{
						throw new Exception("İşlem İptal Edildi");
					}
				}
				worksheet.Columns.AutoFit();
				worksheet.Rows.AutoFit();
				// The leftover default sheet goes once the data sheet exists.
				activeWorksheet.Delete();
				worksheet.Activate();
				excelApp.Visible = true;
			}
			catch (Exception ex)
			{
				// Excel is quit without prompts only while it is still hidden, i.e. when the
				// failure came before it was shown.
				if (excelApp != null && !excelApp.Visible)
				{
					excelApp.DisplayAlerts = false;
					excelApp.Quit();
				}
				MessageBox.Show(ex.Message, "Bir Hata Oluştu", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally
			{
				formProgress.Close();
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Opens the chosen workbook visibly and reads rows from row 2 downward, adding each valid,
		/// non-duplicate row and marking every row's result in the sheet.
		/// </summary>
		private void toolStripMenuItemExcelImport_Click(object sender, EventArgs e)
		{
			bool changed = false;
			if (this.openFileDialog1.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			try
			{
				this.Cursor = Cursors.WaitCursor;
				var fi = this.openFileDialog1.FileName;
				if (!File.Exists(fi))
				{
					throw new Exception("Excel dosyası bulunamadı.");
				}
				var excelApp = new Microsoft.Office.Interop.Excel.Application();
				var excelWorkbook = excelApp.Workbooks.Open(fi, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
				var excelWorksheet = (Microsoft.Office.Interop.Excel.Worksheet)excelWorkbook.ActiveSheet;
				excelApp.Visible = true;
				bool valid = true;
				if (excelApp == null)
				{
					valid = false;
				}
				if (valid && excelApp.Workbooks.Count == 0)
				{
					valid = false;
				}
				if (valid && excelWorkbook == null)
				{
					valid = false;
				}
				if (valid && excelWorkbook.Worksheets.Count == 0)
				{
					valid = false;
				}
				if (valid && excelWorksheet == null)
				{
					valid = false;
				}
				if (!valid)
				{
					throw new Exception("Excel dosyası bulunamadı.\r\nLütfen tekrar deneyiniz.");
				}
				// Notes from an earlier import of the same sheet are removed before new ones are
				// written.
				excelWorksheet.UsedRange.ClearNotes();
				int added = 0;
				int duplicates = 0;
				int invalid = 0;
				int row = 2;
				// Used row count minus the header row, e.g. used rows 1 to 11 give 10 data rows,
				// read from rows 2 to 11.
				int rowCount = excelWorksheet.UsedRange.Rows.Count - 1;
				for (int i = 0; i < rowCount; i++)
				{
					int validFields = 0;
					// Text returns the cell's displayed text, so numbers arrive as formatted.
					string Rumuz = (string)excelWorksheet.Range[string.Format("A{0}", row)].Text;
					if (!string.IsNullOrEmpty(Rumuz))
					{
						validFields++;
					}
					else
					{
						excelWorksheet.Range[string.Format("A{0}", row)].NoteText("Rumuz boş olamaz", Missing.Value, Missing.Value);
						excelWorksheet.Range[string.Format("A{0}", row)].Interior.Color = ColorTranslator.ToOle(Color.Pink);
					}
					string Unvan = (string)excelWorksheet.Range[string.Format("B{0}", row)].Text;
					string AdSoyad = (string)excelWorksheet.Range[string.Format("C{0}", row)].Text;
					if (!string.IsNullOrEmpty(AdSoyad))
					{
						validFields++;
					}
					else
					{
						excelWorksheet.Range[string.Format("C{0}", row)].NoteText("Ad Soyad boş olamaz", Missing.Value, Missing.Value);
						excelWorksheet.Range[string.Format("C{0}", row)].Interior.Color = ColorTranslator.ToOle(Color.Pink);
					}
					// Stays -1 when column D is empty.
					int Xref_bolum = -1;
					string BolumAdi = (string)excelWorksheet.Range[string.Format("D{0}", row)].Text;
					if (!string.IsNullOrEmpty(BolumAdi))
					{
						bolum_t bolum_t = this.Tablo.Bolumler.Find((bolum_t b) => b.Adi == BolumAdi);
						if (bolum_t != null)
						{
							Xref_bolum = bolum_t.Index;
							validFields++;
						}
						else
						{
							excelWorksheet.Range[string.Format("D{0}", row)].NoteText("Bu bölüm kayıtlarda bulunamadı", Missing.Value, Missing.Value);
							excelWorksheet.Range[string.Format("D{0}", row)].Interior.Color = ColorTranslator.ToOle(Color.Pink);
						}
					}
					else
					{
						// An empty bolum counts as valid, so a row needs all three points: Rumuz,
						// AdSoyad and bolum. Example: Rumuz "X", empty AdSoyad, empty D gives 2
						// and the row is counted as invalid.
						validFields++;
					}
					string Telefon = (string)excelWorksheet.Range[string.Format("E{0}", row)].Text;
					string Eposta = (string)excelWorksheet.Range[string.Format("F{0}", row)].Text;
					string Not = (string)excelWorksheet.Range[string.Format("G{0}", row)].Text;
					if (validFields == 3)
					{
						// Duplicates are checked against the live list, so a row repeated later in
						// the same sheet is rejected once the first copy has been added.
						if (!this.Tablo.OgrElmlar.Any((ogrelm_t o) => o.AdSoyad == AdSoyad && o.Rumuz == Rumuz))
						{
							ogrelm_t.Seed = this.Tablo.OgrElmGenerateIndex;
							ogrelm_t item = new ogrelm_t
							{
								Unvan = Unvan,
								AdSoyad = AdSoyad,
								Rumuz = Rumuz,
								Xref_bolum = Xref_bolum,
								Xref_kosul = -1,
								Telefon = Telefon,
								Eposta = Eposta,
								Not = Not
							};
							this.Tablo.OgrElmlar.Add(item);
							// Added rows turn Lime, duplicates LightYellow, and missing or unknown
							// fields Pink with a note.
							excelWorksheet.Range[string.Format("A{0}:G{1}", row, row)].Interior.Color = ColorTranslator.ToOle(Color.Lime);
							changed = true;
							added++;
						}
						else
						{
							duplicates++;
							excelWorksheet.Range[string.Format("A{0}:G{1}", row, row)].Interior.Color = ColorTranslator.ToOle(Color.LightYellow);
							excelWorksheet.Range[string.Format("C{0}", row)].NoteText("Mükerrer Kayıt", Missing.Value, Missing.Value);
						}
					}
					else
					{
						invalid++;
					}
					row++;
					// row has already moved on, so the selection follows the next row to be
					// processed.
					excelWorksheet.Range[string.Format("A{0}:G{1}", row, row)].Select();
				}
				this.LoadOgrElm();
				// Reports added out of data rows read, e.g. "7/10", followed by duplicate and
				// invalid counts when they are non-zero.
				string message = string.Format("{0}/{1} kayıt eklendi.", added, rowCount);
				if (duplicates > 0)
				{
					message += string.Format("\r\n{0} adet mükerrer kayıt eklenmedi.", duplicates);
				}
				if (invalid > 0)
				{
					message += string.Format("\r\n{0} adet eksik/hatalı bilgisi olan kayıt eklenmedi.", invalid);
				}
				// Excel is minimized while the summary box is shown and restored afterwards.
				excelApp.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMinimized;
				this.Cursor = Cursors.Default;
				MessageBox.Show(message ?? "", "İşlem Tamamlandı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				excelApp.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlNormal;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally
			{
				this.Cursor = Cursors.Default;
				// changed is set only after a record was added, so the caller's form is still
				// flagged when an exception stops the loop after some additions.
				if (changed)
				{
					FormTablo formTablo = Application.OpenForms["FormTablo"] as FormTablo;
					if (formTablo != null)
					{
						formTablo.SetDegisti(true);
					}
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer-style layout; it also wires Load, FormClosing, KeyDown, CellDoubleClick and
		/// every toolbar and menu click handler.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FormLecturerList));
			this.statusStrip1 = new StatusStrip();
			this.toolStripStatusLabel_pos = new ToolStripStatusLabel();
			this.dataGridView1 = new DataGridView();
			this.ogrelm_index = new DataGridViewTextBoxColumn();
			this.ogrelm_rumuz = new DataGridViewTextBoxColumn();
			this.ogrelm_puadsoyad = new DataGridViewTextBoxColumn();
			this.ogrelm_kosul = new DataGridViewImageColumn();
			this.ogrelm_bolum = new DataGridViewTextBoxColumn();
			this.ogrelm_telefon = new DataGridViewTextBoxColumn();
			this.ogrelm_eposta = new DataGridViewTextBoxColumn();
			this.toolStrip1 = new ToolStrip();
			this.toolStripButton_yeni = new ToolStripButton();
			this.toolStripButton_duzenle = new ToolStripButton();
			this.toolStripButton_sil = new ToolStripButton();
			this.toolStripButton_tamam = new ToolStripButton();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.toolStripDropDownButtonExcel = new ToolStripDropDownButton();
			this.toolStripMenuItemExcelTemplate = new ToolStripMenuItem();
			this.toolStripMenuItemExcelExport = new ToolStripMenuItem();
			this.toolStripMenuItemExcelImport = new ToolStripMenuItem();
			this.dataGridViewImageColumn1 = new DataGridViewImageColumn();
			this.openFileDialog1 = new OpenFileDialog();
			((ISupportInitialize)this.dataGridView1).BeginInit();
			this.toolStrip1.SuspendLayout();
			base.SuspendLayout();
			this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripStatusLabel_pos });
			this.statusStrip1.Location = new Point(0, 413);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new Size(581, 22);
			this.statusStrip1.TabIndex = 2;
			this.statusStrip1.Text = "statusStrip1";
			this.toolStripStatusLabel_pos.Name = "toolStripStatusLabel_pos";
			this.toolStripStatusLabel_pos.Size = new Size(29, 17);
			this.toolStripStatusLabel_pos.Text = "0 / 0";
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
			this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Columns.AddRange(new DataGridViewColumn[]
			{
				this.ogrelm_index,
				this.ogrelm_rumuz,
				this.ogrelm_puadsoyad,
				this.ogrelm_kosul,
				this.ogrelm_bolum,
				this.ogrelm_telefon,
				this.ogrelm_eposta
			});
			this.dataGridView1.Dock = DockStyle.Fill;
			this.dataGridView1.Location = new Point(0, 31);
			this.dataGridView1.MultiSelect = false;
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.ReadOnly = true;
			this.dataGridView1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dataGridView1.Size = new Size(581, 382);
			this.dataGridView1.TabIndex = 3;
			this.dataGridView1.CellDoubleClick += this.dataGridView1_CellDoubleClick;
			this.ogrelm_index.HeaderText = "Index";
			this.ogrelm_index.Name = "ogrelm_index";
			this.ogrelm_index.ReadOnly = true;
			this.ogrelm_index.Visible = false;
			this.ogrelm_rumuz.FillWeight = 5f;
			this.ogrelm_rumuz.HeaderText = "Rumuz";
			this.ogrelm_rumuz.Name = "ogrelm_rumuz";
			this.ogrelm_rumuz.ReadOnly = true;
			this.ogrelm_rumuz.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.ogrelm_puadsoyad.FillWeight = 10f;
			this.ogrelm_puadsoyad.HeaderText = "Adı Soyadı";
			this.ogrelm_puadsoyad.Name = "ogrelm_puadsoyad";
			this.ogrelm_puadsoyad.ReadOnly = true;
			this.ogrelm_puadsoyad.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.ogrelm_kosul.FillWeight = 5f;
			this.ogrelm_kosul.HeaderText = "Koşul";
			this.ogrelm_kosul.Name = "ogrelm_kosul";
			this.ogrelm_kosul.ReadOnly = true;
			this.ogrelm_bolum.FillWeight = 10f;
			this.ogrelm_bolum.HeaderText = "Bölüm / Program";
			this.ogrelm_bolum.Name = "ogrelm_bolum";
			this.ogrelm_bolum.ReadOnly = true;
			this.ogrelm_bolum.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.ogrelm_telefon.FillWeight = 10f;
			this.ogrelm_telefon.HeaderText = "Telefon";
			this.ogrelm_telefon.Name = "ogrelm_telefon";
			this.ogrelm_telefon.ReadOnly = true;
			this.ogrelm_telefon.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.ogrelm_eposta.FillWeight = 10f;
			this.ogrelm_eposta.HeaderText = "E-Posta";
			this.ogrelm_eposta.Name = "ogrelm_eposta";
			this.ogrelm_eposta.ReadOnly = true;
			this.ogrelm_eposta.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.toolStrip1.ImageScalingSize = new Size(24, 24);
			this.toolStrip1.Items.AddRange(new ToolStripItem[]
			{
				this.toolStripButton_yeni,
				this.toolStripButton_duzenle,
				this.toolStripButton_sil,
				this.toolStripButton_tamam,
				this.toolStripSeparator1,
				this.toolStripDropDownButtonExcel
			});
			this.toolStrip1.Location = new Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new Size(581, 31);
			this.toolStrip1.TabIndex = 7;
			this.toolStrip1.Text = "toolStrip1";
			this.toolStripButton_yeni.Image = Properties.Resources.item_add_24;
			this.toolStripButton_yeni.ImageTransparentColor = Color.Magenta;
			this.toolStripButton_yeni.Name = "toolStripButton_yeni";
			this.toolStripButton_yeni.Size = new Size(57, 28);
			this.toolStripButton_yeni.Text = "Yeni";
			this.toolStripButton_yeni.Click += this.button_new_Click;
			this.toolStripButton_duzenle.Image = Properties.Resources.item_edit_24;
			this.toolStripButton_duzenle.ImageTransparentColor = Color.Magenta;
			this.toolStripButton_duzenle.Name = "toolStripButton_duzenle";
			this.toolStripButton_duzenle.Size = new Size(77, 28);
			this.toolStripButton_duzenle.Text = "Düzenle";
			this.toolStripButton_duzenle.Click += this.button_edit_Click;
			this.toolStripButton_sil.Image = Properties.Resources.item_remove_24;
			this.toolStripButton_sil.ImageTransparentColor = Color.Magenta;
			this.toolStripButton_sil.Name = "toolStripButton_sil";
			this.toolStripButton_sil.Size = new Size(47, 28);
			this.toolStripButton_sil.Text = "Sil";
			this.toolStripButton_sil.Click += this.button_delete_Click;
			this.toolStripButton_tamam.Alignment = ToolStripItemAlignment.Right;
			this.toolStripButton_tamam.Image = Properties.Resources.dialog_ok_24;
			this.toolStripButton_tamam.ImageTransparentColor = Color.Magenta;
			this.toolStripButton_tamam.Name = "toolStripButton_tamam";
			this.toolStripButton_tamam.Size = new Size(74, 28);
			this.toolStripButton_tamam.Text = "Tamam";
			this.toolStripButton_tamam.Click += this.toolStripButton_tamam_Click;
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new Size(6, 31);
			this.toolStripDropDownButtonExcel.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.toolStripMenuItemExcelTemplate,
				this.toolStripMenuItemExcelExport,
				this.toolStripMenuItemExcelImport
			});
			this.toolStripDropDownButtonExcel.Image = Properties.Resources.file_excel_24;
			this.toolStripDropDownButtonExcel.ImageTransparentColor = Color.Magenta;
			this.toolStripDropDownButtonExcel.Name = "toolStripDropDownButtonExcel";
			this.toolStripDropDownButtonExcel.Size = new Size(139, 28);
			this.toolStripDropDownButtonExcel.Text = "Excel Entegrasyon";
			this.toolStripMenuItemExcelTemplate.Image = Properties.Resources.excel_template_24;
			this.toolStripMenuItemExcelTemplate.Name = "toolStripMenuItemExcelTemplate";
			this.toolStripMenuItemExcelTemplate.Size = new Size(179, 22);
			this.toolStripMenuItemExcelTemplate.Text = "Excel Şablonu Ver";
			this.toolStripMenuItemExcelTemplate.Click += this.toolStripMenuItemExcelTemplate_Click;
			this.toolStripMenuItemExcelExport.Image = Properties.Resources.excel_export_24;
			this.toolStripMenuItemExcelExport.Name = "toolStripMenuItemExcelExport";
			this.toolStripMenuItemExcelExport.Size = new Size(179, 22);
			this.toolStripMenuItemExcelExport.Text = "Verileri Excel'e Aktar";
			this.toolStripMenuItemExcelExport.Click += this.toolStripMenuItemExcelExport_Click;
			this.toolStripMenuItemExcelImport.Image = Properties.Resources.excel_import_24;
			this.toolStripMenuItemExcelImport.Name = "toolStripMenuItemExcelImport";
			this.toolStripMenuItemExcelImport.Size = new Size(179, 22);
			this.toolStripMenuItemExcelImport.Text = "Excel'den Veri Al";
			this.toolStripMenuItemExcelImport.Click += this.toolStripMenuItemExcelImport_Click;
			this.dataGridViewImageColumn1.HeaderText = "Koşul";
			this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
			this.dataGridViewImageColumn1.ReadOnly = true;
			this.dataGridViewImageColumn1.Width = 39;
			this.openFileDialog1.DefaultExt = "xlsx";
			this.openFileDialog1.Filter = "Microsoft Excel|*.xlsx|Microsoft Excel 97-2003|*.xls|Tüm dosyalar|*.*";
			this.openFileDialog1.Title = "Excel Dosyası Aç";
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(581, 435);
			base.Controls.Add(this.dataGridView1);
			base.Controls.Add(this.toolStrip1);
			base.Controls.Add(this.statusStrip1);
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.KeyPreview = true;
			base.Name = "FormLecturerList";
			base.StartPosition = FormStartPosition.Manual;
			this.Text = "Öğretim Elemanları";
			base.FormClosing += this.FormOgrElmList_FormClosing;
			base.Load += this.FormOgrElm_Load;
			base.KeyDown += this.FormLecturerList_KeyDown;
			((ISupportInitialize)this.dataGridView1).EndInit();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// Backing field of Index.
		/// </summary>
		private int _index;

		/// <summary>
		/// The caller's table; every add and delete here changes its lists directly.
		/// </summary>
		private tablo_t Tablo;

		private IContainer components;

		private StatusStrip statusStrip1;

		private DataGridView dataGridView1;

		private ToolStripStatusLabel toolStripStatusLabel_pos;

		private DataGridViewImageColumn dataGridViewImageColumn1;

		private ToolStrip toolStrip1;

		private ToolStripButton toolStripButton_yeni;

		private ToolStripButton toolStripButton_duzenle;

		private ToolStripButton toolStripButton_sil;

		private ToolStripButton toolStripButton_tamam;

		private ToolStripSeparator toolStripSeparator1;

		/// <summary>
		/// Hidden column that holds each row's record Index; SelectionChanged looks it up by its
		/// name "ogrelm_index".
		/// </summary>
		private DataGridViewTextBoxColumn ogrelm_index;

		private DataGridViewTextBoxColumn ogrelm_rumuz;

		private DataGridViewTextBoxColumn ogrelm_puadsoyad;

		private DataGridViewImageColumn ogrelm_kosul;

		private DataGridViewTextBoxColumn ogrelm_bolum;

		private DataGridViewTextBoxColumn ogrelm_telefon;

		private DataGridViewTextBoxColumn ogrelm_eposta;

		private ToolStripDropDownButton toolStripDropDownButtonExcel;

		private ToolStripMenuItem toolStripMenuItemExcelTemplate;

		private ToolStripMenuItem toolStripMenuItemExcelExport;

		private ToolStripMenuItem toolStripMenuItemExcelImport;

		private OpenFileDialog openFileDialog1;
	}
}
