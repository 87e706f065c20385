namespace PelraVex
{
    partial class FormBolumlerEdit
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
            this.button_tamam = new System.Windows.Forms.Button();
            this.button_iptal = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_rumuz
            // 
            this.label_rumuz.AutoSize = true;
            this.label_rumuz.Location = new System.Drawing.Point(12, 17);
            this.label_rumuz.Name = "label_rumuz";
            this.label_rumuz.Size = new System.Drawing.Size(50, 16);
            this.label_rumuz.TabIndex = 0;
            this.label_rumuz.Text = "Rumuz";
            // 
            // textBox_rumuz
            // 
            this.textBox_rumuz.Location = new System.Drawing.Point(80, 14);
            this.textBox_rumuz.Name = "textBox_rumuz";
            this.textBox_rumuz.Size = new System.Drawing.Size(120, 22);
            this.textBox_rumuz.TabIndex = 1;
            // 
            // label_adi
            // 
            this.label_adi.AutoSize = true;
            this.label_adi.Location = new System.Drawing.Point(12, 47);
            this.label_adi.Name = "label_adi";
            this.label_adi.Size = new System.Drawing.Size(27, 16);
            this.label_adi.TabIndex = 2;
            this.label_adi.Text = "Adı";
            // 
            // textBox_adi
            // 
            this.textBox_adi.Location = new System.Drawing.Point(80, 44);
            this.textBox_adi.Name = "textBox_adi";
            this.textBox_adi.Size = new System.Drawing.Size(320, 22);
            this.textBox_adi.TabIndex = 3;
            // 
            // button_tamam
            // 
            this.button_tamam.Image = global::PelraVex.Properties.Resources.dialog_ok_24;
            this.button_tamam.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_tamam.Location = new System.Drawing.Point(305, 80);
            this.button_tamam.Name = "button_tamam";
            this.button_tamam.Size = new System.Drawing.Size(95, 38);
            this.button_tamam.TabIndex = 4;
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
            this.button_iptal.Location = new System.Drawing.Point(204, 80);
            this.button_iptal.Name = "button_iptal";
            this.button_iptal.Size = new System.Drawing.Size(95, 38);
            this.button_iptal.TabIndex = 5;
            this.button_iptal.Text = "İptal";
            this.button_iptal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_iptal.UseVisualStyleBackColor = true;
            // 
            // FormBolumlerEdit
            // 
            this.AcceptButton = this.button_tamam;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_iptal;
            this.ClientSize = new System.Drawing.Size(414, 130);
            this.Controls.Add(this.button_iptal);
            this.Controls.Add(this.button_tamam);
            this.Controls.Add(this.textBox_adi);
            this.Controls.Add(this.label_adi);
            this.Controls.Add(this.textBox_rumuz);
            this.Controls.Add(this.label_rumuz);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormBolumlerEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Bölüm / Program";
            this.Load += new System.EventHandler(this.FormBolumlerEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_rumuz;
        private System.Windows.Forms.TextBox textBox_rumuz;
        private System.Windows.Forms.Label label_adi;
        private System.Windows.Forms.TextBox textBox_adi;
        private System.Windows.Forms.Button button_tamam;
        private System.Windows.Forms.Button button_iptal;
    }
}
