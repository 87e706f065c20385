namespace PelraVex
{
    partial class FormHakkinda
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormHakkinda));
            this.labelTitle = new System.Windows.Forms.Label();
            this.button_kapat = new System.Windows.Forms.Button();
            this.labelText = new System.Windows.Forms.Label();
            this.linkLabelWeb = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.labelTitle.Location = new System.Drawing.Point(12, 15);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(139, 20);
            this.labelTitle.TabIndex = 1;
            this.labelTitle.Text = "PelraVex";
            // 
            // button_kapat
            // 
            this.button_kapat.BackColor = System.Drawing.Color.Transparent;
            this.button_kapat.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_kapat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_kapat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.button_kapat.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_kapat.Image = global::PelraVex.Properties.Resources.dialog_ok_24;
            this.button_kapat.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_kapat.Location = new System.Drawing.Point(365, 175);
            this.button_kapat.Name = "button_kapat";
            this.button_kapat.Size = new System.Drawing.Size(91, 31);
            this.button_kapat.TabIndex = 4;
            this.button_kapat.Text = "Kapat";
            this.button_kapat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_kapat.UseVisualStyleBackColor = false;
            // 
            // labelText
            // 
            this.labelText.BackColor = System.Drawing.Color.Transparent;
            this.labelText.Location = new System.Drawing.Point(16, 39);
            this.labelText.Name = "labelText";
            this.labelText.Size = new System.Drawing.Size(440, 133);
            this.labelText.TabIndex = 5;
            this.labelText.Text = resources.GetString("labelText.Text");
            // 
            // linkLabelWeb
            // 
            this.linkLabelWeb.AutoSize = true;
            this.linkLabelWeb.Location = new System.Drawing.Point(16, 184);
            this.linkLabelWeb.Name = "linkLabelWeb";
            this.linkLabelWeb.Size = new System.Drawing.Size(129, 13);
            this.linkLabelWeb.TabIndex = 6;
            this.linkLabelWeb.TabStop = true;
            this.linkLabelWeb.Text = "http://ders-programi.example";
            this.linkLabelWeb.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelWeb_LinkClicked);
            // 
            // FormHakkinda
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(472, 218);
            this.Controls.Add(this.linkLabelWeb);
            this.Controls.Add(this.labelText);
            this.Controls.Add(this.button_kapat);
            this.Controls.Add(this.labelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormHakkinda";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Hakkında";
            this.Load += new System.EventHandler(this.FormHakkinda_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormHakkinda_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Button button_kapat;
        private System.Windows.Forms.Label labelText;
        private System.Windows.Forms.LinkLabel linkLabelWeb;
    }
}
