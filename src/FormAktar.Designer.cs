namespace PelraVex {
    partial class FormAktar {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAktar));
            this.listView_baska = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.listView_aktif = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.button_aktif_to_baska = new System.Windows.Forms.Button();
            this.button_baska_to_aktif = new System.Windows.Forms.Button();
            this.button_iptal = new System.Windows.Forms.Button();
            this.button_tamam = new System.Windows.Forms.Button();
            this.checkBox_ortak_tumunu_sec = new System.Windows.Forms.CheckBox();
            this.checkBox_tablo_tumunu_sec = new System.Windows.Forms.CheckBox();
            this.tabControlKategori = new System.Windows.Forms.TabControl();
            this.tabPage_gunler = new System.Windows.Forms.TabPage();
            this.tabPage_saatler = new System.Windows.Forms.TabPage();
            this.tabPage_bolumler = new System.Windows.Forms.TabPage();
            this.tabPage_siniflar = new System.Windows.Forms.TabPage();
            this.tabPage_ogrelmlar = new System.Windows.Forms.TabPage();
            this.tabPage_dersler = new System.Windows.Forms.TabPage();
            this.tabPage_derslikler = new System.Windows.Forms.TabPage();
            this.comboBox_files = new System.Windows.Forms.ComboBox();
            this.button_browse = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.tabControlKategori.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView_baska
            // 
            this.listView_baska.BackColor = System.Drawing.SystemColors.Window;
            this.listView_baska.CheckBoxes = true;
            this.listView_baska.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.listView_baska.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.listView_baska.FullRowSelect = true;
            this.listView_baska.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView_baska.HideSelection = false;
            this.listView_baska.Location = new System.Drawing.Point(12, 85);
            this.listView_baska.MultiSelect = false;
            this.listView_baska.Name = "listView_baska";
            this.listView_baska.ShowItemToolTips = true;
            this.listView_baska.Size = new System.Drawing.Size(292, 351);
            this.listView_baska.TabIndex = 2;
            this.listView_baska.UseCompatibleStateImageBehavior = false;
            this.listView_baska.View = System.Windows.Forms.View.Details;
            this.listView_baska.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listView_baska_ItemChecked);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Öğe";
            this.columnHeader2.Width = 263;
            // 
            // listView_aktif
            // 
            this.listView_aktif.BackColor = System.Drawing.SystemColors.Window;
            this.listView_aktif.CheckBoxes = true;
            this.listView_aktif.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listView_aktif.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.listView_aktif.FullRowSelect = true;
            this.listView_aktif.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView_aktif.HideSelection = false;
            this.listView_aktif.Location = new System.Drawing.Point(367, 85);
            this.listView_aktif.MultiSelect = false;
            this.listView_aktif.Name = "listView_aktif";
            this.listView_aktif.ShowItemToolTips = true;
            this.listView_aktif.Size = new System.Drawing.Size(297, 351);
            this.listView_aktif.TabIndex = 3;
            this.listView_aktif.UseCompatibleStateImageBehavior = false;
            this.listView_aktif.View = System.Windows.Forms.View.Details;
            this.listView_aktif.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listView_aktif_ItemChecked);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Öğe";
            this.columnHeader1.Width = 271;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Harici Tablo Öğeleri";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(373, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(106, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Geçerli Tablo Öğeleri";
            // 
            // button_aktif_to_baska
            // 
            this.button_aktif_to_baska.Image = global::PelraVex.Resource.ok_sol24;
            this.button_aktif_to_baska.Location = new System.Drawing.Point(310, 158);
            this.button_aktif_to_baska.Name = "button_aktif_to_baska";
            this.button_aktif_to_baska.Size = new System.Drawing.Size(51, 37);
            this.button_aktif_to_baska.TabIndex = 7;
            this.button_aktif_to_baska.UseVisualStyleBackColor = true;
            this.button_aktif_to_baska.Click += new System.EventHandler(this.button_tablo_to_ortak_Click);
            // 
            // button_baska_to_aktif
            // 
            this.button_baska_to_aktif.Image = global::PelraVex.Resource.ok_sag24;
            this.button_baska_to_aktif.Location = new System.Drawing.Point(310, 115);
            this.button_baska_to_aktif.Name = "button_baska_to_aktif";
            this.button_baska_to_aktif.Size = new System.Drawing.Size(51, 37);
            this.button_baska_to_aktif.TabIndex = 6;
            this.button_baska_to_aktif.UseVisualStyleBackColor = true;
            this.button_baska_to_aktif.Click += new System.EventHandler(this.button_ortak_to_tablo_Click);
            // 
            // button_iptal
            // 
            this.button_iptal.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_iptal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.button_iptal.Image = global::PelraVex.Resource.iptal224;
            this.button_iptal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_iptal.Location = new System.Drawing.Point(443, 442);
            this.button_iptal.Name = "button_iptal";
            this.button_iptal.Size = new System.Drawing.Size(102, 33);
            this.button_iptal.TabIndex = 1;
            this.button_iptal.Text = "İptal";
            this.button_iptal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_iptal.UseVisualStyleBackColor = true;
            // 
            // button_tamam
            // 
            this.button_tamam.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_tamam.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.button_tamam.Image = global::PelraVex.Resource.tamam224;
            this.button_tamam.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_tamam.Location = new System.Drawing.Point(566, 442);
            this.button_tamam.Name = "button_tamam";
            this.button_tamam.Size = new System.Drawing.Size(102, 33);
            this.button_tamam.TabIndex = 0;
            this.button_tamam.Text = "Tamam";
            this.button_tamam.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_tamam.UseVisualStyleBackColor = true;
            // 
            // checkBox_ortak_tumunu_sec
            // 
            this.checkBox_ortak_tumunu_sec.AutoSize = true;
            this.checkBox_ortak_tumunu_sec.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_ortak_tumunu_sec.Location = new System.Drawing.Point(217, 68);
            this.checkBox_ortak_tumunu_sec.Name = "checkBox_ortak_tumunu_sec";
            this.checkBox_ortak_tumunu_sec.Size = new System.Drawing.Size(87, 17);
            this.checkBox_ortak_tumunu_sec.TabIndex = 10;
            this.checkBox_ortak_tumunu_sec.Text = "Tümünü Seç";
            this.checkBox_ortak_tumunu_sec.UseVisualStyleBackColor = true;
            this.checkBox_ortak_tumunu_sec.CheckedChanged += new System.EventHandler(this.checkBox_baska_tumunu_sec_CheckedChanged);
            // 
            // checkBox_tablo_tumunu_sec
            // 
            this.checkBox_tablo_tumunu_sec.AutoSize = true;
            this.checkBox_tablo_tumunu_sec.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_tablo_tumunu_sec.Location = new System.Drawing.Point(577, 66);
            this.checkBox_tablo_tumunu_sec.Name = "checkBox_tablo_tumunu_sec";
            this.checkBox_tablo_tumunu_sec.Size = new System.Drawing.Size(87, 17);
            this.checkBox_tablo_tumunu_sec.TabIndex = 11;
            this.checkBox_tablo_tumunu_sec.Text = "Tümünü Seç";
            this.checkBox_tablo_tumunu_sec.UseVisualStyleBackColor = true;
            this.checkBox_tablo_tumunu_sec.CheckedChanged += new System.EventHandler(this.checkBox_aktif_tumunu_sec_CheckedChanged);
            // 
            // tabControlKategori
            // 
            this.tabControlKategori.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControlKategori.Controls.Add(this.tabPage_gunler);
            this.tabControlKategori.Controls.Add(this.tabPage_saatler);
            this.tabControlKategori.Controls.Add(this.tabPage_bolumler);
            this.tabControlKategori.Controls.Add(this.tabPage_siniflar);
            this.tabControlKategori.Controls.Add(this.tabPage_ogrelmlar);
            this.tabControlKategori.Controls.Add(this.tabPage_dersler);
            this.tabControlKategori.Controls.Add(this.tabPage_derslikler);
            this.tabControlKategori.HotTrack = true;
            this.tabControlKategori.Location = new System.Drawing.Point(12, 40);
            this.tabControlKategori.Name = "tabControlKategori";
            this.tabControlKategori.SelectedIndex = 0;
            this.tabControlKategori.Size = new System.Drawing.Size(652, 26);
            this.tabControlKategori.TabIndex = 23;
            this.tabControlKategori.SelectedIndexChanged += new System.EventHandler(this.tabControlKategori_SelectedIndexChanged);
            // 
            // tabPage_gunler
            // 
            this.tabPage_gunler.Location = new System.Drawing.Point(4, 25);
            this.tabPage_gunler.Name = "tabPage_gunler";
            this.tabPage_gunler.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_gunler.Size = new System.Drawing.Size(644, 0);
            this.tabPage_gunler.TabIndex = 5;
            this.tabPage_gunler.Text = "Günler";
            this.tabPage_gunler.UseVisualStyleBackColor = true;
            // 
            // tabPage_saatler
            // 
            this.tabPage_saatler.Location = new System.Drawing.Point(4, 25);
            this.tabPage_saatler.Name = "tabPage_saatler";
            this.tabPage_saatler.Size = new System.Drawing.Size(644, 0);
            this.tabPage_saatler.TabIndex = 6;
            this.tabPage_saatler.Text = "Saatler";
            this.tabPage_saatler.UseVisualStyleBackColor = true;
            // 
            // tabPage_bolumler
            // 
            this.tabPage_bolumler.Location = new System.Drawing.Point(4, 25);
            this.tabPage_bolumler.Name = "tabPage_bolumler";
            this.tabPage_bolumler.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_bolumler.Size = new System.Drawing.Size(644, 0);
            this.tabPage_bolumler.TabIndex = 0;
            this.tabPage_bolumler.Text = "Bölümler";
            this.tabPage_bolumler.UseVisualStyleBackColor = true;
            // 
            // tabPage_siniflar
            // 
            this.tabPage_siniflar.Location = new System.Drawing.Point(4, 25);
            this.tabPage_siniflar.Name = "tabPage_siniflar";
            this.tabPage_siniflar.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_siniflar.Size = new System.Drawing.Size(644, 0);
            this.tabPage_siniflar.TabIndex = 1;
            this.tabPage_siniflar.Text = "Sınıflar";
            this.tabPage_siniflar.UseVisualStyleBackColor = true;
            // 
            // tabPage_ogrelmlar
            // 
            this.tabPage_ogrelmlar.Location = new System.Drawing.Point(4, 25);
            this.tabPage_ogrelmlar.Name = "tabPage_ogrelmlar";
            this.tabPage_ogrelmlar.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_ogrelmlar.Size = new System.Drawing.Size(644, 0);
            this.tabPage_ogrelmlar.TabIndex = 2;
            this.tabPage_ogrelmlar.Text = "Öğretim Elemanları";
            this.tabPage_ogrelmlar.UseVisualStyleBackColor = true;
            // 
            // tabPage_dersler
            // 
            this.tabPage_dersler.Location = new System.Drawing.Point(4, 25);
            this.tabPage_dersler.Name = "tabPage_dersler";
            this.tabPage_dersler.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_dersler.Size = new System.Drawing.Size(644, 0);
            this.tabPage_dersler.TabIndex = 3;
            this.tabPage_dersler.Text = "Dersler";
            this.tabPage_dersler.UseVisualStyleBackColor = true;
            // 
            // tabPage_derslikler
            // 
            this.tabPage_derslikler.Location = new System.Drawing.Point(4, 25);
            this.tabPage_derslikler.Name = "tabPage_derslikler";
            this.tabPage_derslikler.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_derslikler.Size = new System.Drawing.Size(644, 0);
            this.tabPage_derslikler.TabIndex = 4;
            this.tabPage_derslikler.Text = "Derslikler";
            this.tabPage_derslikler.UseVisualStyleBackColor = true;
            // 
            // comboBox_files
            // 
            this.comboBox_files.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_files.FormattingEnabled = true;
            this.comboBox_files.Location = new System.Drawing.Point(12, 13);
            this.comboBox_files.Name = "comboBox_files";
            this.comboBox_files.Size = new System.Drawing.Size(480, 21);
            this.comboBox_files.TabIndex = 24;
            this.comboBox_files.SelectedIndexChanged += new System.EventHandler(this.comboBox_files_SelectedIndexChanged);
            // 
            // button_browse
            // 
            this.button_browse.Image = global::PelraVex.Properties.Resources.ac16;
            this.button_browse.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_browse.Location = new System.Drawing.Point(498, 11);
            this.button_browse.Name = "button_browse";
            this.button_browse.Size = new System.Drawing.Size(170, 23);
            this.button_browse.TabIndex = 25;
            this.button_browse.Text = "Bilgileri alınacak dosyayı açın";
            this.button_browse.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_browse.UseVisualStyleBackColor = true;
            this.button_browse.Click += new System.EventHandler(this.button_browse_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "OTT dosyaları|*.ott";
            this.openFileDialog1.Title = "Verilerini almak istediğiniz .ott dosyasını seçiniz.";
            // 
            // FormAktar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(680, 488);
            this.Controls.Add(this.button_browse);
            this.Controls.Add(this.comboBox_files);
            this.Controls.Add(this.tabControlKategori);
            this.Controls.Add(this.checkBox_tablo_tumunu_sec);
            this.Controls.Add(this.checkBox_ortak_tumunu_sec);
            this.Controls.Add(this.button_aktif_to_baska);
            this.Controls.Add(this.button_baska_to_aktif);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listView_aktif);
            this.Controls.Add(this.listView_baska);
            this.Controls.Add(this.button_iptal);
            this.Controls.Add(this.button_tamam);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAktar";
            this.Text = "Aktar";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAktar_FormClosing);
            this.Load += new System.EventHandler(this.FormAktar_Load);
            this.tabControlKategori.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button button_tamam;
        private System.Windows.Forms.Button button_iptal;
        private System.Windows.Forms.ListView listView_baska;
        private System.Windows.Forms.ListView listView_aktif;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button_baska_to_aktif;
        private System.Windows.Forms.Button button_aktif_to_baska;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.CheckBox checkBox_ortak_tumunu_sec;
        private System.Windows.Forms.CheckBox checkBox_tablo_tumunu_sec;
        private System.Windows.Forms.TabControl tabControlKategori;
        private System.Windows.Forms.TabPage tabPage_bolumler;
        private System.Windows.Forms.TabPage tabPage_siniflar;
        private System.Windows.Forms.TabPage tabPage_ogrelmlar;
        private System.Windows.Forms.TabPage tabPage_dersler;
        private System.Windows.Forms.TabPage tabPage_derslikler;
        private System.Windows.Forms.ComboBox comboBox_files;
        private System.Windows.Forms.Button button_browse;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.TabPage tabPage_gunler;
        private System.Windows.Forms.TabPage tabPage_saatler;
    }
}
