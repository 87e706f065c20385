namespace PelraVex {
    partial class FormDersliklerList {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel_pos = new System.Windows.Forms.ToolStripStatusLabel();
			this.dataGridViewDerslikler = new System.Windows.Forms.DataGridView();
			this.derslik_index = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.derslik_rumuz = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.derslik_adi = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.derslik_bina = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.derslik_kat = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.derslik_kapasite_ders = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.derslik_kapasite_sinav = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.derslik_online = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.derslik_kosul = new System.Windows.Forms.DataGridViewImageColumn();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonNew = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonEdit = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonOK = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonMoveUp = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonMoveDown = new System.Windows.Forms.ToolStripButton();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewDerslikler)).BeginInit();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripStatusLabel_pos});
			this.statusStrip1.Location = new System.Drawing.Point(0, 396);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(760, 22);
			this.statusStrip1.TabIndex = 1;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusLabel_pos
			// 
			this.toolStripStatusLabel_pos.Name = "toolStripStatusLabel_pos";
			this.toolStripStatusLabel_pos.Size = new System.Drawing.Size(29, 17);
			this.toolStripStatusLabel_pos.Text = "0 / 0";
			// 
			// dataGridViewDerslikler
			// 
			this.dataGridViewDerslikler.AllowUserToAddRows = false;
			this.dataGridViewDerslikler.AllowUserToDeleteRows = false;
			this.dataGridViewDerslikler.AllowUserToResizeRows = false;
			this.dataGridViewDerslikler.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridViewDerslikler.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewDerslikler.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.derslik_index,
            this.derslik_rumuz,
            this.derslik_adi,
            this.derslik_bina,
            this.derslik_kat,
            this.derslik_kapasite_ders,
            this.derslik_kapasite_sinav,
            this.derslik_online,
            this.derslik_kosul});
			this.dataGridViewDerslikler.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridViewDerslikler.Location = new System.Drawing.Point(0, 31);
			this.dataGridViewDerslikler.MultiSelect = false;
			this.dataGridViewDerslikler.Name = "dataGridViewDerslikler";
			this.dataGridViewDerslikler.ReadOnly = true;
			this.dataGridViewDerslikler.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewDerslikler.Size = new System.Drawing.Size(760, 365);
			this.dataGridViewDerslikler.TabIndex = 2;
			this.dataGridViewDerslikler.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
			// 
			// derslik_index
			// 
			this.derslik_index.HeaderText = "Index";
			this.derslik_index.Name = "derslik_index";
			this.derslik_index.ReadOnly = true;
			this.derslik_index.Visible = false;
			// 
			// derslik_rumuz
			// 
			this.derslik_rumuz.FillWeight = 1F;
			this.derslik_rumuz.HeaderText = "Rumuz";
			this.derslik_rumuz.Name = "derslik_rumuz";
			this.derslik_rumuz.ReadOnly = true;
			// 
			// derslik_adi
			// 
			this.derslik_adi.FillWeight = 5F;
			this.derslik_adi.HeaderText = "Adı";
			this.derslik_adi.Name = "derslik_adi";
			this.derslik_adi.ReadOnly = true;
			// 
			// derslik_bina
			// 
			this.derslik_bina.FillWeight = 2F;
			this.derslik_bina.HeaderText = "Bina/Blok";
			this.derslik_bina.Name = "derslik_bina";
			this.derslik_bina.ReadOnly = true;
			// 
			// derslik_kat
			// 
			this.derslik_kat.FillWeight = 2F;
			this.derslik_kat.HeaderText = "Kat";
			this.derslik_kat.Name = "derslik_kat";
			this.derslik_kat.ReadOnly = true;
			// 
			// derslik_kapasite_ders
			// 
			this.derslik_kapasite_ders.FillWeight = 2F;
			this.derslik_kapasite_ders.HeaderText = "Ders Kapasitesi";
			this.derslik_kapasite_ders.Name = "derslik_kapasite_ders";
			this.derslik_kapasite_ders.ReadOnly = true;
			// 
			// derslik_kapasite_sinav
			// 
			this.derslik_kapasite_sinav.FillWeight = 2F;
			this.derslik_kapasite_sinav.HeaderText = "Sınav Kapasitesi";
			this.derslik_kapasite_sinav.Name = "derslik_kapasite_sinav";
			this.derslik_kapasite_sinav.ReadOnly = true;
			// 
			// derslik_online
			// 
			this.derslik_online.FillWeight = 2F;
			this.derslik_online.HeaderText = "Online";
			this.derslik_online.Name = "derslik_online";
			this.derslik_online.ReadOnly = true;
			// 
			// derslik_kosul
			// 
			this.derslik_kosul.FillWeight = 2F;
			this.derslik_kosul.HeaderText = "Koşul";
			this.derslik_kosul.Name = "derslik_kosul";
			this.derslik_kosul.ReadOnly = true;
			// 
			// toolStrip1
			// 
			this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonNew,
            this.toolStripButtonEdit,
            this.toolStripButtonDelete,
            this.toolStripButtonOK,
            this.toolStripSeparator2,
            this.toolStripButtonMoveUp,
            this.toolStripButtonMoveDown});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(760, 31);
			this.toolStrip1.TabIndex = 4;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolStripButtonNew
			// 
			this.toolStripButtonNew.Image = global::PelraVex.Properties.Resources.item_add_24;
			this.toolStripButtonNew.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonNew.Name = "toolStripButtonNew";
			this.toolStripButtonNew.Size = new System.Drawing.Size(57, 28);
			this.toolStripButtonNew.Text = "Yeni";
			this.toolStripButtonNew.Click += new System.EventHandler(this.buttonNew_Click);
			// 
			// toolStripButtonEdit
			// 
			this.toolStripButtonEdit.Image = global::PelraVex.Properties.Resources.item_edit_24;
			this.toolStripButtonEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonEdit.Name = "toolStripButtonEdit";
			this.toolStripButtonEdit.Size = new System.Drawing.Size(77, 28);
			this.toolStripButtonEdit.Text = "Düzenle";
			this.toolStripButtonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
			// 
			// toolStripButtonDelete
			// 
			this.toolStripButtonDelete.Image = global::PelraVex.Properties.Resources.item_remove_24;
			this.toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonDelete.Name = "toolStripButtonDelete";
			this.toolStripButtonDelete.Size = new System.Drawing.Size(47, 28);
			this.toolStripButtonDelete.Text = "Sil";
			this.toolStripButtonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			// 
			// toolStripButtonOK
			// 
			this.toolStripButtonOK.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripButtonOK.Image = global::PelraVex.Properties.Resources.dialog_ok_24;
			this.toolStripButtonOK.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonOK.Name = "toolStripButtonOK";
			this.toolStripButtonOK.Size = new System.Drawing.Size(74, 28);
			this.toolStripButtonOK.Text = "Tamam";
			this.toolStripButtonOK.Click += new System.EventHandler(this.toolStripButtonOK_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
			// 
			// toolStripButtonMoveUp
			// 
			this.toolStripButtonMoveUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonMoveUp.Image = global::PelraVex.Properties.Resources.arrow_up_24;
			this.toolStripButtonMoveUp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonMoveUp.Name = "toolStripButtonMoveUp";
			this.toolStripButtonMoveUp.Size = new System.Drawing.Size(28, 28);
			this.toolStripButtonMoveUp.Text = "Yukarı Taşı";
			this.toolStripButtonMoveUp.Click += new System.EventHandler(this.toolStripButtonMoveUp_Click);
			// 
			// toolStripButtonMoveDown
			// 
			this.toolStripButtonMoveDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonMoveDown.Image = global::PelraVex.Properties.Resources.arrow_down_24;
			this.toolStripButtonMoveDown.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonMoveDown.Name = "toolStripButtonMoveDown";
			this.toolStripButtonMoveDown.Size = new System.Drawing.Size(28, 28);
			this.toolStripButtonMoveDown.Text = "Aşağı Taşı";
			this.toolStripButtonMoveDown.Click += new System.EventHandler(this.toolStripButtonMoveDown_Click);
			// 
			// FormDersliklerList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(760, 418);
			this.Controls.Add(this.dataGridViewDerslikler);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.statusStrip1);
			this.KeyPreview = true;
			this.Name = "FormDersliklerList";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Derslikler";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDersliklerList_FormClosing);
			this.Load += new System.EventHandler(this.FormDersliklerList_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormDersliklerList_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewDerslikler)).EndInit();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip1;

        private System.Windows.Forms.DataGridView dataGridViewDerslikler;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_pos;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonNew;
        private System.Windows.Forms.ToolStripButton toolStripButtonEdit;
        private System.Windows.Forms.ToolStripButton toolStripButtonDelete;
        private System.Windows.Forms.ToolStripButton toolStripButtonOK;
        private System.Windows.Forms.DataGridViewTextBoxColumn derslik_index;
        private System.Windows.Forms.DataGridViewTextBoxColumn derslik_rumuz;
        private System.Windows.Forms.DataGridViewTextBoxColumn derslik_adi;
        private System.Windows.Forms.DataGridViewTextBoxColumn derslik_bina;
        private System.Windows.Forms.DataGridViewTextBoxColumn derslik_kat;
        private System.Windows.Forms.DataGridViewTextBoxColumn derslik_kapasite_ders;
        private System.Windows.Forms.DataGridViewTextBoxColumn derslik_kapasite_sinav;
        private System.Windows.Forms.DataGridViewCheckBoxColumn derslik_online;
        private System.Windows.Forms.DataGridViewImageColumn derslik_kosul;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButtonMoveUp;
        private System.Windows.Forms.ToolStripButton toolStripButtonMoveDown;
    }
}
