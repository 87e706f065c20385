/*
 * Collects export options for report items: each item as a separate file in a chosen folder, or
 * all items merged into one file, either on discrete pages or concatenated. It also records
 * whether to open the result afterwards. Callers read and write these through the public
 * properties, which map directly onto the radio buttons, checkbox and read-only folder box. A
 * shared CheckedChanged handler keeps the two option groups enabled and highlighted to match the
 * chosen mode. Closing with OK in multiple-files mode is blocked until the folder exists and
 * accepts a test file.
 */
using PelraVex.Properties;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PelraVex
{
    public partial class FormReportExport : Form
    {
        public FormReportExport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the raw text of the read-only folder box; nothing here checks it, since
        /// existence and write checks run only when the dialog closes with OK.
        /// </summary>
        public string Folder
        {
            get
            {
                return this.textBox_folder.Text;
            }
            set
            {
                this.textBox_folder.Text = value;
            }
        }
        /// <summary>
        /// SingleDocument and MultipleDocument drive the same two radio buttons, so after a set one
        /// reads as the inverse of the other; for example, setting SingleDocument to false checks
        /// the multiple-files button and MultipleDocument then returns true. Each Checked change
        /// raises the shared CheckedChanged handler.
        /// </summary>
        public bool SingleDocument
        {
            get
            {
                return this.radioButtonSingleFile.Checked;
            }
            set
            {
                if (value)
                {
                    this.radioButtonMultipleFiles.Checked = false;
                    this.radioButtonSingleFile.Checked = true;
                }
                else
                {
                    this.radioButtonSingleFile.Checked = false;
                    this.radioButtonMultipleFiles.Checked = true;
                }
            }
        }
        public bool MultipleDocument
        {
            get
            {
                return this.radioButtonMultipleFiles.Checked;
            }
            set
            {
                if (value)
                {
                    this.radioButtonSingleFile.Checked = false;
                    this.radioButtonMultipleFiles.Checked = true;
                }
                else
                {
                    this.radioButtonMultipleFiles.Checked = false;
                    this.radioButtonSingleFile.Checked = true;
                }
            }
        }
        /// <summary>
        /// DiscretePages and ConcatPagesPages pair the two buttons inside the single-file group the
        /// same way, and they stay readable even while that group is disabled in multiple-files
        /// mode.
        /// </summary>
        public bool DiscretePages
        {
            get
            {
                return this.radioButtonDiscretePages.Checked;
            }
            set
            {
                if (value)
                {
                    this.radioButtonConcatItems.Checked = false;
                    this.radioButtonDiscretePages.Checked = true;
                }
                else
                {
                    this.radioButtonDiscretePages.Checked = false;
                    this.radioButtonConcatItems.Checked = true;
                }
            }
        }
        public bool ConcatPagesPages
        {
            get
            {
                return this.radioButtonConcatItems.Checked;
            }
            set
            {
                if (value)
                {
                    this.radioButtonDiscretePages.Checked = false;
                    this.radioButtonConcatItems.Checked = true;
                }
                else
                {
                    this.radioButtonConcatItems.Checked = false;
                    this.radioButtonDiscretePages.Checked = true;
                }
            }
        }
        public bool OpenFileOrFolder
        {
            get
            {
                return this.checkBoxOpenFileOrFolder.Checked;
            }
            set
            {
                this.checkBoxOpenFileOrFolder.Checked = value;
            }
        }

        private void button_browse_Click(object sender, EventArgs e)
        {
            Ookii.Dialogs.WinForms.VistaFolderBrowserDialog folderDialog = new Ookii.Dialogs.WinForms.VistaFolderBrowserDialog();
            folderDialog.UseDescriptionForTitle = true;
            folderDialog.Description = "Raporların Kaydedileceği Klasörü Seçiniz";
            // The dialog starts in the current folder only if it still exists on disk; an empty
            // box or a missing path falls back to ayarlar.Settings.ReportFolder.
            if (string.IsNullOrEmpty(this.textBox_folder.Text))
            {
                folderDialog.SelectedPath = ayarlar.Settings.ReportFolder;
            }
            else
            {
                if (Directory.Exists(this.textBox_folder.Text))
                {
                    folderDialog.SelectedPath = this.textBox_folder.Text;
                }
                else
                {
                    folderDialog.SelectedPath = ayarlar.Settings.ReportFolder;
                }
            }
            // Cancelling leaves the box unchanged; since the box is read-only, this handler and
            // the Folder setter are the only places here that change its text.
            if (folderDialog.ShowDialog() == DialogResult.OK)
            {
                this.textBox_folder.Text = folderDialog.SelectedPath;
            }
        }

        /// <summary>
        /// Probes writability by creating a randomly named file with a one-byte buffer and
        /// DeleteOnClose, so disposing the stream at the end of the using block removes it again.
        /// Any exception, such as a missing directory or denied access, yields false unless
        /// throwIfFails is set, in which case it is rethrown unchanged.
        /// </summary>
        private bool IsDirectoryWritable(string dirPath, bool throwIfFails = false)
        {
            try
            {
                using (File.Create(Path.Combine(dirPath, Path.GetRandomFileName()), 1, FileOptions.DeleteOnClose))
                {
                }
                return true;
            }
            catch
            {
                if (throwIfFails)
                    throw;

                return false;
            }
        }

        private void FormCokluKaydet_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Validation applies only to an OK close in multiple-files mode; single-file mode and
            // Cancel close without checking the folder.
            if (this.DialogResult == DialogResult.OK && this.radioButtonMultipleFiles.Checked)
            {
                if (Directory.Exists(this.textBox_folder.Text) == false)
                {
                    MessageBox.Show("Seçtiğiniz klasör yolu bulunamadı. Lütfen geçerli bir klasör seçiniz.", "Klasör Hatası", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Setting e.Cancel keeps the dialog open so another folder can be chosen.
                    e.Cancel = true;
                }
                if (IsDirectoryWritable(this.textBox_folder.Text, false) == false)
                {
                    MessageBox.Show("Seçtiğiniz klasöre dosya yazma hakkına sahip değilsiniz! Lütfen başka bir klasör seçiniz.", "Klasöre Yazma Hatası", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                }
            }
            // Runs on every closing attempt, including ones cancelled above.
            ayarlar.SaveFormPositionSize(this);
        }

        /// <summary>
        /// Both mode buttons are wired here, so a switch fires it twice, once for the button losing
        /// its check and once for the one gaining it; reading both states each time gives the same
        /// result either way. Lime marks the checked mode.
        /// </summary>
        private void radioButtonDiscreteFiles_CheckedChanged(object sender, EventArgs e)
        {
            this.groupBoxDiscreteFiles.Enabled = this.radioButtonMultipleFiles.Checked;
            this.groupBoxSingleFile.Enabled = this.radioButtonSingleFile.Checked;
            if (this.radioButtonMultipleFiles.Checked)
            {
                this.radioButtonMultipleFiles.BackColor = Color.Lime;
            }
            else
            {
                this.radioButtonMultipleFiles.BackColor = Control.DefaultBackColor;
            }
            if (this.radioButtonSingleFile.Checked)
            {
                this.radioButtonSingleFile.BackColor = Color.Lime;
            }
            else
            {
                this.radioButtonSingleFile.BackColor = Control.DefaultBackColor;
            }
        }

        private void FormTopluKaydet_Load(object sender, EventArgs e)
        {
            // With StartPosition set to Manual, the form does not centre itself, so its placement
            // rests on this call.
            ayarlar.LoadFormPositionSize(this);

            // The designer checks the multiple-files button before wiring CheckedChanged, so the
            // handler has not run yet; calling it here applies the initial enablement and
            // highlight.
            radioButtonDiscreteFiles_CheckedChanged(this, System.EventArgs.Empty);
        }

        private void FormReportExport_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Enter and Escape reach this handler even when a child control
            // has focus; setting DialogResult ends a ShowDialog call, and Enter still passes
            // through the FormClosing folder checks.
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
    }
}
