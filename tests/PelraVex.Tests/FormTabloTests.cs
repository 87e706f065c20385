/*
 * Tests FormTablo's grid, tablet list, room and supervisor menus, zoom, day and preview buttons by
 * calling its private handlers through TabloWindow. TabloWindow saves a TestData table to a
 * temporary file and opens it in a FormMain, so each test works on the reloaded copy in w.Tablo. A
 * press on a cell must come before a drag out of that cell, a right-click menu or the Delete key,
 * since those act on the cell the press made active. Drags are built as DragEventArgs in screen
 * coordinates and passed through the enter, over and drop or leave handlers in the order a real
 * drag raises them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SourceGrid;
using Xunit;

namespace PelraVex.Tests
{
    /// <summary>
    /// The table window as File > Open in FormMain opens it, driven through its own handlers.
    /// Grid rows: 0 class headers, then day 0 hours 0-2 (rows 1-3), day 1 (4-6), day 2 (7-9);
    /// columns: 0 days, 1 hours, 2 BIL1, 3 ELK1.
    /// </summary>
    public class FormTabloTests
    {
        [Fact]
        public void GridShowsDaysHoursClassesAndPlacedTablets_ListShowsTheChosenItemsTablets()
        {
            using (var w = new TabloWindow(TestData.Tablo()))
            {
                Grid g = w.Grid;
                tablo_t t = w.Tablo;
                // The 10 rows are 1 header row plus 3 days of 3 hours each.
                Assert.Equal(10, g.RowsCount);
                Assert.Equal(4, g.ColumnsCount);
                Assert.Same(t.Siniflar[1], g[0, 3].Tag);
                Assert.Same(t.Gunler[1], g[4, 0].Tag);
                Assert.Same(t.Saatler[2], g[6, 1].Tag);
                // A placed cell's Tag is the list of its tablets, while an empty cell has a null
                // Tag rather than an empty list.
                Assert.Equal(new[] { t.Tabletler[0] }, (List<tablet_t>)g[1, 2].Tag);
                Assert.NotNull(g[1, 2].Image);
                Assert.Null(g[2, 2].Tag);

                ListBox list = w.Get<ListBox>("listBox_liste");
                // The starting list holds Tabletler[1] and [2]. Tabletler[0] is on the grid, and
                // the unplaced Tabletler[3] is not shown in this starting selection.
                Assert.Equal(t.Tabletler.Skip(1).Take(2), list.Items.Cast<tablet_t>());
                w.Get<TabControl>("tabControlCategory").SelectedIndex = 1;
                w.Get<ComboBox>("comboBox_filtre").SelectedItem = t.OgrElmlar[1];
                // Tab 1 filtered by OgrElmlar[1] lists only Tabletler[3].
                Assert.Equal(new[] { t.Tabletler[3] }, list.Items.Cast<tablet_t>());
            }
        }

        [Fact]
        public void DragFromListOntoGrid_PlacesTheTablet()
        {
            using (var w = new TabloWindow(TestData.Tablo()))
            {
                tablet_t tb = w.Tablo.Tabletler[1];
                // Row 4 is day 1, hour 0 (1 + 1 × 3 + 0), and column 2 is BIL1.
                Assert.Equal(DragDropEffects.Move, w.Drop(tb, 4, 2));
                Assert.True(tb.Atandi);
                Assert.Equal(w.Tablo.Gunler[1].Index, tb.GunIndex);
                Assert.Equal(w.Tablo.Saatler[0].Index, tb.SaatIndex);
                Assert.Contains(tb, (List<tablet_t>)w.Grid[4, 2].Tag);
                Assert.True(w.Form.Degisti);
            }
        }

        [Fact]
        public void DragFromCellToCell_MovesTheTablet()
        {
            using (var w = new TabloWindow(TestData.Tablo()))
            {
                tablet_t tb = w.Tablo.Tabletler[0];
                // The press on the cell holding Tabletler[0] comes first, so the drop counts as a
                // move out of it and the old cell is emptied.
                w.MouseDown(1, 2, MouseButtons.Left);
                Assert.Equal(DragDropEffects.Move, w.Drop(tb, 2, 2));
                Assert.Equal(w.Tablo.Saatler[1].Index, tb.SaatIndex);
                Assert.Null(w.Grid[1, 2].Tag);
                Assert.Contains(tb, (List<tablet_t>)w.Grid[2, 2].Tag);
            }
        }

        [Fact]
        public void DragFromCellBackToList_UnplacesTheTablet_OntoATileOrBelowThem()
        {
            using (var w = new TabloWindow(TestData.Tablo()))
            {
                tablet_t tb = w.Tablo.Tabletler[0], tb1 = w.Tablo.Tabletler[1];
                ListBox list = w.Get<ListBox>("listBox_liste");
                w.MouseDown(1, 2, MouseButtons.Left);
                // The point (5, 5) lies on the first tile, and the tablet must come back to the
                // list exactly once.
                w.DropOnList(tb, new Point(5, 5));
                Assert.False(tb.Atandi);
                Assert.Null(w.Grid[1, 2].Tag);
                Assert.Equal(1, list.Items.Cast<tablet_t>().Count(x => x == tb));

                // tb1 is placed first so that it leaves the list and can be dropped back below the
                // tiles.
                w.Drop(tb1, 2, 2);
                Assert.DoesNotContain(tb1, list.Items.Cast<tablet_t>());
                w.MouseDown(2, 2, MouseButtons.Left);
                w.DropOnList(tb1, new Point(5, list.ClientSize.Height - 2));
                Assert.False(tb1.Atandi);
                Assert.Equal(1, list.Items.Cast<tablet_t>().Count(x => x == tb1));
            }
        }

        [Fact]
        public void DeleteUnplacesTheActiveCellsTablet_F5ShowsModelChanges()
        {
            using (var w = new TabloWindow(TestData.Tablo()))
            {
                tablo_t t = w.Tablo;
                w.MouseDown(1, 2, MouseButtons.Left);
                // Delete acts on the active cell, so the press above must come first.
                w.Call("gridTable_PreviewKeyDown", w.Grid, new PreviewKeyDownEventArgs(Keys.Delete));
                Assert.False(t.Tabletler[0].Atandi);
                Assert.Null(w.Grid[1, 2].Tag);

                // Ata places the tablet in the model only, and the grid shows it after F5. Day 0,
                // hour 2 is row 3, and ELK1 is column 3.
                t.Tabletler[3].Ata(t.Gunler[0].Index, t.Saatler[2].Index);
                w.Call("gridTable_PreviewKeyDown", w.Grid, new PreviewKeyDownEventArgs(Keys.F5));
                Assert.Contains(t.Tabletler[3], (List<tablet_t>)w.Grid[3, 3].Tag);
            }
        }

        [Fact]
        public void RightClickOnALesson_ChoosesItsRoom()
        {
            using (var w = new TabloWindow(TestData.Tablo()))
            {
                tablo_t t = w.Tablo;
                var menu = w.Get<ContextMenuStrip>("contextMenuStripDerslik");
                // The right press fills contextMenuStripDerslik, and the test finds each room's
                // item by its derslik_t Tag.
                w.MouseDown(1, 2, MouseButtons.Right);
                var d2 = menu.Items.Cast<ToolStripItem>().Single(i => i.Tag == t.Derslikler[1]);
                w.Call("contextMenuStripDerslik_ItemClicked", menu, new ToolStripItemClickedEventArgs(d2));
                menu.Close();
                Assert.Equal(t.Derslikler[1].Index, t.Tabletler[0].DerslikIndex);
            }
        }

        [Fact]
        public void RightClickOnAnExam_ChoosesRoomSupervisorAndBackupSupervisor()
        {
            tablo_t data = TestData.Tablo(true);
            foreach (string rumuz in new[] { "EG", "YG" })
            {
                // Seed is set from data.OgrElmGenerateIndex before each new ogrelm_t, after the
                // previous Add, so each creation starts from the table's current value.
                ogrelm_t.Seed = data.OgrElmGenerateIndex;
                // Sira is the lecturer's position in the list, and Xref_kosul -1 gives them no
                // condition.
                data.OgrElmlar.Add(new ogrelm_t { Sira = data.OgrElmlar.Count, Unvan = "Dr.", AdSoyad = rumuz + " Gözetmen", Rumuz = rumuz, Xref_bolum = data.Bolumler[0].Index, Xref_kosul = -1 });
            }
            using (var w = new TabloWindow(data))
            {
                tablo_t t = w.Tablo;
                tablet_t exam = t.Tabletler[0];
                ogrelm_t eg = t.OgrElmlar.Single(o => o.Rumuz == "EG"), yg = t.OgrElmlar.Single(o => o.Rumuz == "YG");
                var menu = w.Get<ContextMenuStrip>("contextMenuStripDerslik");
                w.MouseDown(1, 2, MouseButtons.Right);

                var room = (ToolStripMenuItem)menu.Items.Cast<ToolStripItem>().Single(i => i.Tag == t.Derslikler[1]);
                // DropDownOpening fills the room's submenu with lecturers, and EG's entry must be
                // enabled.
                w.Call("toolStripItemGozetmen_DropDownOpening", room, EventArgs.Empty);
                var egItem = room.DropDownItems.Cast<ToolStripItem>().Single(i => i.Tag == eg);
                Assert.True(egItem.Enabled);
                // One handler serves both the room's submenu and the backup one. The sender
                // decides whether the lecturer lands in the room booking or in
                // YedekGozetmenlerIndex.
                w.Call("toolStripItemGozetmen_DropDownItemClicked", room, new ToolStripItemClickedEventArgs(egItem));
                Assert.Contains(eg.Index, t.TabletDersligi(exam.GunIndex, exam.SaatIndex, t.Derslikler[1].Index).GozetmenlerIndex);

                // The backup submenu's entries are there without a DropDownOpening call.
                var backup = (ToolStripMenuItem)menu.Items.Cast<ToolStripItem>().Single(i => i.Text == "Yedek Gözetmenler");
                var ygItem = backup.DropDownItems.Cast<ToolStripItem>().Single(i => i.Tag == yg);
                w.Call("toolStripItemGozetmen_DropDownItemClicked", backup, new ToolStripItemClickedEventArgs(ygItem));
                menu.Close();
                Assert.Contains(yg.Index, exam.YedekGozetmenlerIndex);
            }
        }

        [Fact]
        public void ZoomButtonsResizeTheCells()
        {
            using (var w = new TabloWindow(TestData.Tablo()))
            {
                w.Call("toolStripButtonZoom_Click", null, EventArgs.Empty);
                // One zoom step, with integer division: 134 × 110 / 100 = 147 wide and 50 × 110 /
                // 100 = 55 high.
                Assert.Equal(134 * 110 / 100, w.Grid.Columns[2].Width);
                Assert.Equal(50 * 110 / 100, w.Grid.Rows[4].Height);
                w.Call("toolStripButtonUnZoom_Click", null, EventArgs.Empty);
                w.Call("toolStripButtonUnZoom_Click", null, EventArgs.Empty);
                // Two steps back from 110 land at 90, so each step moves 10 points of the default
                // size: 134 × 90 / 100 = 120.
                Assert.Equal(134 * 90 / 100, w.Grid.Columns[2].Width);
                w.Call("toolStripButtonZoomDefault_Click", null, EventArgs.Empty);
                // The default size brings back 134 for the class columns.
                Assert.Equal(134, w.Grid.Columns[3].Width);
            }
        }

        [Fact]
        public void DayButtonScrollsThatDayToTheTop()
        {
            using (var w = new TabloWindow(TestData.Tablo()))
            {
                // Zooming in first makes the day buttons' scrolling show in the visible rows.
                for (int i = 0; i < 10; i++) w.Call("toolStripButtonZoom_Click", null, EventArgs.Empty);
                w.DayButton(w.Tablo.Gunler[1]).PerformClick();
                // Row 0, the header, stays first, and row 4, day 1's first hour, comes next.
                Assert.Equal(new[] { 0, 4 }, w.Grid.GetVisibleRows(false).Take(2));
                w.DayButton(w.Tablo.Gunler[0]).PerformClick();
                Assert.Equal(new[] { 0, 1 }, w.Grid.GetVisibleRows(false).Take(2));
            }
        }

        [Fact]
        public void PreviewButton_ShowsThatLecturersTimetableWhileHeld()
        {
            using (var w = new TabloWindow(TestData.Tablo()))
            {
                w.Call("toolStripMenuItemShowClick_Click", null, EventArgs.Empty);
                // PreviewButton turns on the lecturer category if needed and returns the button
                // tagged with OgrElmlar[0].
                ToolStripButton ay = w.PreviewButton(w.Tablo.OgrElmlar[0], "toolStripButtonLecturer", "toolStripButtonLecturers_Click");
                w.Call("PreviewMouseDown", ay, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                FormPreview preview = w.Get<FormPreview>("previewForm");
                Assert.True(preview.Visible);
                Assert.Contains("Ayşe Yılmaz", ((WebBrowser)preview.Controls[0]).DocumentText);
                w.Call("PreviewMouseUp", ay, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                // Releasing the button hides the preview again.
                Assert.False(preview.Visible);
            }
        }

        [Fact]
        public void PreviewOnHover_ShowsTheClassesTimetableUntilTheMouseLeaves()
        {
            using (var w = new TabloWindow(TestData.Tablo()))
            {
                w.Call("toolStripMenuItemShowHover_Click", null, EventArgs.Empty);
                // In hover mode the mouse entering the button shows the preview, with no press.
                ToolStripButton bil1 = w.PreviewButton(w.Tablo.Siniflar[0], "toolStripButtonClasses", "toolStripButtonClasses_Click");
                w.Call("PreviewMouseEnter", bil1, EventArgs.Empty);
                FormPreview preview = w.Get<FormPreview>("previewForm");
                Assert.True(preview.Visible);
                Assert.Contains("Bilgisayar 1. Sınıf", ((WebBrowser)preview.Controls[0]).DocumentText);
                w.Call("PreviewMouseLeave", bil1, EventArgs.Empty);
                Assert.False(preview.Visible);
                w.Call("toolStripMenuItemShowClick_Click", null, EventArgs.Empty);
            }
        }

        [Fact]
        public void DropIsRefusedWhereTheLecturerIsNotAvailable()
        {
            tablo_t data = TestData.Tablo();
            // The overload with three arguments sets availability: OgrElmlar[0], whose
            // Tabletler[1] is dragged below, is made unavailable on day 1, hour 0.
            data.Kosul(data.OgrElmlar[0].Xref_kosul).Uygun(data.Gunler[1], data.Saatler[0], false);
            using (var w = new TabloWindow(data))
            {
                tablet_t tb = w.Tablo.Tabletler[1];
                // Row 4 is day 1, hour 0 and is refused. Row 5, hour 1 of the same day, is
                // accepted.
                Assert.Equal(DragDropEffects.None, w.Drop(tb, 4, 2));
                Assert.False(tb.Atandi);
                Assert.Equal(DragDropEffects.Move, w.Drop(tb, 5, 2));
            }
        }

        [Fact]
        public void DropIsRefusedOutsideTheClassesShiftAndColumn()
        {
            using (var w = new TabloWindow(TestData.Tablo()))
            {
                tablet_t second = w.Tablo.Tabletler[3];
                // Tabletler[3] belongs to ELK1. Row 1 is its column but day 0, hour 0, and row 3,
                // column 2 is BIL1's column. Only row 3, column 3 passes both checks.
                Assert.Equal(DragDropEffects.None, w.Drop(second, 1, 3));
                Assert.Equal(DragDropEffects.None, w.Drop(second, 3, 2));
                Assert.False(second.Atandi);
                Assert.Equal(DragDropEffects.Move, w.Drop(second, 3, 3));
                Assert.True(second.Atandi);
            }
        }
    }

    /// <summary>FormMain with one table opened from a file, as File > Open does; closed without the save question.</summary>
    sealed class TabloWindow : IDisposable
    {
        public readonly FormMain Main;
        public readonly FormTablo Form;
        private readonly string file;

        /// <summary>
        /// Saves the table to a temp file with a unique name and opens it through
        /// FormMain.OpenTableFile, so the window holds a copy read back from disk. Tests must read
        /// and change w.Tablo, not the tablo_t passed in.
        /// </summary>
        public TabloWindow(tablo_t t)
        {
            file = Path.Combine(Path.GetTempPath(), "pelravex-tablo-" + Guid.NewGuid().ToString("N") + ".ott");
            utils.SaveTablo(t, file);
            Main = new FormMain("");
            Main.Show();
            Main.OpenTableFile(null, file);
            // DoEvents lets the messages queued by the opening run before the MDI child is looked
            // up.
            Application.DoEvents();
            // Single fails if the opening produced no FormTablo or more than one.
            Form = (FormTablo)Main.MdiChildren.Single(f => f is FormTablo);
        }

        public Grid Grid { get { return Get<Grid>("gridTable"); } }
        public tablo_t Tablo { get { return Form.Tablo; } }

        public T Get<T>(string field)
        {
            // The field must be declared on FormTablo itself, and an unknown name fails with a
            // NullReferenceException.
            return (T)typeof(FormTablo).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public object Call(string method, params object[] args)
        {
            // Public handlers are found too. An exception inside the method arrives wrapped in
            // TargetInvocationException.
            return typeof(FormTablo).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(Form, args);
        }

        /// <summary>A press on a cell as the grid receives it (the grid makes the cell active, then raises MouseDown).</summary>
        public void MouseDown(int row, int col, MouseButtons button)
        {
            // Center gives grid client coordinates, as OnMouseDown expects, and the virtual call
            // reaches the grid's own override.
            Point p = Center(row, col);
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Grid, new object[] { new MouseEventArgs(button, 1, p.X, p.Y, 0) });
        }

        /// <summary>Drags a tablet over a cell (DragEnter, DragOver) and drops it there when the grid allows it; returns the effect.</summary>
        public DragDropEffects Drop(tablet_t tb, int row, int col)
        {
            Point screen = Grid.PointToScreen(Center(row, col));
            // The DataObject stores the tablet under its type's name, and Effect starts as None
            // for the enter and over handlers to set.
            var e = new DragEventArgs(new DataObject(tb), 0, screen.X, screen.Y, DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.None);
            Call("gridTable_DragEnter", Grid, e);
            Call("gridTable_DragOver", Grid, e);
            // A refused drag ends with DragLeave instead of DragDrop, so a refused tablet stays
            // where it was.
            if (e.Effect == DragDropEffects.None)
                Call("gridTable_DragLeave", Grid, EventArgs.Empty);
            else
                Call("gridTable_DragDrop", Grid, e);
            // The returned effect is the one DragOver left, which tests compare with Move or None.
            return e.Effect;
        }

        /// <summary>Drops a tablet on the list beside the grid at a point of the list.</summary>
        public void DropOnList(tablet_t tb, Point at)
        {
            ListBox list = Get<ListBox>("listBox_liste");
            Point screen = list.PointToScreen(at);
            var e = new DragEventArgs(new DataObject(tb), 0, screen.X, screen.Y, DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.None);
            // Only DragDrop is raised here, with no enter or over check first.
            Call("listBox_liste_DragDrop", list, e);
        }

        public Point Center(int row, int col)
        {
            Rectangle r = Grid.PositionToRectangle(new Position(row, col));
            // The point is the cell's midpoint, found with integer division, so it lies inside the
            // cell.
            return new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
        }

        /// <summary>The day button, merged into FormMain's tool bar.</summary>
        public ToolStripItem DayButton(gun_t day)
        {
            // Both bars are searched because the form's buttons may be merged into FormMain's tool
            // strip.
            var bars = new[] { (ToolStrip)typeof(FormMain).GetField("toolStrip", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Main), Form.ToolBar };
            return bars.SelectMany(b => b.Items.Cast<ToolStripItem>()).First(i => i.Name == "toolStripButtonTableDays" + day.Index);
        }

        /// <summary>The preview strip's button of an item; its category button (lecturers, classes) is turned on first.</summary>
        public ToolStripButton PreviewButton(object item, string categoryButton, string categoryHandler)
        {
            // The category handler is called only when its button is unchecked, so a category that
            // is already active is left as it is.
            if (!Get<ToolStripButton>(categoryButton).Checked) Call(categoryHandler, null, EventArgs.Empty);
            // First fails if no button on toolStripPreview is tagged with the item.
            return Get<ToolStrip>("toolStripPreview").Items.OfType<ToolStripButton>().First(b => b.Tag == item);
        }

        public void Dispose()
        {
            // Degisti is cleared before Main.Close, so closing raises no save question that
            // nothing would answer.
            Form.SetDegisti(false);
            Main.Close();
            Main.Dispose();
            // The temp file is deleted only after the windows are closed and disposed.
            File.Delete(file);
        }
    }
}
