namespace PelraVex
{
    partial class FormAutoPlaceRooms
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
            this.columnHeader_adi = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_rumuz = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_kapasite = new System.Windows.Forms.ColumnHeader();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.button_tumu = new System.Windows.Forms.Button();
            this.button_hicbiri = new System.Windows.Forms.Button();
            this.button_basla = new System.Windows.Forms.Button();
            this.button_iptal = new System.Windows.Forms.Button();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView
            // 
            this.listView.CheckBoxes = true;
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_adi,
            this.columnHeader_rumuz,
            this.columnHeader_kapasite});
            this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView.FullRowSelect = true;
            this.listView.HideSelection = false;
            this.listView.Name = "listView";
            this.listView.TabIndex = 0;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader_adi
            // 
            this.columnHeader_adi.Text = "Derslik";
            this.columnHeader_adi.Width = 200;
            // 
            // columnHeader_rumuz
            // 
            this.columnHeader_rumuz.Text = "Rumuz";
            this.columnHeader_rumuz.Width = 80;
            // 
            // columnHeader_kapasite
            // 
            this.columnHeader_kapasite.Text = "Sınav Kapasitesi";
            this.columnHeader_kapasite.Width = 100;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.button_tumu);
            this.panelBottom.Controls.Add(this.button_hicbiri);
            this.panelBottom.Controls.Add(this.button_basla);
            this.panelBottom.Controls.Add(this.button_iptal);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(424, 48);
            this.panelBottom.TabIndex = 1;
            // 
            // button_tumu
            // 
            this.button_tumu.Location = new System.Drawing.Point(8, 7);
            this.button_tumu.Name = "button_tumu";
            this.button_tumu.Size = new System.Drawing.Size(90, 34);
            this.button_tumu.TabIndex = 0;
            this.button_tumu.Text = "Tümünü Seç";
            this.button_tumu.UseVisualStyleBackColor = true;
            this.button_tumu.Click += new System.EventHandler(this.button_tumu_Click);
            // 
            // button_hicbiri
            // 
            this.button_hicbiri.Location = new System.Drawing.Point(104, 7);
            this.button_hicbiri.Name = "button_hicbiri";
            this.button_hicbiri.Size = new System.Drawing.Size(90, 34);
            this.button_hicbiri.TabIndex = 1;
            this.button_hicbiri.Text = "Hiçbiri";
            this.button_hicbiri.UseVisualStyleBackColor = true;
            this.button_hicbiri.Click += new System.EventHandler(this.button_hicbiri_Click);
            // 
            // button_basla
            // 
            this.button_basla.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_basla.Image = global::PelraVex.Properties.Resources.dialog_ok_24;
            this.button_basla.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_basla.Location = new System.Drawing.Point(226, 7);
            this.button_basla.Name = "button_basla";
            this.button_basla.Size = new System.Drawing.Size(90, 34);
            this.button_basla.TabIndex = 2;
            this.button_basla.Text = "Başla";
            this.button_basla.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_basla.UseVisualStyleBackColor = true;
            this.button_basla.Click += new System.EventHandler(this.button_basla_Click);
            // 
            // button_iptal
            // 
            this.button_iptal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_iptal.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_iptal.Image = global::PelraVex.Properties.Resources.dialog_cancel_24;
            this.button_iptal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_iptal.Location = new System.Drawing.Point(322, 7);
            this.button_iptal.Name = "button_iptal";
            this.button_iptal.Size = new System.Drawing.Size(90, 34);
            this.button_iptal.TabIndex = 3;
            this.button_iptal.Text = "İptal";
            this.button_iptal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_iptal.UseVisualStyleBackColor = true;
            // 
            // FormAutoPlaceRooms
            // 
            this.AcceptButton = this.button_basla;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_iptal;
            this.ClientSize = new System.Drawing.Size(424, 361);
            this.Controls.Add(this.listView);
            this.Controls.Add(this.panelBottom);
            this.MinimizeBox = false;
            this.Name = "FormAutoPlaceRooms";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Derslikleri Yerleştir";
            this.Load += new System.EventHandler(this.FormAutoPlaceRooms_Load);
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView listView;
        private System.Windows.Forms.ColumnHeader columnHeader_adi;
        private System.Windows.Forms.ColumnHeader columnHeader_rumuz;
        private System.Windows.Forms.ColumnHeader columnHeader_kapasite;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button button_tumu;
        private System.Windows.Forms.Button button_hicbiri;
        private System.Windows.Forms.Button button_basla;
        private System.Windows.Forms.Button button_iptal;
    }
}
