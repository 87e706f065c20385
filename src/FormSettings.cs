/*
 * Loads the shared ayarlar.Settings values into the dialog's controls when it opens and copies
 * them back only when Tamam is clicked, so İptal leaves the settings untouched. The folder button
 * is the only way to change the read-only user folder box.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace PelraVex
{
    /// <summary>
    /// Dosya > Ayarlar: edits ayarlar.Settings on OK. FormMain writes the settings file when it
    /// closes.
    /// </summary>
    public partial class FormSettings : Form
    {
        public FormSettings()
        {
            InitializeComponent();
        }

        private void FormSettings_Load(object sender, EventArgs e)
        {
            textBox_okul.Text = ayarlar.Settings.SchoolName;
            textBox_birim.Text = ayarlar.Settings.Department;
            textBox_klasor.Text = ayarlar.Settings.UserFolder;
            checkBox_sonklasor.Checked = ayarlar.Settings.UseLastUsedFolder;
            checkBox_guncelleme.Checked = ayarlar.Settings.AutoCheckUpdate;
            // NumericUpDown.Value throws outside Minimum..Maximum (1..1000), so a stored 0 shows
            // as 1 and 5000 as 1000.
            numericUpDown_gozetmen.Value = Math.Max(numericUpDown_gozetmen.Minimum, Math.Min(numericUpDown_gozetmen.Maximum, ayarlar.Settings.NumStudentsPerSupervizor));
        }

        /// <summary>
        /// The picker opens at the current folder if it exists, as FormReportExport's does.
        /// Cancelling it leaves the text unchanged.
        /// </summary>
        private void button_klasor_Click(object sender, EventArgs e)
        {
            Ookii.Dialogs.WinForms.VistaFolderBrowserDialog folderDialog = new Ookii.Dialogs.WinForms.VistaFolderBrowserDialog();
            folderDialog.UseDescriptionForTitle = true;
            folderDialog.Description = "Kullanıcı Klasörünü Seçiniz";
            // Directory.Exists is false for an empty or deleted path, so the picker then starts at
            // utils.DocumentDirectory.
            folderDialog.SelectedPath = Directory.Exists(textBox_klasor.Text) ? textBox_klasor.Text : utils.DocumentDirectory;
            if (folderDialog.ShowDialog() == DialogResult.OK)
            {
                textBox_klasor.Text = folderDialog.SelectedPath;
            }
        }

        private void button_tamam_Click(object sender, EventArgs e)
        {
            ayarlar.Settings.SchoolName = textBox_okul.Text.Trim();
            ayarlar.Settings.Department = textBox_birim.Text.Trim();
            // Not trimmed because the read-only box holds only the loaded value or a path returned
            // by the picker.
            ayarlar.Settings.UserFolder = textBox_klasor.Text;
            ayarlar.Settings.UseLastUsedFolder = checkBox_sonklasor.Checked;
            ayarlar.Settings.AutoCheckUpdate = checkBox_guncelleme.Checked;
            // The cast is exact, since the control keeps a whole number within 1..1000.
            ayarlar.Settings.NumStudentsPerSupervizor = (int)numericUpDown_gozetmen.Value;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
