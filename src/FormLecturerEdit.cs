using System;
using System.Linq;
using System.Windows.Forms;

namespace PelraVex
{
    /// <summary>
    /// Edits one lecturer and the lecturer's availability (a kosul_t in Tablo.Kosullar referenced
    /// by Xref_kosul). The record is written only on OK or Retry ("Kaydet ve Yeni", offered for a
    /// new lecturer only); FormLecturerList adds a new record itself.
    /// </summary>
    public partial class FormLecturerEdit : Form
    {
        tablo_t Tablo;
        public ogrelm_t Ogrelm { get; private set; }
        ToolTip toolTip;

        public FormLecturerEdit(tablo_t tablo, ogrelm_t ogrelm)
        {
            InitializeComponent();
            Tablo = tablo;
            Ogrelm = ogrelm;
            toolTip = new ToolTip();
            toolTip.IsBalloon = true;
        }

        private void FormLecturerEdit_Load(object sender, EventArgs e)
        {
            button_yeni.Visible = !Tablo.OgrElmlar.Contains(Ogrelm);
            textBox_unvan.Text = Ogrelm.Unvan;
            textBox_adsoyad.Text = Ogrelm.AdSoyad;
            textBox_rumuz.Text = Ogrelm.Rumuz;
            textBox_telefon.Text = Ogrelm.Telefon;
            textBox_eposta.Text = Ogrelm.Eposta;
            textBox_not.Text = Ogrelm.Not;
            comboBox_bolum.Items.Add("-- Yok --");
            comboBox_bolum.Items.AddRange(Tablo.BolumlerSirali.ToArray());
            comboBox_bolum.SelectedItem = (object)Tablo.Bolum(Ogrelm.Xref_bolum) ?? comboBox_bolum.Items[0];
            KosulYukle(dataGridView_kosul, checkBox_kosul, Tablo, Ogrelm.Xref_kosul);
        }

        /// <summary>
        /// Fills an availability grid: one column per day, one row per hour, ticked where the
        /// condition allows the slot. Without a condition (-1) every slot is ticked and the grid
        /// is off. FormDersliklerEdit uses it for the rooms.
        /// </summary>
        internal static void KosulYukle(DataGridView grid, CheckBox kosulVar, tablo_t tablo, int xref_kosul)
        {
            kosul_t kosul = tablo.Kosul(xref_kosul);
            grid.Columns.Clear();
            foreach (gun_t g in tablo.Gunler)
            {
                DataGridViewCheckBoxColumn c = new DataGridViewCheckBoxColumn();
                c.HeaderText = tablo.SinavTakvimi ? g.TarihGunText() : g.Adi;
                c.Tag = g;
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
                grid.Columns.Add(c);
            }
            foreach (saat_t s in tablo.Saatler)
            {
                int r = grid.Rows.Add();
                grid.Rows[r].Tag = s;
                grid.Rows[r].HeaderCell.Value = s.Saat_TekSatir();
                foreach (DataGridViewColumn c in grid.Columns)
                {
                    grid[c.Index, r].Value = kosul == null || kosul.Uygun((gun_t)c.Tag, s);
                }
            }
            kosulVar.Checked = kosul != null;
            grid.Enabled = kosulVar.Checked;
        }

        /// <summary>
        /// Writes the grid back: a ticked "koşul" box keeps (or creates) the condition and sets
        /// every slot from its cell; an unticked box removes it. Returns the new Xref_kosul.
        /// </summary>
        internal static int KosulKaydet(DataGridView grid, CheckBox kosulVar, tablo_t tablo, int xref_kosul)
        {
            kosul_t kosul = tablo.Kosul(xref_kosul);
            if (!kosulVar.Checked)
            {
                if (kosul != null) tablo.Kosullar.Remove(kosul);
                return -1;
            }
            if (kosul == null)
            {
                // No generator exists for conditions, so the next free Index is taken by hand.
                kosul_t.Seed = tablo.Kosullar.Count == 0 ? 0 : tablo.Kosullar.Max(k => k.Index) + 1;
                kosul = new kosul_t();
                tablo.Kosullar.Add(kosul);
            }
            grid.EndEdit();
            foreach (DataGridViewRow r in grid.Rows)
            {
                foreach (DataGridViewColumn c in grid.Columns)
                {
                    kosul.Uygun((gun_t)c.Tag, (saat_t)r.Tag, grid[c.Index, r.Index].Value as bool? == true);
                }
            }
            return kosul.Index;
        }

        private void checkBox_kosul_CheckedChanged(object sender, EventArgs e)
        {
            dataGridView_kosul.Enabled = checkBox_kosul.Checked;
        }

        bool Kaydet()
        {
            // Refused like a row of the Excel import: the short name cannot be empty.
            if (string.IsNullOrWhiteSpace(textBox_rumuz.Text))
            {
                toolTip.Show("Rumuz boş olamaz", textBox_rumuz, 3000);
                return false;
            }
            Ogrelm.Unvan = textBox_unvan.Text.Trim();
            Ogrelm.AdSoyad = textBox_adsoyad.Text.Trim();
            Ogrelm.Rumuz = textBox_rumuz.Text.Trim();
            Ogrelm.Telefon = textBox_telefon.Text.Trim();
            Ogrelm.Eposta = textBox_eposta.Text.Trim();
            Ogrelm.Not = textBox_not.Text;
            Ogrelm.Xref_bolum = (comboBox_bolum.SelectedItem as bolum_t)?.Index ?? -1;
            Ogrelm.Xref_kosul = KosulKaydet(dataGridView_kosul, checkBox_kosul, Tablo, Ogrelm.Xref_kosul);
            return true;
        }

        private void button_tamam_Click(object sender, EventArgs e)
        {
            if (Kaydet()) DialogResult = DialogResult.OK;
        }

        private void button_yeni_Click(object sender, EventArgs e)
        {
            if (Kaydet()) DialogResult = DialogResult.Retry;
        }
    }
}
