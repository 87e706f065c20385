namespace PelraVex
{
    partial class FormLecturerEdit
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
            this.label_unvan = new System.Windows.Forms.Label();
            this.textBox_unvan = new System.Windows.Forms.TextBox();
            this.label_adsoyad = new System.Windows.Forms.Label();
            this.textBox_adsoyad = new System.Windows.Forms.TextBox();
            this.label_rumuz = new System.Windows.Forms.Label();
            this.textBox_rumuz = new System.Windows.Forms.TextBox();
            this.label_bolum = new System.Windows.Forms.Label();
            this.comboBox_bolum = new System.Windows.Forms.ComboBox();
            this.label_telefon = new System.Windows.Forms.Label();
            this.textBox_telefon = new System.Windows.Forms.TextBox();
            this.label_eposta = new System.Windows.Forms.Label();
            this.textBox_eposta = new System.Windows.Forms.TextBox();
            this.label_not = new System.Windows.Forms.Label();
            this.textBox_not = new System.Windows.Forms.TextBox();
            this.checkBox_kosul = new System.Windows.Forms.CheckBox();
            this.label_kosul = new System.Windows.Forms.Label();
            this.dataGridView_kosul = new System.Windows.Forms.DataGridView();
            this.button_yeni = new System.Windows.Forms.Button();
            this.button_iptal = new System.Windows.Forms.Button();
            this.button_tamam = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_kosul)).BeginInit();
            this.SuspendLayout();
            // 
            // label_unvan
            // 
            this.label_unvan.AutoSize = true;
            this.label_unvan.Text = "Unvan";
            this.label_unvan.Location = new System.Drawing.Point(12, 17);
            this.label_unvan.Name = "label_unvan";
            this.label_unvan.Size = new System.Drawing.Size(100, 16);
            this.label_unvan.TabIndex = 0;
            // 
            // textBox_unvan
            // 
            this.textBox_unvan.Location = new System.Drawing.Point(130, 14);
            this.textBox_unvan.Name = "textBox_unvan";
            this.textBox_unvan.Size = new System.Drawing.Size(160, 22);
            this.textBox_unvan.TabIndex = 1;
            // 
            // label_adsoyad
            // 
            this.label_adsoyad.AutoSize = true;
            this.label_adsoyad.Text = "Ad Soyad";
            this.label_adsoyad.Location = new System.Drawing.Point(12, 47);
            this.label_adsoyad.Name = "label_adsoyad";
            this.label_adsoyad.Size = new System.Drawing.Size(100, 16);
            this.label_adsoyad.TabIndex = 2;
            // 
            // textBox_adsoyad
            // 
            this.textBox_adsoyad.Location = new System.Drawing.Point(130, 44);
            this.textBox_adsoyad.Name = "textBox_adsoyad";
            this.textBox_adsoyad.Size = new System.Drawing.Size(300, 22);
            this.textBox_adsoyad.TabIndex = 3;
            // 
            // label_rumuz
            // 
            this.label_rumuz.AutoSize = true;
            this.label_rumuz.Text = "Rumuz";
            this.label_rumuz.Location = new System.Drawing.Point(12, 77);
            this.label_rumuz.Name = "label_rumuz";
            this.label_rumuz.Size = new System.Drawing.Size(100, 16);
            this.label_rumuz.TabIndex = 4;
            // 
            // textBox_rumuz
            // 
            this.textBox_rumuz.Location = new System.Drawing.Point(130, 74);
            this.textBox_rumuz.Name = "textBox_rumuz";
            this.textBox_rumuz.Size = new System.Drawing.Size(120, 22);
            this.textBox_rumuz.TabIndex = 5;
            // 
            // label_bolum
            // 
            this.label_bolum.AutoSize = true;
            this.label_bolum.Text = "Bölüm";
            this.label_bolum.Location = new System.Drawing.Point(12, 107);
            this.label_bolum.Name = "label_bolum";
            this.label_bolum.Size = new System.Drawing.Size(100, 16);
            this.label_bolum.TabIndex = 6;
            // 
            // comboBox_bolum
            // 
            this.comboBox_bolum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_bolum.FormattingEnabled = true;
            this.comboBox_bolum.Location = new System.Drawing.Point(130, 104);
            this.comboBox_bolum.Name = "comboBox_bolum";
            this.comboBox_bolum.Size = new System.Drawing.Size(300, 24);
            this.comboBox_bolum.TabIndex = 7;
            // 
            // label_telefon
            // 
            this.label_telefon.AutoSize = true;
            this.label_telefon.Text = "Telefon";
            this.label_telefon.Location = new System.Drawing.Point(12, 137);
            this.label_telefon.Name = "label_telefon";
            this.label_telefon.Size = new System.Drawing.Size(100, 16);
            this.label_telefon.TabIndex = 8;
            // 
            // textBox_telefon
            // 
            this.textBox_telefon.Location = new System.Drawing.Point(130, 134);
            this.textBox_telefon.Name = "textBox_telefon";
            this.textBox_telefon.Size = new System.Drawing.Size(160, 22);
            this.textBox_telefon.TabIndex = 9;
            // 
            // label_eposta
            // 
            this.label_eposta.AutoSize = true;
            this.label_eposta.Text = "E-posta";
            this.label_eposta.Location = new System.Drawing.Point(12, 167);
            this.label_eposta.Name = "label_eposta";
            this.label_eposta.Size = new System.Drawing.Size(100, 16);
            this.label_eposta.TabIndex = 10;
            // 
            // textBox_eposta
            // 
            this.textBox_eposta.Location = new System.Drawing.Point(130, 164);
            this.textBox_eposta.Name = "textBox_eposta";
            this.textBox_eposta.Size = new System.Drawing.Size(300, 22);
            this.textBox_eposta.TabIndex = 11;
            // 
            // label_not
            // 
            this.label_not.AutoSize = true;
            this.label_not.Text = "Not";
            this.label_not.Location = new System.Drawing.Point(12, 197);
            this.label_not.Name = "label_not";
            this.label_not.Size = new System.Drawing.Size(100, 16);
            this.label_not.TabIndex = 12;
            // 
            // textBox_not
            // 
            this.textBox_not.Multiline = true;
            this.textBox_not.Location = new System.Drawing.Point(130, 194);
            this.textBox_not.Name = "textBox_not";
            this.textBox_not.Size = new System.Drawing.Size(300, 52);
            this.textBox_not.TabIndex = 13;
            // 
            // checkBox_kosul
            // 
            this.checkBox_kosul.AutoSize = true;
            this.checkBox_kosul.Text = "Gün ve saat koşulu uygula";
            this.checkBox_kosul.UseVisualStyleBackColor = true;
            this.checkBox_kosul.Location = new System.Drawing.Point(12, 250);
            this.checkBox_kosul.Name = "checkBox_kosul";
            this.checkBox_kosul.Size = new System.Drawing.Size(230, 20);
            this.checkBox_kosul.TabIndex = 14;
            this.checkBox_kosul.CheckedChanged += new System.EventHandler(this.checkBox_kosul_CheckedChanged);
            // 
            // label_kosul
            // 
            this.label_kosul.AutoSize = true;
            this.label_kosul.Text = "İşaretli gün ve saatler uygundur.";
            this.label_kosul.Location = new System.Drawing.Point(250, 252);
            this.label_kosul.Name = "label_kosul";
            this.label_kosul.Size = new System.Drawing.Size(360, 16);
            this.label_kosul.TabIndex = 15;
            // 
            // dataGridView_kosul
            // 
            this.dataGridView_kosul.AllowUserToAddRows = false;
            this.dataGridView_kosul.AllowUserToDeleteRows = false;
            this.dataGridView_kosul.AllowUserToResizeRows = false;
            this.dataGridView_kosul.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dataGridView_kosul.RowHeadersWidth = 120;
            this.dataGridView_kosul.Location = new System.Drawing.Point(12, 276);
            this.dataGridView_kosul.Name = "dataGridView_kosul";
            this.dataGridView_kosul.Size = new System.Drawing.Size(600, 200);
            this.dataGridView_kosul.TabIndex = 16;
            // 
            // button_yeni
            // 
            this.button_yeni.Image = global::PelraVex.Properties.Resources.item_add_24;
            this.button_yeni.Text = "Kaydet ve Yeni";
            this.button_yeni.UseVisualStyleBackColor = true;
            this.button_yeni.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.button_yeni.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_yeni.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_yeni.Location = new System.Drawing.Point(12, 488);
            this.button_yeni.Name = "button_yeni";
            this.button_yeni.Size = new System.Drawing.Size(150, 38);
            this.button_yeni.TabIndex = 17;
            this.button_yeni.Click += new System.EventHandler(this.button_yeni_Click);
            // 
            // button_iptal
            // 
            this.button_iptal.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_iptal.Image = global::PelraVex.Properties.Resources.dialog_cancel_24;
            this.button_iptal.Text = "İptal";
            this.button_iptal.UseVisualStyleBackColor = true;
            this.button_iptal.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.button_iptal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_iptal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_iptal.Location = new System.Drawing.Point(416, 488);
            this.button_iptal.Name = "button_iptal";
            this.button_iptal.Size = new System.Drawing.Size(95, 38);
            this.button_iptal.TabIndex = 18;
            // 
            // button_tamam
            // 
            this.button_tamam.Image = global::PelraVex.Properties.Resources.dialog_ok_24;
            this.button_tamam.Text = "Tamam";
            this.button_tamam.UseVisualStyleBackColor = true;
            this.button_tamam.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.button_tamam.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_tamam.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_tamam.Location = new System.Drawing.Point(517, 488);
            this.button_tamam.Name = "button_tamam";
            this.button_tamam.Size = new System.Drawing.Size(95, 38);
            this.button_tamam.TabIndex = 19;
            this.button_tamam.Click += new System.EventHandler(this.button_tamam_Click);
            // 
            // FormLecturerEdit
            // 
            this.AcceptButton = this.button_tamam;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_iptal;
            this.ClientSize = new System.Drawing.Size(624, 538);
            this.Controls.Add(this.button_tamam);
            this.Controls.Add(this.button_iptal);
            this.Controls.Add(this.button_yeni);
            this.Controls.Add(this.dataGridView_kosul);
            this.Controls.Add(this.label_kosul);
            this.Controls.Add(this.checkBox_kosul);
            this.Controls.Add(this.textBox_not);
            this.Controls.Add(this.label_not);
            this.Controls.Add(this.textBox_eposta);
            this.Controls.Add(this.label_eposta);
            this.Controls.Add(this.textBox_telefon);
            this.Controls.Add(this.label_telefon);
            this.Controls.Add(this.comboBox_bolum);
            this.Controls.Add(this.label_bolum);
            this.Controls.Add(this.textBox_rumuz);
            this.Controls.Add(this.label_rumuz);
            this.Controls.Add(this.textBox_adsoyad);
            this.Controls.Add(this.label_adsoyad);
            this.Controls.Add(this.textBox_unvan);
            this.Controls.Add(this.label_unvan);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.MinimumSize = new System.Drawing.Size(624, 538);
            this.MinimizeBox = false;
            this.Name = "FormLecturerEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Öğretim Elemanı";
            this.Load += new System.EventHandler(this.FormLecturerEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_kosul)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_unvan;
        private System.Windows.Forms.TextBox textBox_unvan;
        private System.Windows.Forms.Label label_adsoyad;
        private System.Windows.Forms.TextBox textBox_adsoyad;
        private System.Windows.Forms.Label label_rumuz;
        private System.Windows.Forms.TextBox textBox_rumuz;
        private System.Windows.Forms.Label label_bolum;
        private System.Windows.Forms.ComboBox comboBox_bolum;
        private System.Windows.Forms.Label label_telefon;
        private System.Windows.Forms.TextBox textBox_telefon;
        private System.Windows.Forms.Label label_eposta;
        private System.Windows.Forms.TextBox textBox_eposta;
        private System.Windows.Forms.Label label_not;
        private System.Windows.Forms.TextBox textBox_not;
        private System.Windows.Forms.CheckBox checkBox_kosul;
        private System.Windows.Forms.Label label_kosul;
        private System.Windows.Forms.DataGridView dataGridView_kosul;
        private System.Windows.Forms.Button button_yeni;
        private System.Windows.Forms.Button button_iptal;
        private System.Windows.Forms.Button button_tamam;
    }
}
