using System;
using System.Windows.Forms;

namespace PelraVex
{
    /// <summary>
    /// Edits one department. The record is written only on OK, so Cancel leaves it as it was;
    /// FormBolumlerList adds a new record itself after OK.
    /// </summary>
    public partial class FormBolumlerEdit : Form
    {
        public bolum_t Bolum { get; private set; }
        ToolTip toolTip;

        public FormBolumlerEdit(bolum_t bolum)
        {
            InitializeComponent();
            Bolum = bolum;
            toolTip = new ToolTip();
            toolTip.IsBalloon = true;
        }

        private void FormBolumlerEdit_Load(object sender, EventArgs e)
        {
            textBox_rumuz.Text = Bolum.Rumuz;
            textBox_adi.Text = Bolum.Adi;
        }

        private void button_tamam_Click(object sender, EventArgs e)
        {
            // Refused like a row of the Excel import: the short name cannot be empty.
            if (string.IsNullOrWhiteSpace(textBox_rumuz.Text))
            {
                toolTip.Show("Rumuz boş olamaz", textBox_rumuz, 3000);
                return;
            }
            Bolum.Rumuz = textBox_rumuz.Text.Trim();
            Bolum.Adi = textBox_adi.Text.Trim();
            DialogResult = DialogResult.OK;
        }
    }
}
