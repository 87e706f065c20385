/*
 * Loads one derslik_t into the controls on Load and copies the controls back into that same object
 * on a valid OK click. Day and hour conditions are loaded and saved through FormLecturerEdit's
 * KosulYukle and KosulKaydet, which get the grid, the checkbox, Tablo and the record's Xref_kosul.
 */
using System;
using System.Windows.Forms;

namespace PelraVex
{
    /// <summary>
    /// Edits one room and its availability, as FormLecturerEdit does for a lecturer. The record
    /// is written only on OK; FormDersliklerList adds a new record itself.
    /// </summary>
    public partial class FormDersliklerEdit : Form
    {
        tablo_t Tablo;
        public derslik_t Derslik { get; private set; }
        ToolTip toolTip;

        public FormDersliklerEdit(tablo_t tablo, derslik_t derslik)
        {
            InitializeComponent();
            Tablo = tablo;
            Derslik = derslik;
            toolTip = new ToolTip();
            toolTip.IsBalloon = true;
        }

        private void FormDersliklerEdit_Load(object sender, EventArgs e)
        {
            textBox_rumuz.Text = Derslik.Rumuz;
            textBox_adi.Text = Derslik.Adi;
            textBox_bina.Text = Derslik.Bina;
            textBox_kat.Text = Derslik.Kat;
            // Setting Value outside Minimum..Maximum throws, so the stored capacity is clamped to
            // 0..10000 first; 12000 shows as 10000 and is saved as 10000 on OK.
            numericUpDown_kapasite_ders.Value = Math.Max(0, Math.Min(numericUpDown_kapasite_ders.Maximum, Derslik.Kapasite_ders));
            numericUpDown_kapasite_sinav.Value = Math.Max(0, Math.Min(numericUpDown_kapasite_sinav.Maximum, Derslik.Kapasite_sinav));
            checkBox_online.Checked = Derslik.Online;
            FormLecturerEdit.KosulYukle(dataGridView_kosul, checkBox_kosul, Tablo, Derslik.Xref_kosul);
        }

        private void checkBox_kosul_CheckedChanged(object sender, EventArgs e)
        {
            // The condition grid takes edits only while its checkbox is ticked.
            dataGridView_kosul.Enabled = checkBox_kosul.Checked;
        }

        private void button_tamam_Click(object sender, EventArgs e)
        {
            // Refused like a row of the Excel imports: the short name cannot be empty.
            if (string.IsNullOrWhiteSpace(textBox_rumuz.Text))
            {
                toolTip.Show("Rumuz boş olamaz", textBox_rumuz, 3000);
                // Returning leaves DialogResult unset, so the dialog stays open for correction.
                return;
            }
            Derslik.Rumuz = textBox_rumuz.Text.Trim();
            Derslik.Adi = textBox_adi.Text.Trim();
            Derslik.Bina = textBox_bina.Text.Trim();
            Derslik.Kat = textBox_kat.Text.Trim();
            Derslik.Kapasite_ders = (int)numericUpDown_kapasite_ders.Value;
            Derslik.Kapasite_sinav = (int)numericUpDown_kapasite_sinav.Value;
            Derslik.Online = checkBox_online.Checked;
            // The result of KosulKaydet replaces the previous condition reference.
            Derslik.Xref_kosul = FormLecturerEdit.KosulKaydet(dataGridView_kosul, checkBox_kosul, Tablo, Derslik.Xref_kosul);
            // button_tamam has no DialogResult of its own, so the dialog closes with OK only here.
            DialogResult = DialogResult.OK;
        }
    }
}
