/*
 * Checks the windows that create and edit a table's settings: File > New through FormMain, Tablo
 * Bilgileri (FormTableEdit) with its day dialogs FormWeekDays for lesson timetables and
 * FormTarihler for exam dates, hour templates, and how switching between lesson and exam mode
 * rebuilds FormTablo's tablets and grid. Each modal dialog that opens is handed, in opening order,
 * to the next callback passed to Dialogs.Run, so the callback lists follow the exact chain of
 * dialogs a user action produces. Tests that save settings point XDG_CONFIG_HOME at a fresh
 * temporary folder and restore the old value and delete the folder in finally. Tables come from
 * TestData.Tablo, whose three days and three hours several assertions count on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PelraVex.Tests
{
    public class TableEditTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this runs before each one; a null
        /// FormPositionSizes is taken as the sign that settings have not been loaded yet, and they
        /// are loaded only then.
        /// </summary>
        public TableEditTests()
        {
            // The program loads its settings at start (FormMain_Load).
            if (ayarlar.FormPositionSizes == null) ayarlar.LoadSettings();
        }

        /// <summary>
        /// Rows added to this grid give their cells in column order: an empty first cell, start and
        /// end time, two flags and a note.
        /// </summary>
        static DataGridView Hours(Form f) => Dialogs.Get<DataGridView>(f, "dataGridView_saatler");

        [Fact]
        public void FileNewMakesALessonTimetableAndAnExamCalendarAndOpensEachInFormTablo()
        {
            // FormMain loads and saves its settings: a folder of its own.
            string config = Path.Combine(Path.GetTempPath(), "pelravex-" + Guid.NewGuid());
            // The old value is kept to restore in finally; if it was unset it is null, and setting
            // null removes the variable again.
            string old = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
            var main = new FormMain("");
            var opened = new List<FormTablo>();
            // Fills and confirms FormTableCreateNew; comboBox index 1 is what the Donem value 1
            // asserted below comes from.
            Action<Form, bool, string> fill = (f, sinav, rumuz) =>
            {
                Dialogs.Get<RadioButton>(f, sinav ? "radioButton_sinav" : "radioButton_ders").Checked = true;
                Dialogs.Set(f, "textBox_tabloadi", "Tablo " + rumuz);
                Dialogs.Set(f, "textBox_rumuz", rumuz);
                Dialogs.Set(f, "textBox_okuladi", "Okul");
                Dialogs.Set(f, "textBox_birimadi", "Birim");
                Dialogs.Get<NumericUpDown>(f, "numericUpDown_yil").Value = 2024;
                Dialogs.Get<ComboBox>(f, "comboBox_donem").SelectedIndex = 1;
                Dialogs.Set(f, "textBox_kapsam", "Hepsi");
                Dialogs.Click(f, "button_tamam");
            };
            try
            {
                main.Show();
                // Each MenuFileNew call blocks until its whole chain of dialogs is answered. First
                // call: create dialog, Tablo Bilgileri, FormWeekDays, then Tablo Bilgileri again.
                // Second call: create dialog, the save question for the open timetable, Tablo
                // Bilgileri, FormTarihler, Tablo Bilgileri.
                Dialogs.Run(() =>
                {
                    foreach (var _ in new[] { 1, 2 })
                    {
                        Dialogs.Call(main, "MenuFileNew");
                        // Single holds because the first table is closed (answered No) before the
                        // second opens, so only one FormTablo child exists after each call.
                        opened.Add(main.MdiChildren.OfType<FormTablo>().Single());
                    }
                },
                f => fill(f, false, "ders"),
                // The new table has no days or hours: FormTablo_Load opens Tablo Bilgileri.
                f =>
                {
                    Hours(f).Rows.Add(null, "09:00", "09:50", true, false, "");
                    Hours(f).Rows.Add(null, "10:00", "10:50", true, false, "");
                    // FormWeekDays is accepted unchanged, which gives the Monday to Friday days
                    // checked below.
                    Dialogs.Click(f, "button_gunler");
                },
                f => Dialogs.Click(f, "button_tamam"),
                f => Dialogs.Click(f, "button_tamam"),
                f => fill(f, true, "sinav"),
                // The unsaved lesson timetable is closed without saving.
                f => f.DialogResult = DialogResult.No,
                f =>
                {
                    Hours(f).Rows.Add(null, "09:00", "11:00", true, false, "");
                    Dialogs.Click(f, "button_gunler");
                },
                f =>
                {
                    Dialogs.Get<DateTimePicker>(f, "dateTimePickerAddDate").Value = new DateTime(2025, 1, 6);
                    Dialogs.Click(f, "button_gun_ekle");
                    Dialogs.Click(f, "button_tamam");
                },
                f => Dialogs.Click(f, "button_tamam"));

                // Order follows the two calls: the lesson timetable (DersTakvimi true) first, then
                // the exam calendar.
                Assert.Equal(new[] { true, false }, opened.Select(f => f.Tablo.DersTakvimi));
                Assert.Equal(new[] { "ders", "sinav" }, opened.Select(f => f.Tablo.Rumuz));
                Assert.All(opened, f => Assert.Equal(("Okul", "Birim", 2024, 1, "Hepsi", versiyon.Current),
                                                     (f.Tablo.Okuladi, f.Tablo.Birimadi, f.Tablo.Yil, f.Tablo.Donem, f.Tablo.Kapsam, f.Tablo.Versiyon)));
                Assert.Equal(new[] { "Pazartesi", "Salı", "Çarşamba", "Perşembe", "Cuma" }, opened[0].Tablo.Gunler.Select(g => g.Adi));
                // The exam calendar has only the one date added in FormTarihler.
                Assert.Equal(new[] { "06.01.2025" }, opened[1].Tablo.Gunler.Select(g => g.TarihText()));
                // The school and department typed in are also stored in the program's settings.
                Assert.Equal(("Okul", "Birim"), (ayarlar.Settings.SchoolName, ayarlar.Settings.Department));
            }
            finally
            {
                // Marking the tables unchanged keeps closing the main window from asking to save,
                // which no callback is left to answer.
                foreach (FormTablo f in main.MdiChildren.OfType<FormTablo>()) f.SetDegisti(false);
                main.Close();
                main.Dispose();
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", old);
                if (Directory.Exists(config)) Directory.Delete(config, true);
            }
        }

        [Fact]
        public void TabloBilgileriChangesTitleTermDaysAndHours()
        {
            tablo_t ders = TestData.Tablo();
            tablo_t sinav = TestData.Tablo(true);
            var results = new List<DialogResult>();
            // The lesson table's dialog chain (Tablo Bilgileri, FormWeekDays, Tablo Bilgileri) is
            // answered first, then the exam table's (Tablo Bilgileri, FormTarihler, Tablo
            // Bilgileri).
            Dialogs.Run(() =>
            {
                results.Add(new FormTableEdit(ders).ShowDialog());
                results.Add(new FormTableEdit(sinav).ShowDialog());
            }, f =>
            {
                Dialogs.Set(f, "textBox_tabloadi", "Yeni Ad");
                Dialogs.Get<ComboBox>(f, "comboBox_donem").SelectedIndex = 1;
                Hours(f).Rows.Add(null, "11:00", "11:50", true, false, "");
                Dialogs.Click(f, "button_gunler");
            }, f =>
            {
                // FormWeekDays: Wednesday off, Friday on.
                Dialogs.Get<CheckBox>(f, "checkBox_carsamba").Checked = false;
                Dialogs.Get<CheckBox>(f, "checkBox_cuma").Checked = true;
                Dialogs.Click(f, "button_tamam");
            }, f => Dialogs.Click(f, "button_tamam"), f =>
            {
                Dialogs.Click(f, "button_gunler");
            }, f =>
            {
                // FormTarihler: one more date.
                Dialogs.Get<DateTimePicker>(f, "dateTimePickerAddDate").Value = new DateTime(2024, 1, 22);
                Dialogs.Click(f, "button_gun_ekle");
                Dialogs.Click(f, "button_tamam");
            }, f => Dialogs.Click(f, "button_tamam"));

            Assert.All(results, r => Assert.Equal(DialogResult.OK, r));
            Assert.Equal("Yeni Ad", ders.Tabloadi);
            Assert.Equal(1, ders.Donem);
            // The test data's three lesson days lose Wednesday and gain Friday, giving Monday,
            // Tuesday, Friday.
            Assert.Equal(new[] { "Pazartesi", "Salı", "Cuma" }, ders.Gunler.Select(g => g.Adi));
            // The new 11:00 hour is appended after the existing 09:00, 10:00 and 17:00 hours
            // rather than sorted into place.
            Assert.Equal(new[] { "09:00", "10:00", "17:00", "11:00" }, ders.Saatler.Select(s => s.Basla.ToString("HH:mm")));
            // The three existing exam dates stay, and the added date comes after them.
            Assert.Equal(new[] { "15.01.2024", "16.01.2024", "17.01.2024", "22.01.2024" }, sinav.Gunler.Select(g => g.TarihText()));
        }

        [Fact]
        public void ExamDates_SilRemovesOnlyTheSelectedDate()
        {
            tablo_t t = TestData.Tablo(true);
            // Starting from no dates makes the result depend only on the adds and the delete
            // below.
            t.Gunler.Clear();
            Dialogs.Run(() => new FormTarihler(t).ShowDialog(), f =>
            {
                Dialogs.Get<DateTimePicker>(f, "dateTimePickerAddDate").Value = new DateTime(2024, 6, 3);
                for (int i = 0; i < 3; i++) Dialogs.Click(f, "button_gun_ekle");
                Dialogs.Click(f, "button_gun_sil");
                Dialogs.Click(f, "button_tamam");
            });
            // Three adds from 03.06.2024 and one Sil leave two consecutive dates, so repeated adds
            // do not duplicate the picked date and Sil takes out a single date.
            Assert.Equal(new[] { "03.06.2024", "04.06.2024" }, t.Gunler.Select(g => g.TarihText()));
        }

        [Fact]
        public void AnEmptyRequiredFieldIsRefused()
        {
            tablo_t t = TestData.Tablo();
            var results = new List<DialogResult>();
            // Both dialogs must end with Cancel: each refused OK leaves its dialog open until the
            // cancel button is clicked.
            Dialogs.Run(() =>
            {
                results.Add(new FormTableCreateNew().ShowDialog());
                results.Add(new FormTableEdit(t).ShowDialog());
            }, f =>
            {
                Dialogs.Set(f, "textBox_tabloadi", "Ad");
                Dialogs.Set(f, "textBox_rumuz", "");
                Dialogs.Click(f, "button_tamam");
            }, f => Dialogs.Click(f, "button_iptal"), f =>
            {
                // No school, then no hours, then no days (switching to exam dates empties them).
                Dialogs.Set(f, "textBox_okuladi", "");
                Dialogs.Click(f, "button_tamam");
                Dialogs.Set(f, "textBox_okuladi", "Okul");
                Hours(f).Rows.Clear();
                Dialogs.Click(f, "button_tamam");
                Hours(f).Rows.Add(null, "09:00", "09:50", true, false, "");
                Dialogs.Get<RadioButton>(f, "radioButton_sinav").Checked = true;
                Dialogs.Click(f, "button_tamam");
                // None after three refused OK clicks (no school, no hours, exam mode with no
                // dates) shows the dialog is still open.
                Assert.Equal(DialogResult.None, f.DialogResult);
                Dialogs.Click(f, "button_iptal");
            });

            Assert.Equal(2, results.Count(r => r == DialogResult.Cancel));
            // Cancel leaves the table as TestData built it: school, three days, three hours and
            // lesson mode, despite the radio switch made in the dialog.
            Assert.Equal("Test Üniversitesi", t.Okuladi);
            Assert.Equal(3, t.Gunler.Count);
            Assert.Equal(3, t.Saatler.Count);
            Assert.True(t.DersTakvimi);
        }

        [Fact]
        public void ChangingTheHoursKeepsAvailabilityForTheHoursThatRemain()
        {
            tablo_t t = TestData.Tablo();
            // AY's availability conditions, which the hour change must carry over.
            kosul_t kosul = t.Kosul(t.OgrElmlar.Single(o => o.Rumuz == "AY").Xref_kosul);
            Dialogs.Run(() => new FormTableEdit(t).ShowDialog(), f =>
            {
                // The 09:00 hour goes, an 18:00 hour comes.
                Hours(f).Rows.RemoveAt(0);
                Hours(f).Rows.Add(null, "18:00", "18:50", false, true, "");
                Dialogs.Click(f, "button_tamam");
            });

            // Remaining hours keep their Index (10:00 is 1, 17:00 is 2), the new 18:00 hour takes
            // 3, and the removed hour's 0 is not reused.
            Assert.Equal(new[] { 1, 2, 3 }, t.Saatler.Select(s => s.Index));
            // Day 0 at 17:00 stays unavailable, the other remaining slots stay available; the
            // new hour starts unavailable and the removed one is gone.
            Assert.False(kosul.Uygun(t.Gunler[0], t.Saat(2)));
            Assert.True(kosul.Uygun(t.Gunler[0], t.Saat(1)));
            Assert.True(kosul.Uygun(t.Gunler[2], t.Saat(2)));
            Assert.False(kosul.Uygun(t.Gunler[1], t.Saat(3)));
            // Nine conditions is three days times three hours, and none refers to the removed
            // hour's index 0.
            Assert.Equal(9, kosul.Sartlar.Count);
            Assert.DoesNotContain(kosul.Sartlar, s => s.Saat == 0);
        }

        [Fact]
        public void ATemplateGivesExactlyItsRowsAndIsSavedInTheSettings()
        {
            string config = Path.Combine(Path.GetTempPath(), "pelravex-" + Guid.NewGuid());
            string old = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
            try
            {
                var sablon = new TableRowHourTemplate { Name = "Test Şablonu" };
                sablon.TableRowHours.Add(new TableRowHour { StartTime = "08:00", EndTime = "08:45", Duration = 45, First = true, Note = "" });
                sablon.TableRowHours.Add(new TableRowHour { StartTime = "10:00", EndTime = "10:50", Duration = 50, First = true, Second = true, Note = "" });
                sablon.TableRowHours.Add(new TableRowHour { StartTime = "12:00", EndTime = "13:00", Duration = 60, Note = "Öğle Arası" });
                // Entries of the same names left by an earlier run are removed, so Single below
                // finds exactly one Kopya.
                ayarlar.TableRowHourTemplates.RemoveAll(x => x.Name == sablon.Name || x.Name == "Kopya");
                ayarlar.TableRowHourTemplates.Add(sablon);

                tablo_t t = TestData.Tablo();
                Dialogs.Run(() => new FormTableEdit(t).ShowDialog(), f =>
                {
                    // Applying the template replaces every row of the hours grid with the
                    // template's rows.
                    Dialogs.Set(f, "comboBox_sablon", "Test Şablonu");
                    Dialogs.Click(f, "button_sablon_uygula");
                    // Typing a new name before saving stores the grid's current rows as a new
                    // template called Kopya.
                    Dialogs.Set(f, "comboBox_sablon", "Kopya");
                    Dialogs.Click(f, "button_sablon_kaydet");
                    Dialogs.Click(f, "button_tamam");
                });

                // Exactly the template's rows: the table's earlier 09:00 and 17:00 hours are gone,
                // and flags and notes follow the template.
                Assert.Equal(new[] { "08:00-08:45 True False ", "10:00-10:50 True True ", "12:00-13:00 False False Öğle Arası" },
                             t.Saatler.Select(s => $"{s.Basla:HH:mm}-{s.Bitis:HH:mm} {s.Birinci} {s.Ikinci} {s.Not}"));
                // The 10:00 hour of the table keeps its Index.
                Assert.Equal(1, t.Saatler[1].Index);
                // Kopya copies the applied rows, durations included.
                var kopya = ayarlar.TableRowHourTemplates.Single(x => x.Name == "Kopya");
                Assert.Equal(new[] { 45, 50, 60 }, kopya.TableRowHours.Select(h => h.Duration));
                // Saving the template writes the template list to HourTemplates.json under
                // utils.AppDataDirectory.
                Assert.Contains("Öğle Arası", File.ReadAllText(Path.Combine(utils.AppDataDirectory, "HourTemplates.json")));
                // Removing both from the in-memory list keeps them out of later tests; the file
                // goes with the temporary folder.
                ayarlar.TableRowHourTemplates.Remove(sablon);
                ayarlar.TableRowHourTemplates.Remove(kopya);
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", old);
                if (Directory.Exists(config)) Directory.Delete(config, true);
            }
        }

        [Fact]
        public void SwitchingLessonExamModeRebuildsTheTabletsAndTheGridFollows()
        {
            tablo_t t = TestData.Tablo();
            var tablo = new FormTablo(t, "");
            tablo.Show();
            SourceGrid.Grid grid = Dialogs.Get<SourceGrid.Grid>(tablo, "gridTable");
            try
            {
                // Tablo Bilgileri: to an exam calendar with two dates.
                Dialogs.Run(() => Dialogs.Call(tablo, "ToolStripMenuItem_bilgiler_Click"), f =>
                {
                    Dialogs.Get<RadioButton>(f, "radioButton_sinav").Checked = true;
                    Dialogs.Click(f, "button_gunler");
                }, f =>
                {
                    Dialogs.Get<DateTimePicker>(f, "dateTimePickerAddDate").Value = new DateTime(2024, 6, 3);
                    Dialogs.Click(f, "button_gun_ekle");
                    Dialogs.Click(f, "button_gun_ekle");
                    Dialogs.Click(f, "button_tamam");
                }, f => Dialogs.Click(f, "button_tamam"));

                // One unplaced exam per class and course; a row per date and hour.
                Assert.Equal(new[] { "BIL1 BIL101 True False", "ELK1 ELK101 True False" },
                             t.Tabletler.Select(x => $"{t.Sinif(x.SinifIndex).Rumuz} {t.Ders(x.DersIndex).Kodu} {x.Sinav} {x.Atandi}"));
                // A row for each of the 2 dates times 3 hours, plus one more row.
                Assert.Equal(1 + 2 * 3, grid.RowsCount);

                // And back to a lesson timetable: Monday to Friday, one tablet per hour again.
                Dialogs.Run(() => Dialogs.Call(tablo, "ToolStripMenuItem_bilgiler_Click"), f =>
                {
                    Dialogs.Get<RadioButton>(f, "radioButton_ders").Checked = true;
                    Dialogs.Click(f, "button_gunler");
                }, f => Dialogs.Click(f, "button_tamam"), f => Dialogs.Click(f, "button_tamam"));

                // Back in lesson mode the exam tablets are replaced by one tablet per lesson hour,
                // split into theory and practice.
                Assert.Equal(new[] { "BIL1 Teo", "BIL1 Teo", "BIL1 Uyg", "ELK1 Teo" },
                             t.Tabletler.Select(x => $"{t.Sinif(x.SinifIndex).Rumuz} {x.TeoUyg}").OrderBy(x => x));
                Assert.All(t.Tabletler, x => Assert.False(x.Sinav));
                // Five weekdays times three hours, plus the one extra row, shows the grid follows
                // the days chosen for lesson mode.
                Assert.Equal(1 + 5 * 3, grid.RowsCount);
            }
            finally
            {
                // The mode switches changed the table, so it is marked unchanged first, which
                // keeps closing it from raising a save question.
                tablo.SetDegisti(false);
                tablo.Close();
                tablo.Dispose();
            }
        }

    }
}
