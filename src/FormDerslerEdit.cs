using System;
using System.Linq;
using System.Windows.Forms;

namespace PelraVex
{
    /// <summary>
    /// Edits one course. The record is written only on OK or Retry ("Kaydet ve Yeni", offered for a
    /// new course only); FormDerslerList adds a new record itself, and after an edit's OK it
    /// renews the tablets of the selected class from Teo and Uyg.
    /// </summary>
    public partial class FormDerslerEdit : Form
    {
        tablo_t Tablo;
        public ders_t Ders { get; private set; }
        ToolTip toolTip;

        public FormDerslerEdit(tablo_t tablo, ders_t ders)
        {
            InitializeComponent();
            Tablo = tablo;
            Ders = ders;
            toolTip = new ToolTip();
            toolTip.IsBalloon = true;
        }

        static decimal Sinirla(NumericUpDown n, decimal v)
        {
            // Under Mono a box whose last update left its text as it was (EndInit does, at 0)
            // ignores the first typed change: the value moves first, so that the caller's update
            // changes the text, as EndInit does for the class editor's Yıl.
            n.Value = n.Maximum;
            return Math.Max(n.Minimum, Math.Min(n.Maximum, v));
        }

        private void FormDerslerEdit_Load(object sender, EventArgs e)
        {
            button_yeni.Visible = !Tablo.Dersler.Contains(Ders);
            textBox_kodu.Text = Ders.Kodu;
            textBox_adi.Text = Ders.Adi;
            // The course types the list window groups by; any other text may be typed.
            comboBox_zorsec.Items.AddRange(new object[] { "Zorunlu", "Mesleki", "Seçmeli", "Alan Dışı" });
            comboBox_zorsec.Text = Ders.ZorSec;
            numericUpDown_teo.Value = Sinirla(numericUpDown_teo, Ders.Teo);
            numericUpDown_uyg.Value = Sinirla(numericUpDown_uyg, Ders.Uyg);
            numericUpDown_saat.Value = Sinirla(numericUpDown_saat, Ders.Saat);
            textBox_kredi.Text = Ders.Kredi.ToString();
            numericUpDown_akts.Value = Sinirla(numericUpDown_akts, Ders.Akts);
            numericUpDown_yil.Value = Sinirla(numericUpDown_yil, Ders.Yil);
            comboBox_donem.Items.Add(tablo_t.DonemAdi(0));
            comboBox_donem.Items.Add(tablo_t.DonemAdi(1));
            comboBox_donem.SelectedIndex = Ders.Donem == 1 ? 1 : 0;
            // A course without a department (-1) is a common course of every department.
            comboBox_bolum.Items.Add("[Ortak Ders]");
            comboBox_bolum.Items.AddRange(Tablo.BolumlerSirali.ToArray());
            comboBox_bolum.SelectedItem = (object)Tablo.Bolum(Ders.Xref_bolum) ?? comboBox_bolum.Items[0];
            comboBox_derslik.Items.Add("-- Yok --");
            comboBox_derslik.Items.AddRange(Tablo.DersliklerSirali.ToArray());
            comboBox_derslik.SelectedItem = (object)Tablo.Derslik(Ders.Xref_derslik) ?? comboBox_derslik.Items[0];
        }

        bool Kaydet()
        {
            // Refused like a row of the Excel import: the course code cannot be empty, and the
            // credit must be a positive number.
            if (string.IsNullOrWhiteSpace(textBox_kodu.Text))
            {
                toolTip.Show("Ders Kodu boş olamaz", textBox_kodu, 3000);
                return false;
            }
            float kredi = 0;
            if (textBox_kredi.Text.Trim().Length > 0 && (!float.TryParse(textBox_kredi.Text, out kredi) || kredi < 0))
            {
                toolTip.Show("Kredi ondalıklı pozitif sayı olmalıdır", textBox_kredi, 3000);
                return false;
            }
            Ders.Kodu = textBox_kodu.Text.Trim();
            Ders.Adi = textBox_adi.Text.Trim();
            Ders.ZorSec = comboBox_zorsec.Text.Trim();
            Ders.Teo = (int)numericUpDown_teo.Value;
            Ders.Uyg = (int)numericUpDown_uyg.Value;
            Ders.Saat = (int)numericUpDown_saat.Value;
            Ders.Kredi = kredi;
            Ders.Akts = (int)numericUpDown_akts.Value;
            Ders.Yil = (int)numericUpDown_yil.Value;
            Ders.Donem = comboBox_donem.SelectedIndex;
            Ders.Xref_bolum = (comboBox_bolum.SelectedItem as bolum_t)?.Index ?? -1;
            Ders.Xref_derslik = (comboBox_derslik.SelectedItem as derslik_t)?.Index ?? -1;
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
