/*
 * Builds an Excel workbook through Office interop from the Tablo data. The workbook holds one
 * sheet named "Program", with a column for each SiniflarSirali entry and a row for each Saatler
 * entry within each Gunler entry. The handler starts a hidden Excel instance and sets the workbook
 * properties. It trims the workbook to one placeholder sheet and adds the Program sheet in front
 * of it. Then it formats the header, day and hour ranges, writes the labels, fills every
 * class/day/hour cell and deletes the placeholder. A progress form counts one tick per filled
 * cell, and its Cancel flag ends the run by throwing into the catch, which reports the message and
 * quits Excel.
 */
using DeviceId;
using Microsoft.Office.Interop.Excel;
using Newtonsoft.Json;
using Ookii.Dialogs.WinForms;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Reflection;
using System.Windows.Forms;

namespace PelraVex
{
    public partial class FormTablo : Form
    {

        private void ToolStripMenuItemExportProgram_Click(object sender, EventArgs e)
        {
            // row and col are 1-based Excel indexes reused by every pass below, so each pass
            // resets them before use.
            int row, col;
            var frm = new FormProgress();
            // Declared outside the try so the catch can quit an Excel instance that was already
            // started when a later step failed.
            Microsoft.Office.Interop.Excel.Application excel = null;
            try
            {
                excel = new Microsoft.Office.Interop.Excel.Application();
                excel.Visible = false;
                Microsoft.Office.Interop.Excel.Workbook workbook = excel.Workbooks.Add(Missing.Value);
                workbook.Title = Tablo.Okuladi;
                workbook.Subject = Tablo.OgretimYili() + " " + tablo_t.DonemAdi(Tablo.Donem) + " " + Tablo.Kapsam;
                workbook.Author = Tablo.Okuladi;
                workbook.Comments = string.Format(
                    "Exported from PelraVex Application on {0}", System.DateTime.Now);

                // Deletes from the last index down until one sheet is left; that sheet stays as a
                // placeholder so the workbook is never empty, and it is removed only after the
                // Program sheet exists.
                while (workbook.Sheets.Count > 1)
                    workbook.Sheets[workbook.Sheets.Count].Delete();

                Microsoft.Office.Interop.Excel.Worksheet firstsheet = workbook.ActiveSheet;

                // Total progress ticks, one per cell the fill loop visits: for example 5 Gunler ×
                // 8 Saatler × 12 Siniflar gives 480.
                var count = 1;
                count *= Tablo.Gunler.Count();
                count *= Tablo.Saatler.Count();
                count *= Tablo.Siniflar.Count();
                frm.Show();
                frm.ProgressSet(0, count);

                // Passing ActiveSheet as the Before argument places the new sheet ahead of the
                // placeholder.
                Microsoft.Office.Interop.Excel.Worksheet workbooksheet = workbook.Sheets.Add(workbook.ActiveSheet);
                workbooksheet.Name = "Program";

                // Columns A and B hold the day and hour labels, so class n lands in column 2 + n;
                // with 12 classes the last column is number 14.
                var lcol = utils.ExcelColumnName(2 + Tablo.Siniflar.Count());
                // Last data row: rows 1 and 2 are headers, then one row per day/hour pair, so 5
                // days × 8 hours ends at row 42.
                row = 2 + Tablo.Gunler.Count() * Tablo.Saatler.Count();
                // Header bölümü
                // sınıf sayısı + gün saat
                Microsoft.Office.Interop.Excel.Range range = workbooksheet.Range["A1:" + lcol + "1", Missing.Value];
                range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                range.VerticalAlignment = XlVAlign.xlVAlignCenter;
                range.Font.Size = 14;
                range.Font.Bold = true;
                range.RowHeight = cell_ders_height;
                // Widens every column from A to lcol; columns A and B are narrowed again later, so
                // this must come first.
                range.ColumnWidth = 25;
                // After the merge only the top-left cell's value shows, which is why the title is
                // written to A1.
                range.Merge(Missing.Value);
                range.Borders.LineStyle = XlLineStyle.xlContinuous;
                range.Borders.Weight = XlBorderWeight.xlThick;
                workbooksheet.Range["A1:A1", Missing.Value].Value = Tablo.Tabloadi;

                Microsoft.Office.Interop.Excel.Range rangeh = workbooksheet.Range["C2:" + lcol + "2", Missing.Value];
                rangeh.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                rangeh.VerticalAlignment = XlVAlign.xlVAlignCenter;
                rangeh.Borders.LineStyle = XlLineStyle.xlContinuous;
                rangeh.Borders.Weight = XlBorderWeight.xlThick;
                rangeh.Font.Size = 12;
                rangeh.Font.Bold = true;
                rangeh.RowHeight = 28;
                rangeh.WrapText = true;
                rangeh.ColumnWidth = 25;

                //Günler ve saatler
                Microsoft.Office.Interop.Excel.Range rangeGun = workbooksheet.Range["A3:A" + row.ToString(), Missing.Value];
                rangeGun.Font.Bold = true;
                rangeGun.ColumnWidth = 8;
                rangeGun.Font.Size = 16;
                // Upward text fits day labels into the narrow column-A cells that are merged over
                // several rows.
                rangeGun.Orientation = XlOrientation.xlUpward;
                rangeGun.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                rangeGun.VerticalAlignment = XlVAlign.xlVAlignCenter;
                rangeGun.Borders.LineStyle = XlLineStyle.xlContinuous;
                rangeGun.Borders.Weight = XlBorderWeight.xlThick;

                Microsoft.Office.Interop.Excel.Range rangeSaat = workbooksheet.Range["B3:B" + row.ToString(), Missing.Value];
                rangeSaat.Font.Bold = true;
                rangeSaat.ColumnWidth = 8;
                rangeSaat.Font.Size = 12;
                rangeSaat.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                rangeSaat.VerticalAlignment = XlVAlign.xlVAlignCenter;
                rangeSaat.Borders.LineStyle = XlLineStyle.xlContinuous;
                rangeSaat.Borders.Weight = XlBorderWeight.xlThick;

                // Programın kendisi
                Microsoft.Office.Interop.Excel.Range range2 = workbooksheet.Range["C3:" + lcol + row.ToString(), Missing.Value];
                range2.Rows.AutoFit();
                range2.Borders.LineStyle = XlLineStyle.xlContinuous;
                range2.Borders.Weight = XlBorderWeight.xlThin;
                // A thin inner grid gets a thick outline around the whole program area.
                range2.BorderAround2(XlLineStyle.xlContinuous, XlBorderWeight.xlThick, XlColorIndex.xlColorIndexAutomatic, Missing.Value, Missing.Value);

                // Dersler
                row = 2;
                col = 3;
                // Class headers go in row 2 from column C in SiniflarSirali order; the fill loop
                // walks the same order, so headers and contents line up.
                foreach (var s in Tablo.SiniflarSirali)
                {
                    workbooksheet.Cells[row, col].Value = s.Adi;
                    col++;
                }

                row = 3;
                var ssc = Tablo.Saatler.Count();
                foreach (var g in Tablo.Gunler)
                {
                    // Each day gets ssc rows merged in column A; row then advances once per hour,
                    // so day k starts at row 3 + k × ssc.
                    workbooksheet.Range[string.Format("A{0}:A{1}", row, row + ssc - 1), Missing.Value].Merge(Missing.Value);

                    // DersTakvimi picks the day label: g.Gun when set, TarihGunText() otherwise;
                    // the same switch picks the cell layout and the progress text below.
                    if (Tablo.DersTakvimi)
                        workbooksheet.Cells[row, 1].Value = g.Gun;
                    else
                        workbooksheet.Cells[row, 1].Value = g.TarihGunText();

                    foreach (var sa in Tablo.Saatler)
                    {
                        workbooksheet.Cells[row, 2].Value = sa.Saat_CiftSatir();
                        row++;
                    }
                }

                // One column per class; row is reset to 3 for each class, so every column retraces
                // the row sequence used for the labels.
                col = 3;
                foreach (var s in Tablo.SiniflarSirali)
                {
                    row = 3;
                    foreach (var g in Tablo.Gunler)
                    {
                        // cs keeps the first row of this day block for the thick outline drawn
                        // after the hours.
                        var cs = row;
                        foreach (var sa in Tablo.Saatler)
                        {
                            string str = string.Empty;
                            // Only hours with Birinci or Ikinci set get lesson text; any other
                            // hour shows its Not text in italics instead.
                            if (sa.Birinci || sa.Ikinci)
                            {
                                // Several Tabletler entries can match one class/day/hour, and each
                                // match appends its own block to the same cell.
                                foreach (var tdt in Tablo.Tabletler.Where(t => t.SinifIndex == s.Index && t.GunIndex == g.Index && t.SaatIndex == sa.Index))
                                {
                                    // Tablet adı = Sınıf + Gün + Saat + Ders + Öğretmen + Derslik
                                    var ders = Tablo.Ders(tdt.DersIndex);
                                    // An entry whose Ders or OgrElm lookup returns null adds no
                                    // text at all.
                                    if (ders != null)
                                    {
                                        var o = Tablo.OgrElm(tdt.OgrelmIndex);
                                        if (o != null)
                                        {
                                            if (Tablo.DersTakvimi)
                                            {
                                                // Tablet adı = Sınıf + Gün + Saat + Ders + Öğretmen + Derslik
                                                string strder = string.Empty;
                                                // A null Derslik lookup leaves the room line empty
                                                // but still emits its line break.
                                                var d = Tablo.Derslik(tdt.DerslikIndex);
                                                if (d != null)
                                                    strder = d.Rumuz;

                                                str += ders.Kodu + " " + ders.Adi + "\r\n";
                                                str += o.UnvanAdSoyad + "\r\n";
                                                str += strder + "\r\n";
                                                str += "\r\n";
                                            }
                                            else
                                            {
                                                // Tablet adı = Sınıf + Gün + Saat + Ders + Öğretmen + Derslik
                                                str += ders.Kodu + " " + ders.Adi + "\r\n";
                                                str += o.UnvanAdSoyad + "\r\n";

                                                var stder = string.Empty;
                                                // Each room in DersliklerIndex adds its Rumuz,
                                                // followed by each found invigilator's Rumuz, space
                                                // separated; for example one room with two
                                                // invigilators gives "R A B ".
                                                foreach (var i in tdt.DersliklerIndex)
                                                {
                                                    // The room's booking in this tablet's day and
                                                    // hour, with its invigilators.
                                                    var tdt2 = Tablo.TabletDerslikleri.Where(td => td.DerslikIndex == i && td.GunIndex == tdt.GunIndex && td.SaatIndex == tdt.SaatIndex);
                                                    foreach (var td in tdt2)
                                                    {
                                                        var d = Tablo.Derslik(i);
                                                        if (d != null)
                                                        {
                                                            stder += d.Rumuz + " ";
                                                            foreach (var go in td.GozetmenlerIndex)
                                                            {
                                                                var g2 = Tablo.OgrElm(go);
                                                                if (g2 != null)
                                                                    stder += g2.Rumuz + " ";
                                                            }
                                                        }
                                                    }
                                                }

                                                str += stder + "\r\n";
                                                str += "\r\n";
                                            }
                                        }
                                    }
                                }

                                // TrimEnd with a char array strips any trailing \r and \n
                                // characters, removing the blank separator after the last block; a
                                // slot with no matches ends up as an empty cell.
                                str = str.TrimEnd("\r\n".ToCharArray());

                                workbooksheet.Cells[row, col].Value = str;
                                workbooksheet.Cells[row, col].Font.Size = 10;

                                workbooksheet.Cells[row, col].HorizontalAlignment = XlHAlign.xlHAlignLeft;

                                workbooksheet.Cells[row, col].VerticalAlignment = XlVAlign.xlVAlignCenter;
                            }
                            else
                            {
                                str = sa.Not;
                                workbooksheet.Cells[row, col].Value = str;
                                workbooksheet.Cells[row, col].Font.Size = 10;
                                workbooksheet.Cells[row, col].Font.Italic = true;
                                workbooksheet.Cells[row, col].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                                workbooksheet.Cells[row, col].VerticalAlignment = XlVAlign.xlVAlignCenter;
                            }

                            if (Tablo.DersTakvimi)
                                frm.ProgressIncrement(s.Adi + " / " + g.Adi + " / " + sa.Saat_TekSatir());
                            else
                                frm.ProgressIncrement(s.Adi + " / " + g.TarihGunText() + " / " + sa.Saat_TekSatir());
                            // DoEvents lets the progress form handle input during this long loop;
                            // without it, Cancel could not become true until the export finished.
                            System.Windows.Forms.Application.DoEvents();
                            // Throwing sends a cancel through the catch, which shows the message
                            // and quits Excel, discarding the partial workbook.
                            if (frm.Cancel)
                                throw new Exception("İşlem İptal Edildi");

                            row++;
                        }

                        // Outlines the whole day block from column A to lcol; this runs for every
                        // class column over the same range.
                        workbooksheet.Range[string.Format("A{0}:{1}{2}", cs, lcol, row - 1), Missing.Value].BorderAround2(
                            XlLineStyle.xlContinuous,
                            XlBorderWeight.xlThick,
                            XlColorIndex.xlColorIndexAutomatic, Missing.Value, Missing.Value);

                    }

                    col++;
                }

                // The placeholder can go now that the Program sheet exists, leaving only the
                // generated sheet.
                firstsheet.Delete();
                workbooksheet.Activate();
                frm.Close();

                // Excel becomes visible only on success, leaving the unsaved workbook open for the
                // user.
                excel.Visible = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Bir Hata Oluştu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (excel != null)
                {
                    try
                    {
                        // Turning alerts off lets Quit close the unsaved workbook without a save
                        // prompt.
                        excel.DisplayAlerts = false;
                        excel.Quit();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            finally
            {
                // Runs on both the success and the error path; on success the form was already
                // closed before Excel was shown.
                frm.Close();
            }
        }
    }
}
