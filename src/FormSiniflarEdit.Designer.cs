namespace PelraVex
{
    partial class FormSiniflarEdit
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
            this.label_rumuz = new System.Windows.Forms.Label();
            this.textBox_rumuz = new System.Windows.Forms.TextBox();
            this.label_adi = new System.Windows.Forms.Label();
            this.textBox_adi = new System.Windows.Forms.TextBox();
            this.label_bolum = new System.Windows.Forms.Label();
            this.comboBox_bolum = new System.Windows.Forms.ComboBox();
            this.label_yil = new System.Windows.Forms.Label();
            this.numericUpDown_yil = new System.Windows.Forms.NumericUpDown();
            this.label_derslik = new System.Windows.Forms.Label();
            this.comboBox_derslik = new System.Windows.Forms.ComboBox();
            this.checkBox_ikinci = new System.Windows.Forms.CheckBox();
            this.button_yeni = new System.Windows.Forms.Button();
            this.button_iptal = new System.Windows.Forms.Button();
            this.button_tamam = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_yil)).BeginInit();
            this.SuspendLayout();
            // 
            // label_rumuz
            // 
            this.label_rumuz.AutoSize = true;
            this.label_rumuz.Text = "Rumuz";
            this.label_rumuz.Location = new System.Drawing.Point(12, 17);
            this.label_rumuz.Name = "label_rumuz";
            this.label_rumuz.Size = new System.Drawing.Size(100, 16);
            this.label_rumuz.TabIndex = 0;
            // 
            // textBox_rumuz
            // 
            this.textBox_rumuz.Location = new System.Drawing.Point(130, 14);
            this.textBox_rumuz.Name = "textBox_rumuz";
            this.textBox_rumuz.Size = new System.Drawing.Size(120, 22);
            this.textBox_rumuz.TabIndex = 1;
            // 
            // label_adi
            // 
            this.label_adi.AutoSize = true;
            this.label_adi.Text = "Adı";
            this.label_adi.Location = new System.Drawing.Point(12, 47);
            this.label_adi.Name = "label_adi";
            this.label_adi.Size = new System.Drawing.Size(100, 16);
            this.label_adi.TabIndex = 2;
            // 
            // textBox_adi
            // 
            this.textBox_adi.Location = new System.Drawing.Point(130, 44);
            this.textBox_adi.Name = "textBox_adi";
            this.textBox_adi.Size = new System.Drawing.Size(300, 22);
            this.textBox_adi.TabIndex = 3;
            // 
            // label_bolum
            // 
            this.label_bolum.AutoSize = true;
            this.label_bolum.Text = "Bölüm";
            this.label_bolum.Location = new System.Drawing.Point(12, 77);
            this.label_bolum.Name = "label_bolum";
            this.label_bolum.Size = new System.Drawing.Size(100, 16);
            this.label_bolum.TabIndex = 4;
            // 
            // comboBox_bolum
            // 
            this.comboBox_bolum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_bolum.FormattingEnabled = true;
            this.comboBox_bolum.Location = new System.Drawing.Point(130, 74);
            this.comboBox_bolum.Name = "comboBox_bolum";
            this.comboBox_bolum.Size = new System.Drawing.Size(300, 24);
            this.comboBox_bolum.TabIndex = 5;
            // 
            // label_yil
            // 
            this.label_yil.AutoSize = true;
            this.label_yil.Text = "Yıl";
            this.label_yil.Location = new System.Drawing.Point(12, 107);
            this.label_yil.Name = "label_yil";
            this.label_yil.Size = new System.Drawing.Size(100, 16);
            this.label_yil.TabIndex = 6;
            // 
            // numericUpDown_yil
            // 
            this.numericUpDown_yil.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_yil.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDown_yil.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_yil.Location = new System.Drawing.Point(130, 104);
            this.numericUpDown_yil.Name = "numericUpDown_yil";
            this.numericUpDown_yil.Size = new System.Drawing.Size(60, 22);
            this.numericUpDown_yil.TabIndex = 7;
            // 
            // label_derslik
            // 
            this.label_derslik.AutoSize = true;
            this.label_derslik.Text = "Derslik";
            this.label_derslik.Location = new System.Drawing.Point(12, 137);
            this.label_derslik.Name = "label_derslik";
            this.label_derslik.Size = new System.Drawing.Size(100, 16);
            this.label_derslik.TabIndex = 8;
            // 
            // comboBox_derslik
            // 
            this.comboBox_derslik.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_derslik.FormattingEnabled = true;
            this.comboBox_derslik.Location = new System.Drawing.Point(130, 134);
            this.comboBox_derslik.Name = "comboBox_derslik";
            this.comboBox_derslik.Size = new System.Drawing.Size(300, 24);
            this.comboBox_derslik.TabIndex = 9;
            // 
            // checkBox_ikinci
            // 
            this.checkBox_ikinci.AutoSize = true;
            this.checkBox_ikinci.Text = "İkinci Öğretim";
            this.checkBox_ikinci.UseVisualStyleBackColor = true;
            this.checkBox_ikinci.Location = new System.Drawing.Point(130, 164);
            this.checkBox_ikinci.Name = "checkBox_ikinci";
            this.checkBox_ikinci.Size = new System.Drawing.Size(150, 20);
            this.checkBox_ikinci.TabIndex = 10;
            // 
            // button_yeni
            // 
            this.button_yeni.Image = global::PelraVex.Properties.Resources.item_add_24;
            this.button_yeni.Text = "Kaydet ve Yeni";
            this.button_yeni.UseVisualStyleBackColor = true;
            this.button_yeni.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_yeni.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_yeni.Location = new System.Drawing.Point(12, 200);
            this.button_yeni.Name = "button_yeni";
            this.button_yeni.Size = new System.Drawing.Size(150, 38);
            this.button_yeni.TabIndex = 11;
            this.button_yeni.Click += new System.EventHandler(this.button_yeni_Click);
            // 
            // button_iptal
            // 
            this.button_iptal.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_iptal.Image = global::PelraVex.Properties.Resources.dialog_cancel_24;
            this.button_iptal.Text = "İptal";
            this.button_iptal.UseVisualStyleBackColor = true;
            this.button_iptal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_iptal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_iptal.Location = new System.Drawing.Point(236, 200);
            this.button_iptal.Name = "button_iptal";
            this.button_iptal.Size = new System.Drawing.Size(95, 38);
            this.button_iptal.TabIndex = 12;
            // 
            // button_tamam
            // 
            this.button_tamam.Image = global::PelraVex.Properties.Resources.dialog_ok_24;
            this.button_tamam.Text = "Tamam";
            this.button_tamam.UseVisualStyleBackColor = true;
            this.button_tamam.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_tamam.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_tamam.Location = new System.Drawing.Point(337, 200);
            this.button_tamam.Name = "button_tamam";
            this.button_tamam.Size = new System.Drawing.Size(95, 38);
            this.button_tamam.TabIndex = 13;
            this.button_tamam.Click += new System.EventHandler(this.button_tamam_Click);
            // 
            // FormSiniflarEdit
            // 
            this.AcceptButton = this.button_tamam;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_iptal;
            this.ClientSize = new System.Drawing.Size(444, 250);
            this.Controls.Add(this.button_tamam);
            this.Controls.Add(this.button_iptal);
            this.Controls.Add(this.button_yeni);
            this.Controls.Add(this.checkBox_ikinci);
            this.Controls.Add(this.comboBox_derslik);
            this.Controls.Add(this.label_derslik);
            this.Controls.Add(this.numericUpDown_yil);
            this.Controls.Add(this.label_yil);
            this.Controls.Add(this.comboBox_bolum);
            this.Controls.Add(this.label_bolum);
            this.Controls.Add(this.textBox_adi);
            this.Controls.Add(this.label_adi);
            this.Controls.Add(this.textBox_rumuz);
            this.Controls.Add(this.label_rumuz);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSiniflarEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sınıf";
            this.Load += new System.EventHandler(this.FormSiniflarEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_yil)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_rumuz;
        private System.Windows.Forms.TextBox textBox_rumuz;
        private System.Windows.Forms.Label label_adi;
        private System.Windows.Forms.TextBox textBox_adi;
        private System.Windows.Forms.Label label_bolum;
        private System.Windows.Forms.ComboBox comboBox_bolum;
        private System.Windows.Forms.Label label_yil;
        private System.Windows.Forms.NumericUpDown numericUpDown_yil;
        private System.Windows.Forms.Label label_derslik;
        private System.Windows.Forms.ComboBox comboBox_derslik;
        private System.Windows.Forms.CheckBox checkBox_ikinci;
        private System.Windows.Forms.Button button_yeni;
        private System.Windows.Forms.Button button_iptal;
        private System.Windows.Forms.Button button_tamam;
    }
}
