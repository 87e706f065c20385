namespace PelraVex
{
    partial class FormTableEdit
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
            this.groupBox_tur = new System.Windows.Forms.GroupBox();
            this.radioButton_ders = new System.Windows.Forms.RadioButton();
            this.radioButton_sinav = new System.Windows.Forms.RadioButton();
            this.label_tabloadi = new System.Windows.Forms.Label();
            this.textBox_tabloadi = new System.Windows.Forms.TextBox();
            this.label_rumuz = new System.Windows.Forms.Label();
            this.textBox_rumuz = new System.Windows.Forms.TextBox();
            this.label_okuladi = new System.Windows.Forms.Label();
            this.textBox_okuladi = new System.Windows.Forms.TextBox();
            this.label_birimadi = new System.Windows.Forms.Label();
            this.textBox_birimadi = new System.Windows.Forms.TextBox();
            this.label_yil = new System.Windows.Forms.Label();
            this.numericUpDown_yil = new System.Windows.Forms.NumericUpDown();
            this.label_donem = new System.Windows.Forms.Label();
            this.comboBox_donem = new System.Windows.Forms.ComboBox();
            this.label_kapsam = new System.Windows.Forms.Label();
            this.textBox_kapsam = new System.Windows.Forms.TextBox();
            this.label_ogretim_yili = new System.Windows.Forms.Label();
            this.groupBox_gunler = new System.Windows.Forms.GroupBox();
            this.listBox_gunler = new System.Windows.Forms.ListBox();
            this.button_gunler = new System.Windows.Forms.Button();
            this.groupBox_saatler = new System.Windows.Forms.GroupBox();
            this.dataGridView_saatler = new System.Windows.Forms.DataGridView();
            this.saat_index = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.saat_basla = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.saat_bitis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.saat_birinci = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.saat_ikinci = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.saat_not = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label_sablon = new System.Windows.Forms.Label();
            this.comboBox_sablon = new System.Windows.Forms.ComboBox();
            this.button_sablon_uygula = new System.Windows.Forms.Button();
            this.button_sablon_kaydet = new System.Windows.Forms.Button();
            this.button_iptal = new System.Windows.Forms.Button();
            this.button_tamam = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_yil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_saatler)).BeginInit();
            this.groupBox_tur.SuspendLayout();
            this.groupBox_gunler.SuspendLayout();
            this.groupBox_saatler.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_tur
            // 
            this.groupBox_tur.Text = "Tablo Türü";
            this.groupBox_tur.Controls.Add(this.radioButton_ders);
            this.groupBox_tur.Controls.Add(this.radioButton_sinav);
            this.groupBox_tur.Location = new System.Drawing.Point(12, 8);
            this.groupBox_tur.Name = "groupBox_tur";
            this.groupBox_tur.Size = new System.Drawing.Size(418, 56);
            this.groupBox_tur.TabIndex = 0;
            // 
            // radioButton_ders
            // 
            this.radioButton_ders.AutoSize = true;
            this.radioButton_ders.Text = "Haftalık Ders Programı";
            this.radioButton_ders.Checked = true;
            this.radioButton_ders.UseVisualStyleBackColor = true;
            this.radioButton_ders.Location = new System.Drawing.Point(16, 24);
            this.radioButton_ders.Name = "radioButton_ders";
            this.radioButton_ders.Size = new System.Drawing.Size(190, 20);
            this.radioButton_ders.TabIndex = 0;
            // 
            // radioButton_sinav
            // 
            this.radioButton_sinav.AutoSize = true;
            this.radioButton_sinav.Text = "Sınav Takvimi";
            this.radioButton_sinav.UseVisualStyleBackColor = true;
            this.radioButton_sinav.Location = new System.Drawing.Point(220, 24);
            this.radioButton_sinav.Name = "radioButton_sinav";
            this.radioButton_sinav.Size = new System.Drawing.Size(150, 20);
            this.radioButton_sinav.TabIndex = 1;
            // 
            // label_tabloadi
            // 
            this.label_tabloadi.AutoSize = true;
            this.label_tabloadi.Text = "Tablo Adı";
            this.label_tabloadi.Location = new System.Drawing.Point(12, 79);
            this.label_tabloadi.Name = "label_tabloadi";
            this.label_tabloadi.Size = new System.Drawing.Size(100, 16);
            this.label_tabloadi.TabIndex = 1;
            // 
            // textBox_tabloadi
            // 
            this.textBox_tabloadi.Location = new System.Drawing.Point(130, 76);
            this.textBox_tabloadi.Name = "textBox_tabloadi";
            this.textBox_tabloadi.Size = new System.Drawing.Size(300, 22);
            this.textBox_tabloadi.TabIndex = 2;
            // 
            // label_rumuz
            // 
            this.label_rumuz.AutoSize = true;
            this.label_rumuz.Text = "Rumuz";
            this.label_rumuz.Location = new System.Drawing.Point(12, 109);
            this.label_rumuz.Name = "label_rumuz";
            this.label_rumuz.Size = new System.Drawing.Size(100, 16);
            this.label_rumuz.TabIndex = 3;
            // 
            // textBox_rumuz
            // 
            this.textBox_rumuz.Location = new System.Drawing.Point(130, 106);
            this.textBox_rumuz.Name = "textBox_rumuz";
            this.textBox_rumuz.Size = new System.Drawing.Size(120, 22);
            this.textBox_rumuz.TabIndex = 4;
            // 
            // label_okuladi
            // 
            this.label_okuladi.AutoSize = true;
            this.label_okuladi.Text = "Okul Adı";
            this.label_okuladi.Location = new System.Drawing.Point(12, 139);
            this.label_okuladi.Name = "label_okuladi";
            this.label_okuladi.Size = new System.Drawing.Size(100, 16);
            this.label_okuladi.TabIndex = 5;
            // 
            // textBox_okuladi
            // 
            this.textBox_okuladi.Location = new System.Drawing.Point(130, 136);
            this.textBox_okuladi.Name = "textBox_okuladi";
            this.textBox_okuladi.Size = new System.Drawing.Size(300, 22);
            this.textBox_okuladi.TabIndex = 6;
            // 
            // label_birimadi
            // 
            this.label_birimadi.AutoSize = true;
            this.label_birimadi.Text = "Birim Adı";
            this.label_birimadi.Location = new System.Drawing.Point(12, 169);
            this.label_birimadi.Name = "label_birimadi";
            this.label_birimadi.Size = new System.Drawing.Size(100, 16);
            this.label_birimadi.TabIndex = 7;
            // 
            // textBox_birimadi
            // 
            this.textBox_birimadi.Location = new System.Drawing.Point(130, 166);
            this.textBox_birimadi.Name = "textBox_birimadi";
            this.textBox_birimadi.Size = new System.Drawing.Size(300, 22);
            this.textBox_birimadi.TabIndex = 8;
            // 
            // label_yil
            // 
            this.label_yil.AutoSize = true;
            this.label_yil.Text = "Öğretim Yılı";
            this.label_yil.Location = new System.Drawing.Point(12, 199);
            this.label_yil.Name = "label_yil";
            this.label_yil.Size = new System.Drawing.Size(100, 16);
            this.label_yil.TabIndex = 9;
            // 
            // numericUpDown_yil
            // 
            this.numericUpDown_yil.Minimum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.numericUpDown_yil.Maximum = new decimal(new int[] { 2100, 0, 0, 0 });
            this.numericUpDown_yil.Value = new decimal(new int[] { 2000, 0, 0, 0 });
            this.numericUpDown_yil.Location = new System.Drawing.Point(130, 196);
            this.numericUpDown_yil.Name = "numericUpDown_yil";
            this.numericUpDown_yil.Size = new System.Drawing.Size(80, 22);
            this.numericUpDown_yil.TabIndex = 10;
            this.numericUpDown_yil.ValueChanged += new System.EventHandler(this.numericUpDown_yil_ValueChanged);
            // 
            // label_donem
            // 
            this.label_donem.AutoSize = true;
            this.label_donem.Text = "Dönem";
            this.label_donem.Location = new System.Drawing.Point(12, 229);
            this.label_donem.Name = "label_donem";
            this.label_donem.Size = new System.Drawing.Size(100, 16);
            this.label_donem.TabIndex = 11;
            // 
            // comboBox_donem
            // 
            this.comboBox_donem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_donem.FormattingEnabled = true;
            this.comboBox_donem.Location = new System.Drawing.Point(130, 226);
            this.comboBox_donem.Name = "comboBox_donem";
            this.comboBox_donem.Size = new System.Drawing.Size(160, 24);
            this.comboBox_donem.TabIndex = 12;
            // 
            // label_kapsam
            // 
            this.label_kapsam.AutoSize = true;
            this.label_kapsam.Text = "Kapsam";
            this.label_kapsam.Location = new System.Drawing.Point(12, 259);
            this.label_kapsam.Name = "label_kapsam";
            this.label_kapsam.Size = new System.Drawing.Size(100, 16);
            this.label_kapsam.TabIndex = 13;
            // 
            // textBox_kapsam
            // 
            this.textBox_kapsam.Location = new System.Drawing.Point(130, 256);
            this.textBox_kapsam.Name = "textBox_kapsam";
            this.textBox_kapsam.Size = new System.Drawing.Size(300, 22);
            this.textBox_kapsam.TabIndex = 14;
            // 
            // label_ogretim_yili
            // 
            this.label_ogretim_yili.AutoSize = true;
            this.label_ogretim_yili.Text = "2000-2001";
            this.label_ogretim_yili.Location = new System.Drawing.Point(220, 199);
            this.label_ogretim_yili.Name = "label_ogretim_yili";
            this.label_ogretim_yili.Size = new System.Drawing.Size(100, 16);
            this.label_ogretim_yili.TabIndex = 15;
            // 
            // groupBox_gunler
            // 
            this.groupBox_gunler.Text = "Günler";
            this.groupBox_gunler.Controls.Add(this.listBox_gunler);
            this.groupBox_gunler.Controls.Add(this.button_gunler);
            this.groupBox_gunler.Location = new System.Drawing.Point(12, 290);
            this.groupBox_gunler.Name = "groupBox_gunler";
            this.groupBox_gunler.Size = new System.Drawing.Size(418, 250);
            this.groupBox_gunler.TabIndex = 16;
            // 
            // listBox_gunler
            // 
            this.listBox_gunler.FormattingEnabled = true;
            this.listBox_gunler.ItemHeight = 16;
            this.listBox_gunler.Location = new System.Drawing.Point(10, 22);
            this.listBox_gunler.Name = "listBox_gunler";
            this.listBox_gunler.Size = new System.Drawing.Size(260, 212);
            this.listBox_gunler.TabIndex = 0;
            // 
            // button_gunler
            // 
            this.button_gunler.Image = global::PelraVex.Properties.Resources.calendar_24;
            this.button_gunler.Text = "Düzenle...";
            this.button_gunler.UseVisualStyleBackColor = true;
            this.button_gunler.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_gunler.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_gunler.Location = new System.Drawing.Point(280, 22);
            this.button_gunler.Name = "button_gunler";
            this.button_gunler.Size = new System.Drawing.Size(128, 38);
            this.button_gunler.TabIndex = 1;
            this.button_gunler.Click += new System.EventHandler(this.button_gunler_Click);
            // 
            // groupBox_saatler
            // 
            this.groupBox_saatler.Text = "Saatler";
            this.groupBox_saatler.Controls.Add(this.dataGridView_saatler);
            this.groupBox_saatler.Controls.Add(this.label_sablon);
            this.groupBox_saatler.Controls.Add(this.comboBox_sablon);
            this.groupBox_saatler.Controls.Add(this.button_sablon_uygula);
            this.groupBox_saatler.Controls.Add(this.button_sablon_kaydet);
            this.groupBox_saatler.Location = new System.Drawing.Point(442, 8);
            this.groupBox_saatler.Name = "groupBox_saatler";
            this.groupBox_saatler.Size = new System.Drawing.Size(480, 532);
            this.groupBox_saatler.TabIndex = 17;
            // 
            // dataGridView_saatler
            // 
            this.dataGridView_saatler.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.saat_index,
            this.saat_basla,
            this.saat_bitis,
            this.saat_birinci,
            this.saat_ikinci,
            this.saat_not});
            this.dataGridView_saatler.AllowUserToResizeRows = false;
            this.dataGridView_saatler.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_saatler.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_saatler.Location = new System.Drawing.Point(10, 22);
            this.dataGridView_saatler.Name = "dataGridView_saatler";
            this.dataGridView_saatler.Size = new System.Drawing.Size(460, 456);
            this.dataGridView_saatler.TabIndex = 0;
            // 
            // saat_index
            // 
            this.saat_index.HeaderText = "Index";
            this.saat_index.Visible = false;
            this.saat_index.Name = "saat_index";
            // 
            // saat_basla
            // 
            this.saat_basla.FillWeight = 2F;
            this.saat_basla.HeaderText = "Başlangıç";
            this.saat_basla.Name = "saat_basla";
            // 
            // saat_bitis
            // 
            this.saat_bitis.FillWeight = 2F;
            this.saat_bitis.HeaderText = "Bitiş";
            this.saat_bitis.Name = "saat_bitis";
            // 
            // saat_birinci
            // 
            this.saat_birinci.FillWeight = 1F;
            this.saat_birinci.HeaderText = "I.Ö";
            this.saat_birinci.Name = "saat_birinci";
            // 
            // saat_ikinci
            // 
            this.saat_ikinci.FillWeight = 1F;
            this.saat_ikinci.HeaderText = "II.Ö";
            this.saat_ikinci.Name = "saat_ikinci";
            // 
            // saat_not
            // 
            this.saat_not.FillWeight = 3F;
            this.saat_not.HeaderText = "Not";
            this.saat_not.Name = "saat_not";
            // 
            // label_sablon
            // 
            this.label_sablon.AutoSize = true;
            this.label_sablon.Text = "Şablon";
            this.label_sablon.Location = new System.Drawing.Point(10, 492);
            this.label_sablon.Name = "label_sablon";
            this.label_sablon.Size = new System.Drawing.Size(60, 16);
            this.label_sablon.TabIndex = 1;
            // 
            // comboBox_sablon
            // 
            this.comboBox_sablon.FormattingEnabled = true;
            this.comboBox_sablon.Location = new System.Drawing.Point(70, 489);
            this.comboBox_sablon.Name = "comboBox_sablon";
            this.comboBox_sablon.Size = new System.Drawing.Size(170, 24);
            this.comboBox_sablon.TabIndex = 2;
            // 
            // button_sablon_uygula
            // 
            this.button_sablon_uygula.Image = global::PelraVex.Properties.Resources.clock_24;
            this.button_sablon_uygula.Text = "Uygula";
            this.button_sablon_uygula.UseVisualStyleBackColor = true;
            this.button_sablon_uygula.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_sablon_uygula.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_sablon_uygula.Location = new System.Drawing.Point(246, 486);
            this.button_sablon_uygula.Name = "button_sablon_uygula";
            this.button_sablon_uygula.Size = new System.Drawing.Size(100, 30);
            this.button_sablon_uygula.TabIndex = 3;
            this.button_sablon_uygula.Click += new System.EventHandler(this.button_sablon_uygula_Click);
            // 
            // button_sablon_kaydet
            // 
            this.button_sablon_kaydet.Image = global::PelraVex.Properties.Resources.file_save_24;
            this.button_sablon_kaydet.Text = "Kaydet";
            this.button_sablon_kaydet.UseVisualStyleBackColor = true;
            this.button_sablon_kaydet.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_sablon_kaydet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_sablon_kaydet.Location = new System.Drawing.Point(350, 486);
            this.button_sablon_kaydet.Name = "button_sablon_kaydet";
            this.button_sablon_kaydet.Size = new System.Drawing.Size(120, 30);
            this.button_sablon_kaydet.TabIndex = 4;
            this.button_sablon_kaydet.Click += new System.EventHandler(this.button_sablon_kaydet_Click);
            // 
            // button_iptal
            // 
            this.button_iptal.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_iptal.Image = global::PelraVex.Properties.Resources.dialog_cancel_24;
            this.button_iptal.Text = "İptal";
            this.button_iptal.UseVisualStyleBackColor = true;
            this.button_iptal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_iptal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_iptal.Location = new System.Drawing.Point(726, 552);
            this.button_iptal.Name = "button_iptal";
            this.button_iptal.Size = new System.Drawing.Size(95, 38);
            this.button_iptal.TabIndex = 18;
            // 
            // button_tamam
            // 
            this.button_tamam.Image = global::PelraVex.Properties.Resources.dialog_ok_24;
            this.button_tamam.Text = "Tamam";
            this.button_tamam.UseVisualStyleBackColor = true;
            this.button_tamam.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_tamam.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_tamam.Location = new System.Drawing.Point(827, 552);
            this.button_tamam.Name = "button_tamam";
            this.button_tamam.Size = new System.Drawing.Size(95, 38);
            this.button_tamam.TabIndex = 19;
            this.button_tamam.Click += new System.EventHandler(this.button_tamam_Click);
            // 
            // FormTableEdit
            // 
            this.AcceptButton = this.button_tamam;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_iptal;
            this.ClientSize = new System.Drawing.Size(934, 602);
            this.Controls.Add(this.button_tamam);
            this.Controls.Add(this.button_iptal);
            this.Controls.Add(this.groupBox_saatler);
            this.Controls.Add(this.groupBox_gunler);
            this.Controls.Add(this.label_ogretim_yili);
            this.Controls.Add(this.textBox_kapsam);
            this.Controls.Add(this.label_kapsam);
            this.Controls.Add(this.comboBox_donem);
            this.Controls.Add(this.label_donem);
            this.Controls.Add(this.numericUpDown_yil);
            this.Controls.Add(this.label_yil);
            this.Controls.Add(this.textBox_birimadi);
            this.Controls.Add(this.label_birimadi);
            this.Controls.Add(this.textBox_okuladi);
            this.Controls.Add(this.label_okuladi);
            this.Controls.Add(this.textBox_rumuz);
            this.Controls.Add(this.label_rumuz);
            this.Controls.Add(this.textBox_tabloadi);
            this.Controls.Add(this.label_tabloadi);
            this.Controls.Add(this.groupBox_tur);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTableEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Tablo Bilgileri";
            this.Load += new System.EventHandler(this.FormTableEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_yil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_saatler)).EndInit();
            this.groupBox_tur.ResumeLayout(false);
            this.groupBox_tur.PerformLayout();
            this.groupBox_gunler.ResumeLayout(false);
            this.groupBox_gunler.PerformLayout();
            this.groupBox_saatler.ResumeLayout(false);
            this.groupBox_saatler.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_tur;
        private System.Windows.Forms.RadioButton radioButton_ders;
        private System.Windows.Forms.RadioButton radioButton_sinav;
        private System.Windows.Forms.Label label_tabloadi;
        private System.Windows.Forms.TextBox textBox_tabloadi;
        private System.Windows.Forms.Label label_rumuz;
        private System.Windows.Forms.TextBox textBox_rumuz;
        private System.Windows.Forms.Label label_okuladi;
        private System.Windows.Forms.TextBox textBox_okuladi;
        private System.Windows.Forms.Label label_birimadi;
        private System.Windows.Forms.TextBox textBox_birimadi;
        private System.Windows.Forms.Label label_yil;
        private System.Windows.Forms.NumericUpDown numericUpDown_yil;
        private System.Windows.Forms.Label label_donem;
        private System.Windows.Forms.ComboBox comboBox_donem;
        private System.Windows.Forms.Label label_kapsam;
        private System.Windows.Forms.TextBox textBox_kapsam;
        private System.Windows.Forms.Label label_ogretim_yili;
        private System.Windows.Forms.GroupBox groupBox_gunler;
        private System.Windows.Forms.ListBox listBox_gunler;
        private System.Windows.Forms.Button button_gunler;
        private System.Windows.Forms.GroupBox groupBox_saatler;
        private System.Windows.Forms.DataGridView dataGridView_saatler;
        private System.Windows.Forms.DataGridViewTextBoxColumn saat_index;
        private System.Windows.Forms.DataGridViewTextBoxColumn saat_basla;
        private System.Windows.Forms.DataGridViewTextBoxColumn saat_bitis;
        private System.Windows.Forms.DataGridViewCheckBoxColumn saat_birinci;
        private System.Windows.Forms.DataGridViewCheckBoxColumn saat_ikinci;
        private System.Windows.Forms.DataGridViewTextBoxColumn saat_not;
        private System.Windows.Forms.Label label_sablon;
        private System.Windows.Forms.ComboBox comboBox_sablon;
        private System.Windows.Forms.Button button_sablon_uygula;
        private System.Windows.Forms.Button button_sablon_kaydet;
        private System.Windows.Forms.Button button_iptal;
        private System.Windows.Forms.Button button_tamam;
    }
}
