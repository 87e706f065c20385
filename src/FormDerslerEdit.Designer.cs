namespace PelraVex
{
    partial class FormDerslerEdit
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
            this.label_kodu = new System.Windows.Forms.Label();
            this.textBox_kodu = new System.Windows.Forms.TextBox();
            this.label_adi = new System.Windows.Forms.Label();
            this.textBox_adi = new System.Windows.Forms.TextBox();
            this.label_zorsec = new System.Windows.Forms.Label();
            this.comboBox_zorsec = new System.Windows.Forms.ComboBox();
            this.label_teo = new System.Windows.Forms.Label();
            this.numericUpDown_teo = new System.Windows.Forms.NumericUpDown();
            this.label_uyg = new System.Windows.Forms.Label();
            this.numericUpDown_uyg = new System.Windows.Forms.NumericUpDown();
            this.label_saat = new System.Windows.Forms.Label();
            this.numericUpDown_saat = new System.Windows.Forms.NumericUpDown();
            this.label_kredi = new System.Windows.Forms.Label();
            this.textBox_kredi = new System.Windows.Forms.TextBox();
            this.label_akts = new System.Windows.Forms.Label();
            this.numericUpDown_akts = new System.Windows.Forms.NumericUpDown();
            this.label_yil = new System.Windows.Forms.Label();
            this.numericUpDown_yil = new System.Windows.Forms.NumericUpDown();
            this.label_donem = new System.Windows.Forms.Label();
            this.comboBox_donem = new System.Windows.Forms.ComboBox();
            this.label_bolum = new System.Windows.Forms.Label();
            this.comboBox_bolum = new System.Windows.Forms.ComboBox();
            this.label_derslik = new System.Windows.Forms.Label();
            this.comboBox_derslik = new System.Windows.Forms.ComboBox();
            this.label_yil_not = new System.Windows.Forms.Label();
            this.button_yeni = new System.Windows.Forms.Button();
            this.button_iptal = new System.Windows.Forms.Button();
            this.button_tamam = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_teo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_uyg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_saat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_akts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_yil)).BeginInit();
            this.SuspendLayout();
            // 
            // label_kodu
            // 
            this.label_kodu.AutoSize = true;
            this.label_kodu.Text = "Ders Kodu";
            this.label_kodu.Location = new System.Drawing.Point(12, 17);
            this.label_kodu.Name = "label_kodu";
            this.label_kodu.Size = new System.Drawing.Size(100, 16);
            this.label_kodu.TabIndex = 0;
            // 
            // textBox_kodu
            // 
            this.textBox_kodu.Location = new System.Drawing.Point(130, 14);
            this.textBox_kodu.Name = "textBox_kodu";
            this.textBox_kodu.Size = new System.Drawing.Size(120, 22);
            this.textBox_kodu.TabIndex = 1;
            // 
            // label_adi
            // 
            this.label_adi.AutoSize = true;
            this.label_adi.Text = "Ders Adı";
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
            // label_zorsec
            // 
            this.label_zorsec.AutoSize = true;
            this.label_zorsec.Text = "Ders Türü";
            this.label_zorsec.Location = new System.Drawing.Point(12, 77);
            this.label_zorsec.Name = "label_zorsec";
            this.label_zorsec.Size = new System.Drawing.Size(100, 16);
            this.label_zorsec.TabIndex = 4;
            // 
            // comboBox_zorsec
            // 
            this.comboBox_zorsec.FormattingEnabled = true;
            this.comboBox_zorsec.Location = new System.Drawing.Point(130, 74);
            this.comboBox_zorsec.Name = "comboBox_zorsec";
            this.comboBox_zorsec.Size = new System.Drawing.Size(160, 24);
            this.comboBox_zorsec.TabIndex = 5;
            // 
            // label_teo
            // 
            this.label_teo.AutoSize = true;
            this.label_teo.Text = "Teori";
            this.label_teo.Location = new System.Drawing.Point(12, 107);
            this.label_teo.Name = "label_teo";
            this.label_teo.Size = new System.Drawing.Size(100, 16);
            this.label_teo.TabIndex = 6;
            // 
            // numericUpDown_teo
            // 
            this.numericUpDown_teo.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericUpDown_teo.Maximum = new decimal(new int[] { 40, 0, 0, 0 });
            this.numericUpDown_teo.Location = new System.Drawing.Point(130, 104);
            this.numericUpDown_teo.Name = "numericUpDown_teo";
            this.numericUpDown_teo.Size = new System.Drawing.Size(60, 22);
            this.numericUpDown_teo.TabIndex = 7;
            // 
            // label_uyg
            // 
            this.label_uyg.AutoSize = true;
            this.label_uyg.Text = "Uygulama";
            this.label_uyg.Location = new System.Drawing.Point(12, 137);
            this.label_uyg.Name = "label_uyg";
            this.label_uyg.Size = new System.Drawing.Size(100, 16);
            this.label_uyg.TabIndex = 8;
            // 
            // numericUpDown_uyg
            // 
            this.numericUpDown_uyg.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericUpDown_uyg.Maximum = new decimal(new int[] { 40, 0, 0, 0 });
            this.numericUpDown_uyg.Location = new System.Drawing.Point(130, 134);
            this.numericUpDown_uyg.Name = "numericUpDown_uyg";
            this.numericUpDown_uyg.Size = new System.Drawing.Size(60, 22);
            this.numericUpDown_uyg.TabIndex = 9;
            // 
            // label_saat
            // 
            this.label_saat.AutoSize = true;
            this.label_saat.Text = "Saat";
            this.label_saat.Location = new System.Drawing.Point(12, 167);
            this.label_saat.Name = "label_saat";
            this.label_saat.Size = new System.Drawing.Size(100, 16);
            this.label_saat.TabIndex = 10;
            // 
            // numericUpDown_saat
            // 
            this.numericUpDown_saat.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericUpDown_saat.Maximum = new decimal(new int[] { 80, 0, 0, 0 });
            this.numericUpDown_saat.Location = new System.Drawing.Point(130, 164);
            this.numericUpDown_saat.Name = "numericUpDown_saat";
            this.numericUpDown_saat.Size = new System.Drawing.Size(60, 22);
            this.numericUpDown_saat.TabIndex = 11;
            // 
            // label_kredi
            // 
            this.label_kredi.AutoSize = true;
            this.label_kredi.Text = "Kredi";
            this.label_kredi.Location = new System.Drawing.Point(12, 197);
            this.label_kredi.Name = "label_kredi";
            this.label_kredi.Size = new System.Drawing.Size(100, 16);
            this.label_kredi.TabIndex = 12;
            // 
            // textBox_kredi
            // 
            this.textBox_kredi.Location = new System.Drawing.Point(130, 194);
            this.textBox_kredi.Name = "textBox_kredi";
            this.textBox_kredi.Size = new System.Drawing.Size(60, 22);
            this.textBox_kredi.TabIndex = 13;
            // 
            // label_akts
            // 
            this.label_akts.AutoSize = true;
            this.label_akts.Text = "AKTS";
            this.label_akts.Location = new System.Drawing.Point(12, 227);
            this.label_akts.Name = "label_akts";
            this.label_akts.Size = new System.Drawing.Size(100, 16);
            this.label_akts.TabIndex = 14;
            // 
            // numericUpDown_akts
            // 
            this.numericUpDown_akts.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericUpDown_akts.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            this.numericUpDown_akts.Location = new System.Drawing.Point(130, 224);
            this.numericUpDown_akts.Name = "numericUpDown_akts";
            this.numericUpDown_akts.Size = new System.Drawing.Size(60, 22);
            this.numericUpDown_akts.TabIndex = 15;
            // 
            // label_yil
            // 
            this.label_yil.AutoSize = true;
            this.label_yil.Text = "Yıl";
            this.label_yil.Location = new System.Drawing.Point(12, 257);
            this.label_yil.Name = "label_yil";
            this.label_yil.Size = new System.Drawing.Size(100, 16);
            this.label_yil.TabIndex = 16;
            // 
            // numericUpDown_yil
            // 
            this.numericUpDown_yil.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericUpDown_yil.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDown_yil.Location = new System.Drawing.Point(130, 254);
            this.numericUpDown_yil.Name = "numericUpDown_yil";
            this.numericUpDown_yil.Size = new System.Drawing.Size(60, 22);
            this.numericUpDown_yil.TabIndex = 17;
            // 
            // label_donem
            // 
            this.label_donem.AutoSize = true;
            this.label_donem.Text = "Dönem";
            this.label_donem.Location = new System.Drawing.Point(12, 287);
            this.label_donem.Name = "label_donem";
            this.label_donem.Size = new System.Drawing.Size(100, 16);
            this.label_donem.TabIndex = 18;
            // 
            // comboBox_donem
            // 
            this.comboBox_donem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_donem.FormattingEnabled = true;
            this.comboBox_donem.Location = new System.Drawing.Point(130, 284);
            this.comboBox_donem.Name = "comboBox_donem";
            this.comboBox_donem.Size = new System.Drawing.Size(160, 24);
            this.comboBox_donem.TabIndex = 19;
            // 
            // label_bolum
            // 
            this.label_bolum.AutoSize = true;
            this.label_bolum.Text = "Bölüm";
            this.label_bolum.Location = new System.Drawing.Point(12, 317);
            this.label_bolum.Name = "label_bolum";
            this.label_bolum.Size = new System.Drawing.Size(100, 16);
            this.label_bolum.TabIndex = 20;
            // 
            // comboBox_bolum
            // 
            this.comboBox_bolum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_bolum.FormattingEnabled = true;
            this.comboBox_bolum.Location = new System.Drawing.Point(130, 314);
            this.comboBox_bolum.Name = "comboBox_bolum";
            this.comboBox_bolum.Size = new System.Drawing.Size(300, 24);
            this.comboBox_bolum.TabIndex = 21;
            // 
            // label_derslik
            // 
            this.label_derslik.AutoSize = true;
            this.label_derslik.Text = "Derslik";
            this.label_derslik.Location = new System.Drawing.Point(12, 347);
            this.label_derslik.Name = "label_derslik";
            this.label_derslik.Size = new System.Drawing.Size(100, 16);
            this.label_derslik.TabIndex = 22;
            // 
            // comboBox_derslik
            // 
            this.comboBox_derslik.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_derslik.FormattingEnabled = true;
            this.comboBox_derslik.Location = new System.Drawing.Point(130, 344);
            this.comboBox_derslik.Name = "comboBox_derslik";
            this.comboBox_derslik.Size = new System.Drawing.Size(300, 24);
            this.comboBox_derslik.TabIndex = 23;
            // 
            // label_yil_not
            // 
            this.label_yil_not.AutoSize = true;
            this.label_yil_not.Text = "(0: bütün yıllar)";
            this.label_yil_not.Location = new System.Drawing.Point(200, 257);
            this.label_yil_not.Name = "label_yil_not";
            this.label_yil_not.Size = new System.Drawing.Size(100, 16);
            this.label_yil_not.TabIndex = 24;
            // 
            // button_yeni
            // 
            this.button_yeni.Image = global::PelraVex.Properties.Resources.item_add_24;
            this.button_yeni.Text = "Kaydet ve Yeni";
            this.button_yeni.UseVisualStyleBackColor = true;
            this.button_yeni.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_yeni.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_yeni.Location = new System.Drawing.Point(12, 380);
            this.button_yeni.Name = "button_yeni";
            this.button_yeni.Size = new System.Drawing.Size(150, 38);
            this.button_yeni.TabIndex = 25;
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
            this.button_iptal.Location = new System.Drawing.Point(236, 380);
            this.button_iptal.Name = "button_iptal";
            this.button_iptal.Size = new System.Drawing.Size(95, 38);
            this.button_iptal.TabIndex = 26;
            // 
            // button_tamam
            // 
            this.button_tamam.Image = global::PelraVex.Properties.Resources.dialog_ok_24;
            this.button_tamam.Text = "Tamam";
            this.button_tamam.UseVisualStyleBackColor = true;
            this.button_tamam.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_tamam.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_tamam.Location = new System.Drawing.Point(337, 380);
            this.button_tamam.Name = "button_tamam";
            this.button_tamam.Size = new System.Drawing.Size(95, 38);
            this.button_tamam.TabIndex = 27;
            this.button_tamam.Click += new System.EventHandler(this.button_tamam_Click);
            // 
            // FormDerslerEdit
            // 
            this.AcceptButton = this.button_tamam;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_iptal;
            this.ClientSize = new System.Drawing.Size(444, 430);
            this.Controls.Add(this.button_tamam);
            this.Controls.Add(this.button_iptal);
            this.Controls.Add(this.button_yeni);
            this.Controls.Add(this.label_yil_not);
            this.Controls.Add(this.comboBox_derslik);
            this.Controls.Add(this.label_derslik);
            this.Controls.Add(this.comboBox_bolum);
            this.Controls.Add(this.label_bolum);
            this.Controls.Add(this.comboBox_donem);
            this.Controls.Add(this.label_donem);
            this.Controls.Add(this.numericUpDown_yil);
            this.Controls.Add(this.label_yil);
            this.Controls.Add(this.numericUpDown_akts);
            this.Controls.Add(this.label_akts);
            this.Controls.Add(this.textBox_kredi);
            this.Controls.Add(this.label_kredi);
            this.Controls.Add(this.numericUpDown_saat);
            this.Controls.Add(this.label_saat);
            this.Controls.Add(this.numericUpDown_uyg);
            this.Controls.Add(this.label_uyg);
            this.Controls.Add(this.numericUpDown_teo);
            this.Controls.Add(this.label_teo);
            this.Controls.Add(this.comboBox_zorsec);
            this.Controls.Add(this.label_zorsec);
            this.Controls.Add(this.textBox_adi);
            this.Controls.Add(this.label_adi);
            this.Controls.Add(this.textBox_kodu);
            this.Controls.Add(this.label_kodu);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDerslerEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ders";
            this.Load += new System.EventHandler(this.FormDerslerEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_teo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_uyg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_saat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_akts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_yil)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_kodu;
        private System.Windows.Forms.TextBox textBox_kodu;
        private System.Windows.Forms.Label label_adi;
        private System.Windows.Forms.TextBox textBox_adi;
        private System.Windows.Forms.Label label_zorsec;
        private System.Windows.Forms.ComboBox comboBox_zorsec;
        private System.Windows.Forms.Label label_teo;
        private System.Windows.Forms.NumericUpDown numericUpDown_teo;
        private System.Windows.Forms.Label label_uyg;
        private System.Windows.Forms.NumericUpDown numericUpDown_uyg;
        private System.Windows.Forms.Label label_saat;
        private System.Windows.Forms.NumericUpDown numericUpDown_saat;
        private System.Windows.Forms.Label label_kredi;
        private System.Windows.Forms.TextBox textBox_kredi;
        private System.Windows.Forms.Label label_akts;
        private System.Windows.Forms.NumericUpDown numericUpDown_akts;
        private System.Windows.Forms.Label label_yil;
        private System.Windows.Forms.NumericUpDown numericUpDown_yil;
        private System.Windows.Forms.Label label_donem;
        private System.Windows.Forms.ComboBox comboBox_donem;
        private System.Windows.Forms.Label label_bolum;
        private System.Windows.Forms.ComboBox comboBox_bolum;
        private System.Windows.Forms.Label label_derslik;
        private System.Windows.Forms.ComboBox comboBox_derslik;
        private System.Windows.Forms.Label label_yil_not;
        private System.Windows.Forms.Button button_yeni;
        private System.Windows.Forms.Button button_iptal;
        private System.Windows.Forms.Button button_tamam;
    }
}
