/*
 * Handles the timetable grid's drag-and-drop, its menu and toolbar commands, zooming, closing, and
 * the report preview window. When a drag enters the grid, the grid is coloured for the dragged
 * tablet. A drop reads the day and hour from the Tags in columns 0 and 1 of the target row, then
 * moves the tablet with Ata and updates its room records in either lesson mode (DersTakvimi) or
 * exam mode (SinavTakvimi). The drop and DragLeave both undo the header highlight stored in
 * lastGridPosition. Most commands change Tablo, then call SetDegisti(true) to mark unsaved work
 * and TabletleriYukleYenile to redraw. The preview buttons show an HTML report for the object held
 * in each button's Tag, and last_preview_item remembers that object so the preview can be
 * refreshed.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using Ookii.Dialogs.WinForms;
using SourceGrid;
using SourceGrid.Cells;

namespace PelraVex
{
    public partial class FormTablo : Form
    {
        /// <summary>
        /// Handles only tablet_t payloads. The drop's column is never read, because only the row
        /// matters: column 0 gives the day and column 1 gives the hour.
        /// </summary>
        private void gridTable_DragDrop(object sender, DragEventArgs e)
        {
            // DragDrop, gridin nerede bırakıldığını da bize bildirir.
            // gridin kimin üzerinde bırakıldığını da bilmiş oluruz.

            dragBoxFromMouseDown = Rectangle.Empty;

            // The try/finally sits inside this test, so the cursor, font and repaint cleanup runs
            // only for tablet drops. It also runs when one of the early returns below is taken.
            if (e.Data.GetDataPresent(typeof(tablet_t)))
            {
                try
                {
                    // DragEventArgs gives screen coordinates, so they are converted to grid client
                    // coordinates before the cell under the pointer is found.
                    Point pGridMouseDown = gridTable.PointToClient(new Point(e.X, e.Y));
                    var gridDragDropPosition = gridTable.PositionAtPoint(pGridMouseDown);

                    // A row whose column 0 Tag is not a gun_t, such as the header row, is not a
                    // time slot. The drop is then ignored.
                    gun_t When_Date = gridTable[gridDragDropPosition.Row, 0].Tag as gun_t;
                    if (When_Date == null)
                        return;

                    saat_t When_Clock = gridTable[gridDragDropPosition.Row, 1].Tag as saat_t;
                    if (When_Clock == null)
                        return;

                    tablet_t tablet = (tablet_t)e.Data.GetData(typeof(tablet_t));
                    if (tablet == null)
                        return;

                    // Only a Move or Copy effect changes data. With None, which DragEnter sets,
                    // the drop only runs the cleanup.
                    if (e.Effect == DragDropEffects.Move || e.Effect == DragDropEffects.Copy)
                    {
                        // Dragged items may represent different tables.
                        // For departments, what really matters is "teach/exam times",
                        // but on the other hand for lectureres, "classrooms" matters..
                        if (Tablo.SinavTakvimi)
                        {
                            // This must come before Ata. GunIndex and SaatIndex still hold the old
                            // slot here, so each of the tablet's rooms is released at the slot the
                            // tablet is leaving.
                            foreach (int index in tablet.DersliklerIndex)
                            {
                                Tablo.TabletDersligiTekseYoksaSil(tablet.GunIndex, tablet.SaatIndex, index);
                            }
                        }

                        // When moving the tablet..
                        tablet.Ata(When_Date.Index, When_Clock.Index);

                        // In lesson mode a tablet without a room takes the course's room
                        // (Xref_derslik) first and falls back to the class's room only if the
                        // course has none. For example, a course room of 3 and a class room of 5
                        // give DerslikIndex 3. An existing DerslikIndex of 0 or more is kept.
                        if (Tablo.DersTakvimi)
                        {
                            // When assigning a tablet in "class times" mode..
                            // remember lecture theater
                            if (tablet.DerslikIndex < 0)
                            {
                                ders_t d = Tablo.Ders(tablet.DersIndex);
                                if (d != null && d.Xref_derslik >= 0)
                                    tablet.DerslikIndex = d.Xref_derslik;
                            }
                            if (tablet.DerslikIndex < 0)
                            {
                                sinif_t s = Tablo.Sinif(tablet.SinifIndex);
                                if (s != null && s.Xref_derslik >= 0)
                                    tablet.DerslikIndex = s.Xref_derslik;
                            }
                        }
                        else
                        {
                            // When assigning a tablet in "exam times" mode..
                            // add the rooms of the tablet to the tablet room list
                            foreach (int sinifDersigIndex in tablet.DersliklerIndex)
                            {
                                // This runs after Ata, so GunIndex and SaatIndex now name the new
                                // slot. A room record is added only for rooms that have none at
                                // that day and hour.
                                tderslik_t ta = Tablo.TabletDersligi(tablet.GunIndex, tablet.SaatIndex, sinifDersigIndex);
                                if (ta == null)
                                {
                                    Tablo.TabletDersligiYoksaEkle(sinifDersigIndex, tablet.GunIndex, tablet.SaatIndex);
                                }
                            }
                        }

                        // Marks the table as changed only when data was actually moved.
                        SetDegisti(true);
                    }

                }
                finally
                {
                    // Runs after every early return as well, so the drag cursor never outlives the
                    // drop.
                    Cursor.Current = Cursors.Default;

                    if (!lastGridPosition.IsEmpty())
                    {
                        // Row 0 of the column and columns 0 and 1 of the row at lastGridPosition
                        // are set back to a regular font. Building the new Font from the old one
                        // keeps its family and size and drops only the style.
                        gridTable[0, lastGridPosition.Column].View.Font = new Font(gridTable[0, lastGridPosition.Column].View.Font, FontStyle.Regular);
                        gridTable[lastGridPosition.Row, 0].View.Font = new Font(gridTable[lastGridPosition.Row, 0].View.Font, FontStyle.Regular);
                        gridTable[lastGridPosition.Row, 1].View.Font = new Font(gridTable[lastGridPosition.Row, 1].View.Font, FontStyle.Regular);
                    }
                    // Lets redraw the odd/even lines again..
                    // Really to remove these small rectangles left behind..
                    MethodInfo mi = gridTable.GetType().GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (mi != null)
                    {
                        // OnMouseUp is protected, so it is reached through reflection with a
                        // synthetic left-button event at the drop point. If GetMethod finds no
                        // such method, it returns null and the call is skipped.
                        mi.Invoke(gridTable, new object[] { new MouseEventArgs(MouseButtons.Left, 0, e.X, e.Y, 0) });
                    }
                }
            }
        }

        /// <summary>
        /// Starts with no effect, so the drop cursor shows "not allowed" until something else
        /// allows a move or copy. The tablet read here is passed to TabloRenklendir to colour the
        /// grid while dragging.
        /// </summary>
        private void gridTable_DragEnter(object sender, DragEventArgs e)
        {
            // Show the correct icon for the cursor
            e.Effect = DragDropEffects.None;

            // We get the tablet we need to move
            tablet_t tablet = (tablet_t)e.Data.GetData(typeof(tablet_t));
            TabloRenklendir(tablet);
        }

        // https://stackoverflow.com/a/11827424
        private void gridTable_DragLeave(object sender, EventArgs e)
        {
            // Undoes all drag feedback when the pointer leaves the grid: the tooltip, the
            // selection, the header font highlight (the same reset as in the drop's finally), and
            // the colouring.
            toolTip.Hide(gridTable);
            gridTable.Selection.ResetSelection(true);
            if (!lastGridPosition.IsEmpty())
            {
                gridTable[0, lastGridPosition.Column].View.Font = new Font(gridTable[0, lastGridPosition.Column].View.Font, FontStyle.Regular);
                gridTable[lastGridPosition.Row, 0].View.Font = new Font(gridTable[lastGridPosition.Row, 0].View.Font, FontStyle.Regular);
                gridTable[lastGridPosition.Row, 1].View.Font = new Font(gridTable[lastGridPosition.Row, 1].View.Font, FontStyle.Regular);
            }
            TabloRenklendir(null);
        }

        private void gridTable_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            // Move, Copy and None get the custom cursors from DragUtils. Any other effect, such as
            // Link or Scroll, falls back to the system cursors.
            e.UseDefaultCursors = false;
            if (e.Effect == DragDropEffects.Move)
            {
                Cursor.Current = DragUtils.DragCursorMove;
            }
            else if (e.Effect == DragDropEffects.Copy)
            {
                Cursor.Current = DragUtils.DragCursorCopy;
            }
            else if (e.Effect == DragDropEffects.None)
            {
                Cursor.Current = DragUtils.DragCursorNo;
            }
            else
            {
                e.UseDefaultCursors = true;
            }
        }

        /// <summary>
        /// Places each tablet of each class in the first free slot, scanning days in list order and
        /// then hours. A slot is taken only if it fits the class's shift, passes the lecturer's
        /// condition, and holds no assigned tablet of the same class. A tablet with no fitting slot
        /// is left as it is.
        /// </summary>
        private void ToolStripMenuItem_yerlestir_tumunu_Click(object sender, EventArgs e)
        {
            // c and r are declared outside the loops so that, after the breaks, they still hold
            // the indices of the slot that was found, and Ata can use them.
            int c = 0;  // Column
            int r = 0;  // Row

            SetDegisti(true);

            foreach (var et in Tablo.Siniflar)
            {
                foreach (var tablet in Tablo.Tabletler.Where(t => t.SinifIndex == et.Index))
                {
                    bool yerlestirildi = false;
                    c = 0;
                    for (; c < Tablo.Gunler.Count; c++)
                    {
                        var g = Tablo.Gunler[c];
                        r = 0;
                        for (; r < Tablo.Saatler.Count; r++)
                        {
                            var s = Tablo.Saatler[r];
                            // A class whose Ikinci_ogretim flag is false may use only hours with
                            // Birinci set, and a class whose flag is true only hours with Ikinci
                            // set. An hour with both flags set is open to both kinds of class.
                            if (!Tablo.Sinif(tablet.SinifIndex).Ikinci_ogretim && !s.Birinci) continue;
                            if (Tablo.Sinif(tablet.SinifIndex).Ikinci_ogretim && !s.Ikinci) continue;

                            // The lecturer's condition is looked up through Xref_kosul. A null
                            // result means no restriction, so every day and hour passes this test.
                            var lr = Tablo.Kosul(Tablo.OgrElm(tablet.OgrelmIndex).Xref_kosul);
                            if (lr != null && !lr.Uygun(g, s)) continue;

                            // Only tablets of the class being placed are counted here. Two classes
                            // can therefore receive the same slot, and a lecturer clash is not
                            // checked at this point.
                            if (Tablo.Tabletler.Where(t => t.Atandi && t.SinifIndex == et.Index && t.GunIndex == g.Index && t.SaatIndex == s.Index).Any())
                                continue;

                            yerlestirildi = true;
                            break;
                        }
                        if (yerlestirildi) break;
                    }

                    if (yerlestirildi)
                    {
                        // Skipped when nothing fit, because c and r would then point past the ends
                        // of the lists.
                        tablet.Ata(Tablo.Gunler[c].Index, Tablo.Saatler[r].Index);
                    }
                }
            }
            TabletleriYukleYenile();
        }

        /// <summary>
        /// The dialog is given the room list, and the automatic placement over the whole Tablo runs
        /// only when the dialog closes with OK.
        /// </summary>
        private void toolStripMenuItemAutoPlaceRooms_Click(object sender, EventArgs e)
        {
            FormAutoPlaceRooms formA = new FormAutoPlaceRooms();
            formA.Rooms = this.Tablo.Derslikler;

            if (formA.ShowDialog() == DialogResult.OK)
            {
                AutoPlaceRooms apr = new AutoPlaceRooms(this.Tablo);
                apr.AutoPlaceStart();

                // The grid is reloaded only after OK, since nothing changes on Cancel.
                TabletleriYukleYenile();
            }
        }

        /// <summary>
        /// Works only in exam mode. Each placed tablet with no backup supervisor gets the first
        /// lecturer, in list order, who is not yet a backup supervisor at its day and hour. A
        /// tablet gets at most one backup supervisor per run. The outer loop over classes repeats
        /// the same work for every class; the Count check keeps later passes from adding more.
        /// </summary>
        private void ToolStripMenuItemAutoPlaceSupervisors_Click(object sender, EventArgs e)
        {
            if(!this.Tablo.SinavTakvimi)
            {
                return;
            }

            this.SetDegisti(true);
            // Layout is suspended while every tablet is visited in all the nested loops, and
            // resumed before the one reload at the end.
            this.gridTable.SuspendLayout();
            foreach (sinif_t et in this.Tablo.Siniflar)
            {
                foreach (gun_t g in this.Tablo.Gunler)
                {
                    foreach (saat_t s in this.Tablo.Saatler)
                    {
                        foreach (var tablet in this.Tablo.Tabletler)
                        {
                            if (tablet.Atandi && tablet.GunIndex == g.Index && tablet.SaatIndex == s.Index)
                            {
                                if (tablet.YedekGozetmenlerIndex.Count <= 0)       // tablets that already have a backup supervisor are skipped
                                {
                                    foreach (var o in this.Tablo.OgrElmlar)
                                    {
                                        // Lecturers are tried in list order. The first one without
                                        // a backup duty at this day and hour is taken, and the
                                        // break stops at one per tablet.
                                        if (!this.Tablo.YedekGozetmenlikVarMi(g.Index, s.Index, o.Index))
                                        {
                                            tablet.YedekGozetmenlerIndex.Add(o.Index);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            this.gridTable.ResumeLayout();
            this.TabletleriYukleYenile();
        }

        private void ToolStripMenuItem_ogrelm_Click(object sender, EventArgs e)
        {
            // The dialog's result is not checked, so the table is marked changed and reloaded even
            // if the user only looked.
            FormLecturerList rennerioTimeTableLecturerForm = new FormLecturerList(Tablo, -1);
            rennerioTimeTableLecturerForm.ShowDialog();
            SetDegisti(true);
            TabletleriYukleYenile();
        }

        private void ToolStripMenuItem_derslikler_Click(object sender, EventArgs e)
        {
            FormDersliklerList rennerioTimeTableDerslikForm = new FormDersliklerList(Tablo, -1);
            rennerioTimeTableDerslikForm.ShowDialog();
            SetDegisti(true);
            TabletleriYukleYenile();
        }

        private void ToolStripMenuItem_bilgiler_Click(object sender, EventArgs e)
        {

            // Saves the mode before the edit so a switch between lesson and exam mode can be
            // detected afterwards.
            bool derstakvimiMiydi = this.Tablo.DersTakvimi;

            FormTableEdit rennerioTimeTableEditForm = new FormTableEdit(Tablo);
            if (rennerioTimeTableEditForm.ShowDialog() == DialogResult.OK)
            {
                SetDegisti(true);
                // TabloYapilandir runs before any tablets are rebuilt or reloaded, so those steps
                // work with the settings just edited.
                TabloYapilandir();

                // Swapping between "Exam List" and "Table Times", if 
                // this is true, have to recreate tablets..
                if (derstakvimiMiydi != Tablo.DersTakvimi)
                {
                    // Tablets are rebuilt only when the mode actually flipped. Editing other
                    // settings keeps the existing tablets and their placements.
                    TabletleriYenidenOlustur();
                }

                TabletleriYukleYenile();
                UpdateInterface();

                // Reports are regenerated for the mode now in force: the course table for lessons,
                // the exam table for exams.
                reports.CreateReports((Tablo.DersTakvimi) ? TABLE_TYPE.COURSE_TABLE : TABLE_TYPE.EXAM_TABLE);

            }
        }

        private void ToolStripMenuItem_dersler_Click(object sender, EventArgs e)
        {
            // After the course list closes the grid is reloaded, but SetDegisti is not called
            // here.
            FormDerslerList rennerioTimeTableDerslerForm = new FormDerslerList(Tablo, -1);
            rennerioTimeTableDerslerForm.ShowDialog();
            TabletleriYukleYenile();
        }

        private void toolStripMenuItemGroupCourses_Click(object sender, EventArgs e)
        {
            FormOrtakDersler formo = new FormOrtakDersler(Tablo);
            formo.ShowDialog();
            SetDegisti(true);
        }

        private void ToolStripMenuItem_siniflar_Click(object sender, EventArgs e)
        {
            // Like the department and table-settings commands, this calls TabloYapilandir before
            // reloading, not only TabletleriYukleYenile.
            FormSiniflarList pelraVexiniflarForm = new FormSiniflarList(Tablo, -1);
            pelraVexiniflarForm.ShowDialog();
            SetDegisti(true);
            TabloYapilandir();
            TabletleriYukleYenile();
        }

        private void gridTable_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // F5 reloads the tablets and clears any drag colouring.
            if (e.KeyCode == Keys.F5)
            {
                TabletleriYukleYenile();
                TabloRenklendir(null);
            }
            else if (e.KeyCode == Keys.Delete)
            {
                // Delete acts on the active cell. Its Tag holds the list of tablets drawn there,
                // and IndexFromMouseDown chooses which one to remove.
                Position activePosition = gridTable.Selection.ActivePosition;

                tablet_t tablet = null;
                if (gridTable[activePosition].Tag is List<tablet_t>)
                {
                    List<tablet_t> lis = gridTable[activePosition].Tag as List<tablet_t>;
                    // The index must be inside the list. For example, a cell with 2 tablets and an
                    // index of 2 finds no tablet, and the key does nothing.
                    if (lis != null && IndexFromMouseDown < lis.Count)
                    {
                        tablet = lis[IndexFromMouseDown];
                    }
                }

                if (tablet == null)
                {
                    return;
                }

                // As in a drop, the exam rooms are released while GunIndex and SaatIndex still
                // hold the slot. Only then does AtamayiKaldir remove the placement.
                if (Tablo.SinavTakvimi)
                {
                    foreach (int dersIndex in tablet.DersliklerIndex)
                    {
                        Tablo.TabletDersligiTekseYoksaSil(tablet.GunIndex, tablet.SaatIndex, dersIndex);
                    }
                }

                tablet.AtamayiKaldir();

                // The cell's Tag and image are cleared at once, before the grid is reloaded.
                gridTable[activePosition].Tag = null;
                gridTable[activePosition].Image = null;

                SetDegisti(true);
                TabletleriYukleYenile();
            }
        }

        private void ToolStripMenuItem_bolumler_Click(object sender, EventArgs e)
        {
            FormBolumlerList rennerioTimeTableBolumlerForm = new FormBolumlerList(Tablo, -1);
            rennerioTimeTableBolumlerForm.ShowDialog();
            SetDegisti(true);
            TabloYapilandir();
            TabletleriYukleYenile();
        }

        private void tabloBakimToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The maintenance dialog's result is not checked, so the table is always marked
            // changed afterwards.
            FormTableMaintanence rennerioTimeTableMaintanenceForm = new FormTableMaintanence(Tablo);
            rennerioTimeTableMaintanenceForm.ShowDialog();
            SetDegisti(true);
        }

        private void ToolStripMenuItem_iptal_Click(object sender, EventArgs e)
        {
            // Works on every tablet, placed or not: the single room and the room list are cleared,
            // then the placement is removed. The shared room records are emptied as well. ToList
            // gives a List so that ForEach can be used.
            Tablo.Tabletler.ToList().ForEach(t => t.DerslikIndex = -1);
            Tablo.Tabletler.ToList().ForEach(t => t.DersliklerIndex.Clear());
            Tablo.Tabletler.ToList().ForEach(t => t.AtamayiKaldir());
            Tablo.TabletDerslikleri.Clear();
            TabletleriYukleYenile();
            SetDegisti(true);
        }

        private void ToolStripMenuItemClearRooms_Click(object sender, EventArgs e)
        {
            // Only placed tablets lose their rooms, but the whole TabletDerslikleri collection is
            // cleared, whatever slot its records belong to.
            foreach (var t in this.Tablo.Tabletler.Where(t => t.Atandi))
            {
                t.DerslikIndex = -1;
                t.DersliklerIndex.Clear();
            }
            this.Tablo.TabletDerslikleri.Clear();
            this.TabletleriYukleYenile();
            this.SetDegisti(true);
        }

        private void ToolStripMenuItemClearSupervisors_Click(object sender, EventArgs e)
        {
            // Clears backup supervisors on placed tablets and the supervisors held in every tablet
            // room record. Tablets and room records themselves stay in place.
            foreach (var t in this.Tablo.Tabletler.Where(t => t.Atandi))
            {
                t.YedekGozetmenlerIndex.Clear();
            }
            foreach(var t in this.Tablo.TabletDerslikleri)
            {
                t.GozetmenlerIndex.Clear();
            }
            this.TabletleriYukleYenile();
            this.SetDegisti(true);
        }

        private void FormTablo_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When there are no unsaved changes, the form closes without a prompt and only the
            // settings below are stored.
            if (Degisti)
            {
                // Windows shutdown and Task Manager closes save straight away without asking,
                // because no dialog can be answered then.
                if (e.CloseReason == CloseReason.WindowsShutDown ||
                    e.CloseReason == CloseReason.TaskManagerClosing)
                {
                    Save();
                }
                else
                {
                    // Asks Yes, No or Cancel, with Yes as the default button. No closes the form
                    // and discards the changes.
                    DialogResult dr = MessageBox.Show(Path.GetFileName(Filename) + Environment.NewLine +
                                                      "Tablosundaki değişiklikler henüz kaydedilmemiş." +
                                                      Environment.NewLine + " Şimdi kaydetmek istiyor musunuz ?",
                                                      "Uyarı", MessageBoxButtons.YesNoCancel,
                                                      MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    if (dr == DialogResult.Yes)
                    {
                        // An existing file is saved in place. Otherwise the user picks a name in
                        // the save dialog.
                        if (File.Exists(Filename))
                        {
                            Cursor = Cursors.WaitCursor;
                            Save();
                            Cursor = Cursors.Default;

                        }
                        else
                        {
                            // If the file does not exist on disk yet, the user picks a path,
                            // starting from the current name and folder.
                            saveFileDialog1.DefaultExt = ".ott";
                            // The save dialog starts in the folder of the current name and with
                            // that name filled in.
                            saveFileDialog1.InitialDirectory = Path.GetDirectoryName(Filename);
                            saveFileDialog1.FileName = Path.GetFileName(Filename);
                            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                            {
                                Cursor = Cursors.WaitCursor;
                                Save(saveFileDialog1.FileName);
                                Cursor = Cursors.Default;
                            }
                        }
                        // Cancelling the save dialog, or refusing to save an older or newer
                        // version, keeps the form open with its changes.
                        if (Degisti) e.Cancel = true;
                    }
                    else if (dr == DialogResult.Cancel)
                    {
                        // Cancel keeps the form open with its changes.
                        e.Cancel = true;
                    }
                }
            }

            // These settings are written on every close attempt, including one that was cancelled
            // above.
            ayarlar.AddLastUsedFile(Tablo.Rumuz, Tablo.SinavTakvimi, Filename);

            // Stores the splitter position and the preview toolbar toggles so they can be restored
            // next time.
            ayarlar.Settings.TableSplitPosition = splitContainerTable.SplitterDistance;
            ayarlar.Settings.TablePreviewHover = toolStripMenuItemShowHover.Checked;
            ayarlar.Settings.TablePreviewLecturers = toolStripButtonLecturer.Checked;
            ayarlar.Settings.TablePreviewClasses = toolStripButtonClasses.Checked;
            ayarlar.Settings.TablePreviewClassrooms = toolStripButtonRooms.Checked;
            ayarlar.SaveFormPositionSize(this);
        }

        private void ToolStripMenuItem_xml_Click(object sender, EventArgs e)
        {
            // The XML goes to the temp folder under the table's file name. Any old copy is deleted
            // first, because FileMode.CreateNew throws when the file already exists.
            string dosya = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(Filename) + ".xml");
            if (File.Exists(dosya))
            {
                File.Delete(dosya);
            }
            FileStream fs = new FileStream(dosya, FileMode.CreateNew, FileAccess.Write);
            System.Xml.XmlWriter xmlTextWriter = System.Xml.XmlWriter.Create(fs);
            xmlTextWriter.WriteStartDocument();
            xmlTextWriter.WriteComment("PelraVex");
            Tablo.WriteXml(xmlTextWriter);
            xmlTextWriter.WriteEndDocument();
            // The writer is closed before the stream so its buffered output reaches the file
            // before the path is passed to Process.Start.
            xmlTextWriter.Close();
            fs.Close();
            System.Diagnostics.Process.Start(dosya);
        }

        private void toolStripMenuItemReCreateTablets_Click(object sender, EventArgs e)
        {
            // Rebuilds the tablets, then reloads the grid and marks the table changed.
            TabletleriYenidenOlustur();
            TabletleriYukleYenile();
            SetDegisti(true);
        }

        private void toolStripButtonZoomDefault_Click(object sender, EventArgs e)
        {
            // Resets zoom to 100 percent and applies it at once.
            zoom = 100;
            TabloZoom();
        }

        private void toolStripButtonUnZoom_Click(object sender, EventArgs e)
        {
            // Zoom moves in steps of 10 between 20 and 200. Starting from 100, eight presses reach
            // 20, and further presses leave it there while TabloZoom still runs.
            if (zoom > 20)
                zoom -= 10;

            TabloZoom();
        }

        private void toolStripButtonZoom_Click(object sender, EventArgs e)
        {
            // Raises zoom by 10 while it is below 200. Starting from 100, ten presses reach 200.
            if (zoom < 200)
                zoom += 10;

            TabloZoom();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Only Ctrl on its own turns the wheel into zoom, because the test is an equality.
            // Ctrl+Shift with the wheel does nothing here.
            if (ModifierKeys == Keys.Control)
            {
                // Wheel up (a positive Delta) zooms in, and wheel down zooms out, with the same 20
                // to 200 limits as the buttons.
                if (e.Delta > 0)
                {
                    if (zoom < 200)
                        zoom += 10;

                    TabloZoom();
                }
                else
                {
                    if (zoom > 20)
                        zoom -= 10;

                    TabloZoom();
                }
            }
        }

        private void PreviewLastItemUpdate()
        {
            // Redraws the last previewed object, for example after the table changed. This happens
            // only when the preview window exists, is not disposed and is not minimized.
            if (last_preview_item != null && previewForm != null && !previewForm.IsDisposed && previewForm.WindowState != FormWindowState.Minimized)
            {
                PreviewItem(last_preview_item);
            }
        }

        private void PreviewItem(object o)
        {
            // A closed preview window is disposed, so a new one is created when needed.
            if(previewForm == null || previewForm.IsDisposed)
            {
                previewForm = new FormPreview();
            }

            if (previewForm.WindowState == FormWindowState.Minimized)
            {
                previewForm.WindowState = FormWindowState.Normal;
            }

            // The object is remembered before the type check, so PreviewLastItemUpdate uses it
            // even if no report matched.
            last_preview_item = o;
            string html = string.Empty;
            // The report depends on the mode and the object's type. Lecturers and classes get exam
            // or lesson notices, and rooms get the door table in both modes.
            if (Tablo.SinavTakvimi)
            {
                if (o is ogrelm_t)
                {
                    html = reports.GetReport(RAPOR.OGRELM_SINAV_TEBLIG_KENDI, Tablo, o);
                }

                if (o is sinif_t)
                {
                    html = reports.GetReport(RAPOR.SINIFLAR_SINAV_TEBLIG, Tablo, o);
                }

                if (o is derslik_t)
                {
                    html = reports.GetReport(RAPOR.DERSLIK_KAPI_TABLOSU, Tablo, o);
                }
            }
            else
            {
                if (o is ogrelm_t)
                {
                    html = reports.GetReport(RAPOR.OGRELM_DERS_TEBLIG, Tablo, o);
                }

                if (o is sinif_t)
                {
                    html = reports.GetReport(RAPOR.SINIFLAR_DERS_TEBLIG, Tablo, o);
                }

                if (o is derslik_t)
                {
                    html = reports.GetReport(RAPOR.DERSLIK_KAPI_TABLOSU, Tablo, o);
                }
            }

            // Any other object type gives an empty string, and the window then keeps showing its
            // previous page.
            if (!string.IsNullOrEmpty(html))
            {
                previewForm.SetHtml(html);
            }
        }

        private void toolStripButtonReports_Click(object sender, EventArgs e)
        {
            // Opens the report dialog modally on the current table.
            FormRapor formRapor = new FormRapor(Tablo);
            formRapor.ShowDialog();
        }

        /// <summary>
        /// Builds the clash list in three passes. The first, in lesson mode only, finds one
        /// lecturer in two or more lessons of the same slot that are not one shared group. The second finds
        /// different year groups of the same department in one slot. The third finds one room used
        /// by several tablets, unless all of them belong to a single shared course.
        /// </summary>
        private void toolStripMenuItemCheck_Click(object sender, EventArgs e)
        {
            List<Conflict> conflicts = new List<Conflict>();

            if (Tablo.DersTakvimi)
            {
                for (int iGun = 0; iGun < Tablo.Gunler.Count; iGun++)
                {
                    for (int iSaat = 0; iSaat < Tablo.Saatler.Count; iSaat++)
                    {
                        gun_t g = Tablo.Gunler[iGun];
                        saat_t s = Tablo.Saatler[iSaat];
                        // Always true here, since the outer test already required lesson mode.
                        if (Tablo.DersTakvimi)
                        {
                            for (int iOgrelm = 0; iOgrelm < Tablo.OgrElmlar.Count; iOgrelm++)
                            {
                                var o = Tablo.OgrElmlar[iOgrelm];
                                // Lists the placed tablets that give this lecturer a lesson in
                                // this day and hour. Two or more are a possible clash.
                                var l = Tablo.Tabletler.Where(t => t.Atandi && t.GunIndex == g.Index && t.SaatIndex == s.Index && t.OgrelmIndex == o.Index);
                                if (l.Count() > 1)
                                {
                                    // Tablets with the same OrtakIndex are one shared lesson. For
                                    // example, three tablets with OrtakIndex 4, 4 and 4 give one
                                    // group and no clash, while 4, 4 and 7 give two groups and a
                                    // clash. A negative OrtakIndex is no shared group, so it
                                    // always clashes, as in the room check below.
                                    if (l.Any(grup => grup.OrtakIndex < 0) || l.GroupBy(grup => grup.OrtakIndex).Distinct().Count() > 1)
                                    {
                                        Conflict conflict = new Conflict();
                                        conflict.Kind = o;
                                        conflict.Name = o.UnvanAdSoyad;
                                        conflict.Date = g;
                                        conflict.Time = s;
                                        foreach (var tablet in l)
                                        {
                                            conflict.Departments.Add(Tablo.Sinif(tablet.SinifIndex));
                                        }
                                        conflicts.Add(conflict);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            for (int iGun = 0; iGun < Tablo.Gunler.Count; iGun++)
            {
                for (int iSaat = 0; iSaat < Tablo.Saatler.Count; iSaat++)
                {
                    gun_t g = Tablo.Gunler[iGun];
                    saat_t s = Tablo.Saatler[iSaat];

                    // One entry per placed tablet in the slot, so a class index can appear more
                    // than once. The query is evaluated again by each Count and ElementAt call.
                    var ziyola = Tablo.Tabletler.Where(x => x.Atandi && x.GunIndex == g.Index && x.SaatIndex == s.Index)
                        .Select(y => y.SinifIndex);

                    for (int j = 0; j < ziyola.Count(); j++)
                    {
                        // k starts at j and skips j itself, so each unordered pair of entries is
                        // compared exactly once.
                        for (int k = j; k < ziyola.Count(); k++)
                        {
                            if (j == k) continue;

                            sinif_t nums = Tablo.Sinif(ziyola.ElementAt(j));
                            sinif_t nums_k = Tablo.Sinif(ziyola.ElementAt(k));

                            // For example, slot entries for year-1 and year-2 classes of
                            // department X and a class of department Y give one clash, between the
                            // two X classes. Two classes of the same department and year do not
                            // clash.
                            if (nums != null && nums_k != null && nums.Xref_bolum == nums_k.Xref_bolum && nums.Yil != nums_k.Yil)
                            {
                                Conflict conflict = new Conflict();
                                conflict.Kind = Tablo.Bolum(nums.Xref_bolum);
                                conflict.Name = Tablo.Bolum(nums.Xref_bolum).Adi;
                                conflict.Date = g;
                                conflict.Time = s;
                                conflict.Departments.Add(nums);
                                conflict.Departments.Add(nums_k);
                                conflicts.Add(conflict);
                            }
                        }
                    }
                }
            }

            for (int iGun = 0; iGun < Tablo.Gunler.Count; iGun++)
            {
                for (int iSaat = 0; iSaat < Tablo.Saatler.Count; iSaat++)
                {
                    gun_t g = Tablo.Gunler[iGun];
                    saat_t s = Tablo.Saatler[iSaat];
                    for (int iDerslik = 0; iDerslik < Tablo.Derslikler.Count; iDerslik++)
                    {
                        derslik_t d = Tablo.Derslikler[iDerslik];
                        var l = Tablo.Tabletler.Where(t => t.Atandi && t.GunIndex == g.Index && t.SaatIndex == s.Index && t.DerslikIndex == d.Index);
                        if (l.Count() > 1)
                        {
                            bool makeConflict = true;
                            // The room is free of clash only when every tablet has an OrtakIndex
                            // of 0 or more and all share one value. For example, 4 and 4 pass,
                            // while 4 and −1, or 4 and 7, clash.
                            var c1 = l.Where(or => or.OrtakIndex >= 0);
                            if(l.Count() == c1.Count())
                            {
                                if (l.Where(or => or.OrtakIndex >= 0).GroupBy(or => or.OrtakIndex).
                                    Select(groups => groups.First()).Count() == 1)
                                    makeConflict = false;
                            }

                            if (makeConflict)
                            {
                                Conflict conflict = new Conflict();
                                conflict.Kind = d;
                                conflict.Name = d.Adi;
                                conflict.Date = g;
                                conflict.Time = s;
                                foreach (var tablet in l)
                                {
                                    conflict.Departments.Add(Tablo.Sinif(tablet.SinifIndex));
                                }
                                conflicts.Add(conflict);
                            }
                        }
                    }
                }
            }

            FormConflictList formc = new FormConflictList();
            formc.Sinav = Tablo.SinavTakvimi;
            formc.Conflicts = conflicts;
            // The conflict list is shown. On OK with a selection, the grid scrolls to the
            // conflict's cell.
            if (formc.ShowDialog() == DialogResult.OK)
            {
                Conflict conflict = formc.SelectedConflict;
                if (conflict == null)
                {
                    return;
                }

                int row = -1;
                int col = -1;

                for (int r = 0; r < gridTable.Rows.Count; r++)
                {
                    // The row is matched by reference on the day Tag in column 0 and the hour Tag
                    // in column 1.
                    if (gridTable[r, 0].Tag == (object)conflict.Date && gridTable[r, 1].Tag == (object)conflict.Time)
                    {
                        row = r;
                        break;
                    }
                }

                for (int c = 0; c < gridTable.Columns.Count; c++)
                {
                    // The first column whose header Tag is one of the conflicting classes is used.
                    if (conflict.Departments.Exists(x => x == gridTable[0, c].Tag as sinif_t))
                    {
                        col = c;
                        break;
                    }
                }

                if (row >= 0 && col >= 0)
                {
                    var sira = gridTable.GetVisibleRows(false);
                    for (int r = 0; r < gridTable.Rows.Count; r++)
                    {
                        // Calls ShowCell for the rows around the target, half a screen on each
                        // side. For example, with 10 visible rows and row 30, rows 25 to 34 are
                        // passed in order, which brings the target near the middle.
                        if (r >= row - (sira.Count / 2) && r < row + (sira.Count / 2))
                        {
                            gridTable.ShowCell(new Position(r, col), false);
                        }
                    }
                }
            }
        }

        private void EnsurePreviewFormNotCoverTheToolStrip()
        {
            if (previewForm == null) return;
            if (!previewForm.Visible) return;

            // The point just below the preview toolbar is turned into screen coordinates to
            // compare with the preview window's Top.
            var p = new Point(toolStripPreview.Left, toolStripPreview.Top + toolStripPreview.Height);
            var p2 = toolStripPreview.PointToScreen(p);

            if (previewForm.Top < p2.Y)
            {
                // If the preview window reaches above that point, it is moved down to 3 pixels
                // below it, leaving the toolbar clickable.
                previewForm.Top = p2.Y + 3;
            }
        }

        private void PreviewMouseDown(object sender, MouseEventArgs args)
        {
            // With hover preview off, pressing a preview button shows its object. Together with
            // PreviewMouseUp, this makes a press-and-hold preview.
            if (!toolStripMenuItemShowHover.Checked)
            {
                if (sender == null) return;
                if (sender is ToolStripButton)
                {
                    ToolStripButton tsb = sender as ToolStripButton;
                    PreviewItem(tsb.Tag);
                    previewForm.Show();
                    EnsurePreviewFormNotCoverTheToolStrip();
                    // Select gives focus back to this form after the preview window is shown.
                    Select();
                }
            }
        }

        private void PreviewMouseUp(object sender, MouseEventArgs args)
        {
            // Releasing the button hides the preview unless Keep Open is checked. With hover
            // preview on, the window is left alone here.
            if (!toolStripMenuItemShowHover.Checked && !toolStripMenuItemKeepOpen.Checked)
            {
                previewForm.Hide();
            }
        }

        private void PreviewMouseClick(object sender, EventArgs args)
        {
            // With hover preview on, a click toggles the window. It can be hidden only when Keep
            // Open is off.
            if (toolStripMenuItemShowHover.Checked)
            {
                if (!previewForm.Visible)
                {
                    previewForm.Show();
                    EnsurePreviewFormNotCoverTheToolStrip();
                }
                else
                {
                    if (!toolStripMenuItemKeepOpen.Checked)
                    {
                        previewForm.Hide();
                    }
                }
            }
        }

        private void PreviewMouseEnter(object sender, EventArgs args)
        {
            // With hover preview on, entering a preview button shows its object at once, in the
            // same way as a press does in the other mode.
            if (toolStripMenuItemShowHover.Checked)
            {
                if (sender == null) return;
                if (sender is ToolStripButton)
                {
                    ToolStripButton tsb = sender as ToolStripButton;
                    PreviewItem(tsb.Tag);
                    previewForm.Show();
                    EnsurePreviewFormNotCoverTheToolStrip();
                    Select();
                }
            }
        }
    }
}
