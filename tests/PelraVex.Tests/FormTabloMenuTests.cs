/*
 * Tests FormTablo's menu commands on a window opened through TabloWindow, either by clicking menu
 * items or by invoking their private handlers with reflection. When a command opens a modal
 * dialog, Dialogs.Run hands it a step that works the dialog's controls and then closes it.
 * Assertions inside a step run while the dialog is still open, and a failed one is caught by Run,
 * which cancels the dialog and rethrows it wrapped. Assertions after Run check the window's
 * tablo_t and its Degisti flag once the dialog has closed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace PelraVex.Tests
{
    /// <summary>
    /// The table window's menu jobs: shared courses, clearing placements, and the hidden
    /// maintenance, XML and re-create items (called through their handlers).
    /// </summary>
    public class FormTabloMenuTests
    {
        /// <summary>
        /// Unlike Dialogs.Call, this passes the sender and event arguments given, as the drag and
        /// menu handlers need their own.
        /// </summary>
        static void Call(object o, string name, object sender, EventArgs e) =>
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new[] { sender, e });

        /// <summary>Drops a tablet from the course list onto the shared-course list at a point of it.</summary>
        static void Drop(ListView list, tablet_t tb, Point client)
        {
            // DragEventArgs carries screen coordinates, so the point inside the list is converted
            // first.
            Point p = list.PointToScreen(client);
            // The tablet is stored under the format name "Tablet", and Effect starts as None for
            // DragEnter to set.
            var e = new DragEventArgs(new DataObject("Tablet", tb), 0, p.X, p.Y, DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.None);
            Call(list.FindForm(), "listView_ortak_DragEnter", list, e);
            // DragDrop is called whatever DragEnter decided, so no refused drop is simulated here.
            Call(list.FindForm(), "listView_ortak_DragDrop", list, e);
        }

        [Fact]
        public void SharedCourses_LessonsDroppedIntoOneGroupShareAnIndex_RemovedOneLeavesIt()
        {
            tablo_t data = TestData.Tablo();
            data.Tabletler[3].OgrelmIndex = data.OgrElmlar[0].Index;   // AY teaches ELK1 too
            // The window works on a copy loaded from the saved file. So the change above has to be
            // made before TabloWindow is built, and t below is that copy.
            using (var w = new TabloWindow(data))
            {
                tablo_t t = w.Tablo;
                Dialogs.Run(() => w.Get<ToolStripMenuItem>("ortakDerslerToolStripMenuItem").PerformClick(), f =>
                {
                    Dialogs.Get<ComboBox>(f, "comboBox_ogrelm").SelectedItem = t.OgrElmlar[0];
                    var dersler = Dialogs.Get<ListView>(f, "listView_dersler");
                    var ortak = Dialogs.Get<ListView>(f, "listView_ortak");
                    // The test takes the first entry of listView_dersler as BIL's lesson and the
                    // second as ELK's.
                    tablet_t bil = (tablet_t)dersler.Items[0].Tag, elk = (tablet_t)dersler.Items[1].Tag;
                    // BIL101 onto empty space makes a new group; ELK101 onto it joins that group.
                    Drop(ortak, bil, new Point(5, ortak.ClientSize.Height - 5));
                    // The drop point is the centre of the first entry's bounds, so ELK's lesson
                    // lands on that entry's group.
                    Rectangle r = ortak.Items[0].Bounds;
                    Drop(ortak, elk, new Point(r.X + r.Width / 2, r.Y + r.Height / 2));
                    // All four tablets end with OrtakIndex 0: the three of BIL1 as well as ELK1's.
                    Assert.Equal(new[] { 0, 0, 0, 0 }, t.Tabletler.Select(x => x.OrtakIndex));
                    Assert.Equal(2, ortak.Items.Count);

                    // The entry chosen is the one whose tablet has ELK's SinifIndex, and it is
                    // then removed.
                    ortak.Items.Cast<ListViewItem>().Single(i => i.Tag is tablet_t x && x.SinifIndex == elk.SinifIndex).Selected = true;
                    Dialogs.Click(f, "button_ortaksil");
                    Assert.Single(ortak.Items.Cast<ListViewItem>());
                    Dialogs.Click(f, "button_kapat");
                });
                // Only ELK1's tablet goes back to -1. BIL1's tablets stay in group 0 even though
                // it now has one member.
                Assert.Equal(new[] { 0, 0, 0, -1 }, t.Tabletler.Select(x => x.OrtakIndex));
                Assert.True(w.Form.Degisti);
            }
        }

        [Fact]
        public void ClearSupervisorsThenRoomsThenAllPlacements()
        {
            // The data is built with true, and tablet 0 starts placed with two room bookings, as
            // the checks below expect.
            tablo_t data = TestData.Tablo(true);
            data.Tabletler[0].YedekGozetmenlerIndex.Add(data.OgrElmlar[0].Index);
            using (var w = new TabloWindow(data))
            {
                tablo_t t = w.Tablo;
                tablet_t exam = t.Tabletler[0];
                // Order matters: each item's checks rely on the items before it having run.
                // Degisti is reset first, so each item must set it on its own.
                foreach (string item in new[] { "ToolStripMenuItem_gozetmenleri_kaldir", "ToolStripMenuItem_derslikleri_kaldir", "ToolStripMenuItem_iptal" })
                {
                    w.Form.SetDegisti(false);
                    w.Get<ToolStripMenuItem>(item).PerformClick();
                    Assert.True(w.Form.Degisti);
                    if (item.EndsWith("gozetmenleri_kaldir"))
                    {
                        Assert.Empty(exam.YedekGozetmenlerIndex);
                        Assert.All(t.TabletDerslikleri, td => Assert.Empty(td.GozetmenlerIndex));
                        // The supervisors are gone, but both rooms stay until the next item.
                        Assert.Equal(2, exam.DersliklerIndex.Count);
                    }
                    else if (item.EndsWith("derslikleri_kaldir"))
                    {
                        Assert.Empty(exam.DersliklerIndex);
                        Assert.Empty(t.TabletDerslikleri);
                        Assert.Equal(40, exam.Kalan);
                        // Removing the rooms does not unplace the tablet.
                        Assert.True(exam.Atandi);
                    }
                }
                // Only ToolStripMenuItem_iptal unplaces it and empties its grid cell.
                Assert.False(exam.Atandi);
                Assert.Null(w.Grid[1, 2].Tag);
            }
        }

        [Fact]
        public void Maintenance_ListsASlotWithAMissingSupervisorAsBroken_AndRepairsIt()
        {
            tablo_t data = TestData.Tablo(true);
            tderslik_t d1 = data.TabletDerslikleri.Single(td => td.DerslikIndex == data.Derslikler[0].Index);
            // No lecturer has index 99, so the booking now holds a supervisor that points nowhere.
            d1.GozetmenlerIndex.Add(99);
            using (var w = new TabloWindow(data))
            {
                tablo_t t = w.Tablo;
                // The handler is invoked with a null sender, as no menu click reaches it.
                Dialogs.Run(() => w.Call("tabloBakimToolStripMenuItem_Click", null, EventArgs.Empty), f =>
                {
                    var list = Dialogs.Get<ListView>(f, "listView");
                    Dialogs.Get<ComboBox>(f, "comboBox_kategori").SelectedItem = "TABLET_DERSLIKLERI";
                    ListViewItem broken = list.Groups["sorunlu"].Items.Cast<ListViewItem>().Single();
                    // The unknown index appears in subitem 5 as NULL(99).
                    Assert.Contains("NULL(99)", broken.SubItems[5].Text);
                    broken.Selected = true;
                    var menu = Dialogs.Get<ContextMenuStrip>(f, "contextMenuStrip1");
                    // The menu is never shown, so its Opening handler is called by hand before an
                    // item is clicked.
                    Call(f, "contextMenuStrip1_Opening", menu, new CancelEventArgs());
                    menu.Items.Cast<ToolStripItem>().Single(i => i.Text == "Gözetmenleri Düzelt").PerformClick();
                    Assert.Empty(list.Groups["sorunlu"].Items);
                    Dialogs.Click(f, "button_kapat");
                });
                // Afterwards only MK's index is left in that booking, and 99 is gone.
                Assert.Equal(new[] { t.OgrElmlar.Single(o => o.Rumuz == "MK").Index },
                    t.TabletDersligi(t.Gunler[0].Index, t.Saatler[0].Index, t.Derslikler[0].Index).GozetmenlerIndex);
                Assert.True(w.Form.Degisti);
            }
        }

        [Fact]
        public void ShowXml_WritesTheTableToTheTempFolderReplacingAnEarlierCopy()
        {
            using (var w = new TabloWindow(TestData.Tablo()))
            {
                // The file goes to the temp folder under the form's Filename with ".xml". Non-XML
                // text is written there first, so a successful Load below shows the file was
                // replaced.
                string file = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(w.Form.Filename) + ".xml");
                File.WriteAllText(file, "eski");
                try
                {
                    // Under Mono the file's opening with its program fails (Win32Exception "Access
                    // denied"); the file is written before that.
                    try { w.Call("ToolStripMenuItem_xml_Click", null, EventArgs.Empty); }
                    catch (TargetInvocationException e) when (e.InnerException is Win32Exception) { }
                    var doc = new XmlDocument();
                    doc.Load(file);
                    tablo_t read = tablo_t.ReadXml(doc.SelectSingleNode("/tablo"));
                    Assert.Equal("Test Ders Programı", read.Tabloadi);
                    // The placement flags read back must match the window's tablets one by one, in
                    // order.
                    Assert.Equal(w.Tablo.Tabletler.Select(x => x.Atandi), read.Tabletler.Select(x => x.Atandi));
                }
                finally { File.Delete(file); }
            }
        }

        [Fact]
        public void RecreateTablets_MakesFreshUnplacedTabletsFromTheCourses()
        {
            using (var w = new TabloWindow(TestData.Tablo()))
            {
                tablo_t t = w.Tablo;
                // This is a snapshot of the tablets taken before the command, to show afterwards
                // that none of them survived.
                List<tablet_t> old = t.Tabletler.ToList();
                // Dersler[0] is raised to three Teo hours first, so the new tablets follow the
                // course's current hours.
                t.Dersler[0].Teo = 3;
                w.Call("toolStripMenuItemReCreateTablets_Click", null, EventArgs.Empty);
                // Sorting the strings makes the check ignore order. Three BIL1 Teo tablets, one
                // BIL1 Uyg and one ELK1 Teo make five.
                Assert.Equal(new[] { "BIL1 Teo", "BIL1 Teo", "BIL1 Teo", "BIL1 Uyg", "ELK1 Teo" },
                    t.Tabletler.Select(x => t.Sinif(x.SinifIndex).Rumuz + " " + x.TeoUyg).OrderBy(s => s));
                Assert.DoesNotContain(t.Tabletler, old.Contains);
                Assert.DoesNotContain(t.Tabletler, x => x.Atandi);
                // A course's room is taken over; ELK101 and ELK1 have none.
                int d1 = t.Derslikler[0].Index;
                // This check is unsorted: the four BIL1 tablets come first with D1's index, then
                // ELK1's tablet with -1.
                Assert.Equal(new[] { d1, d1, d1, d1, -1 }, t.Tabletler.Select(x => x.DerslikIndex));
                Assert.Null(w.Grid[1, 2].Tag);
                Assert.True(w.Form.Degisti);
            }
        }
    }
}
