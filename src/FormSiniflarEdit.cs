using System;
using System.Linq;
using System.Windows.Forms;

namespace PelraVex
{
    /// <summary>
    /// Edits one class. The record is written only on OK or Retry ("Kaydet ve Yeni", offered for a
    /// new class only); FormSiniflarList adds a new record itself and reopens a blank one on Retry.
    /// </summary>
    public partial class FormSiniflarEdit : Form
    {
        tablo_t Tablo;
        public sinif_t Sinif { get; private set; }
        ToolTip toolTip;

        public FormSiniflarEdit(tablo_t tablo, sinif_t sinif)
        {
            InitializeComponent();
            Tablo = tablo;
            Sinif = sinif;
            toolTip = new ToolTip();
            toolTip.IsBalloon = true;
        }

        private void FormSiniflarEdit_Load(object sender, EventArgs e)
        {
            button_yeni.Visible = !Tablo.Siniflar.Contains(Sinif);
            textBox_rumuz.Text = Sinif.Rumuz;
            textBox_adi.Text = Sinif.Adi;
            // The first entry of each list stands for "none" (-1).
            comboBox_bolum.Items.Add("-- Yok --");
            comboBox_bolum.Items.AddRange(Tablo.BolumlerSirali.ToArray());
            comboBox_bolum.SelectedItem = (object)Tablo.Bolum(Sinif.Xref_bolum) ?? comboBox_bolum.Items[0];
            comboBox_derslik.Items.Add("-- Yok --");
            comboBox_derslik.Items.AddRange(Tablo.DersliklerSirali.ToArray());
            comboBox_derslik.SelectedItem = (object)Tablo.Derslik(Sinif.Xref_derslik) ?? comboBox_derslik.Items[0];
            numericUpDown_yil.Value = Math.Max(numericUpDown_yil.Minimum, Math.Min(numericUpDown_yil.Maximum, Sinif.Yil));
            checkBox_ikinci.Checked = Sinif.Ikinci_ogretim;
        }

        bool Kaydet()
        {
            // Refused like a row of the Excel import: the short name cannot be empty.
            if (string.IsNullOrWhiteSpace(textBox_rumuz.Text))
            {
                toolTip.Show("Rumuz boş olamaz", textBox_rumuz, 3000);
                return false;
            }
            Sinif.Rumuz = textBox_rumuz.Text.Trim();
            Sinif.Adi = textBox_adi.Text.Trim();
            Sinif.Xref_bolum = (comboBox_bolum.SelectedItem as bolum_t)?.Index ?? -1;
            Sinif.Xref_derslik = (comboBox_derslik.SelectedItem as derslik_t)?.Index ?? -1;
            Sinif.Yil = (int)numericUpDown_yil.Value;
            Sinif.Ikinci_ogretim = checkBox_ikinci.Checked;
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
