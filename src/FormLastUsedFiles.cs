/*
 * Shows recently used table files as buttons in a scrolling top-down panel and rebuilds them each
 * time the form is activated. Each button shows the table name, the file name and a last-modified
 * stamp, with an icon chosen by table type, or a cancel icon when the file is missing. A click
 * opens the file through a FormMain parent and closes this form. A missing file is instead
 * reported, removed from `ayarlar` and the list redrawn.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PelraVex
{
	public class FormLastUsedFiles : Form
	{
		#region Properties
		private IContainer components;
		private FlowLayoutPanel flowLayoutPanelItems;
		private MenuStrip menuStrip1;
		private ToolStrip toolStrip1;
		private StatusStrip statusStrip1;
		private ToolStripButton toolStripButtonClearLastUsedList;
		private ToolStripMenuItem ToolStripMenuItemLastUsedList;
		private ToolStripMenuItem ToolStripMenuItemClearLastUsedList;
		public MenuStrip MenuBar { get { return menuStrip1; } set { menuStrip1 = value; } }
		public ToolStrip ToolBar { get { return toolStrip1; } set { toolStrip1 = value; } }
		public StatusStrip StatusBar { get { return statusStrip1; } set { statusStrip1 = value; } }
		#endregion

		public FormLastUsedFiles()
		{
			InitializeComponent();
		}

		#region Main Methods
		private void UpdateLastUsedFilesList()
		{
			// With no list, the old buttons stay as they were.
			if (ayarlar.LastUsedFiles == null) return;

			flowLayoutPanelItems.SuspendLayout();
			// The controls are copied out before Clear, because disposing them while walking the
			// live collection would change it under the loop. Each button's Font is disposed too,
			// since every rebuild makes a new Font per button.
			Control[] oldButtons = new Control[flowLayoutPanelItems.Controls.Count];
			flowLayoutPanelItems.Controls.CopyTo(oldButtons, 0);
			flowLayoutPanelItems.Controls.Clear();
			foreach (Control old in oldButtons)
			{
				Font oldFont = old.Font;
				old.Dispose();
				oldFont.Dispose();
			}
			// With the designer's Margin of 10 and Padding of 5, this is 10+10+5+5 = 30, so a
			// 555-wide panel gives 525-wide buttons.
			int margin = flowLayoutPanelItems.Margin.Left + flowLayoutPanelItems.Margin.Right +
						flowLayoutPanelItems.Padding.Left + flowLayoutPanelItems.Padding.Right;
			foreach (LastUsedFile lui in ayarlar.LastUsedFiles)
			{
				string fn = Path.GetFileName(lui.FileName);
				// Line breaks in the table name are flattened so the button text stays on exactly
				// two lines.
				string tn = lui.TableName.Replace("\r\n", " ");
				Button button = new Button();
				button.Font = new Font("Courier New", 9);
				button.FlatStyle = FlatStyle.Flat;
				button.Width = flowLayoutPanelItems.Width - margin;
				button.Height = 50;
				button.ImageAlign = ContentAlignment.MiddleLeft;
				button.TextAlign = ContentAlignment.MiddleLeft;
				if (File.Exists(lui.FileName))
				{
					DateTime d = lui.LastModified;
					string day = gun_t.GetGun((int)d.DayOfWeek);
					// The leading spaces push the text clear of the left-aligned image, and D2
					// pads day, month, hour and minute, so 7 becomes 07.
					button.Text = string.Format("     {0}\r\n     {1} (Güncelleme: {2:D2}.{3:D2}.{4} {5} {6:D2}:{7:D2})",
									tn, fn, d.Day, d.Month, d.Year, day, d.Hour, d.Minute);
					if (lui.TableType == TABLE_TYPE.COURSE_TABLE)
					{
						button.Image = Properties.Resources.bell_24;
					}
					else if (lui.TableType == TABLE_TYPE.EXAM_TABLE)
					{
						button.Image = Properties.Resources.exam3_24;
					}
					else
					{
						button.Image = null;
					}
				}
				else
				{
					button.Text = "     " + tn + "\r\n     " 
							+ fn + " (Dosya Bulunamadı. Silinmiş ya da taşınmış olabilir)";
					button.Image = Properties.Resources.dialog_cancel_24;
				}
				// Each button's lambda holds its own `lui`, so it opens its own file.
				button.Click += (a, b) => 
				{
					OpenTableFile(lui.FileName);
				};
				flowLayoutPanelItems.Controls.Add(button);
			}
			flowLayoutPanelItems.ResumeLayout();
		}
		#endregion
		
		#region Events
		private void FormLastUsedFiles_Activated(object sender, EventArgs e)
		{
			UpdateLastUsedFilesList();
		}

		/// <summary>
		/// If the file exists but the parent is not a FormMain, nothing happens.
		/// </summary>
		public void OpenTableFile(string filename)
		{
			if (File.Exists(filename))
			{
				// Eğer bu form ana formdan çağrılmış ise (parent)
				if (ParentForm is FormMain)
				{
					FormMain parent = (ParentForm as FormMain);
					parent.OpenTableFile(null, filename);
					this.Close();
				}
			}
			else
			{
				MessageBox.Show("'" + Path.GetFileName(filename) + "' dosyası bulunamadı.\r\n"
								+ "Bu dosyanın adı değiştirilmiş, başka bir klasöre taşınmış ya da silinmiş olabilir.\r\n"
								+ "Bu dosya bu hızlı erişim listesinden kaldırılacak.",
								"Dosya Bulunamadı",
								MessageBoxButtons.OK, MessageBoxIcon.Warning);
				ayarlar.RemoveLastUsedFile(filename);
				UpdateLastUsedFilesList();
			}
		}

		/// <summary>
		/// Keeps every button as wide as the panel minus the same 30 pixels used when the buttons
		/// are built.
		/// </summary>
		private void flowLayoutPanelItems_Resize(object sender, EventArgs e)
		{
			int margin = flowLayoutPanelItems.Margin.Left + flowLayoutPanelItems.Margin.Right +
						flowLayoutPanelItems.Padding.Left + flowLayoutPanelItems.Padding.Right;
			flowLayoutPanelItems.SuspendLayout();
			foreach (Control c in flowLayoutPanelItems.Controls)
			{
				c.Width = flowLayoutPanelItems.Width - margin;
			}
			flowLayoutPanelItems.ResumeLayout();
		}

		private void toolStripMenuItemClearList_Click(object sender, EventArgs e)
		{
			// The list is emptied in place, and OnActivated raises Activated, whose handler
			// rebuilds the now empty panel.
			if (ayarlar.LastUsedFiles != null)
				ayarlar.LastUsedFiles.Clear();
			// Listeyi güncelle
			OnActivated(e);
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// The menu item and the toolbar button share one clear handler, and the menu item is set
		/// to merge into a host menu at index 1.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FormLastUsedFiles));
			this.flowLayoutPanelItems = new FlowLayoutPanel();
			this.menuStrip1 = new MenuStrip();
			this.ToolStripMenuItemLastUsedList = new ToolStripMenuItem();
			this.ToolStripMenuItemClearLastUsedList = new ToolStripMenuItem();
			this.toolStrip1 = new ToolStrip();
			this.toolStripButtonClearLastUsedList = new ToolStripButton();
			this.statusStrip1 = new StatusStrip();
			this.menuStrip1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// flowLayoutPanelItems
			// 
			this.flowLayoutPanelItems.AutoScroll = true;
			this.flowLayoutPanelItems.Dock = DockStyle.Fill;
			this.flowLayoutPanelItems.FlowDirection = FlowDirection.TopDown;
			this.flowLayoutPanelItems.Location = new Point(0, 55);
			this.flowLayoutPanelItems.Margin = new Padding(10);
			this.flowLayoutPanelItems.Name = "flowLayoutPanelItems";
			this.flowLayoutPanelItems.Padding = new Padding(5);
			this.flowLayoutPanelItems.Size = new Size(555, 337);
			this.flowLayoutPanelItems.TabIndex = 0;
			this.flowLayoutPanelItems.WrapContents = false;
			this.flowLayoutPanelItems.Resize += new EventHandler(this.flowLayoutPanelItems_Resize);
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new ToolStripItem[] {
				this.ToolStripMenuItemLastUsedList});
			this.menuStrip1.Location = new Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new Size(555, 24);
			this.menuStrip1.TabIndex = 1;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// ToolStripMenuItemLastUsedList
			// 
			this.ToolStripMenuItemLastUsedList.DropDownItems.AddRange(new ToolStripItem[] {
				this.ToolStripMenuItemClearLastUsedList});
			this.ToolStripMenuItemLastUsedList.Image = ((Image)(resources.GetObject("ToolStripMenuItemLastUsedList.Image")));
			this.ToolStripMenuItemLastUsedList.MergeAction = MergeAction.Insert;
			this.ToolStripMenuItemLastUsedList.MergeIndex = 1;
			this.ToolStripMenuItemLastUsedList.Name = "ToolStripMenuItemLastUsedList";
			this.ToolStripMenuItemLastUsedList.Size = new Size(123, 20);
			this.ToolStripMenuItemLastUsedList.Text = "Son Kullanılanlar";
			// 
			// ToolStripMenuItemClearLastUsedList
			// 
			this.ToolStripMenuItemClearLastUsedList.Image = Properties.Resources.index_delete_16;
			this.ToolStripMenuItemClearLastUsedList.Name = "ToolStripMenuItemClearLastUsedList";
			this.ToolStripMenuItemClearLastUsedList.Size = new Size(180, 22);
			this.ToolStripMenuItemClearLastUsedList.Text = "Listeyi Temizle";
			this.ToolStripMenuItemClearLastUsedList.Click += new EventHandler(this.toolStripMenuItemClearList_Click);
			// 
			// toolStrip1
			// 
			this.toolStrip1.ImageScalingSize = new Size(24, 24);
			this.toolStrip1.Items.AddRange(new ToolStripItem[] {
				this.toolStripButtonClearLastUsedList});
			this.toolStrip1.Location = new Point(0, 24);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new Size(555, 31);
			this.toolStrip1.TabIndex = 2;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolStripButtonClearLastUsedList
			// 
			this.toolStripButtonClearLastUsedList.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripButtonClearLastUsedList.Image = Properties.Resources.index_delete_24;
			this.toolStripButtonClearLastUsedList.ImageTransparentColor = Color.Magenta;
			this.toolStripButtonClearLastUsedList.Name = "toolStripButtonClearLastUsedList";
			this.toolStripButtonClearLastUsedList.Size = new Size(28, 28);
			this.toolStripButtonClearLastUsedList.Text = "Listeyi Temizle";
			this.toolStripButtonClearLastUsedList.Click += new EventHandler(this.toolStripMenuItemClearList_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Location = new Point(0, 392);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new Size(555, 22);
			this.statusStrip1.TabIndex = 3;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// FormLastUsedFiles
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(555, 414);
			this.Controls.Add(this.flowLayoutPanelItems);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.menuStrip1);
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "FormLastUsedFiles";
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "Son Kullanılan Dosyalar";
			this.Activated += new EventHandler(this.FormLastUsedFiles_Activated);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
