namespace PelraVex
{
    partial class FormDersliklerEdit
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
            this.label_bina = new System.Windows.Forms.Label();
            this.textBox_bina = new System.Windows.Forms.TextBox();
            this.label_kat = new System.Windows.Forms.Label();
            this.textBox_kat = new System.Windows.Forms.TextBox();
            this.label_kapasite_ders = new System.Windows.Forms.Label();
            this.numericUpDown_kapasite_ders = new System.Windows.Forms.NumericUpDown();
            this.label_kapasite_sinav = new System.Windows.Forms.Label();
            this.numericUpDown_kapasite_sinav = new System.Windows.Forms.NumericUpDown();
            this.checkBox_online = new System.Windows.Forms.CheckBox();
            this.checkBox_kosul = new System.Windows.Forms.CheckBox();
            this.label_kosul = new System.Windows.Forms.Label();
            this.dataGridView_kosul = new System.Windows.Forms.DataGridView();
            this.button_iptal = new System.Windows.Forms.Button();
            this.button_tamam = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_kapasite_ders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_kapasite_sinav)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_kosul)).BeginInit();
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
            // label_bina
            // 
            this.label_bina.AutoSize = true;
            this.label_bina.Text = "Bina/Blok";
            this.label_bina.Location = new System.Drawing.Point(12, 77);
            this.label_bina.Name = "label_bina";
            this.label_bina.Size = new System.Drawing.Size(100, 16);
            this.label_bina.TabIndex = 4;
            // 
            // textBox_bina
            // 
            this.textBox_bina.Location = new System.Drawing.Point(130, 74);
            this.textBox_bina.Name = "textBox_bina";
            this.textBox_bina.Size = new System.Drawing.Size(160, 22);
            this.textBox_bina.TabIndex = 5;
            // 
            // label_kat
            // 
            this.label_kat.AutoSize = true;
            this.label_kat.Text = "Kat";
            this.label_kat.Location = new System.Drawing.Point(12, 107);
            this.label_kat.Name = "label_kat";
            this.label_kat.Size = new System.Drawing.Size(100, 16);
            this.label_kat.TabIndex = 6;
            // 
            // textBox_kat
            // 
            this.textBox_kat.Location = new System.Drawing.Point(130, 104);
            this.textBox_kat.Name = "textBox_kat";
            this.textBox_kat.Size = new System.Drawing.Size(60, 22);
            this.textBox_kat.TabIndex = 7;
            // 
            // label_kapasite_ders
            // 
            this.label_kapasite_ders.AutoSize = true;
            this.label_kapasite_ders.Text = "Ders Kapasitesi";
            this.label_kapasite_ders.Location = new System.Drawing.Point(12, 137);
            this.label_kapasite_ders.Name = "label_kapasite_ders";
            this.label_kapasite_ders.Size = new System.Drawing.Size(100, 16);
            this.label_kapasite_ders.TabIndex = 8;
            // 
            // numericUpDown_kapasite_ders
            // 
            this.numericUpDown_kapasite_ders.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericUpDown_kapasite_ders.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDown_kapasite_ders.Location = new System.Drawing.Point(130, 134);
            this.numericUpDown_kapasite_ders.Name = "numericUpDown_kapasite_ders";
            this.numericUpDown_kapasite_ders.Size = new System.Drawing.Size(80, 22);
            this.numericUpDown_kapasite_ders.TabIndex = 9;
            // 
            // label_kapasite_sinav
            // 
            this.label_kapasite_sinav.AutoSize = true;
            this.label_kapasite_sinav.Text = "Sınav Kapasitesi";
            this.label_kapasite_sinav.Location = new System.Drawing.Point(12, 167);
            this.label_kapasite_sinav.Name = "label_kapasite_sinav";
            this.label_kapasite_sinav.Size = new System.Drawing.Size(100, 16);
            this.label_kapasite_sinav.TabIndex = 10;
            // 
            // numericUpDown_kapasite_sinav
            // 
            this.numericUpDown_kapasite_sinav.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericUpDown_kapasite_sinav.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDown_kapasite_sinav.Location = new System.Drawing.Point(130, 164);
            this.numericUpDown_kapasite_sinav.Name = "numericUpDown_kapasite_sinav";
            this.numericUpDown_kapasite_sinav.Size = new System.Drawing.Size(80, 22);
            this.numericUpDown_kapasite_sinav.TabIndex = 11;
            // 
            // checkBox_online
            // 
            this.checkBox_online.AutoSize = true;
            this.checkBox_online.Text = "Online/Sanal Derslik";
            this.checkBox_online.UseVisualStyleBackColor = true;
            this.checkBox_online.Location = new System.Drawing.Point(130, 194);
            this.checkBox_online.Name = "checkBox_online";
            this.checkBox_online.Size = new System.Drawing.Size(200, 20);
            this.checkBox_online.TabIndex = 12;
            // 
            // checkBox_kosul
            // 
            this.checkBox_kosul.AutoSize = true;
            this.checkBox_kosul.Text = "Gün ve saat koşulu uygula";
            this.checkBox_kosul.UseVisualStyleBackColor = true;
            this.checkBox_kosul.Location = new System.Drawing.Point(12, 224);
            this.checkBox_kosul.Name = "checkBox_kosul";
            this.checkBox_kosul.Size = new System.Drawing.Size(230, 20);
            this.checkBox_kosul.TabIndex = 13;
            this.checkBox_kosul.CheckedChanged += new System.EventHandler(this.checkBox_kosul_CheckedChanged);
            // 
            // label_kosul
            // 
            this.label_kosul.AutoSize = true;
            this.label_kosul.Text = "İşaretli gün ve saatler uygundur.";
            this.label_kosul.Location = new System.Drawing.Point(250, 226);
            this.label_kosul.Name = "label_kosul";
            this.label_kosul.Size = new System.Drawing.Size(360, 16);
            this.label_kosul.TabIndex = 14;
            // 
            // dataGridView_kosul
            // 
            this.dataGridView_kosul.AllowUserToAddRows = false;
            this.dataGridView_kosul.AllowUserToDeleteRows = false;
            this.dataGridView_kosul.AllowUserToResizeRows = false;
            this.dataGridView_kosul.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dataGridView_kosul.RowHeadersWidth = 120;
            this.dataGridView_kosul.Location = new System.Drawing.Point(12, 250);
            this.dataGridView_kosul.Name = "dataGridView_kosul";
            this.dataGridView_kosul.Size = new System.Drawing.Size(600, 200);
            this.dataGridView_kosul.TabIndex = 15;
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
            this.button_iptal.Location = new System.Drawing.Point(416, 462);
            this.button_iptal.Name = "button_iptal";
            this.button_iptal.Size = new System.Drawing.Size(95, 38);
            this.button_iptal.TabIndex = 16;
            // 
            // button_tamam
            // 
            this.button_tamam.Image = global::PelraVex.Properties.Resources.dialog_ok_24;
            this.button_tamam.Text = "Tamam";
            this.button_tamam.UseVisualStyleBackColor = true;
            this.button_tamam.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.button_tamam.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_tamam.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_tamam.Location = new System.Drawing.Point(517, 462);
            this.button_tamam.Name = "button_tamam";
            this.button_tamam.Size = new System.Drawing.Size(95, 38);
            this.button_tamam.TabIndex = 17;
            this.button_tamam.Click += new System.EventHandler(this.button_tamam_Click);
            // 
            // FormDersliklerEdit
            // 
            this.AcceptButton = this.button_tamam;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_iptal;
            this.ClientSize = new System.Drawing.Size(624, 512);
            this.Controls.Add(this.button_tamam);
            this.Controls.Add(this.button_iptal);
            this.Controls.Add(this.dataGridView_kosul);
            this.Controls.Add(this.label_kosul);
            this.Controls.Add(this.checkBox_kosul);
            this.Controls.Add(this.checkBox_online);
            this.Controls.Add(this.numericUpDown_kapasite_sinav);
            this.Controls.Add(this.label_kapasite_sinav);
            this.Controls.Add(this.numericUpDown_kapasite_ders);
            this.Controls.Add(this.label_kapasite_ders);
            this.Controls.Add(this.textBox_kat);
            this.Controls.Add(this.label_kat);
            this.Controls.Add(this.textBox_bina);
            this.Controls.Add(this.label_bina);
            this.Controls.Add(this.textBox_adi);
            this.Controls.Add(this.label_adi);
            this.Controls.Add(this.textBox_rumuz);
            this.Controls.Add(this.label_rumuz);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.MinimumSize = new System.Drawing.Size(624, 512);
            this.MinimizeBox = false;
            this.Name = "FormDersliklerEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Derslik";
            this.Load += new System.EventHandler(this.FormDersliklerEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_kapasite_ders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_kapasite_sinav)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_kosul)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_rumuz;
        private System.Windows.Forms.TextBox textBox_rumuz;
        private System.Windows.Forms.Label label_adi;
        private System.Windows.Forms.TextBox textBox_adi;
        private System.Windows.Forms.Label label_bina;
        private System.Windows.Forms.TextBox textBox_bina;
        private System.Windows.Forms.Label label_kat;
        private System.Windows.Forms.TextBox textBox_kat;
        private System.Windows.Forms.Label label_kapasite_ders;
        private System.Windows.Forms.NumericUpDown numericUpDown_kapasite_ders;
        private System.Windows.Forms.Label label_kapasite_sinav;
        private System.Windows.Forms.NumericUpDown numericUpDown_kapasite_sinav;
        private System.Windows.Forms.CheckBox checkBox_online;
        private System.Windows.Forms.CheckBox checkBox_kosul;
        private System.Windows.Forms.Label label_kosul;
        private System.Windows.Forms.DataGridView dataGridView_kosul;
        private System.Windows.Forms.Button button_iptal;
        private System.Windows.Forms.Button button_tamam;
    }
}
