namespace PelraVex
{
    partial class FormWeekDays
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBox_pazar;
        private System.Windows.Forms.CheckBox checkBox_cumaretsi;
        private System.Windows.Forms.CheckBox checkBox_cuma;
        private System.Windows.Forms.CheckBox checkBox_persembe;
        private System.Windows.Forms.CheckBox checkBox_carsamba;
        private System.Windows.Forms.CheckBox checkBox_sali;
        private System.Windows.Forms.CheckBox checkBox_pazartesi;
        private System.Windows.Forms.Button button_tamam;
        private System.Windows.Forms.Button button_iptal;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWeekDays));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox_pazar = new System.Windows.Forms.CheckBox();
            this.checkBox_cumaretsi = new System.Windows.Forms.CheckBox();
            this.checkBox_cuma = new System.Windows.Forms.CheckBox();
            this.checkBox_persembe = new System.Windows.Forms.CheckBox();
            this.checkBox_carsamba = new System.Windows.Forms.CheckBox();
            this.checkBox_sali = new System.Windows.Forms.CheckBox();
            this.checkBox_pazartesi = new System.Windows.Forms.CheckBox();
            this.button_tamam = new System.Windows.Forms.Button();
            this.button_iptal = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBox_pazar);
            this.groupBox1.Controls.Add(this.checkBox_cumaretsi);
            this.groupBox1.Controls.Add(this.checkBox_cuma);
            this.groupBox1.Controls.Add(this.checkBox_persembe);
            this.groupBox1.Controls.Add(this.checkBox_carsamba);
            this.groupBox1.Controls.Add(this.checkBox_sali);
            this.groupBox1.Controls.Add(this.checkBox_pazartesi);
            this.groupBox1.Location = new System.Drawing.Point(16, 15);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(573, 119);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Ders Programının Günlerini Seçiniz";
            // 
            // checkBox_pazar
            // 
            this.checkBox_pazar.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
            this.checkBox_pazar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.checkBox_pazar.Location = new System.Drawing.Point(488, 36);
            this.checkBox_pazar.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_pazar.Name = "checkBox_pazar";
            this.checkBox_pazar.Size = new System.Drawing.Size(72, 53);
            this.checkBox_pazar.TabIndex = 6;
            this.checkBox_pazar.Text = "Pazar";
            this.checkBox_pazar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox_pazar.UseVisualStyleBackColor = true;
            // 
            // checkBox_cumaretsi
            // 
            this.checkBox_cumaretsi.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
            this.checkBox_cumaretsi.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.checkBox_cumaretsi.Location = new System.Drawing.Point(408, 36);
            this.checkBox_cumaretsi.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_cumaretsi.Name = "checkBox_cumaretsi";
            this.checkBox_cumaretsi.Size = new System.Drawing.Size(72, 53);
            this.checkBox_cumaretsi.TabIndex = 5;
            this.checkBox_cumaretsi.Text = "Cumartesi";
            this.checkBox_cumaretsi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox_cumaretsi.UseVisualStyleBackColor = true;
            // 
            // checkBox_cuma
            // 
            this.checkBox_cuma.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
            this.checkBox_cuma.Checked = true;
            this.checkBox_cuma.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_cuma.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.checkBox_cuma.Location = new System.Drawing.Point(328, 36);
            this.checkBox_cuma.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_cuma.Name = "checkBox_cuma";
            this.checkBox_cuma.Size = new System.Drawing.Size(72, 53);
            this.checkBox_cuma.TabIndex = 4;
            this.checkBox_cuma.Text = "Cuma";
            this.checkBox_cuma.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox_cuma.UseVisualStyleBackColor = true;
            // 
            // checkBox_persembe
            // 
            this.checkBox_persembe.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
            this.checkBox_persembe.Checked = true;
            this.checkBox_persembe.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_persembe.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.checkBox_persembe.Location = new System.Drawing.Point(248, 36);
            this.checkBox_persembe.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_persembe.Name = "checkBox_persembe";
            this.checkBox_persembe.Size = new System.Drawing.Size(72, 53);
            this.checkBox_persembe.TabIndex = 3;
            this.checkBox_persembe.Text = "Perşembe";
            this.checkBox_persembe.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox_persembe.UseVisualStyleBackColor = true;
            // 
            // checkBox_carsamba
            // 
            this.checkBox_carsamba.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
            this.checkBox_carsamba.Checked = true;
            this.checkBox_carsamba.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_carsamba.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.checkBox_carsamba.Location = new System.Drawing.Point(168, 36);
            this.checkBox_carsamba.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_carsamba.Name = "checkBox_carsamba";
            this.checkBox_carsamba.Size = new System.Drawing.Size(72, 53);
            this.checkBox_carsamba.TabIndex = 2;
            this.checkBox_carsamba.Text = "Çarşamba";
            this.checkBox_carsamba.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox_carsamba.UseVisualStyleBackColor = true;
            // 
            // checkBox_sali
            // 
            this.checkBox_sali.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
            this.checkBox_sali.Checked = true;
            this.checkBox_sali.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_sali.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.checkBox_sali.Location = new System.Drawing.Point(88, 36);
            this.checkBox_sali.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_sali.Name = "checkBox_sali";
            this.checkBox_sali.Size = new System.Drawing.Size(72, 53);
            this.checkBox_sali.TabIndex = 1;
            this.checkBox_sali.Text = "Salı";
            this.checkBox_sali.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox_sali.UseVisualStyleBackColor = true;
            // 
            // checkBox_pazartesi
            // 
            this.checkBox_pazartesi.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
            this.checkBox_pazartesi.Checked = true;
            this.checkBox_pazartesi.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_pazartesi.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.checkBox_pazartesi.Location = new System.Drawing.Point(8, 36);
            this.checkBox_pazartesi.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_pazartesi.Name = "checkBox_pazartesi";
            this.checkBox_pazartesi.Size = new System.Drawing.Size(72, 53);
            this.checkBox_pazartesi.TabIndex = 0;
            this.checkBox_pazartesi.Text = "Pazartesi";
            this.checkBox_pazartesi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox_pazartesi.UseVisualStyleBackColor = true;
            // 
            // button_tamam
            // 
            this.button_tamam.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_tamam.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.button_tamam.Image = global::PelraVex.Properties.Resources.dialog_ok_24;
            this.button_tamam.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_tamam.Location = new System.Drawing.Point(492, 142);
            this.button_tamam.Margin = new System.Windows.Forms.Padding(4);
            this.button_tamam.Name = "button_tamam";
            this.button_tamam.Size = new System.Drawing.Size(95, 38);
            this.button_tamam.TabIndex = 2;
            this.button_tamam.Text = "Tamam";
            this.button_tamam.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_tamam.UseVisualStyleBackColor = true;
            // 
            // button_iptal
            // 
            this.button_iptal.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_iptal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.button_iptal.Image = global::PelraVex.Properties.Resources.dialog_cancel_24;
            this.button_iptal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_iptal.Location = new System.Drawing.Point(385, 142);
            this.button_iptal.Name = "button_iptal";
            this.button_iptal.Size = new System.Drawing.Size(95, 38);
            this.button_iptal.TabIndex = 3;
            this.button_iptal.Text = "İptal";
            this.button_iptal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_iptal.UseVisualStyleBackColor = true;
            // 
            // FormWeekDays
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(606, 194);
            this.Controls.Add(this.button_iptal);
            this.Controls.Add(this.button_tamam);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormWeekDays";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Haftalık Ders Programı Günleri";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormGunler_FormClosing);
            this.Load += new System.EventHandler(this.FormGunler_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormWeekDays_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }//class
}//namespace
