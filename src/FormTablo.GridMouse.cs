/*
 * Handles mouse input and drag-and-drop on the timetable grid. A mouse press finds the clicked
 * cell, and for a cell holding several tablets it also finds which tablet slice was hit. Both
 * values go into form fields (PositionFromMouseDown, IndexFromMouseDown) that the later handlers
 * read. A left press arms a drag box, which gridTable_MouseMove turns into a drag of the chosen
 * tablet, and gridTable_DragOver checks each hovered cell against class, teaching period,
 * condition and clash rules. A right press rebuilds contextMenuStripDerslik with rooms and, when
 * Tablo.SinavTakvimi is set, reserve supervisors. The click handlers edit the tablet's room and
 * supervisor lists in place, and the Closing handlers keep menus open so several entries can be
 * toggled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SourceGrid;
using SourceGrid.Cells.Views;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Renderers;

namespace PelraVex
{
    public partial class FormTablo : Form
    {
        /// <summary>
        /// Resets the shared click state first, so a press outside any cell leaves an empty drag
        /// box and tablet index 0 rather than values from the previous press.
        /// </summary>
        private void gridTable_MouseDown(object sender, MouseEventArgs e)
        {
            dragBoxFromMouseDown = Rectangle.Empty;
            IndexFromMouseDown = 0;

            // The position is kept in a field because the drag, submenu and click handlers all
            // look up the tablet again from this cell instead of receiving it.
            PositionFromMouseDown = gridTable.PositionAtPoint(new Point(e.X, e.Y));
            // A negative row or column means the press missed every cell, so no menu, drag or
            // filter change follows.
            if (PositionFromMouseDown.Row < 0 || PositionFromMouseDown.Column < 0) return;
            // Columns from 2 onward are class columns whose row-0 header carries the class tag; on
            // the first category tab, pressing such a column selects that class in the filter
            // combo.
            if (PositionFromMouseDown.Row >= 0 && PositionFromMouseDown.Column >= 2 && tabControlCategory.SelectedIndex == 0)
                comboBox_filtre.SelectedItem = gridTable[0, PositionFromMouseDown.Column].Tag;

            //If mouse left or right button is pressed.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left || (e.Button & MouseButtons.Right) == MouseButtons.Right)
            {
                //multi row yönetimli tablet içinden hangi tablet olabileceğini bulup IndexFromMouseDown değerini belirliyoruz
                if (gridTable[PositionFromMouseDown].Tag is List<tablet_t>)
                {
                    // A cell's Tag holds a list because one period can hold several tablets drawn
                    // side by side in equal slices.
                    List<tablet_t> tablets = (gridTable[PositionFromMouseDown].Tag as List<tablet_t>);
                    // With a single tablet the index stays 0, so only shared cells need the hit
                    // test.
                    if (tablets.Count > 1)
                    {
                        Rectangle rect = gridTable.PositionToRectangle(PositionFromMouseDown);
                        int left = rect.Left;
                        // Integer division splits the cell into equal slices. For example, a
                        // 121-pixel cell with 3 tablets gives 40-pixel slices at offsets 0, 40 and
                        // 80, and a click at offset 85 selects index 2. A click in the 1 leftover
                        // pixel at the right edge matches no slice and keeps index 0.
                        int width = rect.Width / tablets.Count;
                        for (int i = 0; i < tablets.Count; i++)
                        {
                            Rectangle plusRect = new Rectangle(left, rect.Top, width, rect.Height);
                            if (plusRect.Contains(e.Location))
                            {
                                IndexFromMouseDown = i;
                                break;
                            }
                            // Moves the test rectangle one slice to the right for the next tablet.
                            left += width;
                        }

                        // seçilen ders arkaplan doldur
                        gridTable[PositionFromMouseDown].Image = Tablo.TabletImage(tablets[IndexFromMouseDown], false);
                        // Repaints the cell so the redrawn image for the chosen tablet shows at
                        // once.
                        gridTable.InvalidateCell(PositionFromMouseDown);
                    }
                }
            }

            // A drag only starts later, in gridTable_MouseMove, once the pointer leaves this box;
            // a press that does not move therefore stays a click.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left) //Left mouse -> Drag
            {
                //Remember the point where the mouse down occurred. The DragSize indicates the size that the mouse can move before a drag event should be started.                
                Size dragSize = SystemInformation.DragSize;

                //Create a rectangle using the DragSize, with the mouse position being at the center of the rectangle.
                dragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)), dragSize);
            }
            else // right mous => pop-up menu
            if ((e.Button & MouseButtons.Right) == MouseButtons.Right)
            {
                //Proper position
                Rectangle rect = gridTable.PositionToRectangle(PositionFromMouseDown);

                // The tablet is looked up the same way as in the hit test above, with a bounds
                // check so a stale index cannot read past the list.
                tablet_t tablet = null;
                if (gridTable[PositionFromMouseDown].Tag is List<tablet_t>) // multi ders etiketi olabilir
                {
                    List<tablet_t> tablets = (gridTable[PositionFromMouseDown].Tag as List<tablet_t>);
                    if (tablets != null && IndexFromMouseDown < tablets.Count)  tablet = tablets[IndexFromMouseDown];
                }

                // A cell without a tablet list gets no popup menu.
                if (tablet == null) return; // actually should not happen

                // seçilen ders arkaplan doldur
                gridTable[PositionFromMouseDown].Image = Tablo.TabletImage(tablet, false);

                // The menu's Tag carries the tablet to every click handler of this menu, because
                // the menu items themselves only hold rooms or staff.
                contextMenuStripDerslik.Tag = tablet;

                // menuluğu bozmadan silelim..
                contextMenuStripDerslik.Items.Clear();


                // This item must stay first in the menu, because
                // contextMenuStripDerslik_ItemClicked rewrites Items[0] as the remaining-count
                // label after each room change.
                if (Tablo.SinavTakvimi)
                {
                    // kalan göz
                    ToolStripMenuItem tsi = new ToolStripMenuItem();
                    tsi.Text = string.Format("Kalan Mevcut : {0}", tablet.Kalan);
                    // Lime marks a tablet whose remaining count is exactly zero; any other value,
                    // including a negative one, shows pink.
                    tsi.BackColor = (tablet.Kalan == 0) ? Color.Lime : Color.Pink;
                    tsi.Enabled = false;
                    contextMenuStripDerslik.Items.Add(tsi);

                    // gözetmenlik kalan
                    contextMenuStripDerslik.Items.Add(new ToolStripSeparator());


                    // This submenu has a null Tag, and toolStripItemGozetmen_DropDownItemClicked
                    // uses that null to tell reserve-supervisor clicks apart from room supervisor
                    // clicks.
                    tsi = new ToolStripMenuItem("Yedek Gözetmenler");

                    tsi.DropDownItems.Clear();
                    tsi.DropDown.Tag = null;

                    ToolStripMenuItem tsiHeader = new ToolStripMenuItem("Yedek Gözetmenler");
                    tsiHeader.Enabled = false;
                    tsiHeader.BackColor = Color.Lime;
                    tsi.DropDown.Items.Add(tsiHeader);
                    tsi.DropDown.Items.Add(new ToolStripSeparator());

                    // Builds one entry per staff member in Tablo.OgrElmlarSirali order, each
                    // prefixed with that person's total supervision count.
                    foreach (ogrelm_t ogrelm in Tablo.OgrElmlarSirali)
                    {
                        int topGCount = Tablo.GozetmenlikToplamSayi(ogrelm.Index);

                        ToolStripMenuItem item = new ToolStripMenuItem();
                        item.Tag = ogrelm;
                        item.CheckOnClick = true;
                        item.Text = string.Format("{0} {1} {2}", topGCount, ogrelm.Rumuz, ogrelm.UnvanAdSoyad);
                        // Ticked when the person is already a reserve supervisor at this tablet's
                        // day and hour.
                        item.Checked = Tablo.YedekGozetmenlikVarMi(tablet.GunIndex, tablet.SaatIndex, ogrelm.Index);

                        // Kosul kontrol uygun mu ?                         
                        kosul_t kosul = Tablo.Kosul(ogrelm.Xref_kosul);
                        bool kosul_uygun = true;
                        // A staff member with no condition record counts as available at every day
                        // and hour.
                        if (kosul != null) kosul_uygun = kosul.Uygun(Tablo.Gun(tablet.GunIndex), Tablo.Saat(tablet.SaatIndex));

                        bool kontrol_var = Tablo.KontrolSinaviVarMi(tablet.GunIndex, tablet.SaatIndex, ogrelm.Index);
                        // This call matches the one used for Checked above, so the "(Yedek
                        // gözetmen)" suffix marks the ticked entries.
                        bool yedek_var = Tablo.YedekGozetmenlikVarMi(tablet.GunIndex, tablet.SaatIndex, ogrelm.Index);
                        bool gozetmenlik_var = Tablo.GozetmenlikVarMi(tablet.GunIndex, tablet.SaatIndex, ogrelm.Index);
                        // A ticked entry always stays enabled so it can be unticked. An unticked
                        // entry is enabled only if the condition fits and the person has no exam,
                        // no reserve duty and no supervision at that day and hour.
                        item.Enabled = item.Checked || (kosul_uygun && !kontrol_var && !yedek_var && !gozetmenlik_var);

                        // The suffixes tell the user why an entry is greyed out; several can apply
                        // at once.
                        if (kontrol_var)
                            item.Text += " (Sınavı var)";
                        if (!kosul_uygun)
                            item.Text += " (Koşul uygun değil)";
                        if (gozetmenlik_var)
                            item.Text += " (Gözetmenliği var)";
                        if (yedek_var)
                            item.Text += " (Yedek gözetmen)";

                        tsi.DropDownItems.Add(item);
                    }
                    // Removing the handler before adding it keeps each handler attached exactly
                    // once, so a click is not handled twice.
                    tsi.DropDown.Closing -= DropDown_Closing;
                    tsi.DropDown.Closing += DropDown_Closing;

                    tsi.DropDownItemClicked -= toolStripItemGozetmen_DropDownItemClicked;
                    tsi.DropDownItemClicked += toolStripItemGozetmen_DropDownItemClicked;

                    contextMenuStripDerslik.Items.Add(tsi);
                }

                // Adds one checkable entry per room. Each entry's Tag is the room, which the click
                // and submenu handlers read back.
                foreach (derslik_t derslik in Tablo.Derslikler)
                {
                    ToolStripMenuItem tsi = new ToolStripMenuItem();
                    tsi.Tag = derslik;
                    tsi.CheckOnClick = true;

                    // In the lesson timetable a tablet has a single room (DerslikIndex). The entry
                    // shows the room's current load against its lesson capacity.
                    if (Tablo.DersTakvimi)
                    {
                        int toplam_ders_yapilan = Tablo.TabletDerslikToplamMevcut(tablet.GunIndex, tablet.SaatIndex, derslik.Index);

                        tsi.Text = string.Format("{0} ({1}/{2})", derslik.Rumuz, toplam_ders_yapilan, derslik.Kapasite_ders);

                        tsi.Checked = tablet.DerslikIndex == derslik.Index;
                        // The tablet's own room stays enabled. Any other room is enabled only when
                        // Tablo.KontrolDerslik reports no conflict for this day, hour and
                        // shared-lesson group.
                        tsi.Enabled = tsi.Checked
                                        || !Tablo.KontrolDerslik(tablet.GunIndex, tablet.SaatIndex, derslik.Index, tablet.OrtakIndex);
                    }
                    else
                    {
                        // In the exam plan a tablet can use several rooms, so every room listed in
                        // DersliklerIndex is ticked.
                        tsi.Checked = tablet.DersliklerIndex.Any(tdd => tdd == derslik.Index);
                        int toplam_sinav_yapilan = Tablo.TabletDerslikToplamMevcut(tablet.GunIndex, tablet.SaatIndex, derslik.Index);

                        tsi.Text = string.Format("{0} ({1}/{2})", derslik.Rumuz, toplam_sinav_yapilan, derslik.Kapasite_sinav);
                        // Pink flags a room already filled beyond its exam capacity. The entry
                        // stays enabled so the user can still remove or add it.
                        if (toplam_sinav_yapilan > derslik.Kapasite_sinav) tsi.BackColor = Color.Pink;
                        tsi.Enabled = true;

                        // Only ticked rooms get a supervisor submenu. The single separator gives
                        // the entry a submenu, so opening it raises DropDownOpening, which
                        // replaces the separator with the real list.
                        if (tsi.Checked)
                        {
                            tsi.DropDownItems.Clear();
                            tsi.DropDown.Tag = derslik;
                            tsi.DropDownOpening -= toolStripItemGozetmen_DropDownOpening;
                            tsi.DropDownOpening += toolStripItemGozetmen_DropDownOpening;

                            tsi.DropDownItems.Add(new ToolStripSeparator());
                        }
                    }

                    contextMenuStripDerslik.Items.Add(tsi);
                }

                // The press point is in grid client coordinates, while Show needs screen
                // coordinates.
                Point menuPoint = gridTable.PointToScreen(new Point(e.X, e.Y));
                contextMenuStripDerslik.Show(menuPoint);
            }
        }

        // Bir dersliğe teferruatlı bir şekilde gözetmen atama yapalım..
        private void toolStripItemGozetmen_DropDownOpening(object sender, EventArgs e)
        {
            // The sender is the room entry whose submenu is opening; its Tag holds the room.
            ToolStripMenuItem toolStripDersGozetmenler = sender as ToolStripMenuItem;
            if (toolStripDersGozetmenler == null) return;

            // problem bulundu..
            toolStripDersGozetmenler.DropDownItems.Clear();

            derslik_t derslik = toolStripDersGozetmenler.Tag as derslik_t;
            if (derslik == null) return;

            // The tablet is found again from the cell and index stored by gridTable_MouseDown, so
            // this relies on that press still describing the open menu.
            tablet_t tablet = null;
            if (gridTable[PositionFromMouseDown].Tag is List<tablet_t>) // multi ders etiketi olabilir
            {
                List<tablet_t> tablets = (gridTable[PositionFromMouseDown].Tag as List<tablet_t>);
                if (tablets != null && IndexFromMouseDown < tablets.Count) tablet = tablets[IndexFromMouseDown];
            }

            if (tablet == null) return; // actually should not happen


            // Başlık ekleyelim..
            ToolStripMenuItem tsiHeader = new ToolStripMenuItem();
            // The header is added first and then disabled.
            // toolStripItemGozetmen_DropDownItemClicked later rewrites DropDownItems[0], so it
            // must stay at index 0.
            tsiHeader.Enabled = false;
            toolStripDersGozetmenler.DropDown.Items.Add(tsiHeader);
            toolStripDersGozetmenler.DropDown.Items.Add(new ToolStripSeparator());

            // Counts ticked supervisors so the students-per-supervisor ratio can be shown in the
            // header.
            int checkeditemcount = 0;

            foreach (ogrelm_t ogrelm in Tablo.OgrElmlarSirali)
            {
                int topGCount = Tablo.GozetmenlikToplamSayi(ogrelm.Index);

                ToolStripMenuItem item = new ToolStripMenuItem();
                item.Tag = ogrelm;
                item.CheckOnClick = true;
                item.Text = string.Format("{0} {1} {2}", topGCount, ogrelm.Rumuz, ogrelm.UnvanAdSoyad);
                // Ticked when the person already supervises in this particular room at this
                // tablet's day and hour.
                item.Checked = Tablo.BuDerslikGozetmenlikVarMi(tablet.GunIndex, tablet.SaatIndex, derslik.Index, ogrelm.Index);


                // Kosul kontrol uygun mu ?                         
                kosul_t kosul = Tablo.Kosul(ogrelm.Xref_kosul);
                bool kosul_uygun = true;
                if (kosul != null) kosul_uygun = kosul.Uygun(Tablo.Gun(tablet.GunIndex), Tablo.Saat(tablet.SaatIndex));

                bool kontrol_var = Tablo.KontrolSinaviVarMi(tablet.GunIndex, tablet.SaatIndex, ogrelm.Index);
                bool yedek_var = Tablo.YedekGozetmenlikVarMi(tablet.GunIndex, tablet.SaatIndex, ogrelm.Index);
                // Only supervision in other rooms blocks a person, so someone already assigned
                // here stays selectable.
                bool gozetmenlik_var = Tablo.BuDerslikHaricindeGozetmenlikVarMi(tablet.GunIndex, tablet.SaatIndex, derslik.Index, ogrelm.Index);
                // Uses the same enable rule as the reserve menu: ticked entries stay enabled, and
                // others need a fitting condition and no clash.
                item.Enabled = item.Checked || (kosul_uygun && !kontrol_var && !yedek_var && !gozetmenlik_var);

                if (kontrol_var)
                    item.Text += " (Sınavı var)";
                if (!kosul_uygun)
                    item.Text += " (Koşul uygun değil)";
                if (gozetmenlik_var)
                    item.Text += " (Gözetmenliği var)";
                if (yedek_var)
                    item.Text += " (Yedek gözetmen)";

                if (item.Checked) checkeditemcount++;

                toolStripDersGozetmenler.DropDownItems.Add(item);
            }

            // Integer division of placed students by ticked supervisors. For example, 45 students
            // with 2 supervisors gives 22. With no booking or no supervisor the ratio stays 0.
            int oranOgretmensayisi = 0;
            // The room's booking in this tablet's day and hour, as the click handler looks it up.
            tderslik_t tderslik_ = Tablo.TabletDersligi(tablet.GunIndex, tablet.SaatIndex, derslik.Index);
            if (tderslik_ != null && checkeditemcount > 0)
                oranOgretmensayisi = tderslik_.Yerlesen / checkeditemcount;

            if (oranOgretmensayisi > 0)
                tsiHeader.Text = string.Format("{0} Gözetmenleri {1} Öğr/Göz", derslik.Rumuz, oranOgretmensayisi);
            else
                tsiHeader.Text = string.Format("{0} Gözetmenleri", derslik.Rumuz);
            // Lime means the ratio is above zero and within the configured students-per-supervisor
            // limit; zero or too many students per supervisor shows pink.
            tsiHeader.BackColor = oranOgretmensayisi > 0 && oranOgretmensayisi <= ayarlar.Settings.NumStudentsPerSupervizor ? Color.Lime : Color.Pink;

            // The same detach-then-attach pattern as in the right-click menu, so opening the
            // submenu again does not add a duplicate handler.
            toolStripDersGozetmenler.DropDown.Closing -= DropDown_Closing;
            toolStripDersGozetmenler.DropDown.Closing += DropDown_Closing;

            toolStripDersGozetmenler.DropDownItemClicked -= toolStripItemGozetmen_DropDownItemClicked;
            toolStripDersGozetmenler.DropDownItemClicked += toolStripItemGozetmen_DropDownItemClicked;
        }
      

        /// <summary>
        /// Shared by the reserve submenu and each room's supervisor submenu, and the sender's Tag
        /// tells them apart.
        /// </summary>
        private void toolStripItemGozetmen_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripMenuItem toolStripGozetmenItem = e.ClickedItem as ToolStripMenuItem;

            // The sender is the parent entry whose submenu raised the click.
            ToolStripMenuItem toolStripGozetmenler = sender as ToolStripMenuItem;
            if (toolStripGozetmenler == null) return;

            // Both kinds of parent entry sit directly in contextMenuStripDerslik, so its Tag
            // supplies the tablet set in gridTable_MouseDown.
            ContextMenuStrip toolStripGozetmenlerMenu = toolStripGozetmenler.Owner as ContextMenuStrip;
            if (toolStripGozetmenlerMenu == null) return;

            tablet_t tablet = toolStripGozetmenlerMenu.Tag as tablet_t;
            if (tablet == null) return;

            ogrelm_t ogrelm = toolStripGozetmenItem.Tag as ogrelm_t;
            if (ogrelm == null) return;

            // A null room means the click came from the reserve submenu, whose Tag was left null.
            derslik_t derslik = toolStripGozetmenler.Tag as derslik_t;
            // Checked is read as the state before this click toggles it: an unticked entry is
            // added, and a ticked one is removed together with every duplicate.
            if (derslik == null)
            {
                /* BURADA YEDEK GÖZETMENLİK DAĞITIMI SAĞLIYORUZ */
                if (!toolStripGozetmenItem.Checked)
                    tablet.YedekGozetmenlerIndex.Add(ogrelm.Index);
                else
                    tablet.YedekGozetmenlerIndex.RemoveAll(g => g == ogrelm.Index);
            }
            else
            {
                // Supervisors are stored on the room booking for this day and hour, not on the
                // tablet, so a missing booking means there is nowhere to record them.
                tderslik_t tderslik = Tablo.TabletDersligi(tablet.GunIndex, tablet.SaatIndex, derslik.Index);
                if (tderslik == null) return;

                if (!toolStripGozetmenItem.Checked)
                    tderslik.GozetmenlerIndex.Add(ogrelm.Index);
                else
                    tderslik.GozetmenlerIndex.RemoveAll(g => g == ogrelm.Index);

                // Here the count comes from the stored list after the change, not from the menu
                // ticks, and the header is then recomputed with the same ratio rule as when the
                // submenu opened.
                int checkeditemcount = tderslik.GozetmenlerIndex.Count;
                int oranOgretmensayisi = 0;
                if (tderslik != null && checkeditemcount > 0)
                    oranOgretmensayisi = tderslik.Yerlesen / checkeditemcount;

                if (oranOgretmensayisi > 0)
                    toolStripGozetmenler.DropDownItems[0].Text = string.Format("{0} Gözetmenleri {1} Öğr/Göz", derslik.Rumuz, oranOgretmensayisi);
                else
                    toolStripGozetmenler.DropDownItems[0].Text = string.Format("{0} Gözetmenleri", derslik.Rumuz);
                // Rewrites the header at DropDownItems[0], which DropDownOpening put first.
                toolStripGozetmenler.DropDownItems[0].BackColor = oranOgretmensayisi > 0 && oranOgretmensayisi <= ayarlar.Settings.NumStudentsPerSupervizor ? Color.Lime : Color.Pink;
            }

            // kaybolduğundan dolayı..
            gridTable[PositionFromMouseDown].Image = Tablo.TabletImage(tablet, false);

            // Redraws the cell image, because the tablet's image depends on its assignments, and
            // then lays out the grid again.
            gridTable.PerformLayout();

            // sınav planı ve değişim oldu
            SetDegisti(true);
        }

        // close tmek termiyor :)
        void DropDown_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            // Keeps the submenu open after an item click so several supervisors can be toggled in
            // one visit. Other close reasons still close it.
            if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked)
                e.Cancel = true;
        }

        private void gridTable_MouseUp(object sender, MouseEventArgs e)
        {
            // After a press, the grid is reloaded and recoloured from the model so that changes
            // made through the popup menus appear.
            gridTable.AutoScroll = false;

            // The true argument is passed through to ResetSelection unchanged.
            gridTable.Selection.ResetSelection(true);

            // popup menude eklenen var
            TabletleriYukleYenile();

            // sadece gridden oluşan renkler
            TabloRenklendir(null);
        }

        /// <summary>
        /// Same add/remove rule as the reserve branch above, for the separate
        /// contextMenuStripGozetmen menu, whose Tag must hold the tablet.
        /// </summary>
        private void contextMenuStripGozetmen_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripMenuItem toolStripGozetmen = e.ClickedItem as ToolStripMenuItem;

            tablet_t tablet = contextMenuStripGozetmen.Tag as tablet_t;
            if (tablet == null) return;

            ogrelm_t ogrelm = toolStripGozetmen.Tag as ogrelm_t;
            if (ogrelm == null) return;

            // CheckOnClick="true"
            if (!toolStripGozetmen.Checked)
            {
                tablet.YedekGozetmenlerIndex.Add(ogrelm.Index);
            }
            else
            {
                tablet.YedekGozetmenlerIndex.RemoveAll(g => g == ogrelm.Index);
            }

            // renk kaybolduğındak dolayı..
            gridTable[PositionFromMouseDown].Image = Tablo.TabletImage(tablet, false);

            gridTable.PerformLayout();

            SetDegisti(true);
        }

        /// <summary>
        /// Keeps this menu open after item clicks, like the other Closing handlers.
        /// </summary>
        private void contextMenuStripGozetmen_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked)
                e.Cancel = true;
        }

        private void contextMenuStripDerslik_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The menu's Tag holds the tablet and each room entry's Tag holds a room.
            ToolStripMenuItem toolStripDerslik = e.ClickedItem as ToolStripMenuItem;

            tablet_t tablet = contextMenuStripDerslik.Tag as tablet_t;
            if (tablet == null) return;

            derslik_t derslik = toolStripDerslik.Tag as derslik_t;
            // Entries without a room tag, such as the remaining-count label or the reserve
            // submenu, end here with the tablet's room cleared.
            if (derslik == null)
            {
                tablet.DerslikIndex = -1;
                return;
            }

            // In the lesson timetable only one room can be chosen, so picking one unticks every
            // other entry and the menu closes afterwards.
            if (Tablo.DersTakvimi)
            {
                if (!toolStripDerslik.Checked)
                {
                    foreach (ToolStripMenuItem tsItem in contextMenuStripDerslik.Items)
                    {
                        if (!tsItem.Equals(toolStripDerslik))
                            tsItem.Checked = false;
                    }
                    // Checked still holds its state before the click, so an unticked entry becomes
                    // the tablet's room and a ticked one clears it (-1).
                    tablet.DerslikIndex = derslik.Index;
                }
                else
                {
                    tablet.DerslikIndex = -1;
                }

                // etlketi ayarlayalım
                Tablo.DerslikMevcutlariniGuncelle(tablet.GunIndex, tablet.SaatIndex);
                // Recomputes the room loads for this day and hour, then rewrites the entry's label
                // with the new load.
                int toplam_ders_yapilan = Tablo.TabletDerslikToplamYerlesen(tablet.GunIndex, tablet.SaatIndex, derslik.Index);
                toolStripDerslik.Text = string.Format("{0} ({1}/{2})", derslik.Rumuz, toplam_ders_yapilan, derslik.Kapasite_ders);

                // menu kapatalım
                contextMenuStripDerslik.Close();
            }
            else
            {
                // In the exam plan rooms are added or removed one at a time, and the menu stays
                // open thanks to contextMenuStripDerslik_Closing.
                if (!toolStripDerslik.Checked)
                {
                    bool yeni = false;

                    // One booking per room, day and hour is shared. It is created and registered
                    // in Tablo.TabletDerslikleri only when no other tablet already holds it.
                    tderslik_t tderslik = Tablo.TabletDersligi(tablet.GunIndex, tablet.SaatIndex, derslik.Index);
                    if (tderslik == null)
                    {
                        yeni = true;
                        tderslik = new tderslik_t(derslik.Index, tablet.GunIndex, tablet.SaatIndex);
                    }

                    // The room index is taken from the booking, which matches derslik.Index either
                    // way.
                    tablet.DersliklerIndex.Add(tderslik.DerslikIndex);

                    if (yeni) Tablo.TabletDerslikleri.Add(tderslik);

                    // Gives the newly ticked room the same placeholder submenu that
                    // gridTable_MouseDown gives ticked rooms, then opens it so supervisors can be
                    // picked straight away.
                    toolStripDerslik.DropDownItems.Clear();
                    toolStripDerslik.DropDown.Tag = derslik;
                    toolStripDerslik.DropDownOpening += new EventHandler(toolStripItemGozetmen_DropDownOpening);
                    toolStripDerslik.DropDownItems.Add(new ToolStripSeparator());

                    toolStripDerslik.ShowDropDown();
                }
                else
                {
                    // Removes the booking in Tablo by day, hour and room before the tablet's own
                    // room list drops the index.
                    this.Tablo.TabletDersligiTekseYoksaSil(tablet.GunIndex, tablet.SaatIndex, derslik.Index);

                    tablet.DersliklerIndex.RemoveAll(tdd => tdd == derslik.Index);

                    // Unticked rooms have no supervisor submenu, so the submenu is disposed and
                    // detached.
                    toolStripDerslik.DropDown.Dispose();
                    toolStripDerslik.DropDown = null;
                }

                // etlketi ayarlayalım
                Tablo.DerslikMevcutlariniGuncelle(tablet.GunIndex, tablet.SaatIndex);

                // The placed-student total is read from the booking, and stays 0 when the booking
                // has been removed.
                int toplam_sinav_yapilan = 0;
                tderslik_t tderslik_ = Tablo.TabletDersligi(tablet.GunIndex, tablet.SaatIndex, derslik.Index);
                if (tderslik_ != null) toplam_sinav_yapilan = tderslik_.Yerlesen;

                // Items[0] is the remaining-count entry that gridTable_MouseDown adds first when
                // Tablo.SinavTakvimi is set.
                contextMenuStripDerslik.Items[0].Text = string.Format("Kalan Mevcut : {0}", tablet.Kalan);
                contextMenuStripDerslik.Items[0].BackColor = (tablet.Kalan == 0) ? Color.Lime : Color.Pink;

                toolStripDerslik.Text = string.Format("{0} ({1}/{2})", derslik.Rumuz, toplam_sinav_yapilan, derslik.Kapasite_sinav);
            }

            // Reloads the grid's tablets and marks the plan as changed after either kind of room
            // edit.
            TabletleriYukleYenile();

            // sınav planı ve değişim oldu
            SetDegisti(true);
        }

        private void contextMenuStripDerslik_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            // An item click keeps the menu open, but the explicit Close() in the lesson-timetable
            // branch closes it because its close reason is different.
            if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked)
                e.Cancel = true;
        }
        
        private void gridTable_MouseMove(object sender, MouseEventArgs e)
        {
            gridTable.PositionAtPoint(new Point(e.X, e.Y));

            // Only a left-button move past the drag box set in gridTable_MouseDown starts a drag.
            // The Empty check skips presses that missed every cell or used another button.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                //If the mouse moves outside the rectangle, start the drag.
                if (dragBoxFromMouseDown != Rectangle.Empty && !dragBoxFromMouseDown.Contains(e.X, e.Y))
                {
                    if (gridTable[PositionFromMouseDown].Tag is List<tablet_t>)
                    {
                        List<tablet_t> tablets = (gridTable[PositionFromMouseDown].Tag as List<tablet_t>);
                        // Bounds check on the stored slice index before the tablet is read.
                        if (tablets.Count > 0 && IndexFromMouseDown < tablets.Count)
                        {
                            tablet_t tablet = tablets[IndexFromMouseDown];

                            Rectangle rect = gridTable.PositionToRectangle(PositionFromMouseDown);
                            // The offset is the pointer's distance from the cell's corner, so the
                            // drag image keeps the grabbed point under the cursor.
                            Point offsetPoint = new Point(e.X - rect.Left, e.Y - rect.Top);

                            DragUtils.StartDragging(Tablo.TabletImage(tablet, false), offsetPoint.X, offsetPoint.Y);
                            // The tablet object itself is the drag data, and gridTable_DragOver
                            // reads it back by type.
                            gridTable.DoDragDrop(tablet, DragDropEffects.Copy | DragDropEffects.Move);
                        }
                    }
                }
            }
        }

        private void gridTable_DragOver(object sender, DragEventArgs e)
        {
            // Drag events report screen coordinates, so they are converted to grid coordinates
            // before the cell lookup.
            Point point = gridTable.PointToClient(new Point(e.X, e.Y));
            Position gridPosition = gridTable.PositionAtPoint(point);

            // Outside every cell the tooltip is hidden and dropping is refused.
            if (gridPosition.Row < 0 || gridPosition.Column < 0)
            {
                toolTip.Hide(gridTable);
                e.Effect = DragDropEffects.None;
                return;
            }

            //font style başlığı bald yapalım
            if (!lastGridPosition.IsEmpty())
            {
                // Returns the previous cell's class header and day/hour header cells to regular
                // style before the new ones are bolded.
                gridTable[0, lastGridPosition.Column].View.Font = new Font(gridTable[0, lastGridPosition.Column].View.Font, FontStyle.Regular);
                gridTable[lastGridPosition.Row, 0].View.Font = new Font(gridTable[lastGridPosition.Row, 0].View.Font, FontStyle.Regular);
                gridTable[lastGridPosition.Row, 1].View.Font = new Font(gridTable[lastGridPosition.Row, 1].View.Font, FontStyle.Regular);
            }
            // The bolding and every placement check below run only when the hovered cell changes.
            // While the pointer stays in one cell, this handler sets no Effect.
            if (lastGridPosition != gridPosition)
            {
                gridTable[0, gridPosition.Column].View.Font = new Font(gridTable[0, gridPosition.Column].View.Font, FontStyle.Bold);
                gridTable[gridPosition.Row, 0].View.Font = new Font(gridTable[gridPosition.Row, 0].View.Font, FontStyle.Bold);
                gridTable[gridPosition.Row, 1].View.Font = new Font(gridTable[gridPosition.Row, 1].View.Font, FontStyle.Bold);

                lastGridPosition = gridPosition;
                gridTable.Refresh();

                // hata mesajı overgrid kondugundan dolayı..
                Rectangle gridRect = gridTable.PositionToRectangle(gridPosition);
                // The tooltip is placed one cell_ders_height above the hovered cell so it does not
                // cover the cell itself.
                Point toolTipLocation = new Point(gridRect.X, gridRect.Y - cell_ders_height);

                // Row 0 and columns 0 and 1 hold headers, not placement slots.
                if (gridPosition.Row < 1 || gridPosition.Column < 2)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }

                gridTable.Selection.Focus(gridPosition, true);

                // A class column is found by its row-0 header's sinif_t tag.
                sinif_t sinif = gridTable[0, gridPosition.Column].Tag as sinif_t;

                if (sinif == null)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }

                tablet_t tablet = e.Data.GetData(typeof(tablet_t)) as tablet_t;
                if (tablet == null)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }

                // Ders Sınıflar dersi değil ise
                if (tablet.SinifIndex != sinif.Index)
                {
                    {
                        toolTip.ToolTipIcon = ToolTipIcon.Error;
                        toolTip.ToolTipTitle = "Bu sınıfın dersi değil";
                        string toolTipMessage = "Bu ders " + Tablo.Sinif(tablet.SinifIndex).Adi + " sınıfına aittir";
                        toolTip.Show(toolTipMessage, gridTable, toolTipLocation);
                    }

                    e.Effect = DragDropEffects.None;
                    return;
                }
                else
                    if (tablet.Atandi && gridPosition == PositionFromMouseDown)
                    {
                        e.Effect = DragDropEffects.None;
                        return;
                    }

                // Column 0 holds the day and column 1 the hour of each row. A row without an hour
                // tag is an empty slot under a day.
                gun_t gun = gridTable[gridPosition.Row, 0].Tag as gun_t;
                if (gun == null)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }

                saat_t saat = gridTable[gridPosition.Row, 1].Tag as saat_t;
                if (saat == null) // gün altı boş ise
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }

                // ilk ikinci ust ust olma durumu
                if (!saat.Birinci && !saat.Ikinci)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }
                else if (Tablo.Sinif(tablet.SinifIndex).Ikinci_ogretim && !saat.Ikinci)
                {
                    {
                        toolTip.ToolTipIcon = ToolTipIcon.Error;
                        toolTip.ToolTipTitle = "İkinci Öğretim dersi Birinci Öğretim saatine konulamaz";
                        string toolTipMessage = Tablo.Ders(tablet.DersIndex).Adi + " dersi İkinci Öğretim dersidir";
                        toolTip.Show(toolTipMessage, gridTable, toolTipLocation);
                    }

                    e.Effect = DragDropEffects.None;
                    return;
                }
                else if (!Tablo.Sinif(tablet.SinifIndex).Ikinci_ogretim && !saat.Birinci)
                {
                    {
                        toolTip.ToolTipIcon = ToolTipIcon.Error;
                        toolTip.ToolTipTitle = "Birinci Öğretim dersi İkinci Öğretim saatine konulamaz";
                        string toolTipMessage = Tablo.Ders(tablet.DersIndex).Adi + " dersi Birinci Öğretim dersidir";
                        toolTip.Show(toolTipMessage, gridTable, toolTipLocation);
                    }

                    e.Effect = DragDropEffects.None;
                    return;
                }

                // hoca kosul kontrolu
                ogrelm_t ogrelm = Tablo.OgrElm(tablet.OgrelmIndex);
                // A negative Xref_kosul means the teacher has no day/hour condition, so the check
                // is skipped.
                if (ogrelm != null && ogrelm.Xref_kosul >= 0)
                {
                    kosul_t kosul = Tablo.Kosul(ogrelm.Xref_kosul);
                    if (kosul != null)
                    {
                        if (!kosul.Uygun(gun, saat))
                        {
                            {
                                toolTip.ToolTipIcon = ToolTipIcon.Error;
                                toolTip.ToolTipTitle = "Dersin hocası için Gün ve Saat koşulu uygun değil";
                                string toolTipMessage = "Dersin hocası: " + ogrelm.UnvanAdSoyad;
                                toolTip.Show(toolTipMessage, gridTable, toolTipLocation);
                            }

                            e.Effect = DragDropEffects.None;
                            return;
                        }
                    }
                }

                // derslik kosul kontrolu
                derslik_t derslik = Tablo.Derslik(tablet.DerslikIndex);
                if (derslik != null && derslik.Xref_kosul >= 0)
                {
                    kosul_t kosul = Tablo.Kosul(derslik.Xref_kosul);
                    if (kosul != null)
                    {
                        if (!kosul.Uygun(gun, saat))
                        {
                            {
                                toolTip.ToolTipIcon = ToolTipIcon.Error;
                                toolTip.ToolTipTitle = "Derslik için Gün ve Saat koşulu uygun değil";
                                string toolTipMessage = "Derslik: " + derslik.Adi;
                                toolTip.Show(toolTipMessage, gridTable, toolTipLocation);
                            }

                            e.Effect = DragDropEffects.None;
                            return;
                        }
                    }
                }

                // Eğer sınav listesi olursa ortak ders kontrolü gerceklestir
                if (!tablet.Sinav && ogrelm != null && Tablo.KontrolOgrElm(gun.Index, saat.Index, ogrelm.Index, tablet.OrtakIndex))
                {
                    {
                        toolTip.ToolTipIcon = ToolTipIcon.Error;
                        toolTip.ToolTipTitle = "Hocanın bu saatte başka bir dersi var";
                        string toolTipMessage = "Dersin hocası: " + ogrelm.UnvanAdSoyad;
                        toolTip.Show(toolTipMessage, gridTable, toolTipLocation);
                    }

                    e.Effect = DragDropEffects.None;
                    return;
                }

                toolStripStatusLabel_tablo.Text = "";

                // An empty target cell allows a Move, while a cell that already holds tablets
                // allows a Copy.
                if (gridTable[gridPosition].Tag == null)
                    e.Effect = DragDropEffects.Move;
                else
                    e.Effect = DragDropEffects.Copy;

                toolTip.Hide(gridTable);
            }
        }
    }
}
