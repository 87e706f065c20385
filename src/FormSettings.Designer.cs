namespace PelraVex
{
    partial class FormSettings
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
            this.label_okul = new System.Windows.Forms.Label();
            this.textBox_okul = new System.Windows.Forms.TextBox();
            this.label_birim = new System.Windows.Forms.Label();
            this.textBox_birim = new System.Windows.Forms.TextBox();
            this.label_klasor = new System.Windows.Forms.Label();
            this.textBox_klasor = new System.Windows.Forms.TextBox();
            this.button_klasor = new System.Windows.Forms.Button();
            this.checkBox_sonklasor = new System.Windows.Forms.CheckBox();
            this.checkBox_guncelleme = new System.Windows.Forms.CheckBox();
            this.label_gozetmen = new System.Windows.Forms.Label();
            this.numericUpDown_gozetmen = new System.Windows.Forms.NumericUpDown();
            this.button_tamam = new System.Windows.Forms.Button();
            this.button_iptal = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gozetmen)).BeginInit();
            this.SuspendLayout();
            // 
            // label_okul
            // 
            this.label_okul.AutoSize = true;
            this.label_okul.Location = new System.Drawing.Point(12, 15);
            this.label_okul.Name = "label_okul";
            this.label_okul.TabIndex = 0;
            this.label_okul.Text = "Okul Adı:";
            // 
            // textBox_okul
            // 
            this.textBox_okul.Location = new System.Drawing.Point(160, 12);
            this.textBox_okul.Name = "textBox_okul";
            this.textBox_okul.Size = new System.Drawing.Size(352, 20);
            this.textBox_okul.TabIndex = 1;
            // 
            // label_birim
            // 
            this.label_birim.AutoSize = true;
            this.label_birim.Location = new System.Drawing.Point(12, 41);
            this.label_birim.Name = "label_birim";
            this.label_birim.TabIndex = 2;
            this.label_birim.Text = "Birim Adı:";
            // 
            // textBox_birim
            // 
            this.textBox_birim.Location = new System.Drawing.Point(160, 38);
            this.textBox_birim.Name = "textBox_birim";
            this.textBox_birim.Size = new System.Drawing.Size(352, 20);
            this.textBox_birim.TabIndex = 3;
            // 
            // label_klasor
            // 
            this.label_klasor.AutoSize = true;
            this.label_klasor.Location = new System.Drawing.Point(12, 67);
            this.label_klasor.Name = "label_klasor";
            this.label_klasor.TabIndex = 4;
            this.label_klasor.Text = "Kullanıcı Klasörü:";
            // 
            // textBox_klasor
            // 
            this.textBox_klasor.Location = new System.Drawing.Point(160, 64);
            this.textBox_klasor.Name = "textBox_klasor";
            this.textBox_klasor.ReadOnly = true;
            this.textBox_klasor.Size = new System.Drawing.Size(262, 20);
            this.textBox_klasor.TabIndex = 5;
            // 
            // button_klasor
            // 
            this.button_klasor.Image = global::PelraVex.Properties.Resources.file_open_24;
            this.button_klasor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_klasor.Location = new System.Drawing.Point(428, 57);
            this.button_klasor.Name = "button_klasor";
            this.button_klasor.Size = new System.Drawing.Size(84, 34);
            this.button_klasor.TabIndex = 6;
            this.button_klasor.Text = "Değiştir";
            this.button_klasor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_klasor.UseVisualStyleBackColor = true;
            this.button_klasor.Click += new System.EventHandler(this.button_klasor_Click);
            // 
            // checkBox_sonklasor
            // 
            this.checkBox_sonklasor.AutoSize = true;
            this.checkBox_sonklasor.Location = new System.Drawing.Point(160, 97);
            this.checkBox_sonklasor.Name = "checkBox_sonklasor";
            this.checkBox_sonklasor.TabIndex = 7;
            this.checkBox_sonklasor.Text = "Dosya açarken son kullanılan klasörü kullan";
            this.checkBox_sonklasor.UseVisualStyleBackColor = true;
            // 
            // checkBox_guncelleme
            // 
            this.checkBox_guncelleme.AutoSize = true;
            this.checkBox_guncelleme.Location = new System.Drawing.Point(160, 120);
            this.checkBox_guncelleme.Name = "checkBox_guncelleme";
            this.checkBox_guncelleme.TabIndex = 8;
            this.checkBox_guncelleme.Text = "Açılışta güncellemeleri denetle";
            this.checkBox_guncelleme.UseVisualStyleBackColor = true;
            // 
            // label_gozetmen
            // 
            this.label_gozetmen.AutoSize = true;
            this.label_gozetmen.Location = new System.Drawing.Point(12, 148);
            this.label_gozetmen.Name = "label_gozetmen";
            this.label_gozetmen.TabIndex = 9;
            this.label_gozetmen.Text = "Gözetmen Başına Öğrenci:";
            // 
            // numericUpDown_gozetmen
            // 
            this.numericUpDown_gozetmen.Location = new System.Drawing.Point(160, 146);
            this.numericUpDown_gozetmen.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDown_gozetmen.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_gozetmen.Name = "numericUpDown_gozetmen";
            this.numericUpDown_gozetmen.Size = new System.Drawing.Size(80, 20);
            this.numericUpDown_gozetmen.TabIndex = 10;
            this.numericUpDown_gozetmen.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // 
            // button_tamam
            // 
            this.button_tamam.Image = global::PelraVex.Properties.Resources.dialog_ok_24;
            this.button_tamam.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_tamam.Location = new System.Drawing.Point(322, 182);
            this.button_tamam.Name = "button_tamam";
            this.button_tamam.Size = new System.Drawing.Size(92, 34);
            this.button_tamam.TabIndex = 11;
            this.button_tamam.Text = "Tamam";
            this.button_tamam.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_tamam.UseVisualStyleBackColor = true;
            this.button_tamam.Click += new System.EventHandler(this.button_tamam_Click);
            // 
            // button_iptal
            // 
            this.button_iptal.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_iptal.Image = global::PelraVex.Properties.Resources.dialog_cancel_24;
            this.button_iptal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_iptal.Location = new System.Drawing.Point(420, 182);
            this.button_iptal.Name = "button_iptal";
            this.button_iptal.Size = new System.Drawing.Size(92, 34);
            this.button_iptal.TabIndex = 12;
            this.button_iptal.Text = "İptal";
            this.button_iptal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_iptal.UseVisualStyleBackColor = true;
            // 
            // FormSettings
            // 
            this.AcceptButton = this.button_tamam;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_iptal;
            this.ClientSize = new System.Drawing.Size(524, 228);
            this.Controls.Add(this.label_okul);
            this.Controls.Add(this.textBox_okul);
            this.Controls.Add(this.label_birim);
            this.Controls.Add(this.textBox_birim);
            this.Controls.Add(this.label_klasor);
            this.Controls.Add(this.textBox_klasor);
            this.Controls.Add(this.button_klasor);
            this.Controls.Add(this.checkBox_sonklasor);
            this.Controls.Add(this.checkBox_guncelleme);
            this.Controls.Add(this.label_gozetmen);
            this.Controls.Add(this.numericUpDown_gozetmen);
            this.Controls.Add(this.button_tamam);
            this.Controls.Add(this.button_iptal);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ayarlar";
            this.Load += new System.EventHandler(this.FormSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gozetmen)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_okul;
        private System.Windows.Forms.TextBox textBox_okul;
        private System.Windows.Forms.Label label_birim;
        private System.Windows.Forms.TextBox textBox_birim;
        private System.Windows.Forms.Label label_klasor;
        private System.Windows.Forms.TextBox textBox_klasor;
        private System.Windows.Forms.Button button_klasor;
        private System.Windows.Forms.CheckBox checkBox_sonklasor;
        private System.Windows.Forms.CheckBox checkBox_guncelleme;
        private System.Windows.Forms.Label label_gozetmen;
        private System.Windows.Forms.NumericUpDown numericUpDown_gozetmen;
        private System.Windows.Forms.Button button_tamam;
        private System.Windows.Forms.Button button_iptal;
    }
}
