/*
 * Lays out and refreshes the timetable grid and the side list of unplaced tablets, and handles
 * drag and drop between them. The grid uses row 0 for class columns, column 0 for days and column
 * 1 for hours; the Tag of each day/hour/class cell holds a List<tablet_t> that HucreYenile turns
 * into a picture. TabletleriYukleYenile rebuilds those Tags from Tablo.Tabletler and then refills
 * the filter combo; choosing a filter item lists that item's unplaced tablets. Zooming, loading
 * the form and dropping a tablet back onto the list all end in TabletleriYukleYenile. As a result,
 * the grid, the status bar and the list stay in step with the model.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SourceGrid;
using SourceGrid.Cells.Views;

namespace PelraVex
{
    public partial class FormTablo : Form
    {
        public void TabloZoom()
        {
            if (Tablo.DersTakvimi)
            {
                // zoom is a percentage applied with integer division. With zoom 50 and a base
                // width of 81, the width is 4050 / 100 = 40, so the fraction is dropped.
                cell_width = (zoom * cell_ders_width) / 100;
                cell_height = (zoom * cell_ders_height) / 100;
            }
            else
            {
                cell_width = (zoom * cell_sinav_width) / 100;
                cell_height = (zoom * cell_sinav_height) / 100;
            }

            // The font size steps up with the row height. A 25-pixel row gets 8 pt, and 12 pt is
            // kept for rows of 60 pixels or more. The cell_ders_height step only applies when that
            // base height lies above 40.
            float fontsize = 12;
            if (cell_height < 10)
                fontsize = 6;
            else if (cell_height < 20)
                fontsize = 7;
            else if (cell_height < 30)
                fontsize = 8;
            else if (cell_height < 40)
                fontsize = 9;
            else if (cell_height < cell_ders_height)
                fontsize = 10;
            else if (cell_height < 60)
                fontsize = 11;

            // Columns 0 and 1 are the day and hour headers, so only class columns are resized.
            // Their header cells in row 0 get a new centred, wrapped view in the chosen font.
            for (int i=2; i < gridTable.ColumnsCount;i++)
            {
                gridTable.Columns[i].Width = cell_width;

                if (gridTable[0, i] != null)
                {
                    var vx = new SourceGrid.Cells.Views.ColumnHeader();
                    vx.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                    vx.WordWrap = true;
                    vx.Font = new Font("Arial", fontsize, FontStyle.Regular);
                    gridTable[0, i].View = vx;
                }
            }

            // Row 0 is the class header row, so resizing starts at row 1. The hour labels in
            // column 1 get a non-wrapping header view.
            for (int i = 1; i < gridTable.RowsCount; i++)
            {
                gridTable.Rows[i].Height = cell_height;

                if (gridTable[i, 1] != null)
                {
                    var vx = new SourceGrid.Cells.Views.RowHeader();
                    vx.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                    vx.WordWrap = false;
                    vx.Font = new Font("Arial", fontsize, FontStyle.Regular);
                    gridTable[i, 1].View = vx;
                }
            }

            // This stores the new cell size so that HucreYenile builds pictures for several
            // tablets at the zoomed size. The list item height follows with 3 pixels of spacing.
            Tablo.HucreResimBoyutu = new Size(cell_width, cell_height);

            listBox_liste.ItemHeight = cell_height + 3;

            // This rebuilds every cell image, because images already built still have the old
            // size.
            TabletleriYukleYenile();
        }

        /// <summary>
        /// Colours every day/hour/class cell by the hour's Birinci and Ikinci flags: both set gives
        /// LightBlue, Birinci only gives LightSkyBlue, Ikinci only gives LightSteelBlue, and
        /// neither gives LightGray. When t is given, only cells in t's class column that the
        /// lecturer's condition allows keep full colour; all other cells get the same colours at
        /// alpha 64.
        /// </summary>
        public void TabloRenklendir(tablet_t t)
        {
            Color light_both = Color.LightSkyBlue;
            Color light_teo = Color.LightSteelBlue;
            Color light_uyg = Color.LightBlue;
            Color light_none = Color.LightGray;

            // The lecturer is looked up once, outside the loops. A null t leaves o null and keeps
            // the full colours everywhere.
            ogrelm_t o = null;
            if (t != null)
            {
                o = Tablo.OgrElm(t.OgrelmIndex);
            }

            gridTable.SuspendLayout();

            for (int col = 2; col < gridTable.ColumnsCount; col++)
            {
                sinif_t s = gridTable[0, col].Tag as sinif_t;
                if (s != null)
                {
                    for (int row = 1; row < gridTable.RowsCount; row++)
                    {
                        gun_t gu = gridTable[row, 0].Tag as gun_t;
                        if (gu != null)
                        {
                            saat_t sa = gridTable[row, 1].Tag as saat_t;
                            if (sa != null)
                            {
                                //renklendirme
                                if (t != null)
                                {
                                    // A cell counts as usable when the lecturer has no condition
                                    // (Xref_kosul below 0) or cannot be found. Otherwise the
                                    // condition's Uygun decides for this day and hour.
                                    bool empty = true;
                                    if (o != null)
                                    {
                                        if (o.Xref_kosul >= 0)
                                        {
                                            empty = Tablo.Kosul(o.Xref_kosul).Uygun(gu, sa);
                                        }
                                    }

                                    // The four colours are set again on every cell, because the
                                    // previous cell may have faded them.
                                    if (t.SinifIndex == s.Index && empty)
                                    {
                                        light_both = Color.LightSkyBlue;
                                        light_teo = Color.LightSteelBlue;
                                        light_uyg = Color.LightBlue;
                                        light_none = Color.LightGray;
                                    }
                                    else
                                    {
                                        light_both = Color.FromArgb(64, Color.LightSkyBlue);
                                        light_teo = Color.FromArgb(64, Color.LightSteelBlue);
                                        light_uyg = Color.FromArgb(64, Color.LightBlue);
                                        light_none = Color.FromArgb(64, Color.LightGray);
                                    }
                                }

                                if (sa.Birinci && sa.Ikinci)
                                {
                                    gridTable[row, col].View.BackColor = light_uyg;
                                }
                                else if (sa.Birinci)
                                {
                                    gridTable[row, col].View.BackColor = light_both;
                                }
                                else if (sa.Ikinci)
                                {
                                    gridTable[row, col].View.BackColor = light_teo;
                                }
                                else
                                {
                                    gridTable[row, col].View.BackColor = light_none;
                                }
                            }
                        }
                    }
                }
            }

            gridTable.ResumeLayout();
            gridTable.PerformLayout();
        }

        public void HucreYenile(Position pos)
        {
            HucreYenile(pos.Row, pos.Column);
        }
        /// <summary>
        /// Clears the cell picture, then draws it again from the tablet list in the Tag. A null
        /// Tag, another type or an empty list leaves the cell without a picture. One tablet uses
        /// its own image directly.
        /// </summary>
        public void HucreYenile(int row, int col)
        {
            gridTable[row, col].Image = null;
            if (gridTable[row, col].Tag is List<tablet_t>)
            {
                List<tablet_t> tl =  gridTable[row, col].Tag as List<tablet_t>;
                if (tl != null)
                {
                    if (tl.Count > 0)
                    {
                        if (tl.Count == 1)
                        {
                            gridTable[row, col].Image = Tablo.TabletImage(tl[0], false);
                        }
                        else
                        {
                            // Several tablets share one bitmap of HucreResimBoyutu, split into
                            // equal vertical strips. With a width of 120 and 3 tablets the strips
                            // start at x = 0, 40 and 80. Each tablet image is drawn from the top,
                            // so a wider image is partly covered by the next one.
                            Bitmap bmpChart = new Bitmap(Tablo.HucreResimBoyutu.Width, Tablo.HucreResimBoyutu.Height);
                            Graphics gfx = Graphics.FromImage(bmpChart);

                            int ilist = tl.Count;
                            int wth = bmpChart.Width / ilist;
                            int hcur = 0; int wcur = 0;
                            foreach (tablet_t t in tl)
                            {
                                Bitmap bmptl = Tablo.TabletImage(t, false);
                                gfx.DrawImage(bmptl, wcur, hcur);
                                wcur += wth;
                            }
                            gfx.Dispose();

                            gridTable[row, col].Image = bmpChart;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Throws away and recreates the tablets of every class/course pair that already has at
        /// least one tablet. Only the lecturer and Mevcut of the first existing tablet are kept.
        /// The new tablets have no room list, Yerlesen is 0, and no day or hour is set here.
        /// </summary>
        public void TabletleriYenidenOlustur()
        {
            foreach (sinif_t s in Tablo.Siniflar)
            {
                foreach (ders_t d in Tablo.Dersler)
                {
                    // hts is a deferred query. The lecturer and Mevcut must therefore be read from
                    // it before RemoveAll runs, because afterwards it would yield nothing.
                    var hts = from t in Tablo.Tabletler where t.SinifIndex == s.Index && t.DersIndex == d.Index select t;
                    if (hts.Any())
                    {
                        // o is dereferenced below without a null check, so the first tablet's
                        // lecturer index must resolve.
                        ogrelm_t o = Tablo.OgrElm(hts.First().OgrelmIndex);
                        int mevcut = hts.First().Mevcut;

                        Tablo.Tabletler.RemoveAll(t => t.SinifIndex == s.Index && t.DersIndex == d.Index);

                        // In a lecture timetable one tablet is made per weekly hour: first all
                        // theory hours, then all practice hours. Teo 2 and Uyg 1 give tablets
                        // marked "Teo", "Teo", "Uyg". A course with no hours loses its tablets and
                        // gets none back.
                        if (Tablo.DersTakvimi)
                        {
                            int teo = d.Teo;
                            int uyg = d.Uyg;

                            string teouyg = "";

                            while ((teo + uyg) > 0)
                            {
                                if (teo > 0)
                                {
                                    teo--;
                                    teouyg = "Teo";
                                }
                                else if (uyg > 0)
                                {
                                    uyg--;
                                    teouyg = "Uyg";
                                }

                                tablet_t t = new tablet_t();
                                t.Index = Tablo.TabletGenerateIndex;
                                t.Sinav = Tablo.SinavTakvimi;
                                t.SinifIndex = s.Index;
                                t.DersIndex = d.Index;
                                t.OgrelmIndex = o.Index;
                                t.OrtakIndex = -1;
                                t.Mevcut = mevcut;
                                t.Yerlesen = 0;
                                // The room comes from the course first, then from the class, and
                                // otherwise stays -1 for no room.
                                if (d.Xref_derslik >= 0)
                                    t.DerslikIndex = d.Xref_derslik;
                                else if (s.Xref_derslik >= 0)
                                    t.DerslikIndex = s.Xref_derslik;
                                else
                                    t.DerslikIndex = -1;
                                t.TeoUyg = teouyg;

                                Tablo.Tabletler.Add(t);
                            }
                        }
                        else
                        {
                            // In an exam timetable a pair gets exactly one tablet, with no room.
                            tablet_t t = new tablet_t();
                            t.Index = Tablo.TabletGenerateIndex;
                            t.Sinav = Tablo.SinavTakvimi;
                            t.SinifIndex = s.Index;
                            t.DersIndex = d.Index;
                            t.OgrelmIndex = o.Index;
                            t.DerslikIndex = -1;
                            t.OrtakIndex = -1;
                            t.Mevcut = mevcut;
                            t.Yerlesen = 0;

                            Tablo.Tabletler.Add(t);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Brings the model and the grid into step. It unassigns tablets whose day or hour no
        /// longer exists and runs the model's room cleanups. It then writes a fresh tablet list
        /// into each class cell, updates the status counts and refills the filter list.
        /// </summary>
        public void TabletleriYukleYenile()
        {
            //olmayan gün/saate atanmış tabletlerin atamasını kaldır
            foreach (tablet_t t in (from t in Tablo.Tabletler where t.Atandi select t))
            {
                // Only the existence of the day and hour indices is checked, and a tablet that
                // fails either one loses its placement.
                var gu = from g in Tablo.Gunler where g.Index == t.GunIndex select g;
                var sa = from s in Tablo.Saatler where s.Index == t.SaatIndex select s;

                if (!gu.Any() || !sa.Any())
                {
                    t.AtamayiKaldir();
                }
            }

            Tablo.TabletDersligiReferansiOlmayanlariTemizle();

            Tablo.DerslikMevcutlariniGuncelle();

            //tabloyu doldur
            gridTable.SuspendLayout();

            for (int row = 1; row < gridTable.Rows.Count; row++)
            {
                gun_t gu = gridTable[row, 0].Tag as gun_t;
                if (gu != null)
                {
                    saat_t sa = gridTable[row, 1].Tag as saat_t;
                    if (sa != null)
                    {
                        for (int col = 2; col < gridTable.Columns.Count; col++)
                        {
                            sinif_t s = gridTable[0, col].Tag as sinif_t;
                            if (s != null)
                            {
                                // Every cell gets a new list or null, so tablets removed from a
                                // cell since the last refresh no longer show there.
                                var ht = from t in Tablo.Tabletler where t.SinifIndex == s.Index && t.GunIndex == gu.Index && t.SaatIndex == sa.Index && t.Atandi select t;
                                if (ht.Count() > 0)
                                {
                                    gridTable[row, col].Tag = new List<tablet_t>(ht);
                                }
                                else
                                {
                                    gridTable[row, col].Tag = null;
                                }

                                // The picture is rebuilt right after the Tag changes, because
                                // HucreYenile reads only the Tag.
                                HucreYenile(row, col);
                            }
                        }
                    }
                }
            }

            gridTable.ResumeLayout();

            // Tablets of the current term are counted twice: all of them, and the assigned ones.
            int iAll = (from t in Tablo.DonemTabletleri() select t).Count();
            int iAtanan = (from t in Tablo.DonemTabletleri() where t.Atandi select t).Count();
            int iDerslik;
            // A lecture tablet has a single room index, while an exam tablet counts as having a
            // room when its room list is not empty. Both figures are shown over the term's tablet
            // total.
            if (Tablo.DersTakvimi)
                iDerslik = (from t in Tablo.Tabletler where t.DerslikIndex >= 0 select t).Count();
            else
                iDerslik = (from t in Tablo.Tabletler where t.DersliklerIndex.Count > 0 select t).Count();

            toolStripStatusLabelStat.Text = String.Format("Atanan Ders: {0}/{1}  Atanan Derslik: {2}/{3} ", iAtanan, iAll, iDerslik, iAll);

            // The tab index is forced to 0 if no tab is selected, because the refresh below
            // switches on it.
            if (tabControlCategory.SelectedIndex < 0)
                tabControlCategory.SelectedIndex = 0;

            // The handler is called directly so that the filter combo and the unplaced list are
            // rebuilt even when the tab has not changed.
            tabControl_kategori_SelectedIndexChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Runs once when the form opens and needs a Tablo, otherwise it does nothing. It restores
        /// the saved splitter position, hover mode and preview toggles. It enables Excel export
        /// only where Excel is found, and asks for the table setup when basic data is missing. It
        /// then builds and fills the grid.
        /// </summary>
        private void FormTablo_Load(object sender, EventArgs e)
        {
            if (Tablo == null)
                return;

            previewForm = new FormPreview();

            int split = ayarlar.Settings.TableSplitPosition;
            if (split > 0)
                splitContainerTable.SplitterDistance = split;

            if (ayarlar.Settings.TablePreviewHover)
                toolStripMenuItemShowHover_Click(this, EventArgs.Empty);
            else
                toolStripMenuItemShowClick_Click(this, EventArgs.Empty);

            if (utils.IsExcelInstalled())
            {
                ToolStripMenuItemExportToExcel.Enabled = true;
                ToolStripMenuItemExportProgram.Enabled = true;
            }
            else
            {
                ToolStripMenuItemExportToExcel.Enabled = false;
                ToolStripMenuItemExportToExcel.ToolTipText = String.Format("Suitable version of Excel is not installed on this PC");
                ToolStripMenuItemExportProgram.Enabled = false;
                ToolStripMenuItemExportProgram.ToolTipText = String.Format("Suitable version of Excel is not installed on this PC");
            }

            // Each preview toggle is set to the inverse of its saved setting and then its click
            // handler is run. The handler works from that state to reach the final one.
            toolStripButtonLecturer.Checked = !ayarlar.Settings.TablePreviewLecturers;
            toolStripButtonLecturers_Click(this, EventArgs.Empty);

            toolStripButtonClasses.Checked = !ayarlar.Settings.TablePreviewClasses;
            toolStripButtonClasses_Click(this, EventArgs.Empty);

            toolStripButtonRooms.Checked = !ayarlar.Settings.TablePreviewClassrooms;
            toolStripButtonRooms_Click(this, EventArgs.Empty);

            // A missing school or unit name, a negative term, a year of 0 or below, or no days or
            // hours opens the setup dialog first. Confirming it marks the timetable as changed.
            if (String.IsNullOrEmpty(Tablo.Okuladi) || String.IsNullOrEmpty(Tablo.Birimadi) || Tablo.Donem < 0 || Tablo.Yil <= 0
                || (from g in Tablo.Gunler select g).Count() == 0
                || (from s in Tablo.Saatler select s).Count() == 0)
            {
                FormTableEdit f = new FormTableEdit(Tablo);
                if (f.ShowDialog() == DialogResult.OK)
                {
                    SetDegisti(true);
                }
            }

            // The grid has to be built before TabletleriYukleYenile can fill its cells.
            TabloYapilandir();
            TabletleriYukleYenile();

            UpdateInterface();
        }

        /// <summary>
        /// Refills the filter combo for the selected tab. It keeps the previous selection index
        /// while staying on the same tab and falls back to the first item after a tab change.
        /// </summary>
        private void tabControl_kategori_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selected = comboBox_filtre.SelectedIndex;
            if (selected < 0) selected = 0;

            if (tabControlCategory.SelectedIndex != onceki_kategori)
            {
                onceki_kategori = tabControlCategory.SelectedIndex;
                selected = 0;
            }
            // Items.Clear resets the selection. Assigning an index at the end therefore normally
            // fires comboBox_filtre_SelectedIndexChanged, which refills the tablet list.
            comboBox_filtre.Items.Clear();

            // Only tab 0 (classes, sorted) and tab 1 (lecturers, sorted) fill the combo. On other
            // tabs it stays empty and the selection becomes -1.
            switch (tabControlCategory.SelectedIndex)
            {
                case 0: //sinıflar
                    {
                        if (Tablo.Siniflar == null) return;
                        comboBox_filtre.Items.Clear();
                        foreach (sinif_t s in Tablo.SiniflarSirali)
                            comboBox_filtre.Items.Add(s);
                        break;
                    }

                case 1: //öğretim elemanları
                    {
                        if (Tablo.OgrElmlar == null) return;
                        comboBox_filtre.Items.AddRange(Tablo.OgrElmlarSirali.ToArray());
                        break;
                    }

                default: break;
            }

            // An index that is out of range after the refill, such as 5 when only 3 items exist,
            // falls back to 0.
            if (comboBox_filtre.Items.Count > selected)
                comboBox_filtre.SelectedIndex = selected;
            else
            {
                if (comboBox_filtre.Items.Count > 0)
                    comboBox_filtre.SelectedIndex = 0;
                else
                    comboBox_filtre.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Lists the term's unplaced tablets for the selected class or lecturer. For a class, it
        /// also scrolls the grid until that class's column is visible.
        /// </summary>
        private void comboBox_filtre_SelectedIndexChanged(object sender, EventArgs e)
        {
            listBox_liste.SuspendLayout();

            switch (tabControlCategory.SelectedIndex)
            {
                case 0: //sinıflar
                    {
                        sinif_t s = comboBox_filtre.SelectedItem as sinif_t;
                        if (s == null) return;

                        listBox_liste.SuspendLayout();
                        listBox_liste.Items.Clear();
                        listBox_liste.Items.AddRange((from t in Tablo.DonemTabletleri() where t.SinifIndex == s.Index && !t.Atandi select t).ToArray());
                        listBox_liste.ResumeLayout();

                        //seçilen sınıfı tabloda göster
                        int icol = -1;

                        // This finds the grid column whose header holds the selected class. If
                        // several columns match, the last one wins, and icol stays -1 when none
                        // does.
                        for (int i = 2; i < gridTable.ColumnsCount; i++)
                        {
                            if (gridTable[0, i] != null)
                            {
                                if (gridTable[0, i].Tag != null)
                                {
                                    sinif_t ss = gridTable[0, i].Tag as sinif_t;
                                    if (ss != null)
                                    {
                                        if (ss.Index == s.Index)
                                        {
                                            icol = i;
                                        }
                                    }
                                }
                            }
                        }

                        // The counter caps the scroll loop at the column count plus one pass, so
                        // the loop also ends when scrolling makes no progress. This happens, for
                        // example, when icol is -1 and is always left of the visible range.
                        int controlcount = gridTable.ColumnsCount;

                        while (true)
                        {
                            List<int> ios = gridTable.GetVisibleColumns(false);
                            // Fewer than 3 visible columns means no class column is visible next
                            // to the two header columns, so the loop stops.
                            if (ios.Count < 3) break;

                            ios.Remove(0); //baslık
                            ios.Remove(1); //baslık
                            if (ios.Contains(icol)) break;

                            // Scrolling is done by pointing at the grid's left edge or just past
                            // its right edge at header height, one step per pass, until the target
                            // column is visible.
                            if (icol < ios.Min())
                            {
                                gridTable.ScrollOnPoint(new Point(0, gridTable.Rows[0].Height));
                            }
                            else if (icol > ios.Max())
                            {
                                gridTable.ScrollOnPoint(new Point(gridTable.Width + 1, gridTable.Rows[0].Height));
                            }

                            controlcount--;
                            if (controlcount < 0) break;
                        }

                        break;
                    }

                // A lecturer selection lists only that lecturer's unplaced tablets of the term,
                // and the grid is not scrolled.
                case 1: //öğretim elemanları
                    {
                        ogrelm_t o = comboBox_filtre.SelectedItem as ogrelm_t;
                        if (o == null) return;

                        listBox_liste.SuspendLayout();
                        listBox_liste.Items.Clear();
                        listBox_liste.Items.AddRange((from t in Tablo.DonemTabletleri() where t.OgrelmIndex == o.Index && !t.Atandi select t).ToArray());
                        listBox_liste.ResumeLayout();
                        break;
                    }

                default:
                    {
                        listBox_liste.Items.Clear();
                        break;
                    }
            }

            listBox_liste.ResumeLayout();
            gridTable.Refresh();
        }

        /// <summary>
        /// Draws each list item as the tablet's own image at the item's top-left corner. The
        /// selected state is passed so that the image can show the highlight. Empty indices and
        /// items that are not tablets are skipped.
        /// </summary>
        private void listBox_liste_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index == -1) return;
            if (!(listBox_liste.Items[e.Index] is tablet_t)) return;

            tablet_t t = (tablet_t)listBox_liste.Items[e.Index];
            e.Graphics.DrawImage(Tablo.TabletImage(t, (e.State & DrawItemState.Selected) == DrawItemState.Selected), e.Bounds.Left, e.Bounds.Top);
        }

        private void listBox_liste_MouseDown(object sender, MouseEventArgs e)
        {
            // Remember the point where the mouse down occurred. 
            // The DragSize indicates the size that the mouse can move 
            // before a drag event should be started.  
            Size dragSize = SystemInformation.DragSize;

            // The drag box is reset first, so a press on an empty list or outside any item cannot
            // start a drag.
            dragBoxFromMouseDown = Rectangle.Empty;
            if (listBox_liste.Items.Count == 0) return;

            // Get the index of the item the mouse is below.
            int index = listBox_liste.IndexFromPoint(e.X, e.Y);
            if (index < 0 || index > listBox_liste.Items.Count) return;

            // MouseMove uses this index to find which tablet to drag.
            listIndexFromMouseDown = index;

            // Create a rectangle using the DragSize, with the mouse position being
            // at the center of the rectangle.
            dragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width / 2),
                                                           e.Y - (dragSize.Height / 2)), dragSize);
        }

        private void listBox_liste_MouseMove(object sender, MouseEventArgs e)
        {
            // A drag starts only while the left button is held and the cursor has left the system
            // drag rectangle recorded on MouseDown.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // If the mouse moves outside the rectangle, start the drag.
                if (dragBoxFromMouseDown != Rectangle.Empty && !dragBoxFromMouseDown.Contains(e.X, e.Y))
                {
                    // Proceed with the drag and drop, passing in the list item.
                    tablet_t t = (tablet_t)listBox_liste.Items[listIndexFromMouseDown];
                    Rectangle r = listBox_liste.GetItemRectangle(listIndexFromMouseDown);
                    // This is the cursor's offset inside the item. It makes the drag image keep
                    // the point where the tablet was grabbed.
                    Point mousePos = new Point(e.X - r.Left, e.Y - r.Top);

                    DragUtils.StartDragging(Tablo.TabletImage(t, false), mousePos.X, mousePos.Y);

                    // The tablet object itself is the drag data, so grid and list drop handlers
                    // receive the same instance that is held in the model.
                    gridTable.DoDragDrop(t, DragDropEffects.Copy | DragDropEffects.Move);
                }
            }
            else if (e.Button == MouseButtons.None)
            {
                int index = listBox_liste.IndexFromPoint(e.X, e.Y);
                if (index >= 0 && index < listBox_liste.Items.Count)
                {
                    tablet_t t = (tablet_t)listBox_liste.Items[index];
                    string s = "";
                    s += Tablo.Sinif(t.SinifIndex).Adi + Environment.NewLine +
                         Tablo.Ders(t.DersIndex).Adi + Environment.NewLine +
                         Tablo.OgrElm(t.OgrelmIndex).AdSoyad + Environment.NewLine;
                }
            }
        }

        /// <summary>
        /// This ends any pending drag, so moving with the button held after a new press elsewhere
        /// measures from that new press.
        /// </summary>
        private void listBox_liste_MouseUp(object sender, MouseEventArgs e)
        {
            dragBoxFromMouseDown = Rectangle.Empty;
        }

        /// <summary>
        /// When a tablet enters the list, the filter moves to the tablet's class, lecturer, course
        /// or room, depending on the tab. The list then shows the group the tablet will join.
        /// </summary>
        private void listBox_liste_DragEnter(object sender, DragEventArgs e)
        {
            // Check if it is the correct object type.
            if (e.Data.GetDataPresent(typeof(tablet_t)))
            {
                tablet_t t = (tablet_t)e.Data.GetData(typeof(tablet_t));
                // i counts the combo position. If no item matches, the current selection is kept.
                int i = 0;
                int selected = comboBox_filtre.SelectedIndex;
                switch (tabControlCategory.SelectedIndex)
                {
                    case 0:
                        foreach (object obj in this.comboBox_filtre.Items)
                        {
                            if (((sinif_t)obj).Index == t.SinifIndex)
                            {
                                selected = i; break;
                            }
                            i++;
                        }
                        break;
                    case 1:
                        foreach (object obj in this.comboBox_filtre.Items)
                        {
                            if (((ogrelm_t)obj).Index == t.OgrelmIndex)
                            {
                                selected = i; break;
                            }
                            i++;
                        }
                        break;
                    case 2:
                        foreach (object obj in this.comboBox_filtre.Items)
                        {
                            if (((ders_t)obj).Index == t.DersIndex)
                            {
                                selected = i; break;
                            }
                            i++;
                        }
                        break;
                    case 3:
                        foreach (object obj in this.comboBox_filtre.Items)
                        {
                            if (((derslik_t)obj).Index == t.DerslikIndex)
                            {
                                selected = i; break;
                            }
                            i++;
                        }
                        break;
                }

                // Assigning the index the combo already has raises no change event, so in that
                // case the handler is called directly to refresh the list.
                if (selected == comboBox_filtre.SelectedIndex)
                {
                    comboBox_filtre_SelectedIndexChanged(this, null);
                }
                else
                    comboBox_filtre.SelectedIndex = selected;
            }

            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// A tablet already in the list is being reordered (Copy). One coming from the grid is
        /// being unplaced (Move). Any other data is refused.
        /// </summary>
        private void listBox_liste_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(tablet_t)))
            {
                tablet_t t = (tablet_t)e.Data.GetData(typeof(tablet_t));

                if (listBox_liste.Items.Contains(t))
                    e.Effect = DragDropEffects.Copy;
                else
                    e.Effect = DragDropEffects.Move;
            }
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Dropping a tablet from the list onto the list swaps it with the tablet under the cursor.
        /// Dropping one from the grid unassigns it, removes it from the cell it left and reloads
        /// the grid. An exam tablet also has its rooms checked first.
        /// </summary>
        private void listBox_liste_DragDrop(object sender, DragEventArgs e)
        {
            // Check if it is the correct object type.
            if (e.Data.GetDataPresent(typeof(tablet_t)))
            {
                tablet_t t = (tablet_t)e.Data.GetData(typeof(tablet_t));

                Point point = listBox_liste.PointToClient(new Point(e.X, e.Y));
                // The drop point arrives in screen coordinates and must be converted before
                // looking up the item under it. -1 means empty space below the items.
                short i = (short)listBox_liste.IndexFromPoint(point);
                if (i >= 0)
                {
                    tablet_t to = (tablet_t)listBox_liste.Items[i];
                    int oldpos = listBox_liste.Items.IndexOf(t);
                    int newpos = listBox_liste.Items.IndexOf(to);

                    if (listBox_liste.Items.Contains(t))
                    {
                        // The four steps swap the two items. In [A,B,C,D,E] with B dragged onto E,
                        // removing B and inserting it at 4 gives [A,C,D,E,B]. Removing E and
                        // inserting it at 1 gives [A,E,C,D,B].
                        if (newpos != oldpos)
                        {
                            listBox_liste.Items.Remove(t);
                            listBox_liste.Items.Insert(newpos, t);
                            listBox_liste.Items.Remove(to);
                            listBox_liste.Items.Insert(oldpos, to);
                        }
                    }
                    else
                    {
                        // The rooms are checked against the day and hour the tablet was placed at,
                        // so this has to happen before its placement is removed.
                        if (Tablo.SinavTakvimi)
                        {
                            //eski dersliklerin boşluk kontrollerini yap
                            foreach (int liste in t.DersliklerIndex)
                                Tablo.TabletDersligiTekseYoksaSil(t.GunIndex, t.SaatIndex, liste);
                        }

                        t.AtamayiKaldir();
                        listBox_liste.Items.Insert(newpos, t);

                        //eski hücreyi sil
                        gridTable[PositionFromMouseDown].Tag = null;
                        gridTable[PositionFromMouseDown].Image = null;
                        gridTable.PerformLayout();

                        SetDegisti(true);
                        TabletleriYukleYenile();
                    }
                }
                else
                {
                    // A drop on empty space below the items unplaces the tablet in the same way,
                    // but adds it at the end of the list.
                    if (Tablo.SinavTakvimi)
                    {
                        //eski dersliklerin boşluk kontrollerini yap
                        foreach (int liste in t.DersliklerIndex)
                            Tablo.TabletDersligiTekseYoksaSil(t.GunIndex, t.SaatIndex, liste);
                    }

                    t.AtamayiKaldir();
                    listBox_liste.Items.Add(t);

                    //eski hücreyi sil
                    gridTable[PositionFromMouseDown].Tag = null;
                    gridTable[PositionFromMouseDown].Image = null;
                    gridTable.PerformLayout();

                    SetDegisti(true);
                    TabletleriYukleYenile();

                }
            }
        }
    }
}
