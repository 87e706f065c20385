using System;
using System.Windows.Forms;

namespace PelraVex
{
    /// <summary>
    /// Shows this machine's code and takes a licence code. OK keeps the code only when it decodes
    /// for this machine; a wrong code is refused and the current licence stays.
    /// </summary>
    public partial class FormRegister : Form
    {
        public FormRegister()
        {
            InitializeComponent();
        }

        private void FormRegister_Load(object sender, EventArgs e)
        {
            textBoxMachineCode.Text = lisans.LocalMachineCode();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            string code = textBoxLicenseCode.Text.Trim();
            if (!lisans.DecodeLicenseCode(code))
            {
                MessageBox.Show("Girdiğiniz lisans kodu bu bilgisayar için geçerli değil." + Environment.NewLine
                    + "Lütfen kodu kontrol edip tekrar deneyiniz.",
                    "Lisans Kodu Geçersiz", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            ayarlar.Settings.LicenseKey = code;
            DialogResult = DialogResult.OK;
        }
    }
}
