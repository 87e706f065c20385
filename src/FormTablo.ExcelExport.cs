/*
 * Exports the in-memory Tablo data into a new Excel workbook through COM interop, one worksheet
 * per collection, while a FormProgress window tracks rows written and offers cancellation. The
 * single handler starts a hidden Excel instance and trims the new workbook to one placeholder
 * sheet. It then adds the "Bölümler", "Sınıflar", "Öğretim Elemanları", "Dersler" and "Derslikler"
 * sheets in that order, each placed after the previous one. Every sheet gets a bold header in row
 * 1 and data from row 2, and each written row advances the progress bar, pumps the message loop
 * and checks for cancellation. On success the placeholder is deleted and Excel is made visible and
 * left running for the user; on an exception or a cancel, Excel is quit without prompts and the
 * message is shown.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Ookii.Dialogs.WinForms;
using Microsoft.Office.Interop.Excel;

namespace PelraVex
{
    public partial class FormTablo : Form
    {
        /// <summary>
        /// Runs synchronously on the UI thread, so the window stays responsive during the long COM
        /// loops only through the DoEvents calls inside each row loop. Cancellation and Excel
        /// failures share one exit path: both arrive as exceptions in the catch block below.
        /// </summary>
        private void ToolStripMenuItemExportToExcel_Click(object sender, EventArgs e)
        {
            FormProgress formProgress = new FormProgress();
            // Declared outside the try so the catch block can still reach the instance and quit it
            // if anything after its creation throws.
            Microsoft.Office.Interop.Excel.Application excelApp = null;
            try
            {
                //Start Excel and get Application object.
                excelApp = new Microsoft.Office.Interop.Excel.Application();
                // Kept hidden while the sheets are built, so the user cannot interact with the
                // workbook mid-export; it is shown only at the end of a successful run.
                excelApp.Visible = false;
                Microsoft.Office.Interop.Excel.Workbook excelWorkbook = excelApp.Workbooks.Add(Type.Missing);
                excelWorkbook.Title = Tablo.Okuladi;
                excelWorkbook.Subject = $"{Tablo.OgretimYili()} {tablo_t.DonemAdi(Tablo.Donem)} {Tablo.Kapsam}";
                excelWorkbook.Author = Tablo.Okuladi;
                // The timestamp is the local DateTime.Now at the moment of export.
                excelWorkbook.Comments = string.Format($"Exported from PelraVex Application on {DateTime.Now}");

                // A new workbook may start with several sheets, depending on Excel's settings.
                // Deleting from the highest 1-based index down leaves exactly one, which serves as
                // the placeholder removed at the end.
                while (excelWorkbook.Sheets.Count > 1)
                {
                    excelWorkbook.Sheets[excelWorkbook.Sheets.Count].Delete();
                }
                // Held so it can be deleted once the data sheets exist; Excel will not delete a
                // workbook's only sheet, so it cannot be removed earlier.
                Worksheet excelWorksheet1 = excelWorkbook.ActiveSheet;

                // The progress maximum is the sum of the five collection sizes, one step per
                // expected row.
                int count = 0;
                count += Tablo.Bolumler.Count();
                count += Tablo.Siniflar.Count();
                count += Tablo.Dersler.Count();
                count += Tablo.OgrElmlar.Count();
                count += Tablo.Derslikler.Count();

                // Shown modelessly so this method keeps running; the form can repaint and react to
                // input only while DoEvents pumps messages.
                formProgress.Show();
                formProgress.ProgressSet(0, count);

                Worksheet excelWorksheet;
                int i;
                
                // Passing the active sheet as the Before argument puts "Bölümler" first. Each
                // later sheet is added with After set to the previous one, so the tabs stay in
                // export order.
                excelWorksheet = excelWorkbook.Sheets.Add(excelWorkbook.ActiveSheet);
                excelWorksheet.Name = "Bölümler";
                excelWorksheet["1:1", Type.Missing].Font.Bold = true;
                excelWorksheet["A1", Type.Missing].Value = $"Rumuz";
                excelWorksheet["B1", Type.Missing].Value = $"Adı";

                // Row 1 holds the headers, so data starts at 2; with three entries, rows 2, 3 and
                // 4 are written and i ends at 5.
                i = 2;
                foreach (bolum_t bolum in Tablo.BolumlerSirali)
                {
                    excelWorksheet[$"A{i}", Type.Missing].Value = bolum.Rumuz;
                    excelWorksheet[$"B{i}", Type.Missing].Value = bolum.Adi;
                    i++;
                    formProgress.ProgressIncrement($"Bölüm: {bolum.Rumuz} {bolum.Adi}");
                    // Lets the progress form repaint and process a cancel click. If Cancel is set,
                    // the throw below unwinds to the catch block, which quits Excel and shows the
                    // message.
                    System.Windows.Forms.Application.DoEvents();
                    if (formProgress.Cancel) { throw new Exception("İşlem İptal Edildi"); }
                }
                excelWorksheet.Columns.AutoFit();
                excelWorksheet.Rows.AutoFit();

                // The previous sheet is located by name here, so this string must match the name
                // assigned above.
                excelWorksheet = excelWorkbook.Sheets.Add(Type.Missing, excelWorkbook.Sheets["Bölümler"], Type.Missing, Type.Missing);
                excelWorksheet.Name = "Sınıflar";
                excelWorksheet["1:1", Type.Missing].Font.Bold = true;
                excelWorksheet["A1", Type.Missing].Value = $"Bölüm/Program";
                excelWorksheet["B1", Type.Missing].Value = $"Yıl";
                excelWorksheet["C1", Type.Missing].Value = $"Rumuz";
                excelWorksheet["D1", Type.Missing].Value = $"Adı";
                excelWorksheet["E1", Type.Missing].Value = $"İkinci Öğretim";
                i = 2;
                foreach (sinif_t sinif in Tablo.SiniflarSirali)
                {
                    // A class whose Xref_bolum finds no entry gets an empty A cell instead of
                    // failing on a null bolum.
                    bolum_t bolum = Tablo.Bolum(sinif.Xref_bolum);
                    string bolumAdi = bolum == null ? "" : bolum.Adi;
                    excelWorksheet[$"A{i}", Type.Missing].Value = bolumAdi;
                    excelWorksheet[$"B{i}", Type.Missing].Value = sinif.Yil;
                    excelWorksheet[$"C{i}", Type.Missing].Value = sinif.Rumuz;
                    excelWorksheet[$"D{i}", Type.Missing].Value = sinif.Adi;
                    if (sinif.Ikinci_ogretim) { excelWorksheet[$"E{i}", Type.Missing].Value = $"Evet"; }
                    else { excelWorksheet[$"E{i}", Type.Missing].Value = $""; }
                    i++;
                    formProgress.ProgressIncrement($"Sınıf: {sinif.Rumuz} {sinif.Adi}");
                    System.Windows.Forms.Application.DoEvents();
                    if (formProgress.Cancel) { throw new Exception("İşlem İptal Edildi"); }
                }
                // Classes with a negative Xref_bolum are appended after the sorted list, sorted by
                // Xref_bolum and then Adi. They continue the same row counter and leave column A
                // blank.
                foreach (sinif_t sinif in Tablo.Siniflar.Where(x => x.Xref_bolum < 0).OrderBy(x => x.Xref_bolum).ThenBy(y => y.Adi))
                {
                    excelWorksheet[$"A{i}", Type.Missing].Value = "";
                    excelWorksheet[$"B{i}", Type.Missing].Value = sinif.Yil;
                    excelWorksheet[$"C{i}", Type.Missing].Value = sinif.Rumuz;
                    excelWorksheet[$"D{i}", Type.Missing].Value = sinif.Adi;
                    if (sinif.Ikinci_ogretim) { excelWorksheet[$"E{i}", Type.Missing].Value = $"Evet"; }
                    else { excelWorksheet[$"E{i}", Type.Missing].Value = $""; }
                    i++;
                    formProgress.ProgressIncrement($"Sınıf: {sinif.Rumuz} {sinif.Adi}");
                    System.Windows.Forms.Application.DoEvents();
                    if (formProgress.Cancel) { throw new Exception("İşlem İptal Edildi"); }
                }
                excelWorksheet.Columns.AutoFit();
                excelWorksheet.Rows.AutoFit();

                // Added after the sheet just filled, which keeps the tab order fixed regardless of
                // which sheet is active.
                excelWorksheet = excelWorkbook.Sheets.Add(Type.Missing, excelWorksheet, Type.Missing, Type.Missing);
                excelWorksheet.Name = "Öğretim Elemanları";
                excelWorksheet["1:1", Type.Missing].Font.Bold = true;
                excelWorksheet["A1", Type.Missing].Value = $"Rumuz";
                excelWorksheet["B1", Type.Missing].Value = $"Ünvan";
                excelWorksheet["C1", Type.Missing].Value = $"Ad Soyad";
                excelWorksheet["D1", Type.Missing].Value = $"Bölüm/Program";
                excelWorksheet["E1", Type.Missing].Value = $"Telefon";
                excelWorksheet["F1", Type.Missing].Value = $"E-Posta";
                excelWorksheet["G1", Type.Missing].Value = $"Adres/Açıklama/Not";
                i = 2;
                foreach (ogrelm_t ogrelm in Tablo.OgrElmlarSirali)
                {
                    excelWorksheet[$"A{i}", Type.Missing].Value = ogrelm.Rumuz;
                    excelWorksheet[$"B{i}", Type.Missing].Value = ogrelm.Unvan;
                    excelWorksheet[$"C{i}", Type.Missing].Value = ogrelm.AdSoyad;
                    // As on the class sheet, an unresolved department leaves column D empty.
                    bolum_t bolum = Tablo.Bolum(ogrelm.Xref_bolum);
                    if (bolum != null) { excelWorksheet[$"D{i}", Type.Missing].Value = bolum.Adi; }
                    else { excelWorksheet[$"D{i}", Type.Missing].Value = $""; }
                    excelWorksheet[$"E{i}", Type.Missing].Value = ogrelm.Telefon;
                    excelWorksheet[$"F{i}", Type.Missing].Value = ogrelm.Eposta;
                    excelWorksheet[$"G{i}", Type.Missing].Value = ogrelm.Not;
                    i++;
                    formProgress.ProgressIncrement($"Öğretim Elemanı: {ogrelm.UnvanAdSoyad}");
                    System.Windows.Forms.Application.DoEvents();
                    if (formProgress.Cancel) { throw new Exception("İşlem İptal Edildi"); }
                }
                excelWorksheet.Columns.AutoFit();
                excelWorksheet.Rows.AutoFit();

                excelWorksheet = excelWorkbook.Sheets.Add(Type.Missing, excelWorksheet, Type.Missing, Type.Missing);
                excelWorksheet.Name = "Dersler";
                excelWorksheet["1:1", Type.Missing].Font.Bold = true;
                excelWorksheet["A1", Type.Missing].Value = $"Bölüm/Program";
                excelWorksheet["B1", Type.Missing].Value = $"Yıl";
                excelWorksheet["C1", Type.Missing].Value = $"Dönem";
                excelWorksheet["D1", Type.Missing].Value = $"Türü";
                excelWorksheet["E1", Type.Missing].Value = $"Kodu";
                excelWorksheet["F1", Type.Missing].Value = $"Adı";
                excelWorksheet["G1", Type.Missing].Value = $"Teo";
                excelWorksheet["H1", Type.Missing].Value = $"Uyg";
                excelWorksheet["I1", Type.Missing].Value = $"Saat";
                excelWorksheet["J1", Type.Missing].Value = $"Kredi";
                excelWorksheet["K1", Type.Missing].Value = $"AKTS";

                i = 2;
                // Courses are grouped by department in BolumlerSirali order and sorted within each
                // group by Yil, Donem, then Kodu. This pass picks up only the courses whose
                // Xref_bolum equals a listed department's Index.
                foreach (bolum_t bolum in Tablo.BolumlerSirali)
                {
                    foreach (ders_t ders in Tablo.Dersler.Where(x => x.Xref_bolum == bolum.Index).OrderBy(y => y.Yil).ThenBy(y => y.Donem).ThenBy(y => y.Kodu))
                    {
                        excelWorksheet[$"A{i}", Type.Missing].Value = bolum.Adi;
                        excelWorksheet[$"B{i}", Type.Missing].Value = ders.Yil;
                        // Donem is written as the name returned by tablo_t.DonemAdi, not as its
                        // raw value.
                        excelWorksheet[$"C{i}", Type.Missing].Value = tablo_t.DonemAdi(ders.Donem);
                        excelWorksheet[$"D{i}", Type.Missing].Value = ders.ZorSec;
                        excelWorksheet[$"E{i}", Type.Missing].Value = ders.Kodu;
                        excelWorksheet[$"F{i}", Type.Missing].Value = ders.Adi;
                        excelWorksheet[$"G{i}", Type.Missing].Value = ders.Teo;
                        excelWorksheet[$"H{i}", Type.Missing].Value = ders.Uyg;
                        excelWorksheet[$"I{i}", Type.Missing].Value = ders.Saat;
                        excelWorksheet[$"J{i}", Type.Missing].Value = ders.Kredi;
                        excelWorksheet[$"K{i}", Type.Missing].Value = ders.Akts;
                        i++;
                        formProgress.ProgressIncrement($"Ders: {ders.Kodu} {ders.Adi}");
                        System.Windows.Forms.Application.DoEvents();
                        if (formProgress.Cancel) { throw new Exception("İşlem İptal Edildi"); }
                    }
                }
                // Courses with a negative Xref_bolum follow all department groups, with the same
                // ordering and a blank column A.
                foreach (ders_t ders in Tablo.Dersler.Where(x => x.Xref_bolum < 0).OrderBy(y => y.Yil).ThenBy(y => y.Donem).ThenBy(y => y.Kodu))
                {
                    excelWorksheet[$"A{i}", Type.Missing].Value = "";
                    excelWorksheet[$"B{i}", Type.Missing].Value = ders.Yil;
                    excelWorksheet[$"C{i}", Type.Missing].Value = tablo_t.DonemAdi(ders.Donem);
                    excelWorksheet[$"D{i}", Type.Missing].Value = ders.ZorSec;
                    excelWorksheet[$"E{i}", Type.Missing].Value = ders.Kodu;
                    excelWorksheet[$"F{i}", Type.Missing].Value = ders.Adi;
                    excelWorksheet[$"G{i}", Type.Missing].Value = ders.Teo;
                    excelWorksheet[$"H{i}", Type.Missing].Value = ders.Uyg;
                    excelWorksheet[$"I{i}", Type.Missing].Value = ders.Saat;
                    excelWorksheet[$"J{i}", Type.Missing].Value = ders.Kredi;
                    excelWorksheet[$"K{i}", Type.Missing].Value = ders.Akts;
                    i++;
                    formProgress.ProgressIncrement($"Ders: {ders.Kodu} {ders.Adi}");
                    System.Windows.Forms.Application.DoEvents();
                    if (formProgress.Cancel) { throw new Exception("İşlem İptal Edildi"); }
                }
                // AutoFit runs after both loops, so the column widths reflect every row on the
                // sheet.
                excelWorksheet.Columns.AutoFit();
                excelWorksheet.Rows.AutoFit();

                excelWorksheet = excelWorkbook.Sheets.Add(Type.Missing, excelWorksheet, Type.Missing, Type.Missing);
                excelWorksheet.Name = "Derslikler";
                excelWorksheet["1:1", Type.Missing].Font.Bold = true;
                excelWorksheet["A1", Type.Missing].Value = $"Bina/Blok";
                excelWorksheet["B1", Type.Missing].Value = $"Kat";
                excelWorksheet["C1", Type.Missing].Value = $"Rumuz";
                excelWorksheet["D1", Type.Missing].Value = $"Adı";
                excelWorksheet["E1", Type.Missing].Value = $"Ders Kapasitesi";
                excelWorksheet["F1", Type.Missing].Value = $"Sınav Kapasitesi";
                excelWorksheet["G1", Type.Missing].Value = $"Online/Sanal Derslik";

                i = 2;
                foreach (derslik_t derslik in Tablo.DersliklerSirali)
                {
                    excelWorksheet[$"A{i}", Type.Missing].Value = derslik.Bina;
                    excelWorksheet[$"B{i}", Type.Missing].Value = derslik.Kat;
                    excelWorksheet[$"C{i}", Type.Missing].Value = derslik.Rumuz;
                    excelWorksheet[$"D{i}", Type.Missing].Value = derslik.Adi;
                    excelWorksheet[$"E{i}", Type.Missing].Value = derslik.Kapasite_ders;
                    excelWorksheet[$"F{i}", Type.Missing].Value = derslik.Kapasite_sinav;
                    // Boolean flags are written as "Evet" or left blank, not as TRUE/FALSE,
                    // matching the class sheet's column E.
                    if (derslik.Online) { excelWorksheet[$"G{i}", Type.Missing].Value = $"Evet"; }
                    else { excelWorksheet[$"G{i}", Type.Missing].Value = $""; }
                    i++;
                    formProgress.ProgressIncrement($"Derslik: {derslik.Rumuz} {derslik.Adi}");
                    System.Windows.Forms.Application.DoEvents();
                    if (formProgress.Cancel) { throw new Exception("İşlem İptal Edildi"); }
                }
                // Last data sheet; after this, the placeholder captured earlier is deleted and
                // "Bölümler" is activated so the workbook opens on its first tab.
                excelWorksheet.Columns.AutoFit();
                excelWorksheet.Rows.AutoFit();


                //Delete First Empty Worksheet
                excelWorksheet1.Delete();

                // Activate Bölümler Worksheet
                excelWorkbook.Sheets["Bölümler"].Activate();
                // Making Excel visible is the hand-off: Excel is not quit on success, so the
                // workbook stays open and unsaved for the user to review and save.
                excelApp.Visible = true;
            }
            catch (Exception ex)
            {
                // Null only when creating the Excel instance itself threw; in that case there is
                // nothing to quit.
                if (excelApp != null)
                {
                    // Turning DisplayAlerts off stops Quit from asking to save the half-built
                    // workbook. Errors from Quit are swallowed so the original message is still
                    // shown.
                    try { excelApp.DisplayAlerts = false; excelApp.Quit(); } catch { }
                }
                // After a cancel, ex.Message is the cancel text thrown in the row loops. The
                // finally block closes the progress form on both the success and the error path.
                MessageBox.Show($"{ex.Message}", "Bir Hata Oluştu", MessageBoxButtons.OK, MessageBoxIcon.Error); return;
            }
            finally { formProgress.Close(); }
        }

    }
}
