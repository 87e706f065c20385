/*
 * Tests the timetable form's room placement, conflict check, course placement and backup
 * supervisor placement on small tables built by TestData, by calling the form's private click
 * handlers and reading private dialog fields through reflection. A modal dialog that a handler
 * opens is answered from a WinForms timer: WhenShown starts the timer before the blocking call and
 * disposes it afterwards. Form tests open FormTablo with Open, close it in a finally block with
 * Close, and then check the tablo_t the form changed. Some checks run AutoPlaceRooms directly,
 * without the form.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PelraVex.Tests
{
    public class ConflictTests
    {
        /// <summary>
        /// GetField gives null for a name it cannot find, so a misspelt field name fails as a
        /// NullReferenceException rather than a clear message.
        /// </summary>
        static object Field(object o, string name) =>
            o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// Passes two nulls as sender and event arguments, so it only fits private methods with
        /// exactly two parameters, such as WinForms click handlers.
        /// </summary>
        static void Call(object o, string name) =>
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, null });

        /// <summary>
        /// Acts on the first shown form of type T from a timer, so that a modal dialog opened by
        /// the code under test is answered instead of blocking.
        /// </summary>
        static Timer WhenShown<T>(System.Action<T> act) where T : Form
        {
            // A WinForms Timer ticks through the UI thread's message loop, which a modal
            // ShowDialog keeps pumping. Its ticks can therefore run while the handler under test
            // is blocked in that dialog, every 50 ms until a form appears.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Only visible forms count, so a form of type T that has been created but not yet
                // shown is passed over until a later tick.
                T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                // Stopped before act runs, so act runs once even if it opens further modal loops
                // in which the timer could tick again.
                timer.Stop();
                act(f);
            };
            timer.Start();
            // The caller disposes the timer in a using block, which also ends the polling when no
            // form of type T ever appeared.
            return timer;
        }

        static FormTablo Open(tablo_t t)
        {
            ayarlar.LoadSettings(); // as FormMain does at start
            var f = new FormTablo(t, "");
            f.Show();
            // Lets the messages queued by Show run before the test calls handlers on the form.
            Application.DoEvents();
            return f;
        }

        static void Close(FormTablo f)
        {
            f.SetDegisti(false);
            f.Close();
            f.Dispose();
        }

        /// <summary>
        /// Runs Çakışma Kontrol, answering its list with Git on the item chosen by pick (or
        /// closing it when pick gives null), and gives back the list that was shown.
        /// </summary>
        static List<Conflict> Check(FormTablo f, System.Func<List<Conflict>, Conflict> pick, out FormConflictList shown)
        {
            List<Conflict> list = null;
            FormConflictList dialog = null;
            // The timer has to be started before the menu handler is called, because the handler
            // shows FormConflictList modally and returns only after the timer's callback has
            // closed it or pressed Git.
            using (WhenShown<FormConflictList>(d =>
            {
                dialog = d;
                list = d.Conflicts;
                Conflict c = pick(list);
                if (c == null) { d.Close(); return; }
                var lv = (ListView)Field(d, "listView");
                // Single throws unless exactly one row has this conflict as its Tag, so the dialog
                // must show each conflict in one row tagged with it.
                lv.Items.Cast<ListViewItem>().Single(v => v.Tag == c).Selected = true;
                Call(d, "button_git_Click");
            }))
            {
                Call(f, "toolStripMenuItemCheck_Click");
            }
            // If the dialog never appeared, shown and the returned list both stay null.
            shown = dialog;
            return list;
        }

        static derslik_t Room(tablo_t t, int index, string name, int capacity)
        {
            // Sira is the room's position in the list and Index is given separately. This lets a
            // test tell a stored index apart from a stored position.
            var d = new derslik_t { Index = index, Sira = t.Derslikler.Count, Adi = name, Rumuz = name, Kapasite_sinav = capacity };
            t.Derslikler.Add(d);
            return d;
        }

        [Fact]
        public void AutoPlaceRoomsUsesOnlyTickedRoomsWithinCapacity()
        {
            // Both exams at day 0 hour 0; the new rooms' indexes differ from their list positions,
            // so a position stored as a room would show up.
            tablo_t t = TestData.Tablo(true);
            tablet_t bil = t.Tabletler[0], elk = t.Tabletler[1];
            elk.Ata(bil.GunIndex, bil.SaatIndex);
            Room(t, 10, "A", 30);
            Room(t, 20, "B", 20);
            Room(t, 30, "C", 50);
            Room(t, 40, "D", 25);

            FormTablo f = Open(t);
            try
            {
                using (WhenShown<FormAutoPlaceRooms>(d =>
                {
                    // The dialog is first set to no ticked rooms, then only A, B and D are ticked,
                    // leaving C (50 seats) out even though it is the largest.
                    Call(d, "button_hicbiri_Click");
                    foreach (ListViewItem v in ((ListView)Field(d, "listView")).Items)
                        v.Checked = v.Text == "A" || v.Text == "B" || v.Text == "D";
                    Call(d, "button_basla_Click");
                }))
                {
                    Call(f, "toolStripMenuItemAutoPlaceRooms_Click");
                }
            }
            finally
            {
                Close(f);
            }

            Assert.Equal(new[] { "A", "B", "D" }, t.Derslikler.Where(d => d.Selected).Select(d => d.Adi));
            // 40 students fit best into B + D (45 seats); 25 then go into A, the one ticked room left.
            Assert.Equal(new[] { 20, 40 }, bil.DersliklerIndex.OrderBy(i => i));
            Assert.Equal(new[] { 10 }, elk.DersliklerIndex);
            // Each placement leaves one TabletDerslikleri entry, so three rooms in use give three
            // entries. The room indexes stay 10, 20 and 40, not list positions.
            Assert.Equal(new[] { 10, 20, 40 }, t.TabletDerslikleri.Select(td => td.DerslikIndex).OrderBy(i => i));

            // An exam too big for the ticked rooms left keeps the rooms it has.
            elk.Mevcut = 100;
            // Uses the room ticks that the dialog left on the table. B and D still go to bil,
            // leaving A's 30 seats for 100 students, and the assertion checks that elk keeps room
            // 10.
            new AutoPlaceRooms(t).AutoPlaceStart();
            Assert.Equal(new[] { 10 }, elk.DersliklerIndex);

            // With 32 ticked rooms free in the slot, each exam gets the one room it fills.
            for (int i = 0; i < 29; i++)
                Room(t, 100 + i, "E" + i, i == 27 ? 40 : i == 28 ? 100 : 5).Selected = true;
            // The loop adds E0 to E28 as indexes 100 to 128. E27 (index 127) has 40 seats and fits
            // bil's 40 students exactly, E28 (index 128) has 100 seats for elk's 100, and the
            // others have 5 seats each.
            new AutoPlaceRooms(t).AutoPlaceStart();
            Assert.Equal(new[] { 127 }, bil.DersliklerIndex);
            Assert.Equal(new[] { 128 }, elk.DersliklerIndex);
        }

        [Fact]
        public void AutoPlaceRoomsLeavesALessonTimetableAlone()
        {
            // The table is built by hand rather than by TestData.Tablo(true). It has one day, one
            // hour, a ticked 30-seat room and a 20-student tablet already in a slot, and the
            // placer must give it no room.
            var t = new tablo_t();
            t.Gunler.Add(new gun_t(0));
            t.Saatler.Add(new saat_t());
            Room(t, 10, "A", 30).Selected = true;
            var tb = new tablet_t { Mevcut = 20 };
            tb.Ata(t.Gunler[0].Index, t.Saatler[0].Index);
            t.Tabletler.Add(tb);

            new AutoPlaceRooms(t).AutoPlaceStart();

            Assert.Empty(tb.DersliklerIndex);
            Assert.Empty(t.TabletDerslikleri);
        }

        [Fact]
        public void ConflictListSaysWhenThereIsNoneAndReturnsTheChosenOne()
        {
            // With no conflicts, the status label shows the not-found text and the Git button is
            // disabled.
            using (var f = new FormConflictList { Conflicts = new List<Conflict>() })
            {
                f.Show();
                Assert.Equal("Çakışma bulunamadı.", ((Label)Field(f, "label_durum")).Text);
                Assert.False(((Button)Field(f, "button_git")).Enabled);
            }

            var g = new gun_t(2);
            var c1 = new Conflict { Kind = new derslik_t { Adi = "D1" }, Name = "D1", Date = g, Time = new saat_t() };
            var c2 = new Conflict { Kind = new ogrelm_t(), Name = "Hoca", Date = g, Time = new saat_t() };
            using (var f = new FormConflictList { Conflicts = new List<Conflict> { c1, c2 } })
            {
                f.Show();
                var lv = (ListView)Field(f, "listView");
                // The first column names the conflict's kind from the type of Kind: derslik_t
                // shows as Derslik and ogrelm_t as Öğretim Elemanı.
                Assert.Equal(new[] { "Derslik", "Öğretim Elemanı" }, lv.Items.Cast<ListViewItem>().Select(v => v.Text));
                Assert.Equal(g.Adi, lv.Items[1].SubItems[2].Text);
                lv.Items[1].Selected = true;
                Call(f, "button_git_Click");
                // Git closes with OK and hands back the conflict of the selected row, here the
                // second one.
                Assert.Equal(DialogResult.OK, f.DialogResult);
                Assert.Same(c2, f.SelectedConflict);
            }
        }

        [Fact]
        public void ConflictCheckListsEachKindOnceAndJumpsToTheChosenOne()
        {
            // AY teaches BIL1 and a second-year BIL class at day 0 hour 0, both in room D1.
            tablo_t t = TestData.Tablo();
            sinif_t bil1 = t.Siniflar[0];
            sinif_t.Seed = t.SinifGenerateIndex;
            var bil2 = new sinif_t(2, bil1.Xref_bolum, "Bilgisayar 2. Sınıf", "BIL2", false) { Sira = 2 };
            t.Siniflar.Add(bil2);
            tablet_t first = t.Tabletler[0];
            // The second tablet copies the first one's lecture, lecturer, room and slot but
            // belongs to the new class in the same department. This gives exactly one lecturer
            // clash, one department clash and one room clash.
            var second = new tablet_t { Index = t.TabletGenerateIndex, SinifIndex = bil2.Index, DersIndex = first.DersIndex, OgrelmIndex = first.OgrelmIndex, TeoUyg = "Teo", DerslikIndex = first.DerslikIndex };
            second.Ata(first.GunIndex, first.SaatIndex);
            t.Tabletler.Add(second);

            FormTablo f = Open(t);
            try
            {
                var list = Check(f, l => l.Single(c => c.Kind is derslik_t), out FormConflictList shown);

                // Three entries, one per kind, even though the clash involves two tablets.
                Assert.Equal(3, list.Count);
                Assert.Single(list, c => c.Kind is ogrelm_t && c.Name == t.OgrElmlar[0].UnvanAdSoyad);
                Assert.Single(list, c => c.Kind is bolum_t && c.Name == t.Bolum(bil1.Xref_bolum).Adi);
                Assert.Single(list, c => c.Kind is derslik_t && c.Name == t.Derslik(first.DerslikIndex).Adi);
                // Each conflict lists both classes involved, in the order BIL1, BIL2.
                Assert.All(list, c => Assert.Equal(new[] { bil1, bil2 }, c.Departments));
                Assert.All(list, c => Assert.Same(t.Gunler[0], c.Date));
                Assert.Equal(DialogResult.OK, shown.DialogResult);
                Assert.IsType<derslik_t>(shown.SelectedConflict.Kind);
            }
            finally
            {
                Close(f);
            }
        }

        [Fact]
        public void ConflictCheckFindsNothingOnACleanTable()
        {
            FormTablo f = Open(TestData.Tablo());
            try
            {
                // Returning null makes the callback close the dialog without choosing anything.
                var list = Check(f, l => null, out FormConflictList shown);
                Assert.Empty(list);
                Assert.Equal("Çakışma bulunamadı.", ((Label)Field(shown, "label_durum")).Text);
            }
            finally
            {
                Close(f);
            }
        }

        [Fact]
        public void CoursePlacementKeepsToAvailabilityAndShifts()
        {
            // AY (BIL1's lecturer) is not available on day 0; ELK1 is a second-shift class.
            tablo_t t = TestData.Tablo();
            kosul_t k = t.Kosul(t.OgrElmlar[0].Xref_kosul);
            foreach (saat_t s in t.Saatler)
                k.Uygun(t.Gunler[0], s, false);

            FormTablo f = Open(t);
            try
            {
                Call(f, "ToolStripMenuItem_yerlestir_tumunu_Click");
            }
            finally
            {
                Close(f);
            }

            Assert.All(t.Tabletler, tb => Assert.True(tb.Atandi));
            foreach (tablet_t tb in t.Tabletler)
            {
                sinif_t s = t.Sinif(tb.SinifIndex);
                saat_t h = t.Saat(tb.SaatIndex);
                // A second-shift class must sit in a second-shift hour (Ikinci) and any other
                // class in a first-shift hour (Birinci).
                Assert.True(s.Ikinci_ogretim ? h.Ikinci : h.Birinci);
                // The slot must be one AY is available in unless the tablet belongs to another
                // lecturer.
                Assert.True(k.Uygun(t.Gun(tb.GunIndex), h) || tb.OgrelmIndex != t.OgrElmlar[0].Index);
            }
            // A class never gets two tablets in one slot.
            Assert.Equal(t.Tabletler.Count, t.Tabletler.Select(tb => (tb.SinifIndex, tb.GunIndex, tb.SaatIndex)).Distinct().Count());
        }

        [Fact]
        public void SupervisorPlacementGivesEachExamOfASlotAnotherBackup()
        {
            tablo_t t = TestData.Tablo(true);
            tablet_t bil = t.Tabletler[0], elk = t.Tabletler[1];
            // Puts elk into bil's slot, so two exams share one slot.
            elk.Ata(bil.GunIndex, bil.SaatIndex);

            FormTablo f = Open(t);
            try
            {
                Call(f, "ToolStripMenuItemAutoPlaceSupervisors_Click");
            }
            finally
            {
                Close(f);
            }

            // The exams that share a slot get different backup supervisors, lecturer 0 for bil and
            // lecturer 1 for elk.
            Assert.Equal(new[] { t.OgrElmlar[0].Index }, bil.YedekGozetmenlerIndex);
            Assert.Equal(new[] { t.OgrElmlar[1].Index }, elk.YedekGozetmenlerIndex);
        }
    }
}
