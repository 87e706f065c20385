namespace PelraVex
{
    partial class FormReportExport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormReportExport));
            this.textBox_folder = new System.Windows.Forms.TextBox();
            this.label_folder = new System.Windows.Forms.Label();
            this.radioButtonSingleFile = new System.Windows.Forms.RadioButton();
            this.radioButtonMultipleFiles = new System.Windows.Forms.RadioButton();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_browse = new System.Windows.Forms.Button();
            this.radioButtonDiscretePages = new System.Windows.Forms.RadioButton();
            this.radioButtonConcatItems = new System.Windows.Forms.RadioButton();
            this.checkBoxOpenFileOrFolder = new System.Windows.Forms.CheckBox();
            this.groupBoxDiscreteFiles = new System.Windows.Forms.GroupBox();
            this.groupBoxSingleFile = new System.Windows.Forms.GroupBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.groupBoxDiscreteFiles.SuspendLayout();
            this.groupBoxSingleFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox_folder
            // 
            this.textBox_folder.Location = new System.Drawing.Point(18, 43);
            this.textBox_folder.Multiline = true;
            this.textBox_folder.Name = "textBox_folder";
            this.textBox_folder.ReadOnly = true;
            this.textBox_folder.Size = new System.Drawing.Size(514, 60);
            this.textBox_folder.TabIndex = 1;
            // 
            // label_folder
            // 
            this.label_folder.AutoSize = true;
            this.label_folder.Location = new System.Drawing.Point(15, 24);
            this.label_folder.Name = "label_folder";
            this.label_folder.Size = new System.Drawing.Size(252, 16);
            this.label_folder.TabIndex = 6;
            this.label_folder.Text = "Dosyaların kaydedileceği klasörü seçiniz";
            // 
            // radioButtonSingleFile
            // 
            this.radioButtonSingleFile.Location = new System.Drawing.Point(12, 156);
            this.radioButtonSingleFile.Name = "radioButtonSingleFile";
            this.radioButtonSingleFile.Size = new System.Drawing.Size(692, 20);
            this.radioButtonSingleFile.TabIndex = 7;
            this.radioButtonSingleFile.Text = "Seçili tüm öğeler birleştirilerek TEK BİR DOSYA olarak kaydedilsin";
            this.radioButtonSingleFile.UseVisualStyleBackColor = true;
            this.radioButtonSingleFile.CheckedChanged += new System.EventHandler(this.radioButtonDiscreteFiles_CheckedChanged);
            // 
            // radioButtonMultipleFiles
            // 
            this.radioButtonMultipleFiles.BackColor = System.Drawing.SystemColors.Control;
            this.radioButtonMultipleFiles.Checked = true;
            this.radioButtonMultipleFiles.Location = new System.Drawing.Point(12, 14);
            this.radioButtonMultipleFiles.Name = "radioButtonMultipleFiles";
            this.radioButtonMultipleFiles.Size = new System.Drawing.Size(692, 20);
            this.radioButtonMultipleFiles.TabIndex = 8;
            this.radioButtonMultipleFiles.TabStop = true;
            this.radioButtonMultipleFiles.Text = "Seçili öğelerin her biri AYRI DOSYALAR olarak kaydedilsin";
            this.radioButtonMultipleFiles.UseVisualStyleBackColor = false;
            this.radioButtonMultipleFiles.CheckedChanged += new System.EventHandler(this.radioButtonDiscreteFiles_CheckedChanged);
            // 
            // button_cancel
            // 
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.button_cancel.Image = global::PelraVex.Properties.Resources.dialog_cancel_24;
            this.button_cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_cancel.Location = new System.Drawing.Point(496, 268);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(99, 43);
            this.button_cancel.TabIndex = 4;
            this.button_cancel.Text = "İptal";
            this.button_cancel.UseVisualStyleBackColor = true;
            // 
            // button_ok
            // 
            this.button_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.button_ok.Image = global::PelraVex.Properties.Resources.dialog_ok_24;
            this.button_ok.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_ok.Location = new System.Drawing.Point(611, 268);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(93, 43);
            this.button_ok.TabIndex = 3;
            this.button_ok.Text = "Tamam";
            this.button_ok.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_ok.UseVisualStyleBackColor = true;
            // 
            // button_browse
            // 
            this.button_browse.Image = global::PelraVex.Properties.Resources.file_open_24;
            this.button_browse.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_browse.Location = new System.Drawing.Point(538, 43);
            this.button_browse.Name = "button_browse";
            this.button_browse.Size = new System.Drawing.Size(138, 60);
            this.button_browse.TabIndex = 2;
            this.button_browse.Text = "Klasör Değiştir";
            this.button_browse.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_browse.UseVisualStyleBackColor = true;
            this.button_browse.Click += new System.EventHandler(this.button_browse_Click);
            // 
            // radioButtonDiscretePages
            // 
            this.radioButtonDiscretePages.AutoSize = true;
            this.radioButtonDiscretePages.Checked = true;
            this.radioButtonDiscretePages.Location = new System.Drawing.Point(18, 26);
            this.radioButtonDiscretePages.Name = "radioButtonDiscretePages";
            this.radioButtonDiscretePages.Size = new System.Drawing.Size(312, 20);
            this.radioButtonDiscretePages.TabIndex = 9;
            this.radioButtonDiscretePages.TabStop = true;
            this.radioButtonDiscretePages.Text = "Her bir öğe tamamen AYRI SAYFALARDA olsun";
            this.radioButtonDiscretePages.UseVisualStyleBackColor = true;
            // 
            // radioButtonConcatItems
            // 
            this.radioButtonConcatItems.AutoSize = true;
            this.radioButtonConcatItems.Location = new System.Drawing.Point(18, 51);
            this.radioButtonConcatItems.Name = "radioButtonConcatItems";
            this.radioButtonConcatItems.Size = new System.Drawing.Size(436, 20);
            this.radioButtonConcatItems.TabIndex = 10;
            this.radioButtonConcatItems.Text = "Eğer sayfada yeterli boşluk kalmışsa öğeleri AYNI SAYFADA birleştir";
            this.radioButtonConcatItems.UseVisualStyleBackColor = true;
            // 
            // checkBoxOpenFileOrFolder
            // 
            this.checkBoxOpenFileOrFolder.Location = new System.Drawing.Point(12, 276);
            this.checkBoxOpenFileOrFolder.Name = "checkBoxOpenFileOrFolder";
            this.checkBoxOpenFileOrFolder.Size = new System.Drawing.Size(458, 29);
            this.checkBoxOpenFileOrFolder.TabIndex = 12;
            this.checkBoxOpenFileOrFolder.Text = "Raporlar tamamlandığında dosyayı aç ya da  klasörü göster";
            this.checkBoxOpenFileOrFolder.UseVisualStyleBackColor = true;
            // 
            // groupBoxDiscreteFiles
            // 
            this.groupBoxDiscreteFiles.Controls.Add(this.textBox_folder);
            this.groupBoxDiscreteFiles.Controls.Add(this.button_browse);
            this.groupBoxDiscreteFiles.Controls.Add(this.label_folder);
            this.groupBoxDiscreteFiles.Location = new System.Drawing.Point(12, 28);
            this.groupBoxDiscreteFiles.Name = "groupBoxDiscreteFiles";
            this.groupBoxDiscreteFiles.Size = new System.Drawing.Size(692, 119);
            this.groupBoxDiscreteFiles.TabIndex = 13;
            this.groupBoxDiscreteFiles.TabStop = false;
            // 
            // groupBoxSingleFile
            // 
            this.groupBoxSingleFile.Controls.Add(this.radioButtonDiscretePages);
            this.groupBoxSingleFile.Controls.Add(this.radioButtonConcatItems);
            this.groupBoxSingleFile.Location = new System.Drawing.Point(12, 171);
            this.groupBoxSingleFile.Name = "groupBoxSingleFile";
            this.groupBoxSingleFile.Size = new System.Drawing.Size(692, 91);
            this.groupBoxSingleFile.TabIndex = 14;
            this.groupBoxSingleFile.TabStop = false;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Title = "Raporların Kaydedileceği Klasörü Seçiniz";
            // 
            // FormReportExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(718, 321);
            this.Controls.Add(this.radioButtonSingleFile);
            this.Controls.Add(this.radioButtonMultipleFiles);
            this.Controls.Add(this.groupBoxSingleFile);
            this.Controls.Add(this.groupBoxDiscreteFiles);
            this.Controls.Add(this.checkBoxOpenFileOrFolder);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_ok);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormReportExport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Çoklu Kaydetme Seçenekleri";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCokluKaydet_FormClosing);
            this.Load += new System.EventHandler(this.FormTopluKaydet_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormReportExport_KeyDown);
            this.groupBoxDiscreteFiles.ResumeLayout(false);
            this.groupBoxDiscreteFiles.PerformLayout();
            this.groupBoxSingleFile.ResumeLayout(false);
            this.groupBoxSingleFile.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox textBox_folder;
        private System.Windows.Forms.Button button_browse;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Label label_folder;
        private System.Windows.Forms.RadioButton radioButtonSingleFile;
        private System.Windows.Forms.RadioButton radioButtonMultipleFiles;
        private System.Windows.Forms.RadioButton radioButtonDiscretePages;
        private System.Windows.Forms.RadioButton radioButtonConcatItems;
        private System.Windows.Forms.CheckBox checkBoxOpenFileOrFolder;
        private System.Windows.Forms.GroupBox groupBoxDiscreteFiles;
        private System.Windows.Forms.GroupBox groupBoxSingleFile;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
