namespace PelraVex
{
    partial class FormUpdate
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
            this.label_durum = new System.Windows.Forms.Label();
            this.textBox_aciklama = new System.Windows.Forms.TextBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.button_indir = new System.Windows.Forms.Button();
            this.button_klasor = new System.Windows.Forms.Button();
            this.button_kapat = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_durum
            // 
            this.label_durum.AutoEllipsis = true;
            this.label_durum.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.label_durum.Image = global::PelraVex.Properties.Resources.update_16;
            this.label_durum.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_durum.Location = new System.Drawing.Point(12, 12);
            this.label_durum.Name = "label_durum";
            this.label_durum.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.label_durum.Size = new System.Drawing.Size(440, 24);
            this.label_durum.TabIndex = 0;
            this.label_durum.Text = "Güncellemeler denetleniyor...";
            this.label_durum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_aciklama
            // 
            this.textBox_aciklama.Location = new System.Drawing.Point(12, 42);
            this.textBox_aciklama.Multiline = true;
            this.textBox_aciklama.Name = "textBox_aciklama";
            this.textBox_aciklama.ReadOnly = true;
            this.textBox_aciklama.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_aciklama.Size = new System.Drawing.Size(440, 120);
            this.textBox_aciklama.TabIndex = 1;
            this.textBox_aciklama.TabStop = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 170);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(440, 20);
            this.progressBar1.TabIndex = 2;
            // 
            // button_indir
            // 
            this.button_indir.Enabled = false;
            this.button_indir.Image = global::PelraVex.Properties.Resources.arrow_down_24;
            this.button_indir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_indir.Location = new System.Drawing.Point(12, 200);
            this.button_indir.Name = "button_indir";
            this.button_indir.Size = new System.Drawing.Size(100, 34);
            this.button_indir.TabIndex = 3;
            this.button_indir.Text = "İndir";
            this.button_indir.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_indir.UseVisualStyleBackColor = true;
            this.button_indir.Click += new System.EventHandler(this.button_indir_Click);
            // 
            // button_klasor
            // 
            this.button_klasor.Image = global::PelraVex.Properties.Resources.file_open_24;
            this.button_klasor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_klasor.Location = new System.Drawing.Point(118, 200);
            this.button_klasor.Name = "button_klasor";
            this.button_klasor.Size = new System.Drawing.Size(110, 34);
            this.button_klasor.TabIndex = 4;
            this.button_klasor.Text = "Klasörü Aç";
            this.button_klasor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_klasor.UseVisualStyleBackColor = true;
            this.button_klasor.Visible = false;
            this.button_klasor.Click += new System.EventHandler(this.button_klasor_Click);
            // 
            // button_kapat
            // 
            this.button_kapat.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_kapat.Image = global::PelraVex.Properties.Resources.dialog_cancel_24;
            this.button_kapat.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_kapat.Location = new System.Drawing.Point(352, 200);
            this.button_kapat.Name = "button_kapat";
            this.button_kapat.Size = new System.Drawing.Size(100, 34);
            this.button_kapat.TabIndex = 5;
            this.button_kapat.Text = "Kapat";
            this.button_kapat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_kapat.UseVisualStyleBackColor = true;
            // 
            // FormUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_kapat;
            this.ClientSize = new System.Drawing.Size(464, 246);
            this.Controls.Add(this.label_durum);
            this.Controls.Add(this.textBox_aciklama);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.button_indir);
            this.Controls.Add(this.button_klasor);
            this.Controls.Add(this.button_kapat);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUpdate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Güncellemeleri Denetle";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_durum;
        private System.Windows.Forms.TextBox textBox_aciklama;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button button_indir;
        private System.Windows.Forms.Button button_klasor;
        private System.Windows.Forms.Button button_kapat;
    }
}
