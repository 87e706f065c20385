/*
 * Shows a modal dialog for grouping one lecturer's courses into shared-course groups. Selecting a
 * lecturer in the combo box fills the left list with that lecturer's courses for the current term,
 * grouped by class, and then rebuilds the right list of groups. Dragging a course from the left
 * list onto the right one sets OrtakIndex on every matching tablet in the shared tablo, where -1
 * means "in no group". Removing a course resets its OrtakIndex, and each change is followed by
 * UpdateOrtak so the right list mirrors the data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PelraVex
{
    using ozzytablet_t = tablet_t;
    public class FormOrtakDersler : Form
    {
        /// <summary>
        /// Shared data model; every list and every OrtakIndex change reads or writes its Tabletler
        /// collection directly.
        /// </summary>
        tablo_t tablo;
        /// <summary>
        /// lastPoint holds the last client point seen in DragOver, so repeated events at the same
        /// position do nothing.
        /// </summary>
        Point startPoint, lastPoint = new Point();

        private IContainer components = null;
        private ComboBox comboBox_ogrelm;
        private Label label1;
        private Button button_kapat;
        private Button button_ortaksil;
        private ListView listView_ortak;
        public ColumnHeader columnHeader1;
        private ListView listView_dersler;
        private ColumnHeader columnHeader_ders;
        private Label label2;

        public FormOrtakDersler(tablo_t Tablo)
        {
            this.tablo = Tablo;
            InitializeComponent();
        }

        private void FormOrtakDersler_Load(object sender, EventArgs e)
        {
            ayarlar.LoadFormPositionSize(this);
            comboBox_ogrelm.Items.Clear();
            foreach (ogrelm_t ogr in tablo.OgrElmlarSirali)
                comboBox_ogrelm.Items.Add(ogr);
        }

        /// <summary>
        /// Returns the smallest non-negative index that no tablet uses as OrtakIndex; with indexes
        /// 0, 1 and 3 in use it returns 2. It returns -1 only if the counter overflows past
        /// int.MaxValue.
        /// </summary>
        int GenerateOrtakIndex()
        {
            for (int i = 0; i >= 0; i++)
            {
                if (!tablo.Tabletler.Where(tab => tab.OrtakIndex == i).Any())
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Rebuilds the right list in two passes: first one group per distinct OrtakIndex, keyed
        /// "Grup_{n}"; then one item per class and course pair, attached to its group by that same
        /// key.
        /// </summary>
        void UpdateOrtak()
        {
            listView_ortak.Groups.Clear();
            listView_ortak.Items.Clear();
            var ogr = (ogrelm_t)comboBox_ogrelm.SelectedItem;
            if (ogr == null)
                return;
            // Only the first tablet of each OrtakIndex is kept; it becomes the group's Tag, which
            // the drop handler reads to learn the group number.
            var set = tablo.Tabletler.Where(tab => tab.OgrelmIndex == (ogr).Index && tab.OrtakIndex >= 0)
                .GroupBy(tab => tab.OrtakIndex).Select(groups => groups.First());
            foreach (var tab in set)
            {
                var ders = tablo.Ders(tab.DersIndex);
                // Courses from other terms are skipped, so their groups and items never appear.
                if (ders == null || ders.Donem != tablo.Donem)
                    continue;
                string s = string.Format("Ortak Dersler", tab.OrtakIndex);
                var group = new ListViewGroup(string.Format("Grup_{0}", tab.OrtakIndex), s);
                group.Tag = tab;
                listView_ortak.Groups.Add(group);
            }
            foreach (var tabsinif in tablo.Tabletler.Where(tab => tab.OgrelmIndex == ogr.Index && tab.OrtakIndex >= 0).
                    GroupBy(tab => tab.SinifIndex).Select(groups => groups.First()))
            {
                // Within one class, tablets are reduced to one per course, so a course with
                // several tablets is listed once.
                var items = tablo.Tabletler.Where(tab => tab.SinifIndex == tabsinif.SinifIndex && tab.OgrelmIndex == ogr.Index && tab.OrtakIndex >= 0).
                    GroupBy(tab => tab.DersIndex).Select(groups => groups.First());
                foreach (var tab in items)
                {
                    var ders = tablo.Ders(tab.DersIndex);
                    if (ders == null || ders.Donem != tablo.Donem)
                        continue;
                    var item = new ListViewItem(string.Format("{0} ({1})", tablo.Ders(tab.DersIndex).Adi, tablo.Sinif(tab.SinifIndex)));
                    item.Tag = tab;
                    string key = string.Format("Grup_{0}", tab.OrtakIndex);
                    item.Group = listView_ortak.Groups[key];
                    listView_ortak.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Fills the left list with the lecturer's courses, grouped under each class's Rumuz, then
        /// refreshes the right list so both sides match the selection.
        /// </summary>
        private void comboBox_ogrelm_SelectedIndexChanged(object sender, EventArgs e)
        {
            listView_dersler.Groups.Clear();
            listView_dersler.Items.Clear();
            var ogr = (ogrelm_t)comboBox_ogrelm.SelectedItem;
            if (ogr == null)
                return;
            var query1 = tablo.Tabletler.Where(tab => tab.OgrelmIndex == ogr.Index);
            var tables = query1.GroupBy(tab => tab.SinifIndex).Select(groups => groups.First());
            foreach (var tab in tables)
            {
                var group = new ListViewGroup(tablo.Sinif(tab.SinifIndex).Rumuz, tablo.Sinif(tab.SinifIndex).Adi);
                listView_dersler.Groups.Add(group);
            }
            var query = tablo.Tabletler.Where(tab => tab.OgrelmIndex == ogr.Index);
            foreach (var tabsinif in tables)
            {
                var items = query.Where(tab => tab.SinifIndex == tabsinif.SinifIndex).
                    GroupBy(tab => tab.DersIndex).Select(groups => groups.First());
                foreach (var tab in items)
                {
                    var ders = tablo.Ders(tab.DersIndex);
                    if (ders == null || ders.Donem != tablo.Donem)
                        continue;
                    var item = new ListViewItem(tablo.Ders(tab.DersIndex).Adi);
                    item.Tag = tab;
                    // The group is found by the class Rumuz used as the key when the groups were
                    // created above.
                    item.Group = listView_dersler.Groups[tablo.Sinif(tab.SinifIndex).Rumuz];
                    listView_dersler.Items.Add(item);
                }
            }
            UpdateOrtak();
        }

        /// <summary>
        /// Removing acts on every tablet with the same lecturer, course and class as the selected
        /// item, not just the one in its Tag, so the whole course leaves its group.
        /// </summary>
        private void button_ortaksil_Click(object sender, EventArgs e)
        {
            if (listView_ortak.SelectedItems.Count == 0)
                return;
            var stab = (ozzytablet_t)listView_ortak.SelectedItems[0].Tag;
            if (stab == null)
                return;
            foreach (var tab in tablo.Tabletler.Where(tab => tab.OgrelmIndex == stab.OgrelmIndex &&
                    tab.DersIndex == stab.DersIndex && tab.SinifIndex == stab.SinifIndex && tab.OrtakIndex >= 0))
                tab.OrtakIndex = -1;
            UpdateOrtak();
        }

        private void listView_ortak_DragDrop(object sender, DragEventArgs e)
        {
            if (!(e.Data is DataObject))
                return;
            // The "Tablet" format matches the DataObject built in listView_dersler_MouseMove.
            var gelen = (ozzytablet_t)e.Data.GetData("Tablet");
            if (gelen == null)
                return;
            // Find the target group of the UI
            int targetGroup = -1;
            var clientpoint = listView_ortak.PointToClient(new Point(e.X, e.Y));
            var item = listView_ortak.GetItemAt(clientpoint.X, clientpoint.Y);
            // A drop on an item joins that item's group. If the item has no group or the group has
            // no Tag, targetGroup stays -1 and the assignment below changes nothing.
            if (item == null)
            {
                // Drop to empty space is accepted as new group
                targetGroup = GenerateOrtakIndex();
            }
            else if (item.Group != null)
            {
                var tab = (ozzytablet_t)item.Group.Tag;
                if (tab != null)
                    targetGroup = tab.OrtakIndex;
            }
            // Only tablets still in no group (-1) are assigned, so a course that is already
            // grouped is not moved by dropping it again.
            foreach (var tab in tablo.Tabletler.Where(tab => tab.OgrelmIndex == gelen.OgrelmIndex &&
                    tab.DersIndex == gelen.DersIndex && tab.SinifIndex == gelen.SinifIndex && tab.OrtakIndex == -1))
                tab.OrtakIndex = targetGroup;
            UpdateOrtak();
        }

        private void listView_ortak_DragEnter(object sender, DragEventArgs e)
        {
            // All the data comming in is acceptable since its owner is me
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// A drag starts only while the left button is held and the pointer is more than 3 pixels
        /// from startPoint on either axis; the tablet in the item's Tag is the payload.
        /// </summary>
        private void listView_dersler_MouseMove(object sender, MouseEventArgs e)
        {
            Point pt = e.Location;
            int xOffset = this.startPoint.X - pt.X;
            int yOffset = this.startPoint.Y - pt.Y;
            if (e.Button != MouseButtons.Left)
                return;
            if (Math.Abs(xOffset) <= 3 && Math.Abs(yOffset) <= 3)
                return;
            var item = listView_dersler.GetItemAt(pt.X, pt.Y);
            if (item == null)
                return;
            var tab = item.Tag as ozzytablet_t;
            if (tab == null)
                return;
            DataObject data = new DataObject("Tablet", tab);
            listView_dersler.DoDragDrop(data, DragDropEffects.Copy | DragDropEffects.Move);
        }

        /// <summary>
        /// Selects the item under the cursor while dragging, which shows which group a drop would
        /// join.
        /// </summary>
        private void listView_ortak_DragOver(object sender, DragEventArgs e)
        {
            Point clientpoint = listView_ortak.PointToClient(new Point(e.X, e.Y));
            if (clientpoint == lastPoint)
                return;
            lastPoint = clientpoint;
            ListViewItem item = listView_ortak.GetItemAt(clientpoint.X, clientpoint.Y);
            if (item == null)
                return;
            item.Selected = true;
        }

        private void FormOrtakDersler_FormClosing(object sender, FormClosingEventArgs e)
        {
            ayarlar.SaveFormPositionSize(this);
        }

        /// <summary>
        /// Delete and Backspace do the same as the remove button.
        /// </summary>
        private void listView_ortak_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                button_ortaksil_Click(sender, EventArgs.Empty);
                e.Handled = true;
            }
        }

        /// <summary>
        /// KeyPreview is set, so the form sees these keys first; setting DialogResult on the modal
        /// form closes it with OK or Cancel.
        /// </summary>
        private void FormOrtakDersler_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                this.DialogResult = DialogResult.OK;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                this.DialogResult = DialogResult.Cancel;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the load, closing, key and drag events. Only
        /// listView_ortak has drop handlers, so courses can be dropped only on the right list.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormOrtakDersler));
            this.comboBox_ogrelm = new ComboBox();
            this.label1 = new Label();
            this.button_kapat = new Button();
            this.listView_ortak = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.listView_dersler = new ListView();
            this.columnHeader_ders = new ColumnHeader();
            this.button_ortaksil = new Button();
            this.label2 = new Label();
            this.SuspendLayout();
            // 
            // comboBox_ogrelm
            // 
            this.comboBox_ogrelm.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_ogrelm.FormattingEnabled = true;
            this.comboBox_ogrelm.Location = new Point(13, 30);
            this.comboBox_ogrelm.Margin = new Padding(4);
            this.comboBox_ogrelm.Name = "comboBox_ogrelm";
            this.comboBox_ogrelm.Size = new Size(345, 24);
            this.comboBox_ogrelm.TabIndex = 0;
            this.comboBox_ogrelm.SelectedIndexChanged += new EventHandler(this.comboBox_ogrelm_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(9, 10);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(162, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Öğretim Elemanını Seçiniz";
            // 
            // button_kapat
            // 
            this.button_kapat.DialogResult = DialogResult.OK;
            this.button_kapat.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.button_kapat.Image = Properties.Resources.dialog_ok_24;
            this.button_kapat.ImageAlign = ContentAlignment.MiddleLeft;
            this.button_kapat.Location = new Point(617, 424);
            this.button_kapat.Margin = new Padding(4);
            this.button_kapat.Name = "button_kapat";
            this.button_kapat.Size = new Size(97, 42);
            this.button_kapat.TabIndex = 7;
            this.button_kapat.Text = "Tamam";
            this.button_kapat.TextAlign = ContentAlignment.MiddleRight;
            this.button_kapat.UseVisualStyleBackColor = true;
            // 
            // listView_ortak
            // 
            this.listView_ortak.AllowDrop = true;
            this.listView_ortak.Columns.AddRange(new ColumnHeader[] { this.columnHeader1 });
            this.listView_ortak.FullRowSelect = true;
            this.listView_ortak.HideSelection = false;
            this.listView_ortak.Location = new Point(366, 61);
            this.listView_ortak.MultiSelect = false;
            this.listView_ortak.Name = "listView_ortak";
            this.listView_ortak.Size = new Size(348, 356);
            this.listView_ortak.TabIndex = 10;
            this.listView_ortak.UseCompatibleStateImageBehavior = false;
            this.listView_ortak.View = View.Details;
            this.listView_ortak.DragDrop += new DragEventHandler(this.listView_ortak_DragDrop);
            this.listView_ortak.DragEnter += new DragEventHandler(this.listView_ortak_DragEnter);
            this.listView_ortak.DragOver += new DragEventHandler(this.listView_ortak_DragOver);
            this.listView_ortak.KeyDown += new KeyEventHandler(this.listView_ortak_KeyDown);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Ortak Ders Adı ve Sınıfı";
            this.columnHeader1.Width = 300;
            // 
            // listView_dersler
            // 
            this.listView_dersler.AllowDrop = true;
            this.listView_dersler.Columns.AddRange(new ColumnHeader[] { this.columnHeader_ders });
            this.listView_dersler.FullRowSelect = true;
            this.listView_dersler.HideSelection = false;
            this.listView_dersler.Location = new Point(12, 62);
            this.listView_dersler.MultiSelect = false;
            this.listView_dersler.Name = "listView_dersler";
            this.listView_dersler.Size = new Size(348, 356);
            this.listView_dersler.TabIndex = 11;
            this.listView_dersler.UseCompatibleStateImageBehavior = false;
            this.listView_dersler.View = View.Details;
            this.listView_dersler.MouseMove += new MouseEventHandler(this.listView_dersler_MouseMove);
            // 
            // columnHeader_ders
            // 
            this.columnHeader_ders.Text = "Dersler";
            this.columnHeader_ders.Width = 268;
            // 
            // button_ortaksil
            // 
            this.button_ortaksil.Image = Properties.Resources.arrow_left_24;
            this.button_ortaksil.ImageAlign = ContentAlignment.MiddleLeft;
            this.button_ortaksil.Location = new Point(366, 24);
            this.button_ortaksil.Margin = new Padding(4);
            this.button_ortaksil.Name = "button_ortaksil";
            this.button_ortaksil.Size = new Size(204, 35);
            this.button_ortaksil.TabIndex = 9;
            this.button_ortaksil.Text = "Seçili Dersi Gruptan Çıkar";
            this.button_ortaksil.TextAlign = ContentAlignment.MiddleRight;
            this.button_ortaksil.UseVisualStyleBackColor = true;
            this.button_ortaksil.Click += new EventHandler(this.button_ortaksil_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = SystemColors.Control;
            this.label2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.label2.ForeColor = SystemColors.ControlDark;
            this.label2.Location = new Point(12, 421);
            this.label2.Name = "label2";
            this.label2.Size = new Size(440, 26);
            this.label2.TabIndex = 12;
            this.label2.Text = "Dersleri gruplandırmak için sol taraftaki dersleri tıklayarak sağ taraftaki kutucuğa sürükleyiniz.\r\nBoşluğa bırakırsanız yeni grup oluşur. Gruptaki bir dersin üzerine bırakırsanız, gruba eklenir.";
            // 
            // FormOrtakDersler
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(726, 475);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.listView_dersler);
            this.Controls.Add(this.listView_ortak);
            this.Controls.Add(this.button_ortaksil);
            this.Controls.Add(this.button_kapat);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox_ogrelm);
            this.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOrtakDersler";
            this.Text = "Ortak Dersler";
            this.FormClosing += new FormClosingEventHandler(this.FormOrtakDersler_FormClosing);
            this.Load += new EventHandler(this.FormOrtakDersler_Load);
            this.KeyDown += new KeyEventHandler(this.FormOrtakDersler_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
