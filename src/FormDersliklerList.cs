using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PelraVex
{
    public partial class FormDersliklerList : Form
    {
        tablo_t Tablo;

        public int Index { get; set; }

        /// <summary>
        /// The rooms of the table, in the manner of FormBolumlerList. All changes go straight into
        /// Tablo's lists; closing with Cancel does not revert them.
        /// </summary>
        public FormDersliklerList(tablo_t _tablo,
                                  int index)
        {
            InitializeComponent();
            Tablo = _tablo;
            Index = index;
        }

        void LoadDerslikler()
        {
            // Detached while the grid is rebuilt, so that Index is not overwritten before the row
            // holding the saved Index is reached.
            this.dataGridViewDerslikler.SelectionChanged -= this.dataGridView1_SelectionChanged;
            this.dataGridViewDerslikler.Rows.Clear();

            foreach (derslik_t d in Tablo.DersliklerSirali)
            {
                // A room without a day and hour condition shows the placeholder dot.
                Bitmap bitmap = (d.Xref_kosul < 0 || Tablo.Kosul(d.Xref_kosul) == null) ? Properties.Resources.dot_24 : Tablo.Kosul(d.Xref_kosul).Image(24, 24);
                bitmap.MakeTransparent(Color.Magenta);
                int r = this.dataGridViewDerslikler.Rows.Add(d.Index,
                                                             d.Rumuz,
                                                             d.Adi,
                                                             d.Bina,
                                                             d.Kat,
                                                             d.Kapasite_ders,
                                                             d.Kapasite_sinav,
                                                             d.Online,
                                                             bitmap);
                if (d.Index == Index)
                {
                    dataGridViewDerslikler.Rows[r].Selected = true;
                }
            }

            this.dataGridViewDerslikler.SelectionChanged += this.dataGridView1_SelectionChanged;
            dataGridView1_SelectionChanged(sender: this.dataGridViewDerslikler, e: null);
        }

        void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            if (this.dataGridViewDerslikler.SelectedRows.Count == 0) return;

            int i = this.dataGridViewDerslikler.SelectedRows[0].Index;
            if (i >= 0)
            {
                // Index holds the room's own Index from the hidden column, not the grid row.
                Index = (int)this.dataGridViewDerslikler.SelectedRows[0].Cells["derslik_index"].Value;
                this.toolStripStatusLabel_pos.Text = $"[ {i + 1} / {this.dataGridViewDerslikler.Rows.Count} ]";
            }
            else
            {
                this.toolStripStatusLabel_pos.Text = "[ -- BOŞ -- ]";
            }
        }

        private void FormDersliklerList_Load(object sender, EventArgs e)
        {
            ayarlar.LoadFormPositionSize(this);
            LoadDerslikler();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // An Index below 0 means no room is selected, as after the last one is deleted.
            derslik_t derslik = Tablo.Derslik(Index);
            if (derslik == null) return;

            int count_tablets = Tablo.Tabletler.Count(t => t.DerslikIndex == Index || t.DersliklerIndex.Contains(Index));
            string msg = $"{derslik.Adi} Dersliğini silmek istediğinizden emin misiniz ?";
            if (count_tablets > 0)
            {
                msg += Environment.NewLine + $"Bu dersliğe {count_tablets} adet atama yapılmıştır; bu atamalardan derslik kaldırılacaktır !!!";
            }
            if (MessageBox.Show(msg, "Silme Onayı", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) return;

            // Everything that refers to the room is detached with -1 or dropped from its list,
            // as deleting a department detaches its lecturers.
            foreach (sinif_t s in Tablo.Siniflar.Where(s => s.Xref_derslik == Index)) s.Xref_derslik = -1;
            foreach (ders_t d in Tablo.Dersler.Where(d => d.Xref_derslik == Index)) d.Xref_derslik = -1;
            foreach (tablet_t t in Tablo.Tabletler)
            {
                if (t.DerslikIndex == Index) t.DerslikIndex = -1;
                t.DersliklerIndex.RemoveAll(x => x == Index);
            }
            Tablo.TabletDerslikleri.RemoveAll(td => td.DerslikIndex == Index);
            Tablo.Kosullar.RemoveAll(k => derslik.Xref_kosul >= 0 && k.Index == derslik.Xref_kosul);

            // The room's position in Derslikler, taken before removal so a neighbour can be
            // selected afterwards.
            int deleted_index = Tablo.Derslikler.IndexOf(derslik);
            Tablo.Derslikler.Remove(derslik);

            if (Tablo.Derslikler.Count() > 0)
            {
                if (deleted_index >= Tablo.Derslikler.Count()) deleted_index = Tablo.Derslikler.Count() - 1;
                Index = Tablo.Derslikler[deleted_index].Index;
            }
            else
            {
                Index = -1;
            }

            LoadDerslikler();
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            // No generator exists for rooms, so the next free Index is taken as the other lists'
            // generators take theirs.
            derslik_t.Seed = Tablo.Derslikler.Count == 0 ? 0 : Tablo.Derslikler.Max(d => d.Index) + 1;
            FormDersliklerEdit f = new FormDersliklerEdit(Tablo, new derslik_t());
            if (f.ShowDialog() == DialogResult.OK)
            {
                // A new room goes to the end of the sorted list.
                f.Derslik.Sira = Tablo.Derslikler.Count == 0 ? 1 : Tablo.Derslikler.Max(d => d.Sira) + 1;
                Tablo.Derslikler.Add(f.Derslik);
                Index = f.Derslik.Index;
            }
            LoadDerslikler();
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            derslik_t derslik = Tablo.Derslik(Index);
            if (derslik == null) return;
            FormDersliklerEdit f = new FormDersliklerEdit(Tablo, derslik);
            f.ShowDialog();
            LoadDerslikler();
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            buttonEdit_Click(this, null);
        }

        private void toolStripButtonOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void FormDersliklerList_FormClosing(object sender, FormClosingEventArgs e)
        {
            ayarlar.SaveFormPositionSize(this);
        }

        private void FormDersliklerList_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set, so these keys reach the form before the grid. Ctrl+S saves
            // through the main FormTablo when it is open and clears its modified flag.
            if (e.Control && e.KeyCode == Keys.S)
            {
                FormTablo f = Application.OpenForms["FormTablo"] as FormTablo;
                if (f != null)
                {
                    f.Save();
                    f.SetDegisti(false);
                }
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Enter)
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

        private void toolStripButtonMoveUp_Click(object sender, EventArgs e)
        {
            if (Index < 0) return;

            // Renumbers Sira as 1..n in the current sorted order and swaps the selected room with
            // the one before it, as FormBolumlerList does.
            int sira = 1;
            derslik_t last = null;
            foreach (var d in Tablo.DersliklerSirali)
            {
                if (d.Index == Index && last != null)
                {
                    last.Sira = sira;
                    d.Sira = sira - 1;
                }
                else
                {
                    d.Sira = sira;
                }
                last = d;
                sira++;
            }

            LoadDerslikler();
        }

        private void toolStripButtonMoveDown_Click(object sender, EventArgs e)
        {
            if (Index < 0) return;

            // Same renumbering, with the swap on the room after the selected one.
            int sira = 1;
            derslik_t last = null;
            foreach (var d in Tablo.DersliklerSirali)
            {
                if (last != null && last.Index == Index)
                {
                    last.Sira = sira;
                    d.Sira = sira - 1;
                }
                else
                {
                    d.Sira = sira;
                }
                last = d;
                sira++;
            }

            LoadDerslikler();
        }
    }
}
