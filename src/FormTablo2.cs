/*
 * Hosts an editable timetable for one ttablo_t. A SourceGrid has one column per class and one row
 * per day-and-hour slot, and beside it a list shows the tablets not yet placed. Tablets move by
 * drag and drop between the list and the grid, and the right-click menus of grid cells edit rooms
 * and invigilators. Most edits change the tablet and room-record objects in place, set Degisti,
 * and then call TabletleriYukleYenile, which rebuilds each cell's tablet list and image from those
 * objects. TabloYapilandir must build the grid first, because the reload reads each cell's class,
 * day and hour back from header-cell tags. PositionFromMouseDown and IndexFromMouseDown carry the
 * last pressed cell and tablet from mouse-down to the menu, drop and Delete handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.Xml;
using SourceGrid;
using SourceGrid.Cells;
using DevAge.Drawing;
using DevAge.Drawing.VisualElements;

namespace PelraVex
{
	public class FormTablo2 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Text element that draws its string turned by Angle degrees about the centre of the area.
		/// TabloYapilandir gives each day header one at 270 degrees so the day name runs up the
		/// tall spanned cell.
		/// </summary>
		private class RotatedText : TextGDI
		{
			public float Angle;

			public RotatedText(float angle)
			{
				this.Angle = angle;
			}

			#region [ OnDraw ]
			/// <summary>
			/// Moves the origin to the centre of area and rotates the coordinate system, so a
			/// string drawn at (0,0) with centre alignment on both axes lands centred after
			/// rotation. The saved GraphicsState is restored in finally so the transform and text
			/// hint never carry over to the cells painted next.
			/// </summary>
			protected override void OnDraw(GraphicsCache graphics, RectangleF area)
			{
				System.Drawing.Drawing2D.GraphicsState state = graphics.Graphics.Save();

				try
				{
					float radHalfWidth = area.Width / 2f;
					float radHalfHeight = area.Height / 2f;

					graphics.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
					graphics.Graphics.TranslateTransform(area.X + radHalfWidth, area.Y + radHalfHeight);
					graphics.Graphics.RotateTransform(this.Angle);
					this.StringFormat.Alignment = System.Drawing.StringAlignment.Center;
					this.StringFormat.LineAlignment = System.Drawing.StringAlignment.Center;
					graphics.Graphics.DrawString(this.Value, this.Font, graphics.BrushsCache.GetBrush(this.ForeColor), 0f, 0.0f, this.StringFormat);
				}
				finally
				{
					graphics.Graphics.Restore(state);
				}
			}
			#endregion
		}

#region [ own variables ]
		/// <summary>
		/// Settings key under which FormTablo2_FormClosing stores the splitter distance and
		/// FormTablo_Load reads it back.
		/// </summary>
		private const string SPLITPOSITIONKEY = "TabloSplitPosition";
		private ttablo_t _tablo;
		private bool _degisti;
		/// <summary>
		/// Zoom level in percent, starting at 100. The toolbar buttons and Ctrl+wheel move it in
		/// steps of 10 within 20 to 200, and TabloZoom scales the cell sizes by it.
		/// </summary>
		private int zoom;
		/// <summary>
		/// Base cell sizes in pixels for ders tables and exam tables. TabloYapilandir sets column
		/// widths and row heights from these, and TabloZoom scales them by zoom.
		/// </summary>
		const int cell_ders_width = 134;
		const int cell_ders_height = 50;
		const int cell_sinav_width = 154;
		const int cell_sinav_height = 65;
		const double cell_ders_aspect_ratio = ((double)cell_ders_width / (double)cell_ders_height);
		const double cell_sinav_aspect_ratio = 2.37;


		/// <summary>
		/// Current zoomed cell size, set only by TabloZoom; both stay 0 until it first runs.
		/// </summary>
		int cell_width;
		int cell_height;

		/// <summary>
		/// Drag threshold box centred on the last left press in the list or the grid.
		/// Rectangle.Empty means no drag is pending. A drag starts only when the pointer leaves the
		/// box while the left button is down.
		/// </summary>
		Rectangle dragBoxFromMouseDown;
		int listIndexFromMouseDown;

		/// <summary>
		/// Grid cell of the last mouse press. The context menus, their item-click handlers and a
		/// drop onto the list all act on this cell, so it must still describe the pressed cell when
		/// those handlers run.
		/// </summary>
		SourceGrid.Position PositionFromMouseDown;

		/// <summary>
		/// Which tablet of a shared cell was pressed, counted from 0 at the left. It is reset to 0
		/// on each grid press and read by the drag, context menu and Delete handlers.
		/// </summary>
		int IndexFromMouseDown;

		FormPreview PreviewForm;

		System.Windows.Forms.ToolTip toolTip;
		/// <summary>
		/// Grid position whose column and row headers were made bold during a drag. DragOver,
		/// DragDrop and DragLeave set these fonts back to regular.
		/// </summary>
		SourceGrid.Position lastGridPosition;

		/// <summary>
		/// Tab index seen by the last tabControl_kategori_SelectedIndexChanged call. Starting at -1
		/// makes the first call treat the tab as new and reset the filter to its first entry.
		/// </summary>
		int onceki_kategori;

		string _filename;
		public ttablo_t Tablo { get { return this._tablo; } set { this._tablo = value; } }
		public string Filename { get { return this._filename; } set { this._filename = value; } }

		/// <summary>
		/// Setting the flag also rewrites the window title: the file name with a trailing * while
		/// changes are unsaved, the bare name otherwise. _filename must therefore be set before the
		/// first assignment.
		/// </summary>
		public bool Degisti
		{
			get
			{
				return this._degisti;
			}
			set
			{
				this._degisti = value;
				if (this._degisti)
				{
					this.Text = System.IO.Path.GetFileName(this._filename) + "*";
				}
				else
				{
					this.Text = System.IO.Path.GetFileName(this._filename);
				}
			}
		}

		/// <summary>
		/// Refreshes the view after outside changes. TabloyuYapilandir rebuilds the grid and then
		/// reloads tablets; YenidenYerlestir alone only reloads tablets. In every case cell colours
		/// are reset and the list and grid are repainted.
		/// </summary>
		public void Yenile(bool TabloyuYapilandir, bool YenidenYerlestir)
		{
			if (TabloyuYapilandir)
			{
				this.TabloYapilandir();
				this.TabletleriYukleYenile();
			}
			else if (YenidenYerlestir)
			{
				this.TabletleriYukleYenile();
			}
			this.TabloRenklendir(null);
			this.listBox_liste.Refresh();
			this.grid.PerformLayout();
		}

		public MenuStrip MenuBar { get { return this.menuStrip1; } set { this.menuStrip1 = value; } }
		public ToolStrip ToolBar { get { return this.toolStrip1; } set { this.toolStrip1 = value; } }
		public StatusStrip StatusBar { get { return this.statusStrip_tablo; } set { this.statusStrip_tablo = value; } }
#endregion
		/// <summary>
		/// Wraps a table created in memory. It is marked changed at once, so the title shows * and
		/// closing the form asks to save.
		/// </summary>
		public FormTablo2(ttablo_t tablo)
		{
			this.InitializeComponent();

			this._tablo = tablo;
			// _filename is still null here, so the default name is always the table's Rumuz plus
			// .ott. If no file of that name exists at close time, FormTablo2_FormClosing offers a
			// save dialog seeded with it.
			if (string.IsNullOrEmpty(this._filename)) this._filename = this._tablo.Rumuz + ".ott";
			this.Text = System.IO.Path.GetFileName(this._filename);

			this.toolTip = new ToolTip();
			toolTip.UseAnimation = false;
			toolTip.UseFading = false;
			toolTip.IsBalloon = false;
			toolTip.ShowAlways = true;
			toolTip.Active = true;

			this.onceki_kategori = -1;
			this.zoom = 100;

			this.Degisti = true;
		}

		/// <summary>
		/// Loads the table from filename through utils.LoadTablo and starts unchanged. A file whose
		/// Versiyon fails versiyon.IsValid still opens, after a warning that some data may not
		/// show.
		/// </summary>
		public FormTablo2(string filename)
		{
			this.InitializeComponent();
			this._filename = filename;
			this._tablo = utils.LoadTablo(this._filename);
			if (!versiyon.IsValid(this._tablo.Versiyon))
			{
				MessageBox.Show(("Açtığınız dosya daha üst bir sürümde hazırlanmış gibi görünüyor." + Environment.NewLine + "Dosyayı yine de açabilirsiniz ancak bazı bilgiler eksik görünebilir." + Environment.NewLine) +
					("Dosyalarınızı güvenli bir şekilde açarak işlem yapabilmek için lütfen bu programın son güncel sürümünü kullanınız."), "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

			this.toolTip = new ToolTip();
			toolTip.UseAnimation = false;
			toolTip.UseFading = false;
			toolTip.IsBalloon = false;
			toolTip.ShowAlways = true;
			toolTip.Active = true;

			this.onceki_kategori = -1;
			this.zoom = 100;

			this.Degisti = false;
		}

		/// <summary>
		/// Writes the table only when its Versiyon allows it. The current version saves directly.
		/// An older version saves only after the user agrees to raise it to versiyon.Current. A
		/// newer version is refused with a warning. Only a successful save adopts filename as the
		/// form's file and clears Degisti, so callers such as FormTablo2_FormClosing read Degisti
		/// afterwards to learn whether the save happened.
		/// </summary>
		public void Save(string filename)
		{
			bool ok = false;

			if (versiyon.IsCurrent(this._tablo.Versiyon)) // sürüm aynı
			{
				ok = true;
			}
			else if (versiyon.IsFirstOlderThanSecond(this._tablo.Versiyon, versiyon.Current)) // mevcut sürüm daha eski, kaydet?
			{
				ok = (MessageBox.Show((String.Format("Mevcut dosyanız daha önce {0} sürümü için kaydedilmiş. ", this._tablo.Versiyon) + Environment.NewLine) +
					(String.Format("Dosyanızı {0} sürümüne yükselterek kaydetmek istiyor musunuz? ", versiyon.Current)) + Environment.NewLine +
					("(Dosyanızı yükseltmeniz önerilir. Aksi halde bazı bilgileri kaydedemeyebilirsiniz.)"), "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes);
				if (ok)
				{
					this._tablo.Versiyon = versiyon.Current;
				}
			}
			else
			{
				ok = false;
				MessageBox.Show("Mevcut dosyanız daha üst bir sürümde hazırlandığından, veri kaybı olmaması için dosyanız kaydedilemiyor.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

			if (ok)
			{
				this._filename = filename;
				utils.SaveTablo(this._tablo, this._filename);
				this.Degisti = false;
			}
		}

		public void Save()
		{
			Save(this._filename);
		}

#region [ FormTablo_Load ]
		/// <summary>
		/// Runs when the form loads. It restores the stored splitter position, hides the XML,
		/// maintenance and import menu items, and disables the three automatic placement commands.
		/// It then creates the preview window, builds the grid and fills it with tablets.
		/// </summary>
		private void FormTablo_Load(object sender, EventArgs e)
		{
			if (this.Tablo == null) return;

			// A stored value of 0 or less leaves the designer's splitter distance in place.
			int splitPos = ayarlar.LoadInteger(SPLITPOSITIONKEY);
			if (splitPos > 0)
				this.splitContainer1.SplitterDistance = splitPos;

			ToolStripMenuItem_xml.Visible = false;

			this.tabloBakımToolStripMenuItem.Visible = false;
			this.AktarToolStripMenuItem.Visible = false;

			this.PreviewForm = new FormPreview();
			ToolStripMenuItem_yerlestir_tumunu.Enabled = false;
			ToolStripMenuItem_yerlestir_derslikler.Enabled = false;
			ToolStripMenuItem_yerlestir_gozetmenler.Enabled = false;

			this.TabloYapilandir();
			this.TabletleriYukleYenile();
		}
#endregion

		/// <summary>
		/// Builds the grid from scratch. It has one fixed header row, two fixed columns for day and
		/// hour, and one column per class in Siniflar, followed by Saatler.Count rows for each day
		/// in Gunler. The class object sits in the Tag of the row-0 header, the day in the Tag of
		/// column 0 at the day's first row, and the hour in the Tag of column 1.
		/// TabletleriYukleYenile, TabloRenklendir and the drag handlers read these tags back, so
		/// the tags are what tie a cell to its slot.
		/// </summary>
		public void TabloYapilandir()
		{
			// List items are 3 px shorter than a grid row; in an exam table, for example, items
			// are 62 px against 65 px rows.
			if (this.Tablo.SinavTakvimi == true)
				this.listBox_liste.ItemHeight = cell_sinav_height - 3;
			else
				this.listBox_liste.ItemHeight = cell_ders_height - 3;

			this.grid.SuspendLayout();

			this.grid.Selection.EnableMultiSelection = false;
			this.grid.Rows.Clear();
			this.grid.Columns.Clear();
			this.grid.FixedRows = 1;
			this.grid.FixedColumns = 2;
			// For example, 3 classes give 5 columns. The row count starts at 1 and grows as each
			// day's hour rows are inserted below.
			this.grid.ColumnsCount = grid.FixedColumns + this.Tablo.Siniflar.Count;
			this.grid.RowsCount = grid.FixedRows;

			this.grid.Rows[0].Height = cell_ders_height;
			this.grid.Columns[0].Width = cell_ders_height;
			this.grid.Columns[1].Width = 60;

			this.grid[0, 0] = new SourceGrid.Cells.ColumnHeader(null);
			this.grid[0, 1] = new SourceGrid.Cells.ColumnHeader(null);

			SourceGrid.Cells.Views.Cell view1 = new SourceGrid.Cells.Views.ColumnHeader();
			view1.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
			view1.ImageAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
			view1.ImageStretch = false;
			view1.WordWrap = true;
			view1.Font = new Font("Arial", 10, FontStyle.Regular);

			this.grid[0, 0].View = view1;
			this.grid[0, 1].View = view1;
			for (int col = 0; col < Tablo.Siniflar.Count; col++)
			{
				this.grid.Columns[col + grid.FixedColumns].Tag = Tablo.Siniflar[col];
				this.grid[0, col + grid.FixedColumns] = new SourceGrid.Cells.ColumnHeader((object)(Tablo.Siniflar[col]));
				this.grid[0, col + grid.FixedColumns].Tag = Tablo.Siniflar[col];

				SourceGrid.Cells.Views.Cell view = new SourceGrid.Cells.Views.ColumnHeader();
				view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
				view.WordWrap = true;
				view.Font = new Font("Arial", 10, FontStyle.Regular);
				this.grid[0, col + grid.FixedColumns].View = view;

				if (this.Tablo.DersTakvimi)
					this.grid[0, col + grid.FixedColumns].Column.Width = cell_ders_width;
				else
					this.grid[0, col + grid.FixedColumns].Column.Width = cell_sinav_width;

			}

			// Day-jump buttons from an earlier build are found by their name prefix, removed and
			// disposed before new ones are added, so repeated calls do not stack buttons. ToList
			// copies the items first because they are removed while iterating.
			foreach (ToolStripItem c in this.toolStrip1.Items.OfType<ToolStripItem>().ToList())
			{
				if (c.Name != null && c.Name.StartsWith("toolStripButton_Gunler")) { this.toolStrip1.Items.Remove(c); c.Dispose(); }
			}

			// row is the next row to insert and row1 is the first row of the current day; with 8
			// hours, the days start at rows 1, 9, 17 and so on.
			int row = this.grid.RowsCount;
			int row1 = row;
			foreach (gun_t gun in Tablo.Gunler)
			{
				ToolStripButton toolbutton = new ToolStripButton();
				toolbutton.Name = "toolStripButton_Gunler" + gun.Index.ToString();
				if (this.Tablo.SinavTakvimi)
				{
					string tarih = gun.TarihText();

					// In exam tables the button shows the date text without its last five
					// characters, followed by the day's Rumuz.
					toolbutton.Text = tarih.Substring(0, tarih.Length - 5) + " " + gun.Rumuz;
				}
				else
				{
					toolbutton.Text = gun.Gun;
				}
				// The button's Tag holds the first grid row of its day, which the click handler
				// scrolls to.
				toolbutton.Tag = row1;
				// Scrolls one step at a time, up or down, until the first visible row under the
				// header is the day's first row. kont starts at the row count and ends the loop
				// after that many steps, for example when the grid cannot scroll far enough to
				// bring the row to the top.
				toolbutton.Click += (sender, a) =>
				{
					if (sender is ToolStripButton)
					{
						int x = this.grid.Columns[0].Width + this.grid.Columns[1].Width;
						int y = (int)(sender as ToolStripButton).Tag;

						int kont = this.grid.RowsCount;

						while (true)
						{
							List<int> visibleRows = this.grid.GetVisibleRows(false);
							visibleRows.Remove(0);

							if (y < visibleRows[0]) this.grid.ScrollOnPoint(new Point(x, 0));
							else if (y > visibleRows[0]) this.grid.ScrollOnPoint(new Point(x, this.grid.Height + 1));
							else break;
							if (kont-- <= 0) break;
						}
					}
				};

				toolStrip1.Items.Add(toolbutton);

				foreach (saat_t saat in Tablo.Saatler)
				{
					this.grid.Rows.Insert(row);

					if (this.Tablo.SinavTakvimi)
						this.grid.Rows[row].Height = cell_sinav_height;
					else
						this.grid.Rows[row].Height = cell_ders_height;

					if (this.Tablo.SinavTakvimi)
						this.grid[row, 1] = new SourceGrid.Cells.RowHeader((object)(saat.Saat_SadeceBaslangic()));
					else
						this.grid[row, 1] = new SourceGrid.Cells.RowHeader((object)(saat.Saat_CiftSatir()));
					this.grid[row, 1].Tag = saat;

					SourceGrid.Cells.Views.Cell view = new SourceGrid.Cells.Views.RowHeader();
					view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
					view.WordWrap = false;
					view.Font = new Font("Arial", 11, FontStyle.Regular);
					this.grid[row, 1].View = view;

					for (int col = grid.FixedColumns; col < grid.ColumnsCount; col++)
					{
						this.grid[row, col] = new SourceGrid.Cells.Cell();
						// Each slot cell gets its own view, coloured by whether the hour is marked
						// first shift, second shift or both. Hours marked as neither are break
						// rows, drawn in italic on Renk_Tablo_Ara with saat.Not as their text.
						// TabloRenklendir later recolours these views using the same four cases.
						if (saat.Birinci && saat.Ikinci)
						{
							SourceGrid.Cells.Views.Cell view3 = new SourceGrid.Cells.Views.Cell();
							view3.Border = new RectangleBorder(new BorderLine(Color.Gray, 0.5f));
							view3.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
							view3.Font = new Font(grid.Font, FontStyle.Regular);
							view3.ImageAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
							view3.ImageStretch = false;
							view3.BackColor = ayarlar.Renk_Tablo_BirinciIkinci;
							this.grid[row, col].View = view3;
						}
						else if (saat.Birinci)
						{
							SourceGrid.Cells.Views.Cell view3 = new SourceGrid.Cells.Views.Cell();
							view3.Border = new RectangleBorder(new BorderLine(Color.Gray, 0.5f));
							view3.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
							view3.Font = new Font(grid.Font, FontStyle.Regular);
							view3.ImageAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
							view3.ImageStretch = false;
							view3.BackColor = ayarlar.Renk_Tablo_Birinci;
							this.grid[row, col].View = view3;
						}
						else if (saat.Ikinci)
						{
							SourceGrid.Cells.Views.Cell view3 = new SourceGrid.Cells.Views.Cell();
							view3.Border = new RectangleBorder(new BorderLine(Color.Gray, 0.5f));
							view3.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
							view3.Font = new Font(grid.Font, FontStyle.Regular);
							view3.ImageAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
							view3.ImageStretch = false;
							view3.BackColor = ayarlar.Renk_Tablo_Ikinci;
							this.grid[row, col].View = view3;
						}
						else
						{
							SourceGrid.Cells.Views.Cell view3 = new SourceGrid.Cells.Views.Cell();
							view3.Border = new RectangleBorder(new BorderLine(Color.Gray, 0.5f));
							view3.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
							view3.Font = new Font(grid.Font, FontStyle.Italic);
							view3.ImageAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
							view3.ImageStretch = false;
							view3.BackColor = ayarlar.Renk_Tablo_Ara;
							view3.ForeColor = Color.Black;

							this.grid[row, col].View = view3;
							this.grid[row, col].Value = (object)(saat.Not);
						}
					}
					row++;
				}
				// The day header is placed only in the day's first row and spans all of its hour
				// rows; in exam tables it reads as date - name.
				this.grid[row1, 0] = new SourceGrid.Cells.RowHeader((object)(Tablo.SinavTakvimi ? gun.TarihText() + " - " + gun.Adi : gun.Adi));
				this.grid[row1, 0].Tag = gun;
				this.grid[row1, 0].RowSpan = Tablo.Saatler.Count();

				SourceGrid.Cells.Views.Cell view2 = new SourceGrid.Cells.Views.RowHeader();
				view2.Font = new Font("Arial", (float)14, FontStyle.Regular);
				view2.ElementText = new RotatedText(270f);
				// The 2 px black line passed first to RectangleBorder is the top edge. Together
				// with the same line on the hour header and on every slot cell of this row, it
				// draws the boundary above each day.
				view2.Border = new RectangleBorder(new BorderLine(Color.Black, 2), SourceGrid.Cells.Views.Header.DefaultBorder.Bottom, SourceGrid.Cells.Views.Header.DefaultBorder.Left, SourceGrid.Cells.Views.Header.DefaultBorder.Right);
				this.grid[row1, 0].View = view2;

				this.grid[row1, 1].View.Border = new RectangleBorder(new BorderLine(Color.Black, 2), SourceGrid.Cells.Views.Header.DefaultBorder.Bottom, SourceGrid.Cells.Views.Header.DefaultBorder.Left, SourceGrid.Cells.Views.Header.DefaultBorder.Right);

				for (int col = 2; col < this.grid.Columns.Count; col++)
				{
					this.grid[row1, col].View.Border = new RectangleBorder(new BorderLine(Color.Black, 2), new BorderLine(Color.Gray, 0.5f), new BorderLine(Color.Gray, 0.5f), new BorderLine(Color.Gray, 0.5f));
				}
				row1 += this.Tablo.Saatler.Count;
			}

			// The top-left header gets the eye icon; pressing it toggles the preview in
			// grid1_MouseDown. In exam tables the hour header gets the scales icon, which opens
			// the invigilation load report.
			this.grid[0, 0].Image = Properties.Resources.eye32;
			if (this.Tablo.SinavTakvimi)
				this.grid[0, 1].Image = Properties.Resources.scales48;

			this.grid.ResumeLayout();
		}

		/// <summary>
		/// Rescales every class column and slot row to zoom percent of the base size for the table
		/// type, and rebuilds the header views with a font chosen from the zoomed row height. For
		/// example, zoom 110 in a ders table gives 14740/100 = 147 px by 5500/100 = 55 px. A 55 px
		/// row falls below 60, so headers get 11 pt. The size is stored in HucreResimBoyutu, which
		/// sizes the composite image of shared cells, and the tablets are reloaded so cell images
		/// are redrawn.
		/// </summary>
		public void TabloZoom()
		{
			if (this.Tablo.DersTakvimi)
			{
				this.cell_width = (int)((this.zoom * cell_ders_width) / 100);
				this.cell_height = (int)((this.zoom * cell_ders_height) / 100);
			}
			else
			{
				this.cell_width = (int)((this.zoom * cell_sinav_width) / 100);
				this.cell_height = (int)((this.zoom * cell_sinav_height) / 100);
			}

			// Font steps by zoomed row height: 6 pt under 10 px, then one point more for each 10
			// px band up to 11 pt below 60 px, and 12 pt from 60 px upward.
			float fontSize = 12;
			if (this.cell_height < 10) fontSize = 6;
			else if (this.cell_height < 20) fontSize = 7;
			else if (this.cell_height < 30) fontSize = 8;
			else if (this.cell_height < 40) fontSize = 9;
			else if (this.cell_height < cell_ders_height) fontSize = 10;
			else if (this.cell_height < 60) fontSize = 11;

			for (int col = 2; col < this.grid.ColumnsCount; col++)
			{
				this.grid.Columns[col].Width = this.cell_width;
				if (this.grid[0, col] != null)
				{
					SourceGrid.Cells.Views.Cell view = new SourceGrid.Cells.Views.ColumnHeader();
					view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
					view.WordWrap = true;
					view.Font = new Font("Arial", fontSize, FontStyle.Regular);
					this.grid[0, col].View = view;
				}
			}
			for (int row = 1; row < this.grid.RowsCount; row++)
			{
				this.grid.Rows[row].Height = this.cell_height;
				if (this.grid[row, 1] != null)
				{
					SourceGrid.Cells.Views.Cell view = new SourceGrid.Cells.Views.RowHeader();
					view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
					view.WordWrap = false;
					view.Font = new Font("Arial", fontSize, FontStyle.Regular);
					this.grid[row, 1].View = view;
				}
			}

			this.Tablo.HucreResimBoyutu = new Size(cell_width, cell_height);
			// List items are kept 3 px taller than the zoomed grid row.
			this.listBox_liste.ItemHeight = this.cell_height + 3;
			this.TabletleriYukleYenile();
		}

#region [ TabloRenklendir ]
		/// <summary>
		/// Recolours every slot cell. With t null, each cell gets the base colour for its hour's
		/// shift flags. With a tablet, cells in the tablet's own class column whose day and hour
		/// satisfy the lecturer's kosul keep full colour, and all other cells get the same colour
		/// at alpha 64. During a drag this shows where the tablet may go.
		/// </summary>
		public void TabloRenklendir(tablet_t t)
		{
			Color cbirinci = ayarlar.Renk_Tablo_Birinci;
			Color cikinci = ayarlar.Renk_Tablo_Ikinci;
			Color cbirinciikinci = ayarlar.Renk_Tablo_BirinciIkinci;
			Color cbosbirinci = ayarlar.Renk_Tablo_Ara;

			ogrelm_t o = null;
			if (t != null)
			{
				o = this.Tablo.OgrElm(t.OgrelmIndex);
			}

			this.grid.SuspendLayout();
			for (int col = this.grid.FixedColumns; col < this.grid.ColumnsCount; col++)
			{
				// Columns, day rows and hour rows whose header cells do not hold the expected tag
				// objects are skipped.
				sinif_t s = this.grid[0, col].Tag as sinif_t;
				if (s != null)
				{
					for (int row = 1; row < this.grid.RowsCount; row++)
					{
						gun_t g = this.grid[row, 0].Tag as gun_t;
						if (g != null)
						{
							saat_t sa = this.grid[row, 1].Tag as saat_t;
							if (sa != null)
							{
								{
									if (t != null)
									{
										bool uygun = true;
										// uygun stays true when the tablet has no lecturer or the
										// lecturer has no kosul, that is, Xref_kosul is below 0.
										if (o != null && o.Xref_kosul >= 0)
										{
											uygun = this.Tablo.Kosul(o.Xref_kosul).Uygun(g, sa);
										}
										if (t.SinifIndex == s.Index && uygun)
										{
											cbirinci = ayarlar.Renk_Tablo_Birinci;
											cikinci = ayarlar.Renk_Tablo_Ikinci;
											cbirinciikinci = ayarlar.Renk_Tablo_BirinciIkinci;
											cbosbirinci = ayarlar.Renk_Tablo_Ara;
										}
										else
										{
											cbirinci = Color.FromArgb(64, ayarlar.Renk_Tablo_Birinci);
											cikinci = Color.FromArgb(64, ayarlar.Renk_Tablo_Ikinci);
											cbirinciikinci = Color.FromArgb(64, ayarlar.Renk_Tablo_BirinciIkinci);
											cbosbirinci = Color.FromArgb(64, ayarlar.Renk_Tablo_Ara);
										}
									}
									if (sa.Birinci && sa.Ikinci)
									{
										this.grid[row, col].View.BackColor = cbirinciikinci;
									}
									else if (sa.Birinci)
									{
										this.grid[row, col].View.BackColor = cbirinci;
									}
									else if (sa.Ikinci)
									{
										this.grid[row, col].View.BackColor = cikinci;
									}
									else
									{
										this.grid[row, col].View.BackColor = cbosbirinci;
									}
								}
							}
						}
					}
				}
			}
			this.grid.ResumeLayout();
			this.grid.PerformLayout();
		}
#endregion

#region [ HucreYenile ]
		public void HucreYenile(SourceGrid.Position pos)
		{
			HucreYenile(pos.Row, pos.Column);
		}

		/// <summary>
		/// Redraws one cell's image from the List&lt;tablet_t&gt; in its Tag, clearing the image
		/// first so an empty or untagged cell shows nothing. A single tablet uses its own image.
		/// Several tablets are painted onto a bitmap of HucreResimBoyutu in equal slices from the
		/// left; for example, 3 tablets in a 147 px cell start at x 0, 49 and 98. grid1_MouseDown
		/// uses the same equal slicing of the cell rectangle to find which tablet was pressed.
		/// </summary>
		public void HucreYenile(int row, int col)
		{
			this.grid[row, col].Image = null;

			if (this.grid[row, col].Tag is List<tablet_t>)
			{
				List<tablet_t> lt = this.grid[row, col].Tag as List<tablet_t>;
				if (lt != null && lt.Count > 0)
				{
					if (lt.Count == 1)
					{
						this.grid[row, col].Image = this.Tablo.TabletImage(lt[0], false);
					}
					else
					{
						Bitmap image = new Bitmap(this.Tablo.HucreResimBoyutu.Width, this.Tablo.HucreResimBoyutu.Height);
						Graphics g = Graphics.FromImage(image);

						int width = image.Width / lt.Count;
						int x = 0;
						foreach (tablet_t t in lt)
						{
							Bitmap imgT = this.Tablo.TabletImage(t, false);
							g.DrawImage(imgT, x, 0);
							x += width;
						}

						this.grid[row, col].Image = image;
					}
				}
			}
		}
#endregion

#region [ TabletleriYukleYenile ]
		/// <summary>
		/// Brings the grid in line with the tablet list. First, any placed tablet whose day or hour
		/// index is no longer in Gunler or Saatler is unplaced, so it returns to the list. Next,
		/// every slot cell's Tag is replaced by a new list of the placed tablets at its class, day
		/// and hour (or null), and its image is redrawn. Finally the status counters are updated
		/// and the unplaced list is refilled through the tab handler.
		/// </summary>
		public void TabletleriYukleYenile()
		{
			foreach (tablet_t t in this.Tablo.Tabletler.Where<tablet_t>(t => t.Atandi))
			{
				IEnumerable<gun_t> gunex = Tablo.Gunler.Where(g => g.Index == t.GunIndex);
				IEnumerable<saat_t> saatex = Tablo.Saatler.Where(s => s.Index == t.SaatIndex);
				if (!gunex.Any() || !saatex.Any())
				{
					t.Atandi = false;
					t.GunIndex = -1;
					t.SaatIndex = -1;
				}
			}

			this.grid.SuspendLayout();
			for (int col = 2; col < this.grid.Columns.Count; col++)
			{
				for (int row = 1; row < this.grid.Rows.Count; row++)
				{
					sinif_t s = this.grid[0, col].Tag as sinif_t;
					if (s != null)
					{
						gun_t gun = this.grid[row, 0].Tag as gun_t;
						if (gun != null)
						{
							saat_t saat = this.grid[row, 1].Tag as saat_t;
							if (saat != null)
							{
								IEnumerable<tablet_t> q = Tablo.Tabletler.Where(t => 
								t.SinifIndex == s.Index &&
								t.GunIndex == gun.Index &&
								t.SaatIndex == saat.Index &&
								t.Atandi);
								if (q.Count() > 0)
								{
									this.grid[row, col].Tag = new List<tablet_t>(q);
								}
								else
								{
									this.grid[row, col].Tag = null;
								}
								this.HucreYenile(row, col);
							}
						}
					}
				}
			}
			this.grid.ResumeLayout();

			// Counts for the status bar. A ders tablet counts as roomed when DerslikIndex is 0 or
			// more; an exam tablet counts when DersliklerIndex has at least one entry. For
			// example, 30 tablets with 12 placed read Atanan Ders: 12/30.
			int tablet_sayisi = Tablo.Tabletler.Count();
			int atanan_ders = Tablo.Tabletler.Where(t => t.Atandi).Count();
			int atanan_derslik = 1;
			if (Tablo.DersTakvimi)
				atanan_derslik = Tablo.Tabletler.Where(t => t.DerslikIndex >= 0).Count();
			else
				atanan_derslik = Tablo.Tabletler.Where(t => t.DersliklerIndex.Count > 0).Count();

			this.toolStripStatusLabelStat.Text = String.Format("Atanan Ders: {0}/{1}  Atanan Derslik: {2}/{3} ",
				atanan_ders,
				tablet_sayisi,
				atanan_derslik,
				tablet_sayisi);

			// The tab handler is called directly because the tab itself has not changed; index 0
			// is forced first when no tab is selected.
			if (tabControl_kategori.SelectedIndex < 0) tabControl_kategori.SelectedIndex = 0;

			this.tabControl_kategori_SelectedIndexChanged(this, null); // atanmamış tabletleri göstermek için
		}
#endregion

		/// <summary>
		/// Returns one tablet to the unplaced state. Its room, seat count, backup invigilators and
		/// room list are reset and Atandi is cleared. The grid is then reloaded and the table
		/// marked changed.
		/// </summary>
		private void AtamayiKaldir(tablet_t t)
		{
			t.DerslikIndex = -1;
			t.Kalan = t.Mevcut;
			t.YedekGozetmenlerIndex.Clear();
			foreach (var di in t.DersliklerIndex)
			{
				var q = this.Tablo.TabletDerslikleri.Where(td => td.Index == di);
				foreach (tderslik_t td in this.Tablo.TabletDerslikleri)
				{
					td.Mevcut = 0;
					td.GozetmenlerIndex.Clear();
				}
			}
			t.DersliklerIndex.Clear();
			t.Atandi = false;
			this.TabletleriYukleYenile();
			this.Degisti = true;
		}

#region [ tabControl_kategori_SelectedIndexChanged ]
		/// <summary>
		/// Fills the filter combo with the classes, the lecturers sorted by AdSoyad, or the rooms,
		/// depending on the chosen tab. The previous selection index is kept only while the tab is
		/// unchanged. Items.Clear leaves no selection, so the assignment at the end normally raises
		/// comboBox_filtre_SelectedIndexChanged, which refills the unplaced list. A null collection
		/// returns early with the combo left empty.
		/// </summary>
		private void tabControl_kategori_SelectedIndexChanged(object sender, EventArgs e)
		{
			int selCombo = this.comboBox_filtre.SelectedIndex;
			if (selCombo < 0) selCombo = 0;

			if (this.tabControl_kategori.SelectedIndex != this.onceki_kategori)
			{
				this.onceki_kategori = this.tabControl_kategori.SelectedIndex;
				selCombo = 0;
			}

			this.comboBox_filtre.Items.Clear();

			switch (this.tabControl_kategori.SelectedIndex)
			{
				case 0:
					if (this.Tablo.Siniflar == null)
						return;
					this.comboBox_filtre.Items.AddRange(this.Tablo.Siniflar.ToArray());
					break;
				case 1:
					if (this.Tablo.OgrElmlar == null)
						return;
					this.comboBox_filtre.Items.AddRange(this.Tablo.OgrElmlar.OrderBy(o => o.AdSoyad).ToArray());
					break;
				case 2:
					if (this.Tablo.Derslikler == null)
						return;
					this.comboBox_filtre.Items.AddRange(this.Tablo.Derslikler.ToArray());
					break;
			}

			// The old index is kept if the new list is long enough; otherwise the first entry is
			// selected, and with no entries nothing is selected.
			if (this.comboBox_filtre.Items.Count > selCombo)
			{
				this.comboBox_filtre.SelectedIndex = selCombo;
			}
			else if (this.comboBox_filtre.Items.Count > 0)
			{
				this.comboBox_filtre.SelectedIndex = 0;
			}
			else
			{
				this.comboBox_filtre.SelectedIndex = -1;
			}
		}
#endregion
#region [ comboBox_filtre_SelectedIndexChanged ]
		/// <summary>
		/// Refills the unplaced list with the not-yet-placed tablets that match the selected class,
		/// lecturer or room. If the preview window is visible, it also shows the matching weekly
		/// program or door table there. For a class it additionally scrolls the grid sideways until
		/// that class's column is visible. When nothing is selected, the list stays empty and the
		/// method returns early.
		/// </summary>
		private void comboBox_filtre_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.listBox_liste.SuspendLayout();

			int index_tab = this.tabControl_kategori.SelectedIndex;

			switch (index_tab)
			{
				case 0:
					{
						this.listBox_liste.Items.Clear();

						sinif_t s = this.comboBox_filtre.SelectedItem as sinif_t;
						if (s == null)
							return;

						List<tablet_t> lt = this.Tablo.Tabletler.FindAll(t => t.Atandi == false && t.SinifIndex == s.Index);
						this.listBox_liste.Items.AddRange(lt.ToArray());

						if (this.PreviewForm.Visible)
						{
							string tablehtml = rapor.Ders_Sinif_HaftalikProgram(s);
							string doc = rapor.HtmlDoc(s.Adi, tablehtml);
							this.PreviewForm.SetHtml(doc);
						}

						// col_ ends as the grid column whose header tag is the selected class. The
						// loop then scrolls left or right one step at a time until that column is
						// among the visible non-fixed columns, giving up after as many steps as
						// there are columns.
						int col_ = -1;
						for (int col = this.grid.FixedColumns; col < this.grid.ColumnsCount; col++)
						{
							if (this.grid[0, col] != null && this.grid[0, col].Tag != null)
							{
								sinif_t s2 = this.grid[0, col].Tag as sinif_t;
								if (s2 != null && s2.Index == s.Index) col_ = col;
							}
						}

						int kont = this.grid.ColumnsCount;

						while (true)
						{
							List<int> visibleColumns = this.grid.GetVisibleColumns(false);
							visibleColumns.Remove(0);
							visibleColumns.Remove(1);
							if (visibleColumns.Contains(col_))
								break;
							else if (col_ < visibleColumns.Min())
								this.grid.ScrollOnPoint(new Point(0, this.grid.Rows[0].Height));
							else if (col_ > visibleColumns.Max())
								this.grid.ScrollOnPoint(new Point(this.grid.Width + 1, this.grid.Rows[0].Height));
							if (kont-- <= 0) break;
						}
					}
					break;

				case 1:
					{
						this.listBox_liste.Items.Clear();

						ogrelm_t o = this.comboBox_filtre.SelectedItem as ogrelm_t;
						if (o == null)
							return;

						List<tablet_t> lt = this.Tablo.Tabletler.FindAll(t => t.Atandi == false && t.OgrelmIndex == o.Index);
						this.listBox_liste.Items.AddRange(lt.ToArray());

						if (this.PreviewForm.Visible)
						{
							string tablehtml = rapor.Ders_OgrElm_HaftalikProgram(o);
							string doc = rapor.HtmlDoc(o.AdSoyad, tablehtml);
							this.PreviewForm.SetHtml(doc);
						}
					}
					break;
				case 2:
					{
						this.listBox_liste.Items.Clear();

						derslik_t d = this.comboBox_filtre.SelectedItem as derslik_t;
						if (d == null)
							return;

						List<tablet_t> lt = this.Tablo.Tabletler.FindAll(t => t.Atandi == false && t.DerslikIndex == d.Index);
						this.listBox_liste.Items.AddRange(lt.ToArray());

						if (this.PreviewForm.Visible)
						{
							string tablehtml = rapor.Ders_Derslik_KapiTablosu(d);
							string doc = rapor.HtmlDoc(d.Adi, tablehtml);
							this.PreviewForm.SetHtml(doc);
						}
					}
					break;
				default:
					this.listBox_liste.Items.Clear();
					break;
			}

			this.listBox_liste.ResumeLayout();

			this.grid.Refresh();
		}
#endregion
#region [ listBox_liste_DrawItem, listBox_liste_MouseDown, listBox_liste_MouseUp, listBox_liste_MouseMove ]
		/// <summary>
		/// The list is owner-drawn: each item is drawn as the tablet's own image, in its selected
		/// form when the item is selected, and no text is painted.
		/// </summary>
		private void listBox_liste_DrawItem(object sender, DrawItemEventArgs e)
		{
			if (e.Index != -1)
			{
				e.Graphics.DrawImage(this.Tablo.TabletImage((tablet_t)this.listBox_liste.Items[e.Index], (e.State & DrawItemState.Selected) == DrawItemState.Selected), e.Bounds.Left, e.Bounds.Top);
			}
		}

		/// <summary>
		/// Records which item was pressed and arms a drag box of the system drag size around the
		/// press point. A press on empty space returns before the box is set, so no drag can start
		/// from it.
		/// </summary>
		private void listBox_liste_MouseDown(object sender, MouseEventArgs e)
		{
			// bu değer DragDrop tamamlandığında mı yoksa uygulama başladığında mı sıfırlanacak?
			dragBoxFromMouseDown = Rectangle.Empty;

			if (this.listBox_liste.Items.Count == 0) return;

			// seçili olan öğe
			int index = this.listBox_liste.IndexFromPoint(e.X, e.Y);

			if (index < 0 || index > this.listBox_liste.Items.Count) return; // boş alana tıklandı -> return

			this.listIndexFromMouseDown = index;

			Size dragSize = SystemInformation.DragSize;
			this.dragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)), dragSize);
		}

		/// <summary>
		/// With the left button down and the pointer outside the drag box, starts dragging the
		/// pressed tablet. DragUtils receives the tablet image and the grab offset inside the item
		/// so the picture follows the cursor. The drag is started on the grid, with Copy and Move
		/// allowed.
		/// </summary>
		private void listBox_liste_MouseMove(object sender, MouseEventArgs e)
		{
			if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
			{
				if (dragBoxFromMouseDown != Rectangle.Empty && !dragBoxFromMouseDown.Contains(e.X, e.Y))
				{
					tablet_t tablet = (tablet_t)this.listBox_liste.Items[this.listIndexFromMouseDown];

					Rectangle itemRect = this.listBox_liste.GetItemRectangle(this.listIndexFromMouseDown);
					Point point = new Point(e.X - itemRect.Left, e.Y - itemRect.Top);
					DragUtils.StartDragging(Tablo.TabletImage(tablet, false), point.X, point.Y);

					this.grid.DoDragDrop(tablet, DragDropEffects.Copy | DragDropEffects.Move);
				}
			}
			else if (e.Button == MouseButtons.None)
			{
				int index = this.listBox_liste.IndexFromPoint(e.X, e.Y);
				if (index >= 0 && index < this.listBox_liste.Items.Count)
				{
					tablet_t t = (tablet_t)this.listBox_liste.Items[index];

					string text = string.Empty + this.Tablo.Sinif(t.SinifIndex).Adi + Environment.NewLine +
						this.Tablo.Ders(t.DersIndex).Adi + Environment.NewLine +
						this.Tablo.OgrElm(t.OgrelmIndex).AdSoyad + Environment.NewLine;
				}
			}
		}

		private void listBox_liste_MouseUp(object sender, MouseEventArgs e)
		{
			dragBoxFromMouseDown = Rectangle.Empty;
		}
#endregion
#region [ listBox_liste_DragDrop, listBox_liste_DragEnter, listBox_liste_DragOver ]
		/// <summary>
		/// When a tablet is dragged onto the list, selects the filter entry matching the tablet
		/// under the current tab, so the list shows the group the tablet would return to. If that
		/// entry is already selected, the filter handler is called directly, because assigning the
		/// same index raises no change event. The effect is always Move.
		/// </summary>
		private void listBox_liste_DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(typeof(tablet_t)))
			{
				tablet_t t = (tablet_t)e.Data.GetData(typeof(tablet_t));

				int selcombo = 0;
				int seltabs = this.comboBox_filtre.SelectedIndex;

				switch (this.tabControl_kategori.SelectedIndex)
				{
					case 0:
						foreach (object o in this.comboBox_filtre.Items)
						{
							if (((sinif_t)o).Index == t.SinifIndex)
							{
								seltabs = selcombo;
								break;
							}
							selcombo++;
						}
						break;
					case 1:
						foreach (object o in this.comboBox_filtre.Items)
						{
							if (((ogrelm_t)o).Index == t.OgrelmIndex)
							{
								seltabs = selcombo;
								break;
							}
							selcombo++;
						}
						break;
					case 2:
						foreach (object o in this.comboBox_filtre.Items)
						{
							if (((derslik_t)o).Index == t.DerslikIndex)
							{
								seltabs = selcombo;
								break;
							}
							selcombo++;
						}
						break;
					case 3:
						foreach (object o in this.comboBox_filtre.Items)
						{
							if (((derslik_t)o).Index == t.DerslikIndex)
							{
								seltabs = selcombo;
								break;
							}
							selcombo++;
						}
						break;
				}
				if (seltabs == this.comboBox_filtre.SelectedIndex)
				{
					this.comboBox_filtre_SelectedIndexChanged(this, null);
				}
				else
				{
					this.comboBox_filtre.SelectedIndex = seltabs;
				}
			}

			e.Effect = DragDropEffects.Move;
		}

		/// <summary>
		/// Copy marks a tablet already in the list, which listBox_liste_DragDrop treats as a
		/// reorder; Move marks a tablet coming from the grid.
		/// </summary>
		private void listBox_liste_DragOver(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(typeof(tablet_t)))
			{
				tablet_t t = (tablet_t)e.Data.GetData(typeof(tablet_t));

				if (this.listBox_liste.Items.Contains(t))
				{
					e.Effect = DragDropEffects.Copy;
				}
				else
				{
					e.Effect = DragDropEffects.Move;
				}
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		/// <summary>
		/// A drop onto an item either swaps the dragged list item with that item or, for a tablet
		/// from the grid, unplaces it and inserts it at that item's position. A drop below the last
		/// item appends the tablet. Unplacing passes each room record to
		/// TabletDersligiTekseYoksaSil while GunIndex and SaatIndex still hold the old slot. It
		/// then clears the tablet's fields and blanks the grid cell at PositionFromMouseDown, the
		/// cell where the drag started.
		/// </summary>
		private void listBox_liste_DragDrop(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(typeof(tablet_t)))
			{
				tablet_t tablet = (tablet_t)e.Data.GetData(typeof(tablet_t));

				Point point = this.listBox_liste.PointToClient(new Point(e.X, e.Y));
				Int16 index = (Int16)this.listBox_liste.IndexFromPoint(point);
				if (index >= 0)
				{
					tablet_t t1 = (tablet_t)this.listBox_liste.Items[index];
					int from_idx = this.listBox_liste.Items.IndexOf(tablet); // sürüklenen öğenin yeri
					int to_idx = this.listBox_liste.Items.IndexOf(t1); // bırakılan yer
					if (this.listBox_liste.Items.Contains(tablet)) // öğenin yeri değiştirilmek isteniyor
					{
						// Swap example: with A B C D E, dragging B onto E first moves B to index 4
						// and then puts E at index 1, giving A E C D B.
						if (to_idx != from_idx)
						{
							this.listBox_liste.Items.Remove(tablet);
							this.listBox_liste.Items.Insert(to_idx, tablet);
							this.listBox_liste.Items.Remove(t1);
							this.listBox_liste.Items.Insert(from_idx, t1);
						}
					}
					else // atanmış öğeyi atanmamış öğeler listesine at
					{
						foreach (int tdi in tablet.DersliklerIndex)
							this.Tablo.TabletDersligiTekseYoksaSil(tablet.GunIndex, tablet.SaatIndex, tdi);
						tablet.Kalan = tablet.Mevcut;
						tablet.Atandi = false;
						tablet.GunIndex = -1;
						tablet.SaatIndex = -1;
						tablet.DerslikIndex = -1;
						tablet.DersliklerIndex.Clear();
						tablet.YedekGozetmenlerIndex.Clear();

						this.listBox_liste.Items.Insert(to_idx, tablet);

						this.grid[PositionFromMouseDown].Tag = null;
						this.grid[PositionFromMouseDown].Image = null;

						this.grid.PerformLayout();
						this.Degisti = true;
					}
				}
				else
				{
					foreach (int tdi in tablet.DersliklerIndex)
						this.Tablo.TabletDersligiTekseYoksaSil(tablet.GunIndex, tablet.SaatIndex, tdi);
					tablet.Kalan = tablet.Mevcut;
					tablet.Atandi = false;
					tablet.GunIndex = -1;
					tablet.SaatIndex = -1;
					tablet.DerslikIndex = -1;
					tablet.DersliklerIndex.Clear();
					tablet.YedekGozetmenlerIndex.Clear();

					this.listBox_liste.Items.Add(tablet);

					this.grid[PositionFromMouseDown].Tag = null;
					this.grid[PositionFromMouseDown].Image = null;

					this.grid.PerformLayout();
					this.Degisti = true;
				}
			}
		}

#endregion

#region [ grid1_MouseDown, grid1_MouseMove, grid1_MouseUp ]
		/// <summary>
		/// Handles every press on the grid. It stores the pressed cell and, on the class tab,
		/// selects that column's class in the filter. It toggles the preview from the top-left
		/// header, or the invigilation load report from the hour header in exam tables. It finds
		/// which tablet of a shared cell was hit. Finally it either arms a drag for the left button
		/// or builds and shows the room menu for the right button.
		/// </summary>
		private void grid1_MouseDown(object sender, MouseEventArgs e)
		{
			// bu değer DragDrop tamamlandığında mı yoksa uygulama başladığında mı sıfırlanacak?
			dragBoxFromMouseDown = Rectangle.Empty;
			IndexFromMouseDown = 0;

			// seçili olan öğe
			PositionFromMouseDown = grid.PositionAtPoint(new Point(e.X, e.Y));

			// Selecting the class here refills the unplaced list and scrolls the grid to that
			// column, through comboBox_filtre_SelectedIndexChanged.
			if (this.tabControl_kategori.SelectedIndex == 0 && this.grid[0, PositionFromMouseDown.Column].Tag is sinif_t)
				this.comboBox_filtre.SelectedItem = this.grid[0, PositionFromMouseDown.Column].Tag;

			// tabloya tıklandığında
			if (PositionFromMouseDown.Row == 0 && PositionFromMouseDown.Column == 0)
			{
				if (this.PreviewForm.IsDisposed || this.PreviewForm == null) this.PreviewForm = new FormPreview();

				if (!this.PreviewForm.Visible)
				{
					this.PreviewForm.Show();
					this.PreviewForm.BringToFront();
				}
				else
				{
					this.PreviewForm.Hide();
				}

				// The preview is moved 10 px right of and below the press point, but only when it
				// currently sits to the left of or above that point.
				Point formLoc = grid.PointToScreen(e.Location);
				if (this.PreviewForm.Left < formLoc.X)
					this.PreviewForm.Left = formLoc.X + 10;
				if (this.PreviewForm.Top < formLoc.Y)
					this.PreviewForm.Top = formLoc.Y + 10;

				// The preview shows the weekly program of the selected lecturer or class, or the
				// door table of the selected room; with nothing selected, its content is left
				// unchanged.
				string tablo = "";
				if (this.comboBox_filtre.SelectedItem is ogrelm_t)
					tablo = rapor.Ders_OgrElm_HaftalikProgram(this.comboBox_filtre.SelectedItem as ogrelm_t);
				if (this.comboBox_filtre.SelectedItem is sinif_t)
					tablo = rapor.Ders_Sinif_HaftalikProgram(this.comboBox_filtre.SelectedItem as sinif_t);
				if (this.comboBox_filtre.SelectedItem is derslik_t)
					tablo = rapor.Ders_Derslik_KapiTablosu(this.comboBox_filtre.SelectedItem as derslik_t);
				if (!String.IsNullOrEmpty(tablo))
				{
					string doc = rapor.HtmlDoc(this.comboBox_filtre.SelectedItem.ToString(), tablo);
					this.PreviewForm.SetHtml(doc);
				}

			}
			else if (this.Tablo.SinavTakvimi && PositionFromMouseDown.Row == 0 && PositionFromMouseDown.Column == 1)
			{
				if (this.PreviewForm.IsDisposed || this.PreviewForm == null) this.PreviewForm = new FormPreview();

				if (!this.PreviewForm.Visible)
				{
					this.PreviewForm.Show();
					this.PreviewForm.BringToFront();
				}
				else
				{
					this.PreviewForm.Hide();
				}

				Point formLoc = grid.PointToScreen(e.Location);
				if (this.PreviewForm.Left < formLoc.X)
					this.PreviewForm.Left = formLoc.X + 10;
				if (this.PreviewForm.Top < formLoc.Y)
					this.PreviewForm.Top = formLoc.Y + 10;

				// In exam tables the hour header fills the preview with the invigilation load of
				// all lecturers.
				string tablo = rapor.Sinav_OgrElm_Tumu_GozetmenlikYukleri();
				string doc = rapor.HtmlDoc("Gözetmenlik Yükü", tablo);
				this.PreviewForm.SetHtml(doc);
			}

			// sağ veya sol tıklama ise
			if ((e.Button & MouseButtons.Left) == MouseButtons.Left || (e.Button & MouseButtons.Right) == MouseButtons.Right)
			{
				if (this.grid[PositionFromMouseDown].Tag is List<tablet_t>)
				{
					List<tablet_t> lt = this.grid[PositionFromMouseDown].Tag as List<tablet_t>;
					// In a cell with several tablets, the cell rectangle is split into equal
					// integer slices, as in HucreYenile, and the slice under the pointer sets
					// IndexFromMouseDown. For example, 2 tablets in a 147 px cell give slices of
					// 73 px; the last pixel column falls in neither slice and leaves the index at
					// 0. The cell then shows only the chosen tablet until grid1_MouseUp reloads
					// the grid.
					if (lt != null && lt.Count > 1)
					{
						Rectangle cellRect = this.grid.PositionToRectangle(PositionFromMouseDown);
						int x = cellRect.Left;
						int width = cellRect.Width / lt.Count;
						for (int i = 0; i < lt.Count; i++)
						{
							Rectangle tabletRect = new Rectangle(x, cellRect.Top, width, cellRect.Height);
							if (tabletRect.Contains(e.Location))
							{
								IndexFromMouseDown = i;
								break;
							}
							else
							{
								x += width;
							}
						}
						this.grid[PositionFromMouseDown].Image = this.Tablo.TabletImage(lt[IndexFromMouseDown], false);
						this.grid.InvalidateCell(PositionFromMouseDown);
					}
				}
			}

			if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
			{
				// bırakıldığında kayıplar için
				Size dragSize = SystemInformation.DragSize;
				this.dragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)), dragSize);
			}
			else if ((e.Button & MouseButtons.Right) == MouseButtons.Right)
			{
				// contextmenu göster
				Rectangle cellRect = this.grid.PositionToRectangle(PositionFromMouseDown);

				// The menu is rebuilt for the pressed tablet on every right click. The tablet is
				// stored in the menu's Tag, where the item-click handlers read it back.
				tablet_t t = null;
				if (this.grid[PositionFromMouseDown].Tag is List<tablet_t>)
				{
					List<tablet_t> lt = this.grid[PositionFromMouseDown].Tag as List<tablet_t>;
					if (lt != null && IndexFromMouseDown < lt.Count)
					{
						t = lt[IndexFromMouseDown];
					}
				}
				if (t == null) return;

				this.grid[PositionFromMouseDown].Image = Tablo.TabletImage(t, false);

				this.contextMenuStrip_derslik.Tag = t;
				this.contextMenuStrip_derslik.Items.Clear();

				// In exam tables the first item is a disabled line showing the tablet's unseated
				// count Kalan, lime at 0 and pink otherwise. contextMenuStrip_derslik_ItemClicked
				// updates Items[0] in place, so this line must stay first.
				if (this.Tablo.SinavTakvimi) // sınav takvimi ise
				{
					ToolStripMenuItem kalan = new ToolStripMenuItem();
					kalan.Text = string.Format("Kalan Mevcut : {0}", t.Kalan);
					kalan.BackColor = (t.Kalan == 0) ? Color.Lime : Color.Pink;
					kalan.Enabled = false;
					this.contextMenuStrip_derslik.Items.Add(kalan);

					this.contextMenuStrip_derslik.Items.Add(new ToolStripSeparator());

					// yedek gözetmenler
					ToolStripMenuItem tsg = new ToolStripMenuItem("Yedek Gözetmenler");
					tsg.DropDownItems.Clear();
					tsg.DropDown.Tag = null;

					ToolStripMenuItem info = new ToolStripMenuItem("Yedek Gözetmenler");
					info.Enabled = false;
					info.BackColor = Color.Lime;
					tsg.DropDown.Items.Add(info);
					tsg.DropDown.Items.Add(new ToolStripSeparator());

					// Each lecturer item shows the lecturer's total invigilation count and is
					// checked when the lecturer is already a backup at this slot. It is enabled
					// only when checked, or when the kosul fits and the lecturer has no own exam,
					// backup duty or invigilation at this slot. Each failed condition is appended
					// to the text.
					foreach (ogrelm_t o in this.Tablo.OgrElmlar.OrderBy(ogr => ogr.AdSoyad))
					{
						int kalanOgr = this.Tablo.GozetmenlikToplamSayi(o.Index);
						ToolStripMenuItem tsi = new ToolStripMenuItem();
						tsi.Tag = o;
						tsi.CheckOnClick = true;
						tsi.Text = string.Format("{0} - {1} - {2}", kalanOgr, o.Rumuz, o.UAdSoyad);
						tsi.Checked = this.Tablo.YedekGozetmenlikVarMi(t.GunIndex, t.SaatIndex, o.Index);

						kosul_t k2 = this.Tablo.Kosul(o.Xref_kosul);
						bool kosul2ok = true;
						if (k2 != null)
							kosul2ok = k2.Uygun(this.Tablo.Gun(t.GunIndex), this.Tablo.Saat(t.SaatIndex));

						bool kcs = this.Tablo.KontrolSinaviVarMi(t.GunIndex, t.SaatIndex, o.Index);
						bool kds = this.Tablo.YedekGozetmenlikVarMi(t.GunIndex, t.SaatIndex, o.Index);
						bool kgv = this.Tablo.GozetmenlikVarMi(t.GunIndex, t.SaatIndex, o.Index);

						tsi.Enabled = tsi.Checked || (kosul2ok && !kcs && !kds && !kgv);

						if (kcs) tsi.Text += " (Sınavı var)";
						if (!kosul2ok) tsi.Text += " (Koşul uygun değil)";
						if (kgv) tsi.Text += " (Gözetmenliği var)";
						if (kds) tsi.Text += " (Yedek gözetmen)";
						tsg.DropDownItems.Add(tsi);
					}
					// Handlers are removed before being added so none is attached twice.
					// DropDown_Closing keeps the submenu open after a click so several lecturers
					// can be toggled in a row.
					tsg.DropDown.Closing -= new ToolStripDropDownClosingEventHandler(this.DropDown_Closing);
					tsg.DropDown.Closing += new ToolStripDropDownClosingEventHandler(this.DropDown_Closing);
					tsg.DropDownItemClicked -= new ToolStripItemClickedEventHandler(this.tsi_DropDownItemClicked);
					tsg.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.tsi_DropDownItemClicked);
					this.contextMenuStrip_derslik.Items.Add(tsg);
				}

				// derslik ekle
				foreach (derslik_t d in this.Tablo.Derslikler)
				{
					ToolStripMenuItem tsi = new ToolStripMenuItem();
					tsi.Tag = d;
					tsi.CheckOnClick = true;
					// In ders tables each item shows the room's total seats at this slot against
					// Kapasite_ders and is checked for the tablet's single room. It is disabled
					// when KontrolDerslik reports the room taken, unless it is checked. Rooms
					// whose Bina is ONLINE skip that test and stay enabled.
					if (this.Tablo.DersTakvimi)
					{
						int derslik_toplam_mevcut = this.Tablo.DerslikToplamMevcut(t.GunIndex, t.SaatIndex, d.Index);
						tsi.Text = String.Format("{0} [ {1}/{2} ]", d.Rumuz, derslik_toplam_mevcut, d.Kapasite_ders);
						tsi.Checked = t.DerslikIndex == d.Index;
						if (!d.Bina.Equals("ONLINE")) tsi.Enabled = tsi.Checked || (!this.Tablo.KontrolDerslik(t.GunIndex, t.SaatIndex, d.Index, t.OrtakIndex));
					}
					else
					{
						// In exam tables a room is checked when it is in the tablet's room list,
						// and enabled while checked or still below Kapasite_sinav. Checked rooms
						// get a placeholder separator so they show a submenu arrow;
						// tsi_DropDownOpening fills the submenu with invigilators when it opens.
						tsi.Checked = t.DersliklerIndex.Any(tdd => tdd == d.Index);

						int derslik_toplam_mevcut = this.Tablo.DerslikToplamMevcut(t.GunIndex, t.SaatIndex, d.Index);
						tsi.Text = String.Format("{0} [ {1}/{2} ]", d.Rumuz, derslik_toplam_mevcut, d.Kapasite_sinav);
						tsi.Enabled = tsi.Checked || (derslik_toplam_mevcut < d.Kapasite_sinav);
						if (tsi.Checked)
						{
							tsi.DropDownItems.Clear();
							tsi.DropDown.Tag = d;
							tsi.DropDownOpening -= new EventHandler(tsi_DropDownOpening);
							tsi.DropDownOpening += new EventHandler(tsi_DropDownOpening);
							tsi.DropDownItems.Add(new ToolStripSeparator());
						}
					}
					this.contextMenuStrip_derslik.Items.Add(tsi);
				}

				Point locationOnForm = this.grid.PointToScreen(new Point(e.X, e.Y));
				this.contextMenuStrip_derslik.Show(locationOnForm);
			}
		}

		/// <summary>
		/// Builds a checked room's invigilator submenu each time it opens. Item 0 is a disabled
		/// header that tsi_DropDownItemClicked later rewrites. It is followed by every lecturer
		/// sorted by name, with the same enable rules as the backup list, except that the
		/// invigilation test uses BuDerslikHaricindeGozetmenlikVarMi. The header shows students per
		/// invigilator: the room record's Mevcut divided by the number of checked lecturers, so 45
		/// students and 2 invigilators give 22. It is lime when that value is above 0 and at most
		/// GozetmenBasinaMaxOgrenciSayisi, pink otherwise.
		/// </summary>
		void tsi_DropDownOpening(object sender, EventArgs e)
		{
			ToolStripMenuItem i = sender as ToolStripMenuItem;
			if (i == null) return;
			i.DropDownItems.Clear();
			derslik_t d = i.Tag as derslik_t;
			if (d == null) return;
			tablet_t t = null;
			List<tablet_t> lt = this.grid[PositionFromMouseDown].Tag as List<tablet_t>;
			if (lt != null && IndexFromMouseDown < lt.Count)
			{
				t = lt[IndexFromMouseDown];
			}
			if (t == null) return;

			ToolStripMenuItem tsg = new ToolStripMenuItem();
			tsg.Enabled = false;
			i.DropDown.Items.Add(tsg);
			i.DropDown.Items.Add(new ToolStripSeparator());
			int n = 0;
			foreach (ogrelm_t o in this.Tablo.OgrElmlar.OrderBy(ogr => ogr.AdSoyad))
			{
				int kalanOgr = this.Tablo.GozetmenlikToplamSayi(o.Index);
				ToolStripMenuItem tsi = new ToolStripMenuItem();
				tsi.Tag = o;
				tsi.CheckOnClick = true;
				tsi.Text = string.Format("{0} - {1} - {2}", kalanOgr, o.Rumuz, o.UAdSoyad);
				tsi.Checked = this.Tablo.BuDerslikGozetmenlikVarMi(t.GunIndex, t.SaatIndex, d.Index, o.Index);

				kosul_t k2 = this.Tablo.Kosul(o.Xref_kosul);
				bool kosul2ok = true;
				if (k2 != null)
					kosul2ok = k2.Uygun(this.Tablo.Gun(t.GunIndex), this.Tablo.Saat(t.SaatIndex));

				bool kcs = this.Tablo.KontrolSinaviVarMi(t.GunIndex, t.SaatIndex, o.Index);
				bool kds = this.Tablo.YedekGozetmenlikVarMi(t.GunIndex, t.SaatIndex, o.Index);
				bool kgv = this.Tablo.BuDerslikHaricindeGozetmenlikVarMi(t.GunIndex, t.SaatIndex, d.Index, o.Index);

				tsi.Enabled = tsi.Checked || (kosul2ok && !kcs && !kds && !kgv);

				if (kcs) tsi.Text += " (Sınavı var)";
				if (!kosul2ok) tsi.Text += " (Koşul uygun değil)";
				if (kgv) tsi.Text += " (Gözetmenliği var)";
				if (kds) tsi.Text += " (Yedek gözetmen)";
				if (tsi.Checked) n++;
				i.DropDownItems.Add(tsi);
			}

			int kisi_basina = 0;
			tderslik_t tdl = this.Tablo.TabletDersligi(d.Index);
			if (tdl != null && n > 0) kisi_basina = tdl.Mevcut / n;
			if (kisi_basina > 0)
				tsg.Text = string.Format("{0} Gözetmenleri {1} Öğr/Göz", d.Rumuz, kisi_basina);
			else
				tsg.Text = string.Format("{0} Gözetmenleri", d.Rumuz);
			tsg.BackColor = (kisi_basina > 0 && kisi_basina <= ayarlar.GozetmenBasinaMaxOgrenciSayisi) ? Color.Lime : Color.Pink;

			i.DropDown.Closing -= new ToolStripDropDownClosingEventHandler(this.DropDown_Closing);
			i.DropDown.Closing += new ToolStripDropDownClosingEventHandler(this.DropDown_Closing);
			i.DropDownItemClicked -= new ToolStripItemClickedEventHandler(this.tsi_DropDownItemClicked);
			i.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.tsi_DropDownItemClicked);
		}

		/// <summary>
		/// Toggles a lecturer in a submenu. When the parent item has no room in its Tag (the backup
		/// list), the lecturer is added to or removed from the tablet's YedekGozetmenlerIndex.
		/// Otherwise the change goes to the room record at the tablet's day and hour, and the
		/// header's per-invigilator count and colour are recomputed as in tsi_DropDownOpening. The
		/// tablet comes from the Tag of the context menu that owns the parent item. An item not yet
		/// checked is treated as one being added, and removal drops every copy of the index.
		/// </summary>
		void tsi_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			ToolStripMenuItem tsi_ana = sender as ToolStripMenuItem;
			if (tsi_ana == null) return;
			ToolStripMenuItem tsi = e.ClickedItem as ToolStripMenuItem;
			ToolStripMenuItem i = sender as ToolStripMenuItem;
			if (i == null) return;
			ContextMenuStrip cms = i.Owner as ContextMenuStrip;
			if (cms == null) return;
			tablet_t t = cms.Tag as tablet_t;
			if (t == null) return;
			ogrelm_t o = tsi.Tag as ogrelm_t;
			if (o == null) return;
			derslik_t d = i.Tag as derslik_t;
			if (d == null)
			{
				if (tsi.Checked == false)
					t.YedekGozetmenlerIndex.Add(o.Index);
				else
					t.YedekGozetmenlerIndex.RemoveAll(g => g == o.Index);
			}
			else
			{
				tderslik_t tdd = this.Tablo.TabletDersligi(t.GunIndex, t.SaatIndex, d.Index);
				if (tdd == null) return;
				if (tsi.Checked == false)
					tdd.GozetmenlerIndex.Add(o.Index);
				else
					tdd.GozetmenlerIndex.RemoveAll(g => g == o.Index);
				int c = tdd.GozetmenlerIndex.Count;
				int kisi_basina = 0;
				if (tdd != null && c > 0)
					kisi_basina = tdd.Mevcut / c;
				if (kisi_basina > 0)
					tsi_ana.DropDownItems[0].Text = string.Format("{0} Gözetmenleri {1} Öğr/Göz", d.Rumuz, kisi_basina);
				else
					tsi_ana.DropDownItems[0].Text = string.Format("{0} Gözetmenleri", d.Rumuz);
				tsi_ana.DropDownItems[0].BackColor = (kisi_basina > 0 && kisi_basina <= ayarlar.GozetmenBasinaMaxOgrenciSayisi) ? Color.Lime : Color.Pink;
			}
			// Only the pressed cell's image is redrawn here; it keeps showing the single tablet
			// until the next reload.
			this.grid[PositionFromMouseDown].Image = this.Tablo.TabletImage(t, false);
			this.grid.PerformLayout();
			this.Degisti = true;
		}

		/// <summary>
		/// Cancelling the close only when the reason is ItemClicked keeps the menu open for further
		/// toggles; any other close reason still closes it.
		/// </summary>
		private void DropDown_Closing(object sender, ToolStripDropDownClosingEventArgs e)
		{
			if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked)
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// After a press on the grid ends, clears the selection, reloads every cell from the
		/// tablets and restores normal colours. This also repaints a shared cell after
		/// grid1_MouseDown showed only one of its tablets.
		/// </summary>
		private void grid1_MouseUp(object sender, MouseEventArgs e)
		{
			this.grid.AutoScroll = false;
			this.grid.Selection.ResetSelection(true);
			this.TabletleriYukleYenile();
			this.TabloRenklendir(null);
		}

		/// <summary>
		/// Toggles the clicked lecturer in the backup invigilator list of the tablet stored in the
		/// menu's Tag, then redraws the pressed cell and marks the table changed.
		/// </summary>
		private void contextMenuStrip_gozetmen_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			ToolStripMenuItem tsi = e.ClickedItem as ToolStripMenuItem;

			tablet_t t = this.contextMenuStrip_gozetmen.Tag as tablet_t;
			if (t == null) return;

			ogrelm_t o = tsi.Tag as ogrelm_t;
			if (o == null) return;

			if (tsi.Checked == false)
				t.YedekGozetmenlerIndex.Add(o.Index);
			else
				t.YedekGozetmenlerIndex.RemoveAll(g => g == o.Index);

			this.grid[PositionFromMouseDown].Image = this.Tablo.TabletImage(t, false);
			this.grid.PerformLayout();
			this.Degisti = true;
		}

		private void contextMenuStrip_gozetmen_Closing(object sender, ToolStripDropDownClosingEventArgs e)
		{
			if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked)
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Applies a room choice for the menu's tablet; an item without a room clears DerslikIndex.
		/// In ders tables, checking a room unchecks all others and makes it the tablet's only room,
		/// and unchecking leaves the tablet without a room. In exam tables, checking seats as much
		/// of Kalan as the room's free seats allow, creating the room record for this slot if
		/// needed, and unchecking hands seats back. Both exam paths then update the Kalan line and
		/// the room's count text.
		/// </summary>
		private void contextMenuStrip_derslik_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			ToolStripMenuItem tsi = e.ClickedItem as ToolStripMenuItem;

			tablet_t t = this.contextMenuStrip_derslik.Tag as tablet_t;
			if (t == null) return;

			derslik_t d = tsi.Tag as derslik_t;
			if (d == null)
			{
				// derslsiz kaldır
				t.DerslikIndex = -1;
				return;
			}

			if (this.Tablo.DersTakvimi)
			{
				// Checked still holds the state from before this click, so false here means the
				// room is being chosen.
				if (tsi.Checked == false)
				{
					// diğer dersliklerin işaretini kaldır
					foreach (ToolStripMenuItem it in this.contextMenuStrip_derslik.Items)
					{
						if (it.Equals(tsi) == false) it.Checked = false;
					}
					t.DerslikIndex = d.Index;
				}
				else
				{
					// derslsiz kaldır
					t.DerslikIndex = -1;
				}
			}
			else
			{
				int derslik_toplam_mevcut = this.Tablo.DerslikToplamMevcut(t.GunIndex, t.SaatIndex, d.Index);
				if (tsi.Checked == false)
				{
					bool yeni = false;
					tderslik_t tdk = this.Tablo.TabletDersligi(t.GunIndex, t.SaatIndex, d.Index);
					if (tdk == null)
					{
						yeni = true;
						tdk = new tderslik_t(d.Index, 0, t.GunIndex, t.SaatIndex);
					}
					// mvcn is the number of free seats left in the room. Example: with capacity
					// 40, 25 already seated and Kalan 30, mvcn is 15, so the room reaches 40 and
					// Kalan drops to 15. With Kalan 10 instead, all ten are seated and Kalan
					// becomes 0.
					int mvcn = d.Kapasite_sinav - tdk.Mevcut;
					if (t.Kalan <= mvcn)
					{
						tdk.Mevcut += t.Kalan;
						t.Kalan = 0;
					}
					else
					{
						tdk.Mevcut += mvcn;
						t.Kalan -= mvcn;
					}
					t.DersliklerIndex.Add(tdk.Index);
					if (yeni)
					{
						this.Tablo.TabletDerslikleri.Add(tdk);
					}
					// The newly checked room gets its placeholder submenu at once and the submenu
					// is opened, so invigilators can be picked straight away.
					tsi.DropDownItems.Clear();
					tsi.DropDown.Tag = d;
					tsi.DropDownOpening += new EventHandler(tsi_DropDownOpening);
					tsi.DropDownItems.Add(new ToolStripSeparator());

					tsi.ShowDropDown();

				}
				else
				{
					tderslik_t tdd = this.Tablo.TabletDersligi(t.GunIndex, t.SaatIndex, d.Index);
					if (tdd != null)
					{
						// If the room holds more than this tablet's whole Mevcut, only the seats the
						// tablet placed outside its other listed rooms are handed back. Otherwise
						// Kalan is recomputed from the seats the tablet still holds in its other
						// listed rooms.
						if (t.Mevcut < tdd.Mevcut)
						{
							// Example: the room holds 60 while the tablet's Mevcut is 50, with 30
							// of them in another room and Kalan 0. tut = max(0, 50 - 0 - 30) = 20,
							// so Kalan becomes 20 and the room drops to 40.
							int sum = 0;
							foreach (int tddi in t.DersliklerIndex)
							{
								if (tddi != d.Index)
								{
									var tdd_ = this.Tablo.TabletDersligi(tddi);
									if (tdd_ != null)
										sum += tdd_.Mevcut;
								}
							}
							int tut = Math.Max(0, t.Mevcut - t.Kalan - sum);
							t.Kalan += tut;
							tdd.Mevcut -= tut;
						}
						else
						{
							int sum = 0;
							foreach (int tddi in t.DersliklerIndex)
							{
								if (tddi != d.Index)
								{
									var tdd_ = this.Tablo.TabletDersligi(tddi);
									if (tdd_ != null)
										sum += tdd_.Mevcut;
								}
							}
							// Example: Mevcut 50, with 30 seated in another room and 20 here,
							// gives tmf 20. Kalan becomes 20 and this room's count falls by 20 to
							// 0.
							int tmf = t.Mevcut - sum;
							t.Kalan = tmf;
							tdd.Mevcut -= tmf;
						}
					}
					// The slot and room are then passed to TabletDersligiTekseYoksaSil, the room
					// leaves the tablet's list, and the item's submenu is disposed.
					this.Tablo.TabletDersligiTekseYoksaSil(t.GunIndex, t.SaatIndex, d.Index);
					t.DersliklerIndex.RemoveAll(di => di == d.Index);
					tsi.DropDown.Dispose();
					tsi.DropDown = null;
				}

				derslik_toplam_mevcut = this.Tablo.DerslikToplamMevcut(t.GunIndex, t.SaatIndex, d.Index);
				this.contextMenuStrip_derslik.Items[0].Text = string.Format("Kalan Mevcut : {0}", t.Kalan);
				this.contextMenuStrip_derslik.Items[0].BackColor = (t.Kalan == 0) ? Color.Lime : Color.Pink;

				tsi.Text = string.Format("{0} [ {1}/{2} ]", d.Rumuz, derslik_toplam_mevcut, d.Kapasite_sinav);

			}

			this.TabletleriYukleYenile();
			this.Degisti = true;
		}

		private void contextMenuStrip_derslik_Closing(object sender, ToolStripDropDownClosingEventArgs e)
		{
			if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked)
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Starts dragging a tablet out of a grid cell once the left button has moved the pointer
		/// outside the drag box. In a shared cell, the tablet dragged is the one grid1_MouseDown
		/// chose through IndexFromMouseDown.
		/// </summary>
		private void grid1_MouseMove(object sender, MouseEventArgs e)
		{
			Position p = grid.PositionAtPoint(new Point(e.X, e.Y));
			if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
			{
				if (dragBoxFromMouseDown != Rectangle.Empty && !dragBoxFromMouseDown.Contains(e.X, e.Y))
				{
					if (grid[PositionFromMouseDown].Tag is List<tablet_t>)
					{
						List<tablet_t> lt = grid[PositionFromMouseDown].Tag as List<tablet_t>;
						if (lt != null && lt.Count > 0 && IndexFromMouseDown < lt.Count)
						{
							tablet_t tablet = lt[IndexFromMouseDown];

							Rectangle cellRect = this.grid.PositionToRectangle(PositionFromMouseDown);
							Point point = new Point(e.X - cellRect.Left, e.Y - cellRect.Top);
							DragUtils.StartDragging(Tablo.TabletImage(tablet, false), point.X, point.Y);

							this.grid.DoDragDrop(tablet, DragDropEffects.Copy | DragDropEffects.Move);
						}
					}
				}
			}
		}

		/// <summary>
		/// Decides where a dragged tablet may land. Outside the cells it hides the tooltip and
		/// refuses. Headers of the previous hover cell are reset and those of a newly entered cell
		/// made bold. The checks then run only when the hover cell changes: a slot cell in the
		/// tablet's own class column, not its current cell, a real day and hour, an hour of the
		/// right shift, the lecturer's and the room's kosul, and for non-exam tablets no other
		/// lesson of the lecturer at that slot.
		/// </summary>
		private void grid1_DragOver(object sender, DragEventArgs e)
		{
			Point workspacePoint = this.grid.PointToClient(new Point(e.X, e.Y));
			Position gridPos = this.grid.PositionAtPoint(workspacePoint);
			if (gridPos.Row < 0 || gridPos.Column < 0)
			{
				toolTip.Hide(this.grid);
				e.Effect = DragDropEffects.None;
				return;
			}
			if (!lastGridPosition.IsEmpty())
			{
				this.grid[0, lastGridPosition.Column].View.Font = new Font(this.grid[0, lastGridPosition.Column].View.Font, FontStyle.Regular);
				this.grid[lastGridPosition.Row, 0].View.Font = new Font(this.grid[lastGridPosition.Row, 0].View.Font, FontStyle.Regular);
				this.grid[lastGridPosition.Row, 1].View.Font = new Font(this.grid[lastGridPosition.Row, 1].View.Font, FontStyle.Regular);
			}
			if (lastGridPosition != gridPos)
			{
				this.grid[0, gridPos.Column].View.Font = new Font(this.grid[0, gridPos.Column].View.Font, FontStyle.Bold);
				this.grid[gridPos.Row, 0].View.Font = new Font(this.grid[gridPos.Row, 0].View.Font, FontStyle.Bold);
				this.grid[gridPos.Row, 1].View.Font = new Font(this.grid[gridPos.Row, 1].View.Font, FontStyle.Bold);

				lastGridPosition = gridPos;

				this.grid.Refresh();

				Rectangle r = this.grid.PositionToRectangle(gridPos);
				// The tooltip point sits cell_ders_height px above the hovered cell's top-left
				// corner, so a refusal message appears above the target.
				Point p = new Point(r.X, r.Y - cell_ders_height);
				if (gridPos.Row < 1 || gridPos.Column < 2)
				{
					e.Effect = DragDropEffects.None;
					return;
				}

				this.grid.Selection.Focus(gridPos, true);

				sinif_t s = grid[0, gridPos.Column].Tag as sinif_t;
				if (s == null)
				{
					// sınıf üzerine gelindi mi ? evet ise
					e.Effect = DragDropEffects.None;
					return;
				}
				tablet_t t = (tablet_t)e.Data.GetData(typeof(tablet_t));
				if (t == null)
				{
					e.Effect = DragDropEffects.None;
					return;
				}

				if (t.SinifIndex != s.Index) // bu sınıfın öğretim tableti ?
				{
					toolTip.ToolTipIcon = ToolTipIcon.Error;
					toolTip.ToolTipTitle = "Bu sınıfın dersi değil";
					string sb = ("Bu ders " + this.Tablo.Sinif(t.SinifIndex).Adi + " sınıfına aittir");
					toolTip.Show(sb, grid, p);
					e.Effect = DragDropEffects.None;
					return;
				}

				if (t.Atandi == true && gridPos == PositionFromMouseDown) // zaten bulunduğu yere mi sürükleniyor ? evet ise
				{
					e.Effect = DragDropEffects.None;
					return;
				}

				gun_t g = this.grid[gridPos.Row, 0].Tag as gun_t;
				if (g == null)
				{
					// öğretim tablet takvimi mi ? gün
					e.Effect = DragDropEffects.None;
					return;
				}

				saat_t sa = this.grid[gridPos.Row, 1].Tag as saat_t;
				if (sa == null)
				{
					// öğretim tablet takvimi mi ? saat
					e.Effect = DragDropEffects.None;
					return;
				}

				if (sa.Birinci == false && sa.Ikinci == false)
				{
					// saatlerden biri seçilmemiş mi ?
					e.Effect = DragDropEffects.None;
					return;
				}

				// A class with Ikinci_ogretim false accepts only hours marked Birinci, and one
				// with it true accepts only hours marked Ikinci; an hour marked both suits either.
				if (this.Tablo.Sinif(t.SinifIndex).Ikinci_ogretim == false && sa.Birinci == false)
				{
					// 1. öğretim dersi ikinci öğretim saatine mi atılıyor ?
					toolTip.ToolTipIcon = ToolTipIcon.Error;
					toolTip.ToolTipTitle = "Birinci Öğretim dersi İkinci Öğretim saatine konulamaz";
					string sb = this.Tablo.Ders(t.DersIndex).Adi + " dersi Birinci Öğretim dersidir";
					toolTip.Show(sb, grid, p);
					e.Effect = DragDropEffects.None;
					return;
				}
				if (this.Tablo.Sinif(t.SinifIndex).Ikinci_ogretim == true && sa.Ikinci == false)
				{
					// 2. öğretim dersi birinci öğretim saatine mi atılıyor ?
					toolTip.ToolTipIcon = ToolTipIcon.Error;
					toolTip.ToolTipTitle = "İkinci Öğretim dersi Birinci Öğretim saatine konulamaz";
					string sb = this.Tablo.Ders(t.DersIndex).Adi + " dersi İkinci Öğretim dersidir";
					toolTip.Show(sb, grid, p);
					e.Effect = DragDropEffects.None;
					return;
				}

				ogrelm_t o = this.Tablo.OgrElm(t.OgrelmIndex);
				if (o != null && o.Xref_kosul >= 0)
				{
					kosul_t k = this.Tablo.Kosul(o.Xref_kosul);
					if (k != null && !k.Uygun(g, sa))
					{
						toolTip.ToolTipIcon = ToolTipIcon.Error;
						toolTip.ToolTipTitle = "Dersin hocası için Gün ve Saat koşulu uygun değil";
						string sb = "Dersin hocası: " + o.PUAdSoyad;
						toolTip.Show(sb, grid, p);
						e.Effect = DragDropEffects.None;
						return;
					}
				}

				derslik_t d = this.Tablo.Derslik(t.DerslikIndex);
				if (d != null && d.Xref_kosul >= 0)
				{
					kosul_t k = this.Tablo.Kosul(d.Xref_kosul);
					if (k != null && !k.Uygun(g, sa))
					{
						toolTip.ToolTipIcon = ToolTipIcon.Error;
						toolTip.ToolTipTitle = "Derslik için Gün ve Saat koşulu uygun değil";
						string sb = "Derslik: " + d.Adi;
						toolTip.Show(sb, grid, p);
						e.Effect = DragDropEffects.None;
						return;
					}
				}

				// sınav mı ve öğretim elemanı başka sınavlarda var mı ?
				if (t.Sinav == false && this.Tablo.KontrolOgrElm(g.Index, sa.Index, o.Index, t.OrtakIndex))
				{
					toolTip.ToolTipIcon = ToolTipIcon.Error;
					toolTip.ToolTipTitle = "Hocanın bu saatte başka bir dersi var";
					string sb = "Dersin hocası: " + o.PUAdSoyad;
					toolTip.Show(sb, grid, p);
					e.Effect = DragDropEffects.None;
					return;
				}

				this.toolStripStatusLabel_tablo.Text = "";

				// An empty target gives Move and an occupied one Copy, which stacks the tablet
				// with those already there. grid1_DragDrop accepts both, and grid1_GiveFeedback
				// picks the cursor for each.
				if (grid[gridPos].Tag == null)
					e.Effect = DragDropEffects.Move;
				else
					e.Effect = DragDropEffects.Copy;

				toolTip.Hide(grid);
			}
		}

		/// <summary>
		/// Places the dropped tablet at the day and hour under the drop point. The class column is
		/// not checked here; the method relies on the e.Effect that grid1_DragOver left, accepting
		/// only Move or Copy. The grid is not reloaded in this method.
		/// </summary>
		private void grid1_DragDrop(object sender, DragEventArgs e)
		{
			dragBoxFromMouseDown = Rectangle.Empty;
			if (e.Data.GetDataPresent(typeof(tablet_t)))
			{
				try
				{
					Point workspacePoint = this.grid.PointToClient(new Point(e.X, e.Y));
					Position gridPos = this.grid.PositionAtPoint(workspacePoint);

					gun_t g = this.grid[gridPos.Row, 0].Tag as gun_t;
					if (g == null) return;

					saat_t sa = this.grid[gridPos.Row, 1].Tag as saat_t;
					if (sa == null) return;

					// daha önce gözetmenler vs eklendi ise, onları temizle ?
					tablet_t t = (tablet_t)e.Data.GetData(typeof(tablet_t));

					if (t == null) return;
					if (e.Effect == DragDropEffects.Move || e.Effect == DragDropEffects.Copy)
					{
						// In exam tables the old rooms, backup invigilators and seat counts belong
						// to the previous slot, so they are cleared first. This must happen before
						// GunIndex and SaatIndex change, because TabletDersligiTekseYoksaSil is
						// given the old slot.
						if (this.Tablo.SinavTakvimi)
						{
							t.YedekGozetmenlerIndex.Clear();
							foreach (int tdi in t.DersliklerIndex)
							{
								this.Tablo.TabletDersligiTekseYoksaSil(t.GunIndex, t.SaatIndex, tdi);
							}
							t.DersliklerIndex.Clear();
							t.Kalan = t.Mevcut;
						}
						t.Atandi = true;
						t.GunIndex = g.Index;
						t.SaatIndex = sa.Index;
						this.Degisti = true;
					}
				}
				finally
				{
					Cursor.Current = Cursors.Default;
					// bu çağrıların nedeni : bir derse ait satırın işaretinin kaldırılması?
					if (lastGridPosition.IsEmpty() == false)
					{
						this.grid[0, lastGridPosition.Column].View.Font = new Font(this.grid[0, lastGridPosition.Column].View.Font, FontStyle.Regular);
						this.grid[lastGridPosition.Row, 0].View.Font = new Font(this.grid[lastGridPosition.Row, 0].View.Font, FontStyle.Regular);
						this.grid[lastGridPosition.Row, 1].View.Font = new Font(this.grid[lastGridPosition.Row, 1].View.Font, FontStyle.Regular);
					}

					// The grid's protected OnMouseUp is called through reflection with a
					// left-button event at the drop point, so the grid finishes the press that
					// began the drag as if the button had been released there.
					System.Reflection.MethodInfo OnMouseUp = grid.GetType().GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic);
					if (OnMouseUp != null)
						OnMouseUp.Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 0, e.X, e.Y, 0) });

				}

			}
		}

		/// <summary>
		/// Starts each drag over the grid with no effect allowed and dims the cells the tablet
		/// cannot take, until grid1_DragOver decides per cell. When the data holds no tablet,
		/// GetData gives null and TabloRenklendir restores normal colours.
		/// </summary>
		private void grid1_DragEnter(object sender, DragEventArgs e)
		{
			e.Effect = DragDropEffects.None;
			tablet_t t = (tablet_t)e.Data.GetData(typeof(tablet_t));
			this.TabloRenklendir(t);
		}

		/// <summary>
		/// Undoes the drag feedback when the pointer leaves the grid: hides the tooltip, clears the
		/// selection, resets the bold headers and restores normal colours.
		/// </summary>
		private void grid1_DragLeave(object sender, EventArgs e)
		{
			this.toolTip.Hide(this.grid);

			this.grid.Selection.ResetSelection(true);
			if (this.lastGridPosition.IsEmpty() == false)
			{
				this.grid[0, this.lastGridPosition.Column].View.Font = new Font(this.grid[0, this.lastGridPosition.Column].View.Font, FontStyle.Regular);
				this.grid[this.lastGridPosition.Row, 0].View.Font = new Font(this.grid[this.lastGridPosition.Row, 0].View.Font, FontStyle.Regular);
				this.grid[this.lastGridPosition.Row, 1].View.Font = new Font(this.grid[this.lastGridPosition.Row, 1].View.Font, FontStyle.Regular);
			}
			this.TabloRenklendir(null);
		}

		/// <summary>
		/// Shows the DragUtils cursors for Move, Copy and None, and falls back to the system
		/// cursors for any other effect.
		/// </summary>
		private void grid1_GiveFeedback(object sender, GiveFeedbackEventArgs e)
		{
			e.UseDefaultCursors = false;
			if (e.Effect == DragDropEffects.Move)
				Cursor.Current = DragUtils.DragCursorMove;
			else if (e.Effect == DragDropEffects.Copy)
				Cursor.Current = DragUtils.DragCursorCopy;
			else if (e.Effect == DragDropEffects.None)
				Cursor.Current = DragUtils.DragCursorNo;
			else
				e.UseDefaultCursors = true;
		}

		/// <summary>
		/// Greedy placement. For each class, each unplaced tablet goes into the first day and hour,
		/// in list order, that matches the class's shift, satisfies the lecturer's kosul and holds
		/// no placed tablet of that class. a and b are declared outside the loops so that after the
		/// breaks they still point at the chosen slot. A tablet with no free slot stays unplaced.
		/// Each placement sets Atandi at once, so later tablets of the same class see that slot as
		/// taken.
		/// </summary>
		private void ToolStripMenuItem_yerlestir_tumunu_Click(object sender, EventArgs e)
		{
			int a = 0;
			int b = 0;
			this.Degisti = true;
			foreach (var sn in this.Tablo.Siniflar)
			{
				foreach (var t in this.Tablo.Tabletler.Where(t => t.SinifIndex == sn.Index && t.Atandi == false))
				{
					bool bu = false;
					for (a = 0; a < this.Tablo.Gunler.Count; a++)
					{
						var g = this.Tablo.Gunler[a];
						for (b = 0; b < this.Tablo.Saatler.Count; b++)
						{
							var s = this.Tablo.Saatler[b];

							if (this.Tablo.Sinif(t.SinifIndex).Ikinci_ogretim == false && s.Birinci == false) continue;
							if (this.Tablo.Sinif(t.SinifIndex).Ikinci_ogretim == true && s.Ikinci == false) continue;

							// The kosul is looked up straight from the lecturer's Xref_kosul; a
							// null result means no restriction.
							kosul_t ko = this.Tablo.Kosul(this.Tablo.OgrElm(t.OgrelmIndex).Xref_kosul);
							if (ko != null && !ko.Uygun(g, s)) continue;

							bool tdu = this.Tablo.Tabletler.Any(ta =>
								ta.SinifIndex == sn.Index &&
								ta.GunIndex == g.Index &&
								ta.SaatIndex == s.Index &&
								ta.Atandi);

							if (!tdu)
							{
								bu = true;
								break;
							}
						}
						if (bu)
							break;
					}
					if (bu)
					{
						t.GunIndex = this.Tablo.Gunler[a].Index;
						t.SaatIndex = this.Tablo.Saatler[b].Index;
						t.Atandi = true;
					}
				}
			}
			this.TabletleriYukleYenile();
		}

		/// <summary>
		/// Fills in rooms for placed tablets, visiting only the slots present in the grid. In ders
		/// tables, a tablet without a room gets the course's room, else the class's room, else a
		/// free room that fits. In exam tables, a tablet with no rooms receives free rooms in list
		/// order, each as a new record with 0 seats, until Derslikler_Toplam_Sinav(t) reaches its
		/// Mevcut.
		/// </summary>
		private void ToolStripMenuItem_yerlestir_derslikler_Click(object sender, EventArgs e)
		{
			this.Degisti = true;
			this.grid.SuspendLayout();
			for (int col = 2; col < this.grid.ColumnsCount; col++)
			{
				for (int row = 1; row < this.grid.Rows.Count; row++)
				{
					sinif_t sn = this.grid[0, col].Tag as sinif_t;
					if (sn != null)
					{
						gun_t g = this.grid[row, 0].Tag as gun_t;
						if (g != null)
						{
							saat_t s = this.grid[row, 1].Tag as saat_t;
							if (s != null)
							{
								foreach (tablet_t t in this.Tablo.Tabletler.Where(t => t.Atandi && t.SinifIndex == sn.Index && t.GunIndex == g.Index && t.SaatIndex == s.Index))
								{
									if (this.Tablo.DersTakvimi) // ders takvimi ise
									{
										if (t.DerslikIndex < 0) // derslik atanmamış ise
										{
											// dersi oluştururken girilen derslik, derslikler
											ders_t d = this.Tablo.Ders(t.DersIndex);
											if (d.Xref_derslik >= 0) // derste derslik tanımlı ise
											{
												t.DerslikIndex = d.Xref_derslik;
											}
											else if (sn.Xref_derslik >= 0)// sınıfta derslik tanımlı ise
											{
												t.DerslikIndex = sn.Xref_derslik;
											}
											else
											{
												// mevcut en büyük derslik
												int max = this.Tablo.Derslikler.Max(ds => ds.Kapasite_ders);
												// en küçük kapasiteli ve boş olan derslik
												foreach (derslik_t dr in this.Tablo.Derslikler)
												{
													if (!this.Tablo.KontrolDerslik(g.Index, s.Index, dr.Index, t.OrtakIndex))
													{
														// fark is the number of spare seats. Example: with
														// Mevcut 35 and free rooms of 40, 60 and 100, max
														// starts at 100 and the 40-seat room wins with a
														// margin of 5, since 25 and 65 are not below it.
														int fark = dr.Kapasite_ders - t.Mevcut;
														if (fark >= 0 && fark < max)
														{
															max = fark;
															t.DerslikIndex = dr.Index;
														}
													}
												}
											}
										}
									}
									else // sınav takvimi ise
									{
										// tamamı boş ise dağıt
										if (t.DersliklerIndex.Count <= 0)
										{
											foreach (derslik_t d in this.Tablo.Derslikler)
											{
												if (!this.Tablo.KontrolDerslikler(g.Index, s.Index, d.Index))
												{
													tderslik_t tdd = new tderslik_t(d.Index, 0, g.Index, s.Index);
													t.DersliklerIndex.Add(tdd.Index);
													this.Tablo.TabletDerslikleri.Add(tdd);
													if (t.Mevcut <= this.Tablo.Derslikler_Toplam_Sinav(t))
													{
														break;
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			this.grid.ResumeLayout();
			this.TabletleriYukleYenile();
		}

		/// <summary>
		/// Exam tables only. Every placed tablet without backup invigilators gets one: the first
		/// lecturer in OgrElmlar order who is not yet a backup at that day and hour. Tablets that
		/// already have backups are left as they are.
		/// </summary>
		private void ToolStripMenuItem_yerlestir_gozetmenler_Click(object sender, EventArgs e)
		{
			if (!this.Tablo.SinavTakvimi)
				return;

			this.Degisti = true;
			this.grid.SuspendLayout();
			foreach (sinif_t sn in this.Tablo.Siniflar)
			{
				foreach (gun_t g in this.Tablo.Gunler)
				{
					foreach (saat_t s in this.Tablo.Saatler)
					{
						int column = this.grid.FixedColumns;
						int sinifIndex = this.Tablo.Siniflar.IndexOf(sn);
						int row = this.grid.FixedRows;
						int gunIndex = this.Tablo.Gunler.IndexOf(g);
						int saatCount = this.Tablo.Saatler.Count;
						int saatIndex = this.Tablo.Saatler.IndexOf(s);
						foreach (tablet_t t in this.Tablo.Tabletler)
						{
							if (!t.Atandi)
								continue;
							if (t.SinifIndex != sn.Index || t.GunIndex != g.Index || t.SaatIndex != s.Index)
								continue;
							if (t.YedekGozetmenlerIndex.Count > 0)
								continue;
							foreach (ogrelm_t o in this.Tablo.OgrElmlar)
							{
								if (!this.Tablo.YedekGozetmenlikVarMi(g.Index, s.Index, o.Index))
								{
									t.YedekGozetmenlerIndex.Add(o.Index);
									break;
								}
								else
								{
									continue;
								}
							}
						}
					}
				}
			}
			this.grid.ResumeLayout();
			this.TabletleriYukleYenile();
		}

		/// <summary>
		/// Opens the lecturer list modally with the preview hidden. Afterwards the table is marked
		/// changed whatever the dialog did, and the tablets are reloaded since entries may have
		/// changed.
		/// </summary>
		private void ToolStripMenuItem_ogrelm_Click(object sender, EventArgs e)
		{
			if (this.PreviewForm != null)
				this.PreviewForm.Hide();
			FormOgrElmList ofrm = new FormOgrElmList(this.Tablo, -1);
			ofrm.ShowDialog();
			this.Degisti = true;
			this.TabletleriYukleYenile();
		}

		private void ToolStripMenuItem_derslikler_Click(object sender, EventArgs e)
		{
			if (this.PreviewForm != null)
				this.PreviewForm.Hide();
			FormDersliklerList dfrm = new FormDersliklerList(this.Tablo, -1);
			dfrm.ShowDialog();
			this.Degisti = true;
			this.TabletleriYukleYenile();
		}

		/// <summary>
		/// The table information can change days, hours or classes, so the grid is rebuilt with
		/// TabloYapilandir before the tablets are reloaded.
		/// </summary>
		private void ToolStripMenuItem_bilgiler_Click(object sender, EventArgs e)
		{
			if (this.PreviewForm != null)
				this.PreviewForm.Hide();
			FormBilgiler bfrm = new FormBilgiler(this.Tablo);
			bfrm.ShowDialog();
			this.Degisti = true;
			this.TabloYapilandir();
			this.TabletleriYukleYenile();
		}

		private void ToolStripMenuItem_dersler_Click(object sender, EventArgs e)
		{
			if (this.PreviewForm != null)
				this.PreviewForm.Hide();
			FormDerslerList2 ffrm = new FormDerslerList2(this.Tablo, -1);
			ffrm.ShowDialog();
			this.Degisti = true;
			this.TabletleriYukleYenile();
		}

		/// <summary>
		/// Shared-course edits mark the table changed, but the grid is not reloaded here.
		/// </summary>
		private void ortakDerslerToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (this.PreviewForm != null)
				this.PreviewForm.Hide();
			FormOrtakDersler ffrm = new FormOrtakDersler(this.Tablo);
			ffrm.ShowDialog();
			this.Degisti = true;
		}

		private void ToolStripMenuItem_siniflar_Click(object sender, EventArgs e)
		{
			if (this.PreviewForm != null)
				this.PreviewForm.Hide();
			var ffrm = new FormSiniflarList(this.Tablo, -1);
			ffrm.ShowDialog();
			this.Degisti = true;
			this.TabloYapilandir();
			this.TabletleriYukleYenile();
		}

		/// <summary>
		/// F5 reloads and recolours the grid. Delete unplaces one tablet of the active cell: the
		/// one IndexFromMouseDown picked at the last grid press.
		/// </summary>
		private void grid1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			if (e.KeyCode == Keys.F5)
			{
				this.TabletleriYukleYenile();
				this.TabloRenklendir(null);
			}
			else if (e.KeyCode == Keys.Delete)
			{
				SourceGrid.Position p = this.grid.Selection.ActivePosition;

				tablet_t t = null;
				if (this.grid[p].Tag is List<tablet_t>)
				{
					List<tablet_t> lt = this.grid[p].Tag as List<tablet_t>;
					if (lt != null && IndexFromMouseDown < lt.Count)
					{
						t = lt[IndexFromMouseDown];
					}
				}
				if (t == null) return;

				// Room records are released for the old slot before GunIndex and SaatIndex are
				// cleared, in the same order as in listBox_liste_DragDrop.
				foreach (int tdi in t.DersliklerIndex)
					this.Tablo.TabletDersligiTekseYoksaSil(t.GunIndex, t.SaatIndex, tdi);
				t.Kalan = t.Mevcut;
				t.Atandi = false;
				t.GunIndex = -1;
				t.SaatIndex = -1;
				t.DerslikIndex = -1;
				t.DersliklerIndex.Clear();
				t.YedekGozetmenlerIndex.Clear();
				this.grid[p].Tag = null;
				this.grid[p].Image = null;

				this.Degisti = true;
				this.TabletleriYukleYenile();
			}
		}

		private void ToolStripMenuItem_bolumler_Click(object sender, EventArgs e)
		{
			if (this.PreviewForm != null)
				this.PreviewForm.Hide();
			FormBolumlerList bfrm = new FormBolumlerList(this.Tablo, -1);
			bfrm.ShowDialog();
			this.Degisti = true;
			this.TabloYapilandir();
			this.TabletleriYukleYenile();
		}

		private void tabloBakimToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (this.PreviewForm != null)
				this.PreviewForm.Hide();
			FormBakim bfrm = new FormBakim(this.Tablo);
			bfrm.ShowDialog();
			this.Degisti = true;
		}

		/// <summary>
		/// Unplaces every placed tablet and clears its rooms, seats and backups. It also empties
		/// the invigilator lists of all room records, but the room records themselves stay in
		/// TabletDerslikleri.
		/// </summary>
		private void ToolStripMenuItem_iptal_Click(object sender, EventArgs e)
		{
			foreach (tablet_t t in this.Tablo.Tabletler.Where(t => t.Atandi))
			{
				t.DerslikIndex = -1;
				t.DersliklerIndex.Clear();
				t.Kalan = t.Mevcut;
				t.YedekGozetmenlerIndex.Clear();
				t.Atandi = false;
			}

			foreach (tderslik_t t in this.Tablo.TabletDerslikleri)
			{
				t.GozetmenlerIndex.Clear();
			}

			this.TabletleriYukleYenile();
			this.Degisti = true;
		}

		/// <summary>
		/// Removes all room assignments. Each placed tablet loses its rooms and gets its whole
		/// Mevcut back as Kalan, and the TabletDerslikleri list is emptied, taking its invigilators
		/// with it.
		/// </summary>
		private void ToolStripMenuItem_derslikleri_kaldir_Click(object sender, EventArgs e)
		{
			foreach (tablet_t t in this.Tablo.Tabletler.Where(t => t.Atandi))
			{
				t.DerslikIndex = -1;
				t.DersliklerIndex.Clear();
				t.Kalan = t.Mevcut;
			}

			this.Tablo.TabletDerslikleri.Clear();

			this.TabletleriYukleYenile();
			this.Degisti = true;
		}

		/// <summary>
		/// Clears the backup invigilators of placed tablets and the invigilators of every room
		/// record; placements and seat counts stay as they are.
		/// </summary>
		private void ToolStripMenuItem_gozetmenleri_kaldir_Click(object sender, EventArgs e)
		{
			foreach (tablet_t t in this.Tablo.Tabletler.Where(t => t.Atandi))
			{
				t.YedekGozetmenlerIndex.Clear();
			}
			foreach (tderslik_t t in this.Tablo.TabletDerslikleri)
			{
				t.GozetmenlerIndex.Clear();
			}

			this.TabletleriYukleYenile();
			this.Degisti = true;
		}

		/// <summary>
		/// With unsaved changes, a Windows shutdown or Task Manager close saves without asking.
		/// Otherwise Yes saves to the existing file, or through a save dialog when the file does
		/// not exist, and Cancel keeps the form open.
		/// </summary>
		private void FormTablo2_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this.Degisti)
			{
				if (e.CloseReason == CloseReason.WindowsShutDown || e.CloseReason == CloseReason.TaskManagerClosing)
				{
					this.Save();
				}
				else
				{
					DialogResult r = MessageBox.Show(Path.GetFileName(this.Filename) + Environment.NewLine +
						"Tablosundaki değişiklikler henüz kaydedilmemiş." + Environment.NewLine + " Şimdi kaydetmek istiyor musunuz ?", "Uyarı",
						MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
					if (r == DialogResult.Yes)
					{
						if (File.Exists(this.Filename))
						{
							this.Cursor = Cursors.WaitCursor;
							this.Save();
							this.Cursor = Cursors.Default;
						}
						else
						{
							this.saveFileDialog1.DefaultExt = ".ott";
							this.saveFileDialog1.InitialDirectory = Path.GetDirectoryName(this.Filename);
							this.saveFileDialog1.FileName = Path.GetFileName(this.Filename);

							if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
							{
								this.Cursor = Cursors.WaitCursor;
								this.Save(this.saveFileDialog1.FileName);
								this.Cursor = Cursors.Default;
							}
						}
						// Degisti is still true when Save refused the version or the dialog was
						// cancelled, and closing is then stopped so no change is lost silently.
						if (this.Degisti) e.Cancel = true;
					}
					else if (r == DialogResult.Cancel)
					{
						e.Cancel = true;
					}
				}
			}

			// The splitter distance is stored in every case, including when closing is cancelled.
			int splitPos = this.splitContainer1.SplitterDistance;
			ayarlar.SaveInteger(SPLITPOSITIONKEY, splitPos);
		}

		/// <summary>
		/// Writes the table as XML through Tablo.WriteXml to a temp-folder file named after the
		/// table file with an .xml extension, replacing any older copy. The file is then opened
		/// with whatever program Windows associates with .xml.
		/// </summary>
		private void ToolStripMenuItem_xml_Click(object sender, EventArgs e)
		{
			if (this.PreviewForm != null)
				this.PreviewForm.Hide();
			string fn = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(this.Filename) + ".xml");
			if (File.Exists(fn))
			{
				File.Delete(fn);
			}

			var fs1 = new FileStream(fn, FileMode.CreateNew, FileAccess.Write);
			XmlWriter xw = XmlWriter.Create(fs1);
			xw.WriteStartDocument();
			xw.WriteComment("PelraVex");
			Tablo.WriteXml(xw);
			xw.WriteEndDocument();
			xw.Close();
			fs1.Close();
			System.Diagnostics.Process.Start(fn);
		}

		/// <summary>
		/// Lists lecturer clashes: two or more placed tablets of one lecturer at the same day and
		/// hour. In ders tables a group is skipped when all its tablets share one OrtakIndex of 0
		/// or more. For example, OrtakIndex 3 and 3 passes, while 3 and -1, or 3 and 4, is
		/// reported. In exam tables every such group is reported. Each line names the lecturer,
		/// day, hour and the clashing classes.
		/// </summary>
		private void ToolStripMenuItem_kontrol_ogrelm_Click(object sender, EventArgs e)
		{
			string s = "";

			if (this.Tablo.DersTakvimi)
			{
				for (var a = 0; a < this.Tablo.Gunler.Count; a++)
				{
					for (var b = 0; b < this.Tablo.Saatler.Count; b++)
					{
						gun_t g = this.Tablo.Gunler[a];
						saat_t sa = this.Tablo.Saatler[b];
						for (var c = 0; c < this.Tablo.OgrElmlar.Count; c++)
						{
							ogrelm_t o = this.Tablo.OgrElmlar[c];
							var q = this.Tablo.Tabletler.Where(t =>
												 t.Atandi &&
												 t.GunIndex == g.Index &&
												 t.SaatIndex == sa.Index &&
												 t.OgrelmIndex == o.Index);
							if (q.Count() > 1)
							{
								// GroupBy yields one group per distinct OrtakIndex, so the count
								// is the number of different shared-course ids among the clashing
								// tablets.
								var qq = q.GroupBy(grup => grup.OrtakIndex).Distinct();
								if (qq.Count() > 1 || q.Any(x => x.OrtakIndex < 0))
								{
									s += this.Tablo.OgrElm(o.Index).UAdSoyad + " : " + this.Tablo.Gun(g.Index).Gun + " " + this.Tablo.Saat(sa.Index).Saat_TekSatir() + " (";
									foreach (var t in q)
									{
										s += this.Tablo.Sinif(t.SinifIndex);
										if (t != q.Last()) s += " <-> ";
									}
									s += ") " + Environment.NewLine;
								}
							}
						}
					}
				}
			}
			else
			{
				for (var a = 0; a < this.Tablo.Gunler.Count; a++)
				{
					for (var b = 0; b < this.Tablo.Saatler.Count; b++)
					{
						gun_t g = this.Tablo.Gunler[a];
						saat_t sa = this.Tablo.Saatler[b];
						for (var c = 0; c < this.Tablo.OgrElmlar.Count; c++)
						{
							ogrelm_t o = this.Tablo.OgrElmlar[c];
							var q = this.Tablo.Tabletler.Where(t =>
												 t.Atandi &&
												 t.GunIndex == g.Index &&
												 t.SaatIndex == sa.Index &&
												 t.OgrelmIndex == o.Index);
							if (q.Count() > 1)
							{
								s += this.Tablo.OgrElm(o.Index).UAdSoyad + " : " + this.Tablo.Gun(g.Index).Gun + " " + this.Tablo.Saat(sa.Index).Saat_TekSatir() + " (";
								foreach (var t in q)
								{
									s += this.Tablo.Sinif(t.SinifIndex);
									if (t != q.Last()) s += " <-> ";
								}
								s += ") " + Environment.NewLine;
							}
						}
					}
				}
			}

			if (string.IsNullOrEmpty(s)) s = "Öğretim Elemanları için hiçbir çakışma bulunamadı.";

			MessageBox.Show(s, "Kontrol", MessageBoxButtons.OK, MessageBoxIcon.Information);

		}

		/// <summary>
		/// Lists room clashes: two or more placed tablets with the same DerslikIndex at one slot. A
		/// group is skipped when every tablet has an OrtakIndex of 0 or more and all share the same
		/// one. Only the single DerslikIndex is compared. Each line names the room, day, hour and
		/// each class with its course.
		/// </summary>
		private void ToolStripMenuItem_kontrol_derslik_Click(object sender, EventArgs e)
		{
			string s = "";

			for (var a = 0; a < this.Tablo.Gunler.Count; a++)
			{
				for (var b = 0; b < this.Tablo.Saatler.Count; b++)
				{
					gun_t g = this.Tablo.Gunler[a];
					saat_t sa = this.Tablo.Saatler[b];
					for (var c = 0; c < this.Tablo.Derslikler.Count; c++)
					{
						derslik_t sn = this.Tablo.Derslikler[c];
						var q = this.Tablo.Tabletler.Where(t =>
												 t.Atandi &&
												 t.GunIndex == g.Index &&
												 t.SaatIndex == sa.Index &&
												 t.DerslikIndex == sn.Index);
						if (q.Count() > 1)
						{
							bool b_derslik = true;
							var qq = q.Where(or => or.OrtakIndex >= 0);
							if (q.Count() == qq.Count())
							{
								// Taking the first tablet of each OrtakIndex group counts the
								// distinct ids. A single id means one shared course in one room;
								// for example, three tablets all with OrtakIndex 5 pass.
								if (qq.Where(or => or.OrtakIndex >= 0).GroupBy(or => or.OrtakIndex).Select(groups => groups.First()).Count()
								<= 1)
								{
									b_derslik = false;
								}
							}
							if (b_derslik)
							{
								s += this.Tablo.Derslik(sn.Index).Rumuz + " : " + this.Tablo.Gun(g.Index).Gun + " " + this.Tablo.Saat(sa.Index).Saat_TekSatir() + " (";
								foreach (var t in q)
								{
									s += this.Tablo.Sinif(t.SinifIndex);
									s += ":" + this.Tablo.Ders(t.DersIndex).Adi;
									if (t != q.Last()) s += " <-> ";
								}
								s += ") " + Environment.NewLine;
							}
						}
					}
				}
			}

			if (String.IsNullOrEmpty(s)) s = "Derslikler için hiçbir çakışma bulunamadı.";

			MessageBox.Show(s, "Kontrol", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Recreates the tablets of every class and course pair that already has some; pairs with
		/// none get none. The lecturer and Mevcut of the first existing tablet are kept, all of the
		/// pair's tablets are removed, and new ones are added with OrtakIndex -1. In ders tables
		/// there is one tablet per Teo and Uyg hour, each with the course's room, else the class's
		/// room, else none. In exam tables a single tablet without a room is made.
		/// </summary>
		private void dersleriYenidenOluşturToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (this.PreviewForm != null)
				this.PreviewForm.Hide();
			foreach (sinif_t s in this.Tablo.Siniflar)
			{
				foreach (ders_t d in this.Tablo.Dersler)
				{
					IEnumerable<tablet_t> lt = this.Tablo.Tabletler.Where(t =>
						t.SinifIndex == s.Index &&
							t.DersIndex == d.Index);
					if (lt.Any())
					{
						// The first tablet is read before RemoveAll runs, because lt is evaluated
						// lazily over the same list and would be empty afterwards.
						ogrelm_t o = this.Tablo.OgrElm(lt.First().OgrelmIndex);
						int mevcut = lt.First().Mevcut;
						this.Tablo.Tabletler.RemoveAll(t => t.SinifIndex == s.Index && t.DersIndex == d.Index);
						if (this.Tablo.DersTakvimi)
						{
							int teo = d.Teo;
							int uyg = d.Uyg;
							string teouyg = "";
							// Theory hours are used up first; for example, Teo 2 and Uyg 1 give
							// tablets tagged Teo, Teo, Uyg.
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
								tablet_t nt = new tablet_t(Tablo);
								nt.Index = Tablo.TabletGenerateIndex;
								nt.Sinav = this.Tablo.SinavTakvimi;
								nt.SinifIndex = s.Index;
								nt.DersIndex = d.Index;
								nt.OgrelmIndex = (int)o.Index;
								nt.OrtakIndex = -1;
								nt.Mevcut = mevcut;
								nt.Kalan = mevcut;
								if (d.Xref_derslik >= 0)
								{
									nt.DerslikIndex = (int)d.Xref_derslik;
								}
								else if (s.Xref_derslik >= 0)
								{
									nt.DerslikIndex = (int)s.Xref_derslik;
								}
								else
								{
									nt.DerslikIndex = -1;
								}
								nt.TeoUyg = teouyg;
								this.Tablo.Tabletler.Add(nt);
							}
						}
						else
						{
							tablet_t nt = new tablet_t(Tablo);
							nt.Index = Tablo.TabletGenerateIndex;
							nt.Sinav = this.Tablo.SinavTakvimi;
							nt.SinifIndex = s.Index;
							nt.DersIndex = d.Index;
							nt.OgrelmIndex = (int)o.Index;
							nt.DerslikIndex = -1;
							nt.OrtakIndex = -1;
							nt.Mevcut = mevcut;
							nt.Kalan = mevcut;
							this.Tablo.Tabletler.Add(nt);
						}
					}
				}
			}
			this.Degisti = true;
			this.TabletleriYukleYenile();
		}

		private void AktarToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (this.PreviewForm != null)
				this.PreviewForm.Hide();
			FormAktar fa = new FormAktar(this.Tablo);
			fa.ShowDialog();
		}

		private void toolStripButtonZoomDefault_Click(object sender, EventArgs e)
		{
			this.zoom = 100;
			this.TabloZoom();
		}

		/// <summary>
		/// The zoom goes down by 10 only while above 20, so the smallest level is 20 percent;
		/// TabloZoom runs either way.
		/// </summary>
		private void toolStripButtonUnZoom_Click(object sender, EventArgs e)
		{
			if (this.zoom > 20) this.zoom -= 10;
			this.TabloZoom();
		}

		/// <summary>
		/// The zoom goes up by 10 only while below 200, so the largest level is 200 percent.
		/// </summary>
		private void toolStripButtonZoom_Click(object sender, EventArgs e)
		{
			if (this.zoom < 200) this.zoom += 10;
			this.TabloZoom();
		}

		/// <summary>
		/// With Ctrl held, the wheel zooms in on forward rotation and out otherwise, within the
		/// same limits as the buttons.
		/// </summary>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			if (Control.ModifierKeys == Keys.Control)
			{
				if (e.Delta > 0)
				{
					if (this.zoom < 200) this.zoom += 10;
					this.TabloZoom();
				}
				else
				{
					if (this.zoom > 20) this.zoom -= 10;
					this.TabloZoom();
				}
			}
		}

#endregion

#region [ Dispose, InitializeComponent ]
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components owns the two context menus created with it in InitializeComponent, so
			// disposing it releases them along with the form.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.listBox_liste = new System.Windows.Forms.ListBox();
			this.comboBox_filtre = new System.Windows.Forms.ComboBox();
			this.tabControl_kategori = new System.Windows.Forms.TabControl();
			this.tabPage_sinif = new System.Windows.Forms.TabPage();
			this.tabPage_ogrelm = new System.Windows.Forms.TabPage();
			this.tabPage_derslik = new System.Windows.Forms.TabPage();
			this.grid = new SourceGrid.Grid();
			this.contextMenuStrip_derslik = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.contextMenuStrip_gozetmen = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.ToolStripMenuItem_tablo = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_bilgiler = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_bolumler = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_siniflar = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_ogrelm = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_dersler = new System.Windows.Forms.ToolStripMenuItem();
			this.ortakDerslerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_derslikler = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.AktarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tabloBakımToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_xml = new System.Windows.Forms.ToolStripMenuItem();
			this.dersleriYenidenOluşturToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_yerlestir = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_yerlestir_tumunu = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_yerlestir_derslikler = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_yerlestir_gozetmenler = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripMenuItem_iptal = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_derslikleri_kaldir = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_gozetmenleri_kaldir = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_kontrol = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_kontrol_tumu = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripMenuItem_kontrol_ogrelm = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_kontrol_derslik = new System.Windows.Forms.ToolStripMenuItem();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.statusStrip_tablo = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel_tablo = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabelStat = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripButton_aktar = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton_tablo_bilgileri = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_bolumler = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_siniflar = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_ogrelm = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_dersler = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_derslikler = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonUnZoom = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonZoomDefault = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonZoom = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.tabControl_kategori.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			this.statusStrip_tablo.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer1.Location = new System.Drawing.Point(0, 49);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.listBox_liste);
			this.splitContainer1.Panel1.Controls.Add(this.comboBox_filtre);
			this.splitContainer1.Panel1.Controls.Add(this.tabControl_kategori);
			this.splitContainer1.Panel1MinSize = 120;
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.grid);
			this.splitContainer1.Panel2MinSize = 130;
			this.splitContainer1.Size = new System.Drawing.Size(687, 383);
			this.splitContainer1.SplitterDistance = 196;
			this.splitContainer1.SplitterWidth = 5;
			this.splitContainer1.TabIndex = 0;
			// 
			// listBox_liste
			// 
			this.listBox_liste.AllowDrop = true;
			this.listBox_liste.BackColor = System.Drawing.SystemColors.Window;
			this.listBox_liste.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listBox_liste.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.listBox_liste.FormattingEnabled = true;
			this.listBox_liste.ItemHeight = 47;
			this.listBox_liste.Location = new System.Drawing.Point(0, 47);
			this.listBox_liste.Name = "listBox_liste";
			this.listBox_liste.Size = new System.Drawing.Size(196, 336);
			this.listBox_liste.TabIndex = 3;
			this.listBox_liste.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBox_liste_DrawItem);
			this.listBox_liste.DragDrop += new System.Windows.Forms.DragEventHandler(this.listBox_liste_DragDrop);
			this.listBox_liste.DragEnter += new System.Windows.Forms.DragEventHandler(this.listBox_liste_DragEnter);
			this.listBox_liste.DragOver += new System.Windows.Forms.DragEventHandler(this.listBox_liste_DragOver);
			this.listBox_liste.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBox_liste_MouseDown);
			this.listBox_liste.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listBox_liste_MouseMove);
			this.listBox_liste.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listBox_liste_MouseUp);
			// 
			// comboBox_filtre
			// 
			this.comboBox_filtre.BackColor = System.Drawing.SystemColors.Window;
			this.comboBox_filtre.Dock = System.Windows.Forms.DockStyle.Top;
			this.comboBox_filtre.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_filtre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.comboBox_filtre.FormattingEnabled = true;
			this.comboBox_filtre.Location = new System.Drawing.Point(0, 23);
			this.comboBox_filtre.Name = "comboBox_filtre";
			this.comboBox_filtre.Size = new System.Drawing.Size(196, 24);
			this.comboBox_filtre.TabIndex = 1;
			this.comboBox_filtre.SelectedIndexChanged += new System.EventHandler(this.comboBox_filtre_SelectedIndexChanged);
			// 
			// tabControl_kategori
			// 
			this.tabControl_kategori.Controls.Add(this.tabPage_sinif);
			this.tabControl_kategori.Controls.Add(this.tabPage_ogrelm);
			this.tabControl_kategori.Controls.Add(this.tabPage_derslik);
			this.tabControl_kategori.Dock = System.Windows.Forms.DockStyle.Top;
			this.tabControl_kategori.HotTrack = true;
			this.tabControl_kategori.Location = new System.Drawing.Point(0, 0);
			this.tabControl_kategori.Name = "tabControl_kategori";
			this.tabControl_kategori.SelectedIndex = 0;
			this.tabControl_kategori.Size = new System.Drawing.Size(196, 23);
			this.tabControl_kategori.TabIndex = 4;
			this.tabControl_kategori.SelectedIndexChanged += new System.EventHandler(this.tabControl_kategori_SelectedIndexChanged);
			// 
			// tabPage_sinif
			// 
			this.tabPage_sinif.ImageIndex = 0;
			this.tabPage_sinif.Location = new System.Drawing.Point(4, 22);
			this.tabPage_sinif.Name = "tabPage_sinif";
			this.tabPage_sinif.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_sinif.Size = new System.Drawing.Size(188, 0);
			this.tabPage_sinif.TabIndex = 0;
			this.tabPage_sinif.Text = "Sınıf";
			this.tabPage_sinif.UseVisualStyleBackColor = true;
			// 
			// tabPage_ogrelm
			// 
			this.tabPage_ogrelm.ImageIndex = 1;
			this.tabPage_ogrelm.Location = new System.Drawing.Point(4, 22);
			this.tabPage_ogrelm.Name = "tabPage_ogrelm";
			this.tabPage_ogrelm.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_ogrelm.Size = new System.Drawing.Size(188, 0);
			this.tabPage_ogrelm.TabIndex = 1;
			this.tabPage_ogrelm.Text = "Öğretim Elemanı";
			this.tabPage_ogrelm.UseVisualStyleBackColor = true;
			// 
			// tabPage_derslik
			// 
			this.tabPage_derslik.ImageIndex = 2;
			this.tabPage_derslik.Location = new System.Drawing.Point(4, 22);
			this.tabPage_derslik.Name = "tabPage_derslik";
			this.tabPage_derslik.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_derslik.Size = new System.Drawing.Size(188, 0);
			this.tabPage_derslik.TabIndex = 2;
			this.tabPage_derslik.Text = "Derslik";
			this.tabPage_derslik.UseVisualStyleBackColor = true;
			// 
			// grid
			// 
			this.grid.AllowDrop = true;
			this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid.EnableSort = false;
			this.grid.FixedColumns = 2;
			this.grid.FixedRows = 1;
			this.grid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.grid.Location = new System.Drawing.Point(0, 0);
			this.grid.Name = "grid";
			this.grid.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
			this.grid.SelectionMode = SourceGrid.GridSelectionMode.Cell;
			this.grid.Size = new System.Drawing.Size(486, 383);
			this.grid.TabIndex = 0;
			this.grid.TabStop = true;
			this.grid.ToolTipText = "";
			this.grid.DragDrop += new System.Windows.Forms.DragEventHandler(this.grid1_DragDrop);
			this.grid.DragEnter += new System.Windows.Forms.DragEventHandler(this.grid1_DragEnter);
			this.grid.DragOver += new System.Windows.Forms.DragEventHandler(this.grid1_DragOver);
			this.grid.DragLeave += new System.EventHandler(this.grid1_DragLeave);
			this.grid.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.grid1_GiveFeedback);
			this.grid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid1_MouseDown);
			this.grid.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grid1_MouseMove);
			this.grid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grid1_MouseUp);
			this.grid.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.grid1_PreviewKeyDown);
			// 
			// contextMenuStrip_derslik
			// 
			this.contextMenuStrip_derslik.Name = "contextMenuStrip1";
			this.contextMenuStrip_derslik.Size = new System.Drawing.Size(61, 4);
			this.contextMenuStrip_derslik.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.contextMenuStrip_derslik_Closing);
			this.contextMenuStrip_derslik.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_derslik_ItemClicked);
			// 
			// contextMenuStrip_gozetmen
			// 
			this.contextMenuStrip_gozetmen.Name = "contextMenuStrip_gozetmen";
			this.contextMenuStrip_gozetmen.Size = new System.Drawing.Size(61, 4);
			this.contextMenuStrip_gozetmen.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.contextMenuStrip_gozetmen_Closing);
			this.contextMenuStrip_gozetmen.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_gozetmen_ItemClicked);
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_tablo,
            this.ToolStripMenuItem_yerlestir,
            this.toolStripMenuItem_kontrol});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(687, 24);
			this.menuStrip1.TabIndex = 2;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// ToolStripMenuItem_tablo
			// 
			this.ToolStripMenuItem_tablo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_bilgiler,
            this.ToolStripMenuItem_bolumler,
            this.ToolStripMenuItem_siniflar,
            this.ToolStripMenuItem_ogrelm,
            this.ToolStripMenuItem_dersler,
            this.ortakDerslerToolStripMenuItem,
            this.ToolStripMenuItem_derslikler,
            this.toolStripSeparator3,
            this.AktarToolStripMenuItem,
            this.tabloBakımToolStripMenuItem,
            this.ToolStripMenuItem_xml,
            this.dersleriYenidenOluşturToolStripMenuItem});
			this.ToolStripMenuItem_tablo.Image = global::PelraVex.Resource.tablo;
			this.ToolStripMenuItem_tablo.MergeAction = System.Windows.Forms.MergeAction.Insert;
			this.ToolStripMenuItem_tablo.MergeIndex = 1;
			this.ToolStripMenuItem_tablo.Name = "ToolStripMenuItem_tablo";
			this.ToolStripMenuItem_tablo.Size = new System.Drawing.Size(63, 20);
			this.ToolStripMenuItem_tablo.Text = "Tablo";
			// 
			// ToolStripMenuItem_bilgiler
			// 
			this.ToolStripMenuItem_bilgiler.Image = global::PelraVex.Resource.tablo_bilgileri;
			this.ToolStripMenuItem_bilgiler.Name = "ToolStripMenuItem_bilgiler";
			this.ToolStripMenuItem_bilgiler.Size = new System.Drawing.Size(198, 22);
			this.ToolStripMenuItem_bilgiler.Text = "Tablo Bilgileri";
			this.ToolStripMenuItem_bilgiler.Click += new System.EventHandler(this.ToolStripMenuItem_bilgiler_Click);
			// 
			// ToolStripMenuItem_bolumler
			// 
			this.ToolStripMenuItem_bolumler.Image = global::PelraVex.Resource.bolumler;
			this.ToolStripMenuItem_bolumler.Name = "ToolStripMenuItem_bolumler";
			this.ToolStripMenuItem_bolumler.Size = new System.Drawing.Size(198, 22);
			this.ToolStripMenuItem_bolumler.Text = "Bölümler / Programlar";
			this.ToolStripMenuItem_bolumler.Click += new System.EventHandler(this.ToolStripMenuItem_bolumler_Click);
			// 
			// ToolStripMenuItem_siniflar
			// 
			this.ToolStripMenuItem_siniflar.Image = global::PelraVex.Resource.siniflar16;
			this.ToolStripMenuItem_siniflar.Name = "ToolStripMenuItem_siniflar";
			this.ToolStripMenuItem_siniflar.Size = new System.Drawing.Size(198, 22);
			this.ToolStripMenuItem_siniflar.Text = "Sınıflar";
			this.ToolStripMenuItem_siniflar.Click += new System.EventHandler(this.ToolStripMenuItem_siniflar_Click);
			// 
			// ToolStripMenuItem_ogrelm
			// 
			this.ToolStripMenuItem_ogrelm.Image = global::PelraVex.Resource.ogrelm16;
			this.ToolStripMenuItem_ogrelm.Name = "ToolStripMenuItem_ogrelm";
			this.ToolStripMenuItem_ogrelm.Size = new System.Drawing.Size(198, 22);
			this.ToolStripMenuItem_ogrelm.Text = "Öğretim Elemanları";
			this.ToolStripMenuItem_ogrelm.Click += new System.EventHandler(this.ToolStripMenuItem_ogrelm_Click);
			// 
			// ToolStripMenuItem_dersler
			// 
			this.ToolStripMenuItem_dersler.Image = global::PelraVex.Resource.ders16;
			this.ToolStripMenuItem_dersler.Name = "ToolStripMenuItem_dersler";
			this.ToolStripMenuItem_dersler.Size = new System.Drawing.Size(198, 22);
			this.ToolStripMenuItem_dersler.Text = "Dersler";
			this.ToolStripMenuItem_dersler.Click += new System.EventHandler(this.ToolStripMenuItem_dersler_Click);
			// 
			// ortakDerslerToolStripMenuItem
			// 
			this.ortakDerslerToolStripMenuItem.Image = global::PelraVex.Resource.ders16;
			this.ortakDerslerToolStripMenuItem.Name = "ortakDerslerToolStripMenuItem";
			this.ortakDerslerToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
			this.ortakDerslerToolStripMenuItem.Text = "Ortak Dersler";
			this.ortakDerslerToolStripMenuItem.Click += new System.EventHandler(this.ortakDerslerToolStripMenuItem_Click);
			// 
			// ToolStripMenuItem_derslikler
			// 
			this.ToolStripMenuItem_derslikler.Image = global::PelraVex.Resource.derslik16;
			this.ToolStripMenuItem_derslikler.Name = "ToolStripMenuItem_derslikler";
			this.ToolStripMenuItem_derslikler.Size = new System.Drawing.Size(198, 22);
			this.ToolStripMenuItem_derslikler.Text = "Derslikler";
			this.ToolStripMenuItem_derslikler.Click += new System.EventHandler(this.ToolStripMenuItem_derslikler_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(195, 6);
			// 
			// AktarToolStripMenuItem
			// 
			this.AktarToolStripMenuItem.Image = global::PelraVex.Resource.aktar;
			this.AktarToolStripMenuItem.Name = "AktarToolStripMenuItem";
			this.AktarToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
			this.AktarToolStripMenuItem.Text = "Başka Tablodan Aktar";
			this.AktarToolStripMenuItem.Click += new System.EventHandler(this.AktarToolStripMenuItem_Click);
			// 
			// tabloBakımToolStripMenuItem
			// 
			this.tabloBakımToolStripMenuItem.Image = global::PelraVex.Resource.ayarlar16;
			this.tabloBakımToolStripMenuItem.Name = "tabloBakımToolStripMenuItem";
			this.tabloBakımToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
			this.tabloBakımToolStripMenuItem.Text = "Tablo Bakım";
			this.tabloBakımToolStripMenuItem.Click += new System.EventHandler(this.tabloBakimToolStripMenuItem_Click);
			// 
			// ToolStripMenuItem_xml
			// 
			this.ToolStripMenuItem_xml.Image = global::PelraVex.Resource.ayarlar16;
			this.ToolStripMenuItem_xml.Name = "ToolStripMenuItem_xml";
			this.ToolStripMenuItem_xml.Size = new System.Drawing.Size(198, 22);
			this.ToolStripMenuItem_xml.Text = "XML Göster";
			this.ToolStripMenuItem_xml.Click += new System.EventHandler(this.ToolStripMenuItem_xml_Click);
			// 
			// dersleriYenidenOluşturToolStripMenuItem
			// 
			this.dersleriYenidenOluşturToolStripMenuItem.Image = global::PelraVex.Resource.ayarlar16;
			this.dersleriYenidenOluşturToolStripMenuItem.Name = "dersleriYenidenOluşturToolStripMenuItem";
			this.dersleriYenidenOluşturToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
			this.dersleriYenidenOluşturToolStripMenuItem.Text = "Dersleri yeniden oluştur";
			this.dersleriYenidenOluşturToolStripMenuItem.Click += new System.EventHandler(this.dersleriYenidenOluşturToolStripMenuItem_Click);
			// 
			// ToolStripMenuItem_yerlestir
			// 
			this.ToolStripMenuItem_yerlestir.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_yerlestir_tumunu,
            this.ToolStripMenuItem_yerlestir_derslikler,
            this.ToolStripMenuItem_yerlestir_gozetmenler,
            this.toolStripSeparator1,
            this.ToolStripMenuItem_iptal,
            this.ToolStripMenuItem_derslikleri_kaldir,
            this.ToolStripMenuItem_gozetmenleri_kaldir});
			this.ToolStripMenuItem_yerlestir.Image = global::PelraVex.Resource.tablo_yerlestir;
			this.ToolStripMenuItem_yerlestir.MergeAction = System.Windows.Forms.MergeAction.Insert;
			this.ToolStripMenuItem_yerlestir.MergeIndex = 2;
			this.ToolStripMenuItem_yerlestir.Name = "ToolStripMenuItem_yerlestir";
			this.ToolStripMenuItem_yerlestir.Size = new System.Drawing.Size(76, 20);
			this.ToolStripMenuItem_yerlestir.Text = "Yerleştir";
			// 
			// ToolStripMenuItem_yerlestir_tumunu
			// 
			this.ToolStripMenuItem_yerlestir_tumunu.Name = "ToolStripMenuItem_yerlestir_tumunu";
			this.ToolStripMenuItem_yerlestir_tumunu.Size = new System.Drawing.Size(214, 22);
			this.ToolStripMenuItem_yerlestir_tumunu.Text = "Otomatik Yerleştir";
			this.ToolStripMenuItem_yerlestir_tumunu.Click += new System.EventHandler(this.ToolStripMenuItem_yerlestir_tumunu_Click);
			// 
			// ToolStripMenuItem_yerlestir_derslikler
			// 
			this.ToolStripMenuItem_yerlestir_derslikler.Name = "ToolStripMenuItem_yerlestir_derslikler";
			this.ToolStripMenuItem_yerlestir_derslikler.Size = new System.Drawing.Size(214, 22);
			this.ToolStripMenuItem_yerlestir_derslikler.Text = "Derslikleri Dağıt";
			this.ToolStripMenuItem_yerlestir_derslikler.Click += new System.EventHandler(this.ToolStripMenuItem_yerlestir_derslikler_Click);
			// 
			// ToolStripMenuItem_yerlestir_gozetmenler
			// 
			this.ToolStripMenuItem_yerlestir_gozetmenler.Name = "ToolStripMenuItem_yerlestir_gozetmenler";
			this.ToolStripMenuItem_yerlestir_gozetmenler.Size = new System.Drawing.Size(214, 22);
			this.ToolStripMenuItem_yerlestir_gozetmenler.Text = "Gözetmenleri Dağıt";
			this.ToolStripMenuItem_yerlestir_gozetmenler.Click += new System.EventHandler(this.ToolStripMenuItem_yerlestir_gozetmenler_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(211, 6);
			// 
			// ToolStripMenuItem_iptal
			// 
			this.ToolStripMenuItem_iptal.Name = "ToolStripMenuItem_iptal";
			this.ToolStripMenuItem_iptal.Size = new System.Drawing.Size(214, 22);
			this.ToolStripMenuItem_iptal.Text = "Tüm Yerleştirmeleri İptal Et";
			this.ToolStripMenuItem_iptal.Click += new System.EventHandler(this.ToolStripMenuItem_iptal_Click);
			// 
			// ToolStripMenuItem_derslikleri_kaldir
			// 
			this.ToolStripMenuItem_derslikleri_kaldir.Name = "ToolStripMenuItem_derslikleri_kaldir";
			this.ToolStripMenuItem_derslikleri_kaldir.Size = new System.Drawing.Size(214, 22);
			this.ToolStripMenuItem_derslikleri_kaldir.Text = "Tüm Derslikleri Kaldır";
			this.ToolStripMenuItem_derslikleri_kaldir.Click += new System.EventHandler(this.ToolStripMenuItem_derslikleri_kaldir_Click);
			// 
			// ToolStripMenuItem_gozetmenleri_kaldir
			// 
			this.ToolStripMenuItem_gozetmenleri_kaldir.Name = "ToolStripMenuItem_gozetmenleri_kaldir";
			this.ToolStripMenuItem_gozetmenleri_kaldir.Size = new System.Drawing.Size(214, 22);
			this.ToolStripMenuItem_gozetmenleri_kaldir.Text = "Tüm Gözetmenleri Kaldır";
			this.ToolStripMenuItem_gozetmenleri_kaldir.Click += new System.EventHandler(this.ToolStripMenuItem_gozetmenleri_kaldir_Click);
			// 
			// toolStripMenuItem_kontrol
			// 
			this.toolStripMenuItem_kontrol.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_kontrol_tumu,
            this.toolStripSeparator4,
            this.ToolStripMenuItem_kontrol_ogrelm,
            this.ToolStripMenuItem_kontrol_derslik});
			this.toolStripMenuItem_kontrol.Image = global::PelraVex.Resource.kontrolhepsi16;
			this.toolStripMenuItem_kontrol.MergeAction = System.Windows.Forms.MergeAction.Insert;
			this.toolStripMenuItem_kontrol.MergeIndex = 3;
			this.toolStripMenuItem_kontrol.Name = "toolStripMenuItem_kontrol";
			this.toolStripMenuItem_kontrol.Size = new System.Drawing.Size(74, 20);
			this.toolStripMenuItem_kontrol.Text = "Kontrol";
			// 
			// ToolStripMenuItem_kontrol_tumu
			// 
			this.ToolStripMenuItem_kontrol_tumu.Image = global::PelraVex.Resource.kontrolhepsi16;
			this.ToolStripMenuItem_kontrol_tumu.Name = "ToolStripMenuItem_kontrol_tumu";
			this.ToolStripMenuItem_kontrol_tumu.Size = new System.Drawing.Size(230, 22);
			this.ToolStripMenuItem_kontrol_tumu.Text = "Tümünü kontrol et";
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(227, 6);
			// 
			// ToolStripMenuItem_kontrol_ogrelm
			// 
			this.ToolStripMenuItem_kontrol_ogrelm.Image = global::PelraVex.Resource.kontrol16;
			this.ToolStripMenuItem_kontrol_ogrelm.Name = "ToolStripMenuItem_kontrol_ogrelm";
			this.ToolStripMenuItem_kontrol_ogrelm.Size = new System.Drawing.Size(230, 22);
			this.ToolStripMenuItem_kontrol_ogrelm.Text = "Öğr. Elm. / Gözetmen Kontrol";
			this.ToolStripMenuItem_kontrol_ogrelm.Click += new System.EventHandler(this.ToolStripMenuItem_kontrol_ogrelm_Click);
			// 
			// ToolStripMenuItem_kontrol_derslik
			// 
			this.ToolStripMenuItem_kontrol_derslik.Image = global::PelraVex.Resource.kontrol16;
			this.ToolStripMenuItem_kontrol_derslik.Name = "ToolStripMenuItem_kontrol_derslik";
			this.ToolStripMenuItem_kontrol_derslik.Size = new System.Drawing.Size(230, 22);
			this.ToolStripMenuItem_kontrol_derslik.Text = "Derslik Kontrol";
			this.ToolStripMenuItem_kontrol_derslik.Click += new System.EventHandler(this.ToolStripMenuItem_kontrol_derslik_Click);
			// 
			// statusStrip_tablo
			// 
			this.statusStrip_tablo.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.statusStrip_tablo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_tablo,
            this.toolStripStatusLabelStat});
			this.statusStrip_tablo.Location = new System.Drawing.Point(0, 432);
			this.statusStrip_tablo.Name = "statusStrip_tablo";
			this.statusStrip_tablo.Size = new System.Drawing.Size(687, 22);
			this.statusStrip_tablo.TabIndex = 3;
			this.statusStrip_tablo.Text = "statusStrip1";
			// 
			// toolStripStatusLabel_tablo
			// 
			this.toolStripStatusLabel_tablo.Name = "toolStripStatusLabel_tablo";
			this.toolStripStatusLabel_tablo.Size = new System.Drawing.Size(0, 17);
			// 
			// toolStripStatusLabelStat
			// 
			this.toolStripStatusLabelStat.Name = "toolStripStatusLabelStat";
			this.toolStripStatusLabelStat.Size = new System.Drawing.Size(0, 17);
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_aktar,
            this.toolStripSeparator5,
            this.toolStripButton_tablo_bilgileri,
            this.toolStripButton_bolumler,
            this.toolStripButton_siniflar,
            this.toolStripButton_ogrelm,
            this.toolStripButton_dersler,
            this.toolStripButton_derslikler,
            this.toolStripSeparator2,
            this.toolStripButtonUnZoom,
            this.toolStripButtonZoomDefault,
            this.toolStripButtonZoom,
            this.toolStripSeparator7});
			this.toolStrip1.Location = new System.Drawing.Point(0, 24);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(687, 25);
			this.toolStrip1.TabIndex = 4;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolStripButton_aktar
			// 
			this.toolStripButton_aktar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_aktar.Image = global::PelraVex.Resource.aktar;
			this.toolStripButton_aktar.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_aktar.Name = "toolStripButton_aktar";
			this.toolStripButton_aktar.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton_aktar.Text = "Bilgileri Aktar";
			this.toolStripButton_aktar.Click += new System.EventHandler(this.AktarToolStripMenuItem_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButton_tablo_bilgileri
			// 
			this.toolStripButton_tablo_bilgileri.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_tablo_bilgileri.Image = global::PelraVex.Resource.tablo_bilgileri;
			this.toolStripButton_tablo_bilgileri.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_tablo_bilgileri.MergeAction = System.Windows.Forms.MergeAction.Insert;
			this.toolStripButton_tablo_bilgileri.MergeIndex = 6;
			this.toolStripButton_tablo_bilgileri.Name = "toolStripButton_tablo_bilgileri";
			this.toolStripButton_tablo_bilgileri.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton_tablo_bilgileri.Text = "Tablo Bilgileri";
			this.toolStripButton_tablo_bilgileri.Click += new System.EventHandler(this.ToolStripMenuItem_bilgiler_Click);
			// 
			// toolStripButton_bolumler
			// 
			this.toolStripButton_bolumler.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_bolumler.Image = global::PelraVex.Resource.bolumler;
			this.toolStripButton_bolumler.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_bolumler.MergeAction = System.Windows.Forms.MergeAction.Insert;
			this.toolStripButton_bolumler.MergeIndex = 7;
			this.toolStripButton_bolumler.Name = "toolStripButton_bolumler";
			this.toolStripButton_bolumler.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton_bolumler.Text = "Bölümler / Programlar";
			this.toolStripButton_bolumler.Click += new System.EventHandler(this.ToolStripMenuItem_bolumler_Click);
			// 
			// toolStripButton_siniflar
			// 
			this.toolStripButton_siniflar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_siniflar.Image = global::PelraVex.Resource.siniflar16;
			this.toolStripButton_siniflar.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_siniflar.MergeAction = System.Windows.Forms.MergeAction.Insert;
			this.toolStripButton_siniflar.MergeIndex = 8;
			this.toolStripButton_siniflar.Name = "toolStripButton_siniflar";
			this.toolStripButton_siniflar.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton_siniflar.Text = "Sınıflar";
			this.toolStripButton_siniflar.Click += new System.EventHandler(this.ToolStripMenuItem_siniflar_Click);
			// 
			// toolStripButton_ogrelm
			// 
			this.toolStripButton_ogrelm.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_ogrelm.Image = global::PelraVex.Resource.ogrelm16;
			this.toolStripButton_ogrelm.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_ogrelm.MergeAction = System.Windows.Forms.MergeAction.Insert;
			this.toolStripButton_ogrelm.MergeIndex = 9;
			this.toolStripButton_ogrelm.Name = "toolStripButton_ogrelm";
			this.toolStripButton_ogrelm.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton_ogrelm.Text = "Öğretim Elemanları";
			this.toolStripButton_ogrelm.Click += new System.EventHandler(this.ToolStripMenuItem_ogrelm_Click);
			// 
			// toolStripButton_dersler
			// 
			this.toolStripButton_dersler.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_dersler.Image = global::PelraVex.Resource.ders16;
			this.toolStripButton_dersler.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_dersler.MergeAction = System.Windows.Forms.MergeAction.Insert;
			this.toolStripButton_dersler.MergeIndex = 10;
			this.toolStripButton_dersler.Name = "toolStripButton_dersler";
			this.toolStripButton_dersler.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton_dersler.Text = "Dersler";
			this.toolStripButton_dersler.Click += new System.EventHandler(this.ToolStripMenuItem_dersler_Click);
			// 
			// toolStripButton_derslikler
			// 
			this.toolStripButton_derslikler.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_derslikler.Image = global::PelraVex.Resource.derslik16;
			this.toolStripButton_derslikler.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_derslikler.MergeAction = System.Windows.Forms.MergeAction.Insert;
			this.toolStripButton_derslikler.MergeIndex = 11;
			this.toolStripButton_derslikler.Name = "toolStripButton_derslikler";
			this.toolStripButton_derslikler.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton_derslikler.Text = "Derslikler";
			this.toolStripButton_derslikler.Click += new System.EventHandler(this.ToolStripMenuItem_derslikler_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.MergeAction = System.Windows.Forms.MergeAction.Insert;
			this.toolStripSeparator2.MergeIndex = 12;
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButtonUnZoom
			// 
			this.toolStripButtonUnZoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonUnZoom.Image = global::PelraVex.Properties.Resources.zoom_out;
			this.toolStripButtonUnZoom.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonUnZoom.Name = "toolStripButtonUnZoom";
			this.toolStripButtonUnZoom.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonUnZoom.Text = "Küçült";
			this.toolStripButtonUnZoom.Click += new System.EventHandler(this.toolStripButtonUnZoom_Click);
			// 
			// toolStripButtonZoomDefault
			// 
			this.toolStripButtonZoomDefault.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonZoomDefault.Image = global::PelraVex.Properties.Resources.zoom_default;
			this.toolStripButtonZoomDefault.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonZoomDefault.Name = "toolStripButtonZoomDefault";
			this.toolStripButtonZoomDefault.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonZoomDefault.Text = "%100";
			this.toolStripButtonZoomDefault.Click += new System.EventHandler(this.toolStripButtonZoomDefault_Click);
			// 
			// toolStripButtonZoom
			// 
			this.toolStripButtonZoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonZoom.Image = global::PelraVex.Properties.Resources.zoom_in;
			this.toolStripButtonZoom.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonZoom.Name = "toolStripButtonZoom";
			this.toolStripButtonZoom.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonZoom.Text = "Büyüt";
			this.toolStripButtonZoom.Click += new System.EventHandler(this.toolStripButtonZoom_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
			// 
			// FormTablo2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(687, 454);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.statusStrip_tablo);
			this.Controls.Add(this.menuStrip1);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "FormTablo2";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Tablo";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTablo2_FormClosing);
			this.Load += new System.EventHandler(this.FormTablo_Load);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.tabControl_kategori.ResumeLayout(false);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.statusStrip_tablo.ResumeLayout(false);
			this.statusStrip_tablo.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
#endregion
#region [ own variables ]
		private System.ComponentModel.IContainer components;
		private SplitContainer splitContainer1;
		private ListBox listBox_liste;
		private ComboBox comboBox_filtre;
		private ContextMenuStrip contextMenuStrip_derslik;
		private ContextMenuStrip contextMenuStrip_gozetmen;
		private MenuStrip menuStrip1;
		private ToolStripMenuItem ToolStripMenuItem_tablo;
		private ToolStripMenuItem ToolStripMenuItem_ogrelm;
		private ToolStripMenuItem ToolStripMenuItem_yerlestir;
		private ToolStripMenuItem ToolStripMenuItem_yerlestir_tumunu;
		private ToolStripMenuItem ToolStripMenuItem_yerlestir_derslikler;
		private ToolStripMenuItem ToolStripMenuItem_yerlestir_gozetmenler;
		private ToolStripMenuItem ToolStripMenuItem_derslikler;
		private ToolStripMenuItem ToolStripMenuItem_bilgiler;
		private ToolStripMenuItem ToolStripMenuItem_dersler;
		private ToolStripMenuItem ToolStripMenuItem_siniflar;
		private ToolStripMenuItem ToolStripMenuItem_bolumler;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem ToolStripMenuItem_iptal;
		private ToolStripMenuItem ToolStripMenuItem_derslikleri_kaldir;
		private ToolStripMenuItem ToolStripMenuItem_gozetmenleri_kaldir;
		private Grid grid;
		private SaveFileDialog saveFileDialog1;
		private StatusStrip statusStrip_tablo;
		private ToolStripStatusLabel toolStripStatusLabel_tablo;
		private ToolStrip toolStrip1;
		private ToolStripButton toolStripButton_tablo_bilgileri;
		private ToolStripButton toolStripButton_bolumler;
		private ToolStripButton toolStripButton_siniflar;
		private ToolStripButton toolStripButton_ogrelm;
		private ToolStripButton toolStripButton_dersler;
		private ToolStripButton toolStripButton_derslikler;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem ToolStripMenuItem_xml;
		private ToolStripMenuItem toolStripMenuItem_kontrol;
		private ToolStripMenuItem ToolStripMenuItem_kontrol_tumu;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripMenuItem ToolStripMenuItem_kontrol_ogrelm;
		private ToolStripMenuItem ToolStripMenuItem_kontrol_derslik;
		private ToolStripMenuItem dersleriYenidenOluşturToolStripMenuItem;
		private ToolStripMenuItem ortakDerslerToolStripMenuItem;
		private ToolStripMenuItem tabloBakımToolStripMenuItem;
		private ToolStripMenuItem AktarToolStripMenuItem;
		private TabControl tabControl_kategori;
		private TabPage tabPage_sinif;
		private TabPage tabPage_ogrelm;
		private TabPage tabPage_derslik;
		private ToolStripButton toolStripButton_aktar;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripButton toolStripButtonUnZoom;
		private ToolStripButton toolStripButtonZoomDefault;
		private ToolStripButton toolStripButtonZoom;
		private ToolStripSeparator toolStripSeparator7;
		private ToolStripStatusLabel toolStripStatusLabelStat;
#endregion
	}
}
