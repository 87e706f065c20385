namespace PelraVex
{
    partial class FormConflictList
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
            this.listView = new System.Windows.Forms.ListView();
            this.columnHeader_tur = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_adi = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_gun = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_saat = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_siniflar = new System.Windows.Forms.ColumnHeader();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.label_durum = new System.Windows.Forms.Label();
            this.button_git = new System.Windows.Forms.Button();
            this.button_kapat = new System.Windows.Forms.Button();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView
            // 
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_tur,
            this.columnHeader_adi,
            this.columnHeader_gun,
            this.columnHeader_saat,
            this.columnHeader_siniflar});
            this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView.FullRowSelect = true;
            this.listView.GridLines = true;
            this.listView.HideSelection = false;
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.TabIndex = 0;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.DoubleClick += new System.EventHandler(this.listView_DoubleClick);
            // 
            // columnHeader_tur
            // 
            this.columnHeader_tur.Text = "Tür";
            this.columnHeader_tur.Width = 110;
            // 
            // columnHeader_adi
            // 
            this.columnHeader_adi.Text = "Adı";
            this.columnHeader_adi.Width = 180;
            // 
            // columnHeader_gun
            // 
            this.columnHeader_gun.Text = "Gün / Tarih";
            this.columnHeader_gun.Width = 90;
            // 
            // columnHeader_saat
            // 
            this.columnHeader_saat.Text = "Saat";
            this.columnHeader_saat.Width = 90;
            // 
            // columnHeader_siniflar
            // 
            this.columnHeader_siniflar.Text = "Sınıflar";
            this.columnHeader_siniflar.Width = 200;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.label_durum);
            this.panelBottom.Controls.Add(this.button_git);
            this.panelBottom.Controls.Add(this.button_kapat);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(684, 48);
            this.panelBottom.TabIndex = 1;
            // 
            // label_durum
            // 
            this.label_durum.AutoSize = true;
            this.label_durum.Image = global::PelraVex.Properties.Resources.exclamation_24;
            this.label_durum.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_durum.Location = new System.Drawing.Point(12, 17);
            this.label_durum.Name = "label_durum";
            this.label_durum.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.label_durum.TabIndex = 0;
            // 
            // button_git
            // 
            this.button_git.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_git.Image = global::PelraVex.Properties.Resources.dialog_ok_24;
            this.button_git.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_git.Location = new System.Drawing.Point(466, 7);
            this.button_git.Name = "button_git";
            this.button_git.Size = new System.Drawing.Size(100, 34);
            this.button_git.TabIndex = 1;
            this.button_git.Text = "Git";
            this.button_git.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_git.UseVisualStyleBackColor = true;
            this.button_git.Click += new System.EventHandler(this.button_git_Click);
            // 
            // button_kapat
            // 
            this.button_kapat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_kapat.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_kapat.Image = global::PelraVex.Properties.Resources.dialog_cancel_24;
            this.button_kapat.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_kapat.Location = new System.Drawing.Point(572, 7);
            this.button_kapat.Name = "button_kapat";
            this.button_kapat.Size = new System.Drawing.Size(100, 34);
            this.button_kapat.TabIndex = 2;
            this.button_kapat.Text = "Kapat";
            this.button_kapat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_kapat.UseVisualStyleBackColor = true;
            // 
            // FormConflictList
            // 
            this.AcceptButton = this.button_git;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_kapat;
            this.ClientSize = new System.Drawing.Size(684, 361);
            this.Controls.Add(this.listView);
            this.Controls.Add(this.panelBottom);
            this.MinimizeBox = false;
            this.Name = "FormConflictList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Çakışma Kontrol";
            this.Load += new System.EventHandler(this.FormConflictList_Load);
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView listView;
        private System.Windows.Forms.ColumnHeader columnHeader_tur;
        private System.Windows.Forms.ColumnHeader columnHeader_adi;
        private System.Windows.Forms.ColumnHeader columnHeader_gun;
        private System.Windows.Forms.ColumnHeader columnHeader_saat;
        private System.Windows.Forms.ColumnHeader columnHeader_siniflar;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Label label_durum;
        private System.Windows.Forms.Button button_git;
        private System.Windows.Forms.Button button_kapat;
    }
}
