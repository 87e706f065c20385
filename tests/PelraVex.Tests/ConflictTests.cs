using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PelraVex.Tests
{
    public class ConflictTests
    {
        static object Field(object o, string name) =>
            o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        static void Call(object o, string name) =>
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, null });

        static derslik_t Room(tablo_t t, int index, string name, int capacity)
        {
            var d = new derslik_t { Index = index, Sira = t.Derslikler.Count, Adi = name, Rumuz = name, Kapasite_sinav = capacity };
            t.Derslikler.Add(d);
            return d;
        }

        static tablet_t Exam(tablo_t t, int mevcut)
        {
            var tb = new tablet_t { Sinav = true, Mevcut = mevcut };
            tb.Ata(t.Gunler[0].Index, t.Saatler[0].Index);
            t.Tabletler.Add(tb);
            return tb;
        }

        [Fact]
        public void AutoPlaceRoomsUsesOnlyTickedRoomsWithinCapacity()
        {
            // Room indexes differ from list positions, so a position stored as a room shows up.
            var t = new tablo_t { SinavTakvimi = true };
            gun_t.Seed = 0;
            t.Gunler.Add(new gun_t(new System.DateTime(2024, 1, 8)));
            t.Saatler.Add(new saat_t());
            Room(t, 10, "A", 30);
            Room(t, 20, "B", 20);
            Room(t, 30, "C", 50);
            Room(t, 40, "D", 25);
            var big = Exam(t, 45);
            var small = Exam(t, 25);

            using (var f = new FormAutoPlaceRooms { Rooms = t.Derslikler })
            {
                f.Show();
                Call(f, "button_tumu_Click");
                var items = ((ListView)Field(f, "listView")).Items.Cast<ListViewItem>();
                items.Single(v => v.Text == "C").Checked = false;
                Call(f, "button_basla_Click");
                Assert.Equal(DialogResult.OK, f.DialogResult);
            }
            Assert.Equal(new[] { true, true, false, true }, t.Derslikler.Select(d => d.Selected));

            new AutoPlaceRooms(t).AutoPlaceStart();

            // 45 students fit exactly into B + D; 25 then go into A, the one ticked room left.
            Assert.Equal(new[] { 20, 40 }, big.DersliklerIndex.OrderBy(i => i));
            Assert.Equal(new[] { 10 }, small.DersliklerIndex);
            Assert.Equal(new[] { 10, 20, 40 }, t.TabletDerslikleri.Select(td => td.DerslikIndex).OrderBy(i => i));
        }

        [Fact]
        public void AutoPlaceRoomsLeavesALessonTimetableAlone()
        {
            var t = new tablo_t();
            t.Gunler.Add(new gun_t(0));
            t.Saatler.Add(new saat_t());
            Room(t, 10, "A", 30).Selected = true;
            var tb = Exam(t, 20);

            new AutoPlaceRooms(t).AutoPlaceStart();

            Assert.Empty(tb.DersliklerIndex);
            Assert.Empty(t.TabletDerslikleri);
        }

        [Fact]
        public void ConflictListSaysWhenThereIsNoneAndReturnsTheChosenOne()
        {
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
                Assert.Equal(new[] { "Derslik", "Öğretim Elemanı" }, lv.Items.Cast<ListViewItem>().Select(v => v.Text));
                Assert.Equal(g.Adi, lv.Items[1].SubItems[2].Text);
                lv.Items[1].Selected = true;
                Call(f, "button_git_Click");
                Assert.Equal(DialogResult.OK, f.DialogResult);
                Assert.Same(c2, f.SelectedConflict);
            }
        }
    }
}
