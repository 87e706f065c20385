/*
 * Tests the editor windows for Bolumler, Siniflar, OgrElmlar, Dersler and Derslikler by calling
 * their private click handlers through reflection. Meanwhile, Dialogs.Run answers the modal edit
 * windows and delete questions that those handlers open. Run hands each step to the next modal
 * window in the order the windows open, so the steps after a test's handler lambda must match the
 * dialogs one for one, including the Yes step given to the window a delete opens. WithList shows a
 * list form modeless around this, and Fill builds steps that set named designer fields and then
 * press a named button. Assertions then read the tablo_t that the forms were given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PelraVex.Tests
{
    /// <summary>
    /// Runs code that opens modal dialogs (ShowDialog, MessageBox) without blocking: a timer
    /// in the dialog's own message loop hands each newly shown modal window, in turn, to the
    /// next step, which fills it and closes it (or leaves it open to be handed on again).
    /// </summary>
    static class Dialogs
    {
        /// <summary>
        /// Calls open, which is expected to show modal windows, and hands those windows to the
        /// steps in order, one step per window. Windows beyond the steps, and any shown after a
        /// step has thrown, are cancelled so that open can return. Afterwards the first step
        /// exception is rethrown wrapped, and any steps left over fail the test. The queue, the
        /// error and the flag are shared by the tick, the posted delegate and open, all on the UI
        /// thread.
        /// </summary>
        public static void Run(Action open, params Action<Form>[] steps)
        {
            // Steps are used first in, first out, matching the order in which the windows open.
            var queue = new Queue<Action<Form>>(steps);
            Exception error = null;
            // This flag is true from the moment a step is posted until it starts. It keeps the
            // ticks in between from handing the same still-open window a second step.
            bool posted = false;
            // This is a Windows Forms timer, so its ticks run on this thread and only while a
            // message loop pumps. During open, that loop is the modal dialog's own.
            var timer = new Timer { Interval = 30 };
            timer.Tick += (s, e) =>
            {
                if (posted) return;
                // The last matching form in OpenForms is taken. Modal and Visible leave out a
                // modeless list window, and DialogResult None leaves out a dialog that has been
                // answered but not yet closed.
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible && x.DialogResult == DialogResult.None);
                if (f == null) return;
                // When no step is left, or an earlier step failed, the window is cancelled so that
                // open can finish instead of waiting. An extra window is cancelled silently, while
                // a failure is reported after open returns.
                if (queue.Count == 0 || error != null) { f.DialogResult = DialogResult.Cancel; return; }
                // Posted, so that a step which opens a further dialog runs outside this tick and
                // the timer can hand that dialog to the next step.
                Action<Form> step = queue.Dequeue();
                posted = true;
                f.BeginInvoke((Action)(() =>
                {
                    // The flag is cleared before the step runs. If the step opens a further modal
                    // window, which blocks inside step, later ticks can still hand that window the
                    // next step.
                    posted = false;
                    // A throwing step records only the first exception and cancels its own window.
                    // The tick then cancels every later window.
                    try { step(f); }
                    catch (Exception ex) { error = error ?? ex; f.DialogResult = DialogResult.Cancel; }
                }));
            };
            // The timer is started before open because open blocks in ShowDialog, and the first
            // step can only arrive on a tick of that dialog's loop.
            timer.Start();
            // The timer is stopped and disposed even when open throws, so no tick is left to act
            // on windows shown afterwards.
            try { open(); }
            finally { timer.Stop(); timer.Dispose(); }
            // The step's own exception, such as a failed assertion inside a step, is kept as the
            // inner exception.
            if (error != null) throw new Exception("dialog step failed", error);
            // This fails when open showed fewer modal windows than there were steps.
            Assert.Empty(queue);
        }

        /// <summary>
        /// Reads a private instance field, such as a designer control, by name. Only fields
        /// declared on the object's runtime type are found, and for an unknown name GetField gives
        /// null, which ends in a NullReferenceException.
        /// </summary>
        public static T Get<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        public static void Set(Form f, string name, string text) => Get<Control>(f, name).Text = text;

        /// <summary>
        /// PerformClick runs the button's Click handlers as a user click would, which is how OK,
        /// "save and new" and cancel buttons are pressed here.
        /// </summary>
        public static void Click(Form f, string name) => Get<Button>(f, name).PerformClick();

        /// <summary>
        /// Invokes a private instance handler with the object itself as sender and EventArgs.Empty.
        /// An exception thrown inside it arrives wrapped in TargetInvocationException.
        /// </summary>
        public static void Call(object o, string name) =>
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { o, EventArgs.Empty });

        /// <summary>Answers a MessageBox (a modal form under Mono) with Yes.</summary>
        public static void Yes(Form f) => f.DialogResult = DialogResult.Yes;
    }

    /// <summary>
    /// Each test builds fresh data with TestData.Tablo, so edits made in one test do not reach
    /// another.
    /// </summary>
    public class EditorTests
    {
        /// <summary>
        /// xUnit runs this constructor before every test, and the null check skips loading once the
        /// settings are in place.
        /// </summary>
        public EditorTests()
        {
            // The program loads its settings at start (FormMain_Load).
            if (ayarlar.FormPositionSizes == null) ayarlar.LoadSettings();
        }

        /// <summary>Shows a list window modeless, runs its handlers while the steps answer the
        /// dialogs they open, and closes it.</summary>
        static void WithList(Form list, Action<Form> handlers, params Action<Form>[] steps)
        {
            // Show raises the list's Load before any handler is called, and because the list is
            // modeless, Run never hands it a step.
            list.Show();
            // The list is closed and disposed even when a step or an assertion fails.
            try { Dialogs.Run(() => handlers(list), steps); }
            finally { list.Close(); list.Dispose(); }
        }

        /// <summary>
        /// Builds a step that sets the named fields in the order given and then clicks the named
        /// button. The setter follows the control's type: numbers go through Convert.ToDecimal, so
        /// an int such as 2 works. A ComboBox given a non-string value selects that object, while a
        /// string sets its Text.
        /// </summary>
        static Action<Form> Fill(string button, params (string name, object value)[] fields) => f =>
        {
            foreach (var (name, value) in fields)
            {
                Control c = Dialogs.Get<Control>(f, name);
                // Casts are checked at run time, so a value of the wrong type throws here. Run
                // then cancels the window and rethrows after open returns.
                if (c is NumericUpDown n) n.Value = Convert.ToDecimal(value);
                else if (c is CheckBox k) k.Checked = (bool)value;
                else if (c is ComboBox b && !(value is string)) b.SelectedItem = value;
                else c.Text = (string)value;
            }
            Dialogs.Click(f, button);
        };

        /// <summary>
        /// The four steps answer, in order, the two New windows, the Edit window for MAK and the
        /// window the delete of BIL opens.
        /// </summary>
        [Fact]
        public void DepartmentsAreAddedEditedAndDeletedAndADeletedDepartmentLeavesNoReferences()
        {
            tablo_t t = TestData.Tablo();
            // bil is held here because the delete removes it from t.Bolumler, yet its Index must
            // be selected and checked.
            bolum_t bil = t.Bolumler.Single(b => b.Rumuz == "BIL");
            WithList(new FormBolumlerList(t, -1), l =>
            {
                // Each buttonNew_Click opens one edit window, so the two calls use the first two
                // steps.
                Dialogs.Call(l, "buttonNew_Click");
                Dialogs.Call(l, "buttonNew_Click");
                ((FormBolumlerList)l).Index = t.Bolumler.Single(b => b.Rumuz == "MAK").Index;
                // Index chooses the record the next handler works on, and it is set just before
                // each Edit and Delete.
                Dialogs.Call(l, "buttonEdit_Click");
                ((FormBolumlerList)l).Index = bil.Index;
                Dialogs.Call(l, "buttonDelete_Click");
            }, Fill("button_tamam", ("textBox_rumuz", "MAK"), ("textBox_adi", "Makine")),
               Fill("button_tamam", ("textBox_rumuz", "END"), ("textBox_adi", "Endüstri")),
               Fill("button_tamam", ("textBox_adi", "Makine Mühendisliği")),
               Dialogs.Yes);

            // MAK keeps the short name it got when it was created and takes its new name from the
            // edit. The records stay in creation order after ELK.
            Assert.Equal(new[] { "ELK Elektrik Mühendisliği", "MAK Makine Mühendisliği", "END Endüstri" }, t.Bolumler.Select(b => b.Rumuz + " " + b.Adi));
            // Exactly two distinct indexes may exceed 1. So MAK and END got different indexes
            // above 1, and ELK's is not above 1.
            Assert.Equal(2, t.Bolumler.Select(b => b.Index).Distinct().Count(i => i > 1));
            // BIL's class, course and tablets went with it; its lecturer stays, detached.
            Assert.Equal(new[] { "ELK1" }, t.Siniflar.Select(x => x.Rumuz));
            Assert.Equal(new[] { "ELK101" }, t.Dersler.Select(x => x.Kodu));
            // Every tablet that is left must belong to ELK1.
            Assert.All(t.Tabletler, tb => Assert.Equal("ELK1", t.Sinif(tb.SinifIndex).Rumuz));
            Assert.Equal(-1, t.OgrElmlar.Single(o => o.Rumuz == "AY").Xref_bolum);
        }

        [Fact]
        public void ClassesAreAddedEditedAndDeleted()
        {
            tablo_t t = TestData.Tablo();
            bolum_t elk = t.Bolumler.Single(b => b.Rumuz == "ELK");
            derslik_t d2 = t.Derslikler.Single(d => d.Rumuz == "D2");
            // One New call uses the first two steps: button_yeni saves ELK2 and leaves a modal
            // window open for the next record, which the second step saves with button_tamam.
            WithList(new FormSiniflarList(t, -1), l =>
            {
                // "Kaydet ve Yeni", then OK: two classes in one go.
                Dialogs.Call(l, "toolStripButton_New_Click");
                ((FormSiniflarList)l).Index = t.Siniflar.Single(x => x.Rumuz == "ELK2").Index;
                // The edit sets only ELK2's room, so its other fields keep what the first step
                // entered.
                Dialogs.Call(l, "toolStripButton_Edit_Click");
                ((FormSiniflarList)l).Index = t.Siniflar.Single(x => x.Rumuz == "BIL1").Index;
                Dialogs.Call(l, "toolStripButton_Delete_Click");
            }, Fill("button_yeni", ("textBox_rumuz", "ELK2"), ("textBox_adi", "Elektrik 2"), ("comboBox_bolum", elk), ("numericUpDown_yil", 2)),
               Fill("button_tamam", ("textBox_rumuz", "ELK3"), ("textBox_adi", "Elektrik 3"), ("comboBox_bolum", elk), ("numericUpDown_yil", 3), ("checkBox_ikinci", true)),
               Fill("button_tamam", ("comboBox_derslik", d2)),
               Dialogs.Yes);

            Assert.Equal(new[] { "ELK1", "ELK2", "ELK3" }, t.Siniflar.Select(x => x.Rumuz));
            sinif_t elk2 = t.Siniflar[1], elk3 = t.Siniflar[2];
            // Tuples compare field by field. ELK2 has year 2, Ikinci_ogretim false and the room D2
            // from the edit. ELK3 was saved with the checkbox ticked and no room, shown as -1.
            Assert.Equal((elk.Index, 2, false, d2.Index), (elk2.Xref_bolum, elk2.Yil, elk2.Ikinci_ogretim, elk2.Xref_derslik));
            Assert.Equal((elk.Index, 3, true, -1), (elk3.Xref_bolum, elk3.Yil, elk3.Ikinci_ogretim, elk3.Xref_derslik));
            // The assertion relies on t.Sinif giving null for an index no class has, so it fails
            // if any of BIL1's tablets outlived the delete.
            Assert.DoesNotContain(t.Tabletler, tb => t.Sinif(tb.SinifIndex) == null);
        }

        [Fact]
        public void LecturersAreAddedEditedAndDeleted()
        {
            tablo_t t = TestData.Tablo();
            WithList(new FormLecturerList(t, -1), l =>
            {
                // New again takes two steps: AK is saved with button_yeni and ZA with
                // button_tamam. The third step then edits AK, and Yes answers the delete of MK.
                Dialogs.Call(l, "button_new_Click");
                ((FormLecturerList)l).Index = t.OgrElmlar.Single(x => x.Rumuz == "AK").Index;
                Dialogs.Call(l, "button_edit_Click");
                ((FormLecturerList)l).Index = t.OgrElmlar.Single(x => x.Rumuz == "MK").Index;
                Dialogs.Call(l, "button_delete_Click");
            }, Fill("button_yeni", ("textBox_unvan", "Dr."), ("textBox_adsoyad", "Ali Kara"), ("textBox_rumuz", "AK"), ("textBox_eposta", "ak@example.com")),
               Fill("button_tamam", ("textBox_unvan", "Doç. Dr."), ("textBox_adsoyad", "Zeynep Ak"), ("textBox_rumuz", "ZA")),
               Fill("button_tamam", ("textBox_telefon", "222")),
               Dialogs.Yes);

            Assert.Equal(new[] { "AY", "AK", "ZA" }, t.OgrElmlar.Select(o => o.Rumuz));
            // UnvanAdSoyad joins Unvan and AdSoyad with a space. The telephone number comes from
            // the edit, and a lecturer saved without a condition has Xref_kosul -1.
            Assert.Equal(("Dr. Ali Kara", "ak@example.com", "222", -1), (t.OgrElmlar[1].UnvanAdSoyad, t.OgrElmlar[1].Eposta, t.OgrElmlar[1].Telefon, t.OgrElmlar[1].Xref_kosul));
            Assert.Equal("Doç. Dr. Zeynep Ak", t.OgrElmlar[2].UnvanAdSoyad);
            // MK's lesson went with MK.
            Assert.DoesNotContain(t.Tabletler, tb => t.OgrElm(tb.OgrelmIndex) == null);
        }

        [Fact]
        public void CoursesAreAddedEditedWithTheirTabletsAndDeleted()
        {
            tablo_t t = TestData.Tablo();
            sinif_t bil1 = t.Siniflar.Single(x => x.Rumuz == "BIL1");
            ders_t bil101 = t.Dersler.Single(d => d.Kodu == "BIL101");
            WithList(new FormDerslerList(t, -1), l =>
            {
                var dl = (FormDerslerList)l;
                // The record itself is selected, so the list must hold the sinif_t objects for the
                // selection to take.
                Dialogs.Get<ListBox>(l, "listBox_siniflar").SelectedItem = bil1;
                Dialogs.Call(l, "toolStripButton_New_Click");
                dl.Index = bil101.Index;
                Dialogs.Call(l, "toolStripButton_Edit_Click");
                dl.Index = t.Dersler.Single(d => d.Kodu == "BIL103").Index;
                // The class is selected again before the delete rather than relying on the
                // selection surviving the New and Edit handlers.
                Dialogs.Get<ListBox>(l, "listBox_siniflar").SelectedItem = bil1;
                Dialogs.Call(l, "toolStripButton_Delete_Click");
            }, Fill("button_yeni", ("textBox_kodu", "BIL102"), ("textBox_adi", "Veri Yapıları"), ("comboBox_zorsec", "Seçmeli"), ("numericUpDown_teo", 3)),
               Fill("button_tamam", ("textBox_kodu", "BIL103"), ("textBox_adi", "Algoritmalar"), ("numericUpDown_teo", 2)),
               // BIL101 gets a third theory hour: BIL1 gets a fourth tablet.
               Fill("button_tamam", ("numericUpDown_teo", 3)),
               Dialogs.Yes);

            // BIL103 was created by the second step and deleted at the end, so BIL102 is the only
            // course added.
            Assert.Equal(new[] { "BIL101", "ELK101", "BIL102" }, t.Dersler.Select(d => d.Kodu));
            ders_t bil102 = t.Dersler[2];
            // A new course takes the class's year and department, and the type entered.
            Assert.Equal((1, bil1.Xref_bolum, "Seçmeli", 3), (bil102.Yil, bil102.Xref_bolum, bil102.ZorSec, bil102.Teo));
            Assert.Equal(4, t.Tabletler.Count(tb => tb.SinifIndex == bil1.Index && tb.DersIndex == bil101.Index));
        }

        [Fact]
        public void ADigitTypedIntoTheCourseEditorIsKept()
        {
            tablo_t t = TestData.Tablo();
            ders_t elk101 = t.Dersler.Single(d => d.Kodu == "ELK101");
            // Starting from 0 makes the typed 3 differ from the stored value, so both assertions
            // depend on the typed text being read.
            elk101.Teo = 0;
            WithList(new FormDerslerList(t, -1), l =>
            {
                Dialogs.Get<ListBox>(l, "listBox_siniflar").SelectedItem = t.Siniflar.Single(x => x.Rumuz == "ELK1");
                ((FormDerslerList)l).Index = elk101.Index;
                Dialogs.Call(l, "toolStripButton_Edit_Click");
            }, f =>
            {
                // A key typed into the box changes the text of its inner text box.
                Dialogs.Get<NumericUpDown>(f, "numericUpDown_teo").Controls.OfType<TextBox>().Single().Text = "3";
                Dialogs.Click(f, "button_tamam");
            });

            Assert.Equal(3, elk101.Teo);
            // Exactly three Teo tablets for ELK101 follow the new hour count.
            Assert.Equal(3, t.Tabletler.Count(tb => tb.DersIndex == elk101.Index && tb.TeoUyg == "Teo"));
        }

        [Fact]
        public void RoomsAreAddedReorderedEditedAndDeletedAndADeletedRoomLeavesNoReferences()
        {
            // Built with true, the data has TabletDerslikleri bookings, which the delete of D1
            // must clear too.
            tablo_t t = TestData.Tablo(true);
            derslik_t d1 = t.Derslikler.Single(d => d.Rumuz == "D1");
            WithList(new FormDersliklerList(t, -1), l =>
            {
                var dl = (FormDersliklerList)l;
                Dialogs.Call(l, "buttonNew_Click");
                Dialogs.Call(l, "buttonNew_Click");
                // The last one added (D4) moves up above D3.
                Dialogs.Call(l, "toolStripButtonMoveUp_Click");
                dl.Index = t.Derslikler.Single(d => d.Rumuz == "D3").Index;
                Dialogs.Call(l, "buttonEdit_Click");
                dl.Index = d1.Index;
                Dialogs.Call(l, "buttonDelete_Click");
            }, Fill("button_tamam", ("textBox_rumuz", "D3"), ("textBox_adi", "Derslik 3"), ("numericUpDown_kapasite_sinav", 60)),
               Fill("button_tamam", ("textBox_rumuz", "D4"), ("textBox_adi", "Lab"), ("textBox_bina", "B"), ("textBox_kat", "0"), ("numericUpDown_kapasite_ders", 20), ("checkBox_online", true)),
               Fill("button_tamam", ("numericUpDown_kapasite_ders", 70)),
               Dialogs.Yes);

            // DersliklerSirali gives the display order. D1 is gone, D2 keeps first place, and D4
            // sits above D3 after the move.
            Assert.Equal(new[] { "D2", "D4", "D3" }, t.DersliklerSirali.Select(d => d.Rumuz));
            derslik_t d3 = t.Derslikler.Single(d => d.Rumuz == "D3"), d4 = t.Derslikler.Single(d => d.Rumuz == "D4");
            Assert.Equal((70, 60), (d3.Kapasite_ders, d3.Kapasite_sinav));
            Assert.Equal(("Lab", "B", "0", 20, true), (d4.Adi, d4.Bina, d4.Kat, d4.Kapasite_ders, d4.Online));
            // Three rooms with three distinct indexes means the new rooms reused no index.
            Assert.Equal(3, t.Derslikler.Select(d => d.Index).Distinct().Count());
            // Nothing refers to D1 any more: class, course, tablets and the exam room bookings.
            Assert.DoesNotContain(t.Siniflar, x => x.Xref_derslik == d1.Index);
            Assert.DoesNotContain(t.Dersler, x => x.Xref_derslik == d1.Index);
            Assert.DoesNotContain(t.Tabletler, x => x.DerslikIndex == d1.Index || x.DersliklerIndex.Contains(d1.Index));
            Assert.Equal(new[] { t.Derslikler.Single(d => d.Rumuz == "D2").Index }, t.TabletDerslikleri.Select(x => x.DerslikIndex));
        }

        [Fact]
        public void ARecordWithoutRumuzIsRefused()
        {
            tablo_t t = TestData.Tablo();
            bolum_t bolum = t.Bolumler[0];
            sinif_t sinif = t.Siniflar[0];
            ogrelm_t ogrelm = t.OgrElmlar[0];
            derslik_t derslik = t.Derslikler[0];
            var results = new List<DialogResult>();
            // A single space is entered, so text made only of whitespace also counts as an empty
            // short name.
            Action<Form> emptyRumuzThenOk = f => { Dialogs.Set(f, "textBox_rumuz", " "); Dialogs.Click(f, "button_tamam"); };
            Action<Form> cancel = f => Dialogs.Click(f, "button_iptal");
            // There are eight steps, two per dialog. After a refused OK the dialog stays modal
            // with DialogResult None, so the next tick hands it the cancel step. Had OK been
            // accepted, each cancel step would go to the next dialog and every later pairing would
            // shift.
            Dialogs.Run(() =>
            {
                results.Add(new FormBolumlerEdit(bolum).ShowDialog());
                results.Add(new FormSiniflarEdit(t, sinif).ShowDialog());
                results.Add(new FormLecturerEdit(t, ogrelm).ShowDialog());
                results.Add(new FormDersliklerEdit(t, derslik).ShowDialog());
            }, emptyRumuzThenOk, cancel, emptyRumuzThenOk, cancel, emptyRumuzThenOk, cancel, emptyRumuzThenOk, cancel);

            // OK left each dialog open; the records keep their short names.
            Assert.All(results, r => Assert.Equal(DialogResult.Cancel, r));
            Assert.Equal(new[] { "BIL", "BIL1", "AY", "D1" }, new[] { bolum.Rumuz, sinif.Rumuz, ogrelm.Rumuz, derslik.Rumuz });
        }

        [Fact]
        public void AnUnavailableSlotRefusesADropThroughTheModelsCheck()
        {
            tablo_t t = TestData.Tablo();
            ogrelm_t mk = t.OgrElmlar.Single(o => o.Rumuz == "MK");
            ogrelm_t ay = t.OgrElmlar.Single(o => o.Rumuz == "AY");
            // The index is saved before the edit, so the last assertion can show the condition
            // left the table and was not just unlinked.
            int ayKosul = ay.Xref_kosul;
            Dialogs.Run(() =>
            {
                new FormLecturerEdit(t, mk).ShowDialog();
                new FormLecturerEdit(t, ay).ShowDialog();
            }, f =>
            {
                // MK gets a condition with day 1, hour 1 unticked.
                Dialogs.Get<CheckBox>(f, "checkBox_kosul").Checked = true;
                // The DataGridView indexer takes column first, then row. The assertions show that
                // column 1 follows Gunler[1] and row 1 follows Saatler[1].
                Dialogs.Get<DataGridView>(f, "dataGridView_kosul")[1, 1].Value = false;
                Dialogs.Click(f, "button_tamam");
            }, f =>
            {
                // AY's condition is dropped.
                Dialogs.Get<CheckBox>(f, "checkBox_kosul").Checked = false;
                Dialogs.Click(f, "button_tamam");
            });

            kosul_t kosul = t.Kosul(mk.Xref_kosul);
            Assert.NotNull(kosul);
            // The check FormTablo's drop runs for the lecturer of a tablet.
            Assert.False(kosul.Uygun(t.Gunler[1], t.Saatler[1]));
            // The same hour on another day, and a different slot, stay available, so only the
            // unticked cell changed.
            Assert.True(kosul.Uygun(t.Gunler[0], t.Saatler[1]));
            Assert.True(kosul.Uygun(t.Gunler[2], t.Saatler[2]));
            Assert.Equal(-1, ay.Xref_kosul);
            Assert.Null(t.Kosul(ayKosul));
        }
    }
}
