/*
 * Shows one timetable (`tablo_t`) as an editable SourceGrid grid inside an MDI child window, and
 * keeps its file name, saved state and toolbar in step with it. The constructor stores the table
 * and sets up reports and the tooltip. `TabloYapilandir` then builds the grid: two fixed columns
 * (day, hour), then one column per class, with one row for each day × hour slot. `UpdateInterface`
 * rebuilds one toolbar button per day that scrolls the grid to that day's rows, and re-merges the
 * toolbar with a `FormMain` parent. `Save` checks the file version before writing, and
 * `SetDegisti` keeps the unsaved flag and the "*" in the title together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevAge.Drawing;
using SourceGrid.Cells;
using System.Drawing;
using System.IO;
using DevAge.Drawing.HeaderBackgrounds;
using SourceGrid.Selection;
using ColumnHeader = SourceGrid.Cells.ColumnHeader;

namespace PelraVex
{
    public partial class FormTablo : Form
    {
        #region Constants

        private const string YERLESTIR_DERSLIK = "Derslikleri Yerleştir... ";
        private const string YERLESTIR_DERS = "Dersleri Yerleştir... ";
        private const string YERLESTIR_SINAV = "Sınavları Yerleştir... ";
        private const string YERLESTIR_GOZETMEN = "Gözetmenleri Yerleştir... ";

        #endregion

        #region Fields

        /// <summary>
        /// Unsaved-changes flag; it is written only through SetDegisti, so the title's trailing "*"
        /// always matches it.
        /// </summary>
        private bool _degisti;
        /// <summary>
        /// Display zoom in percent; the constructor starts it at 100.
        /// </summary>
        private int zoom;

        /// <summary>
        /// Pixel sizes of class columns and slot rows for lesson and exam tables; the lesson height
        /// of 50 also sizes the header row and the day column.
        /// </summary>
        private const int cell_ders_width = 134;
        private const int cell_ders_height = 50;
        private const int cell_sinav_width = 154;
        private const int cell_sinav_height = 65;

        /// <summary>
        /// Width divided by height of the sizes above: 134 / 50 = 2.68 and 154 / 65 ≈ 2.37.
        /// </summary>
        private const double cell_ders_aspect_ratio = 2.68;
        private const double cell_sinav_aspect_ratio = 2.37;

        private int cell_width;
        private int cell_height;

        private System.Drawing.Rectangle dragBoxFromMouseDown;
        private int listIndexFromMouseDown;
        private SourceGrid.Position PositionFromMouseDown;
        private int IndexFromMouseDown;
        private FormPreview previewForm;
        private ToolTip toolTip;
        private SourceGrid.Position lastGridPosition;

        /// <summary>
        /// The constructor starts this at -1.
        /// </summary>
        private int onceki_kategori;

        private object last_preview_item;
        #endregion
        #region Properties

        public tablo_t Tablo { get; set; }

        public string Filename { get; set; }

        /// <summary>
        /// Read-only; change it through SetDegisti so the title is updated too.
        /// </summary>
        public bool Degisti { get { return _degisti; } }

        public MenuStrip MenuBar { get { return menuStrip1; } set { menuStrip1 = value; } }
        public ToolStrip ToolBar { get { return toolStrip1; } set { toolStrip1 = value; } }
        public StatusStrip StatusBar { get { return statusStrip1; } set { statusStrip1 = value; } }

        #endregion

        #region Constructors

        /// <summary>
        /// Builds the window for a table and its path; an empty path means the table has not been
        /// saved yet.
        /// </summary>
        public FormTablo(tablo_t tablo, string filename)
        {
            InitializeComponent();

            // With a null table only the designer controls exist and Tablo stays null; the other
            // methods read Tablo, so they need a non-null table.
            if (tablo == null) return;

            Tablo = tablo;
            Filename = filename;

            // A table with no path gets the default name Rumuz + ".ott" (Rumuz "A" gives "A.ott")
            // and starts marked as changed, since nothing of it is on disk.
            bool degisti = false;
            if (string.IsNullOrEmpty(Filename))
            {
                degisti = true;
                Filename = Tablo.Rumuz + ".ott";
            }
            Text = Path.GetFileName(Filename);

            // Report type 1 is used for a lesson table, and 2 for any other table.
            reports.CreateReports((TABLE_TYPE)(Tablo.DersTakvimi ? 1 : 2));
            rapor.SetTablo(Tablo);
            rapor.SetStyle(utils.LoadCSSFile());

            toolTip = new ToolTip();
            toolTip.UseAnimation = false;
            toolTip.UseFading = false;
            toolTip.IsBalloon = false;
            toolTip.ShowAlways = true;
            toolTip.Active = true;
            onceki_kategori = -1;
            zoom = 100;
            // Called last so that the title set above gains its "*" when the table is new.
            SetDegisti(degisti);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Stores the flag and rewrites the title with or without a trailing "*"; when marking as
        /// changed it also refreshes the preview of the last previewed item.
        /// </summary>
        public void SetDegisti(bool degisti)
        {
            _degisti = degisti;
            if(_degisti)
            {
                Text = Path.GetFileName(Filename) + "*";
                PreviewLastItemUpdate();
            }
            else
            {
                Text = Path.GetFileName(Filename);
            }
        }

        /// <summary>
        /// Shows the controls that fit this table type and rebuilds the per-day navigation buttons;
        /// call it again after the table's days or hours change.
        /// </summary>
        public void UpdateInterface()
        {
            toolStripButtonSupervizors.Visible = Tablo.SinavTakvimi;

            toolStripMenuItemXML.Visible = false;
            toolStripMenuItemMaintanence.Visible = false;
            toolStripMenuItemReCreateTablets.Visible = false;
            toolStripMenuItemAutoDistRooms.Visible = false;
            toolStripMenuItemAutoDistSupervisors.Visible = false;
            toolStripMenuItemAutoDistCourses.Visible = false;
            toolStripMenuItemAutoDistExams.Visible = false;

            //Trim En Gunluk Durum
            if(MdiParent is FormMain parent)
            {
                // The merge is undone first so that the day buttons are back in this form's own
                // strip, where the trim below can find them.
                parent.ToolBarRevertMerge();
            }
            toolStrip1.SuspendLayout();
            // Items are gathered first and removed afterwards, because removing from Items while
            // enumerating it would break the foreach.
            var trimList = new List<ToolStripItem>();
            foreach (var item in toolStrip1.Items)
            {
                if (((ToolStripItem)item).Name.StartsWith("toolStripButtonTableDays"))
                {
                    trimList.Add((ToolStripItem)item);
                }
            }
            foreach (var item in trimList)
            {
                toolStrip1.Items.Remove(item);
            }

            // Grid row of the day's first slot: row 0 is the header, so with 8 hours the days
            // start at rows 1, 9, 17 and so on.
            var dayIndex = 1;
            foreach (var day in Tablo.Gunler)
            {
                var toolStripButton = new ToolStripButton
                {
                    Name = string.Format("toolStripButtonTableDays{0}", day.Index)
                };
                if(Tablo.SinavTakvimi)
                {
                    string str = day.TarihText();
                    // For exams, the last five characters of the date text are dropped and the
                    // day's Rumuz is appended.
                    toolStripButton.Text = str.Substring(0, str.Length - 5) + " " + day.Rumuz;
                }
                else
                {
                    toolStripButton.Text = day.Gun;
                }
                toolStripButton.Tag = dayIndex;
                // Each click scrolls one step at a time until the first visible non-header row
                // equals the day's start row; count caps the loop at RowsCount + 1 steps, so it
                // also ends when that row can never reach the top.
                toolStripButton.Click += (sender, e) =>
                {
                    if (sender is ToolStripButton)
                    {
                        // The x value is just past the two fixed columns. y = 0 lies above the
                        // visible area and scrolls up; Height + 1 lies below it and scrolls down.
                        var width = gridTable.Columns[0].Width + gridTable.Columns[1].Width;
                        var day_tag = (int)(sender as ToolStripButton).Tag;
                        int count = gridTable.RowsCount;
                        while (count >= 0)
                        {
                            List<int> tableviewRows = gridTable.GetVisibleRows(false);
                            // Removes the value 0, the fixed header row, so that element 0 is the
                            // first scrolling row on view.
                            tableviewRows.Remove(0);

                            if (day_tag < tableviewRows[0])
                            {
                                gridTable.ScrollOnPoint(new Point(width, 0));
                            }
                            else if (day_tag > tableviewRows[0])
                            {
                                gridTable.ScrollOnPoint(new Point(width, gridTable.Height + 1));
                            }
                            else
                            {
                                break;
                            }
                            count--;
                        }
                    }
                };

                toolStrip1.Items.Add(toolStripButton);

                var toolStripSeperator = new ToolStripSeparator();
                // The separator shares the name prefix, so the next trim also removes it.
                toolStripSeperator.Name = string.Format("toolStripButtonTableDays{0}Seperator", day.Index);
                toolStrip1.Items.Add(toolStripSeperator);

                // Advances by one day's worth of hour rows.
                dayIndex = dayIndex + Tablo.Saatler.Count;
            }

            toolStrip1.ResumeLayout();
            // Mono's merge keeps the items a strip had at its first merge, and its revert fails on
            // any item added since, such as new day buttons: it is made to take them anew here.
            typeof(ToolStrip).GetField("pre_merge_items", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.SetValue(toolStrip1, null);
            if (MdiParent is FormMain parent2)
            {
                // Merges the rebuilt strip back into the parent's toolbar.
                parent2.ToolBarMerge();
            }

        }

        /// <summary>
        /// Writes the table to filename only when its version allows it, and then adopts filename
        /// as the window's path.
        /// </summary>
        public void Save(string filename)
        {
            bool save = false;
            // Three cases: a current version saves at once; an older version asks the user first;
            // a newer version is refused, so save stays false and nothing is written or changed.
            if(versiyon.IsCurrent(Tablo.Versiyon))
            {
                save = true;
            }
            else
            {
                if (versiyon.IsFirstOlderThanSecond(Tablo.Versiyon, versiyon.Current))
                {
                    save = MessageBox.Show($"Mevcut dosyanız {Tablo.Versiyon} sürümü için kaydedilmiş." + Environment.NewLine +
                                        $"Dosyanız {versiyon.Current} sürümüne yükselterek kaydedilsin mi?" + Environment.NewLine + Environment.NewLine +
                                        $"> Tüm değişiklikler yükseltilen dosyada kaydedilir." + Environment.NewLine +
                                        $"> Eski sürüm dosyanız değiştirilmeden yedeklenecektir" + Environment.NewLine +
                                        $"> Son değişiklikler yedek dosyasında bulunmayacaktır." + Environment.NewLine,
                                        "Uyarı",
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Warning) == DialogResult.Yes;
                    if (save)
                    {
                        string directory = Path.GetDirectoryName(filename);
                        
                        // Backup name from the target's base name and the old version, with every
                        // dot turned into "_": "ders.ott" at version 1.2 gives
                        // "ders_v1_2_yedek.ott", placed in the target's folder.
                        string backupfilename = $"{Path.GetFileNameWithoutExtension(filename)}_v{Tablo.Versiyon}_yedek".Replace(".", "_") + Path.GetExtension(filename);
                        string backuppath = Path.Combine(directory, backupfilename);
                        //Backup old version
                        File.Copy(Filename, backuppath);
                        //Replace current version
                        Tablo.Versiyon = versiyon.Current;
                    }
                }
                else
                {
                    MessageBox.Show($"Mevcut dosyanız üst bir sürümde hazırlanmış." + Environment.NewLine +
                                    $"Bu nedenle dosyanız kaydedilemiyor." + Environment.NewLine +
                                    $"Lütfen uygulamanızı güncelleyip yeniden deneyiniz." + Environment.NewLine,
                                    "Uyarı",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                }
            }

            // Filename is replaced only here, so a refused or declined save keeps the old path and
            // the changed flag.
            if (save)
            {
                Filename = filename;
                utils.SaveTablo(Tablo, Filename); 
                SetDegisti(false);
            }
        }

        /// <summary>
        /// Saves to the current Filename.
        /// </summary>
        public void Save()
        {
            Save(Filename);
        }

        /// <summary>
        /// Rebuilds the whole grid from Tablo, clearing earlier rows and columns, so it can be
        /// called again after any change to classes, days or hours.
        /// </summary>
        public void TabloYapilandir()
        {
            gridTable.SuspendLayout();
            gridTable.Selection.EnableMultiSelection = false;

            gridTable.Rows.Clear();
            gridTable.Columns.Clear();

            // A real grid needs at least one class, one day and one hour; otherwise a single cell
            // lists what is missing.
            if (!(Tablo.Siniflar.Count() == 0 || Tablo.Gunler.Count() == 0 || Tablo.Saatler.Count() == 0))
            {
                // List rows are sized to match the exam or lesson cell height.
                if (Tablo.SinavTakvimi)
                    listBox_liste.ItemHeight = 62;
                else
                    listBox_liste.ItemHeight = 47;

                gridTable.FixedRows = 1;
                gridTable.FixedColumns = 2;

                // Two fixed columns plus one per class: 5 classes give 7 columns.
                gridTable.ColumnsCount = gridTable.FixedColumns + Tablo.Siniflar.Count;
                // Only the header row exists here; slot rows are inserted below it in the loop.
                gridTable.RowsCount = gridTable.FixedRows;;

                gridTable.Rows[0].Height = cell_ders_height;
                gridTable.Columns[0].Width = cell_ders_height; // Gunler + Secim Sutun
                gridTable.Columns[1].Width = 60; // Saatler Sutun

                // Pinned Top Cells
                gridTable[0, 0] = new ColumnHeader(null);
                gridTable[0, 1] = new ColumnHeader(null);

                SourceGrid.Cells.Views.Cell headerForReport = new SourceGrid.Cells.Views.ColumnHeader();
                headerForReport.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                headerForReport.ImageAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                headerForReport.ImageStretch = false;
                headerForReport.WordWrap = true;
                headerForReport.Font = new Font("Arial", 10.0f, FontStyle.Regular);

                gridTable[0, 0].View = headerForReport;
                gridTable[0, 1].View = headerForReport;

                var i = 2;
                // Classes are laid out in SiniflarSirali order. Both the column and its header
                // carry the class in Tag, so any column index maps back to its class.
                foreach (var sinif in Tablo.SiniflarSirali)
                {
                    gridTable.Columns[i].Tag = sinif;
                    gridTable[0, i] = new ColumnHeader(sinif);
                    gridTable[0, i].Tag = sinif;
                    SourceGrid.Cells.Views.Cell headerForReporti = new SourceGrid.Cells.Views.ColumnHeader();
                    headerForReporti.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                    headerForReporti.WordWrap = true;
                    headerForReporti.Font = new Font("Arial", 10.0f, FontStyle.Regular);
                    gridTable[0, i].View = headerForReporti;
                    if (Tablo.DersTakvimi)
                        gridTable[0, i].Column.Width = cell_ders_width;
                    else
                        gridTable[0, i].Column.Width = cell_sinav_width;
                    i++;
                }

                // i is the next row to insert; j is the first row of the current day, where the
                // day header goes.
                i = gridTable.RowsCount;
                var j = i;

                foreach (var gun in Tablo.Gunler)
                {
                    foreach (var saat in Tablo.Saatler)
                    {
                        gridTable.Rows.Insert(i);
                        if (Tablo.SinavTakvimi)
                        {
                            gridTable.Rows[i].Height = cell_sinav_height;
                            // Exam rows show only the start time, while lesson rows show the
                            // two-line hour text.
                            gridTable[i, 1] = new RowHeader(saat.Saat_SadeceBaslangic());
                        }
                        else
                        {
                            gridTable.Rows[i].Height = cell_ders_height;
                            gridTable[i, 1] = new RowHeader(saat.Saat_CiftSatir());
                        }

                        // The hour object in Tag lets a row map back to its hour.
                        gridTable[i, 1].Tag = saat;
                        SourceGrid.Cells.Views.Cell rowForSaatReport = new SourceGrid.Cells.Views.RowHeader();
                        rowForSaatReport.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                        rowForSaatReport.WordWrap = false;
                        rowForSaatReport.Font = new Font("Arial", 11.0f, FontStyle.Regular);
                        gridTable[i, 1].View = rowForSaatReport;

                        // Each class cell is coloured by its hour's flags: both set gives
                        // LightBlue, only Birinci gives LightSkyBlue, only Ikinci gives
                        // LightSteelBlue, and neither gives LightGray in italics showing saat.Not.
                        // Every cell gets its own view, so later border edits touch one cell only.
                        for (var k = 2; k < gridTable.ColumnsCount; k++)
                        {
                            gridTable[i, k] = new SourceGrid.Cells.Cell(null);

                            if (saat.Birinci && saat.Ikinci)
                            {
                                SourceGrid.Cells.Views.Cell styleCell = new SourceGrid.Cells.Views.Cell();
                                styleCell.Border = new RectangleBorder(new DevAge.Drawing.BorderLine(Color.Gray, 0.5f));
                                styleCell.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                                styleCell.Font = new Font(gridTable.Font, FontStyle.Regular);
                                styleCell.ImageAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                                styleCell.ImageStretch = false;
                                styleCell.BackColor = Color.LightBlue;

                                gridTable[i, k].View = styleCell;
                            }
                            else if (saat.Birinci)
                            {
                                SourceGrid.Cells.Views.Cell styleCell = new SourceGrid.Cells.Views.Cell();
                                styleCell.Border = new RectangleBorder(new DevAge.Drawing.BorderLine(Color.Gray, 0.5f));
                                styleCell.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                                styleCell.Font = new Font(gridTable.Font, FontStyle.Regular);
                                styleCell.ImageAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                                styleCell.ImageStretch = false;
                                styleCell.BackColor = Color.LightSkyBlue;

                                gridTable[i, k].View = styleCell;
                            }
                            else if (saat.Ikinci)
                            {
                                SourceGrid.Cells.Views.Cell styleCell = new SourceGrid.Cells.Views.Cell();
                                styleCell.Border = new RectangleBorder(new DevAge.Drawing.BorderLine(Color.Gray, 0.5f));
                                styleCell.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                                styleCell.Font = new Font(gridTable.Font, FontStyle.Regular);
                                styleCell.ImageAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                                styleCell.ImageStretch = false;
                                styleCell.BackColor = Color.LightSteelBlue;

                                gridTable[i, k].View = styleCell;
                            }
                            else
                            {
                                SourceGrid.Cells.Views.Cell styleCell = new SourceGrid.Cells.Views.Cell();
                                styleCell.Border = new RectangleBorder(new DevAge.Drawing.BorderLine(Color.Gray, 0.5f));
                                styleCell.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                                styleCell.Font = new Font(gridTable.Font, FontStyle.Italic);
                                styleCell.ImageAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                                styleCell.ImageStretch = false;
                                styleCell.BackColor = Color.LightGray;
                                styleCell.ForeColor = Color.Black;

                                gridTable[i, k].View = styleCell;
                                gridTable[i, k].Value = saat.Not;
                            }
                        }

                        i++;
                    }

                    // The day header spans all of the day's hour rows; exam tables prefix the date
                    // to the name.
                    gridTable[j, 0] = new RowHeader(Tablo.SinavTakvimi ? gun.TarihText() + " - " + gun.Adi : gun.Adi);
                    gridTable[j, 0].Tag = gun;
                    gridTable[j, 0].RowSpan = Tablo.Saatler.Count();
                    SourceGrid.Cells.Views.Cell rowForReportj = new SourceGrid.Cells.Views.RowHeader();
                    rowForReportj.Font = new Font("Arial", 14.0f, FontStyle.Regular);
                    // Text is rotated 270° to run up the narrow day column.
                    rowForReportj.ElementText = new RotatedText(270f);
                    // A 2 px black top border marks where each day begins.
                    rowForReportj.Border = new RectangleBorder(new DevAge.Drawing.BorderLine(Color.Black, 2), SourceGrid.Cells.Views.Header.DefaultBorder.Bottom, SourceGrid.Cells.Views.Header.DefaultBorder.Left, SourceGrid.Cells.Views.Header.DefaultBorder.Right);
                    gridTable[j, 0].View = rowForReportj;

                    // Only this row's hour header changes, since each one was given its own view
                    // above.
                    gridTable[j, 1].View.Border = new RectangleBorder(new DevAge.Drawing.BorderLine(Color.Black, 2), SourceGrid.Cells.Views.Header.DefaultBorder.Bottom, SourceGrid.Cells.Views.Header.DefaultBorder.Left, SourceGrid.Cells.Views.Header.DefaultBorder.Right);
                    // Gives the day's first row of class cells the same thick top edge, with thin
                    // grey on the other sides.
                    for (var k = 2; k < gridTable.Columns.Count; k++)
                    {
                        gridTable[j, k].View.Border = new RectangleBorder(
                                    new BorderLine(Color.Black, 2),
                                    new BorderLine(Color.Gray, 0.5f),
                                    new BorderLine(Color.Gray, 0.5f),
                                    new BorderLine(Color.Gray, 0.5f));
                    }

                    // Moves j to the start of the next day's rows.
                    j = j + Tablo.Saatler.Count();
                }
            }
            else
            {
                // Fallback layout: a single fixed cell is stretched to the grid's current size to
                // hold the message.
                gridTable.FixedRows = 1;
                gridTable.FixedColumns = 1;

                gridTable.ColumnsCount = 1;
                gridTable.RowsCount = 1;

                gridTable.Columns.SetWidth(0, gridTable.Width);
                gridTable.Rows.SetHeight(0, gridTable.Height);

                var text = string.Empty;

                // One line is added for each missing part, so all gaps are listed at once.
                if (Tablo.Siniflar.Count() == 0)
                    text += $"\r\nEn az bir Sınıf Tanımlayınız";

                if (Tablo.Gunler.Count() == 0)
                    text += "\r\nTablo Bilgilerinden Gün/Tarih tanımlayınız";

                if (Tablo.Saatler.Count() == 0)
                    text += "\r\nTablo Bilgilerinden Saatleri tanımlayınız";

                gridTable[0, 0] = new ColumnHeader($"Tablonuzu oluşturmak için aşağıdaki bilgileri tamamlayınız:\r\n{text}");

                SourceGrid.Cells.Views.Cell headerForReport = new SourceGrid.Cells.Views.ColumnHeader();
                headerForReport.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                headerForReport.WordWrap = true;
                headerForReport.Font = new Font("Arial", 10.0f, FontStyle.Bold);
                gridTable[0, 0].View = headerForReport;
            }

            // Pairs with SuspendLayout at the start so the grid lays out once, after all changes.
            gridTable.ResumeLayout();
        }
        #endregion
    }
}
