using System;
using System.Windows.Forms;

namespace PelraVex
{
    /// <summary>
    /// Dosya > Yeni: asks what a new table needs and, after OK, hands it over in Tablo. Days and
    /// hours are left empty, so FormTablo_Load opens FormTableEdit for them next.
    /// </summary>
    public partial class FormTableCreateNew : Form
    {
        public tablo_t Tablo { get; private set; }
        ToolTip toolTip;

        public FormTableCreateNew()
        {
            InitializeComponent();
            toolTip = new ToolTip();
            toolTip.IsBalloon = true;
        }

        private void FormTableCreateNew_Load(object sender, EventArgs e)
        {
            // The school and unit of the last new table are the defaults.
            textBox_okuladi.Text = ayarlar.Settings.SchoolName;
            textBox_birimadi.Text = ayarlar.Settings.Department;
            comboBox_donem.Items.Add(tablo_t.DonemAdi(0));
            comboBox_donem.Items.Add(tablo_t.DonemAdi(1));
            // An academic year starts in autumn: from January to August the spring term of the
            // year begun last autumn is the likely one.
            DateTime now = DateTime.Now;
            numericUpDown_yil.Value = now.Month >= 9 ? now.Year : now.Year - 1;
            comboBox_donem.SelectedIndex = (now.Month >= 9 || now.Month == 1) ? 0 : 1;
            numericUpDown_yil_ValueChanged(this, EventArgs.Empty);
        }

        private void numericUpDown_yil_ValueChanged(object sender, EventArgs e)
        {
            label_ogretim_yili.Text = $"{numericUpDown_yil.Value}-{numericUpDown_yil.Value + 1}";
        }

        /// <summary>
        /// Shows a balloon on the first empty required field; false when one is empty.
        /// </summary>
        internal static bool Dolu(ToolTip toolTip, params TextBox[] alanlar)
        {
            foreach (TextBox t in alanlar)
            {
                if (string.IsNullOrWhiteSpace(t.Text))
                {
                    toolTip.Show("Bu alan boş olamaz", t, 3000);
                    return false;
                }
            }
            return true;
        }

        private void button_tamam_Click(object sender, EventArgs e)
        {
            if (!Dolu(toolTip, textBox_tabloadi, textBox_rumuz, textBox_okuladi, textBox_birimadi)) return;

            tablo_t tablo = new tablo_t();
            tablo.Versiyon = versiyon.Current;
            tablo.SinavTakvimi = radioButton_sinav.Checked;
            tablo.Tabloadi = textBox_tabloadi.Text.Trim();
            tablo.Rumuz = textBox_rumuz.Text.Trim();
            tablo.Okuladi = textBox_okuladi.Text.Trim();
            tablo.Birimadi = textBox_birimadi.Text.Trim();
            tablo.Yil = (int)numericUpDown_yil.Value;
            tablo.Donem = comboBox_donem.SelectedIndex;
            tablo.Kapsam = textBox_kapsam.Text.Trim();
            Tablo = tablo;
            DialogResult = DialogResult.OK;
        }
    }
}
