namespace PelraVex {
    partial class FormBolumlerList {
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBolumlerList));
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel_pos = new System.Windows.Forms.ToolStripStatusLabel();
			this.dataGridViewDepartments = new System.Windows.Forms.DataGridView();
			this.bolum_Index = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.bolum_rumuz = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.bolum_adi = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonNew = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonEdit = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonOK = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonMoveUp = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonMoveDown = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripDropDownButtonExcel = new System.Windows.Forms.ToolStripDropDownButton();
			this.toolStripMenuItemExcelTemplate = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemExportExcel = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemImportExcel = new System.Windows.Forms.ToolStripMenuItem();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewDepartments)).BeginInit();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_pos});
			this.statusStrip1.Location = new System.Drawing.Point(0, 396);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(543, 22);
			this.statusStrip1.TabIndex = 1;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusLabel_pos
			// 
			this.toolStripStatusLabel_pos.Name = "toolStripStatusLabel_pos";
			this.toolStripStatusLabel_pos.Size = new System.Drawing.Size(29, 17);
			this.toolStripStatusLabel_pos.Text = "0 / 0";
			// 
			// dataGridViewDepartments
			// 
			this.dataGridViewDepartments.AllowUserToAddRows = false;
			this.dataGridViewDepartments.AllowUserToDeleteRows = false;
			this.dataGridViewDepartments.AllowUserToResizeRows = false;
			this.dataGridViewDepartments.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridViewDepartments.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewDepartments.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.bolum_Index,
            this.bolum_rumuz,
            this.bolum_adi});
			this.dataGridViewDepartments.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridViewDepartments.Location = new System.Drawing.Point(0, 31);
			this.dataGridViewDepartments.MultiSelect = false;
			this.dataGridViewDepartments.Name = "dataGridViewDepartments";
			this.dataGridViewDepartments.ReadOnly = true;
			this.dataGridViewDepartments.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewDepartments.Size = new System.Drawing.Size(543, 365);
			this.dataGridViewDepartments.TabIndex = 2;
			this.dataGridViewDepartments.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
			// 
			// bolum_Index
			// 
			this.bolum_Index.HeaderText = "Index";
			this.bolum_Index.Name = "bolum_Index";
			this.bolum_Index.ReadOnly = true;
			this.bolum_Index.Visible = false;
			// 
			// bolum_rumuz
			// 
			this.bolum_rumuz.FillWeight = 1F;
			this.bolum_rumuz.HeaderText = "Rumuz";
			this.bolum_rumuz.Name = "bolum_rumuz";
			this.bolum_rumuz.ReadOnly = true;
			// 
			// bolum_adi
			// 
			this.bolum_adi.FillWeight = 5F;
			this.bolum_adi.HeaderText = "Adı";
			this.bolum_adi.Name = "bolum_adi";
			this.bolum_adi.ReadOnly = true;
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
            this.toolStripButtonMoveDown,
            this.toolStripSeparator1,
            this.toolStripDropDownButtonExcel});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(543, 31);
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
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
			// 
			// toolStripDropDownButtonExcel
			// 
			this.toolStripDropDownButtonExcel.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemExcelTemplate,
            this.toolStripMenuItemExportExcel,
            this.toolStripMenuItemImportExcel});
			this.toolStripDropDownButtonExcel.Image = global::PelraVex.Properties.Resources.file_excel_24;
			this.toolStripDropDownButtonExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripDropDownButtonExcel.Name = "toolStripDropDownButtonExcel";
			this.toolStripDropDownButtonExcel.Size = new System.Drawing.Size(139, 28);
			this.toolStripDropDownButtonExcel.Text = "Excel Entegrasyon";
			// 
			// toolStripMenuItemExcelTemplate
			// 
			this.toolStripMenuItemExcelTemplate.Image = global::PelraVex.Properties.Resources.excel_template_24;
			this.toolStripMenuItemExcelTemplate.Name = "toolStripMenuItemExcelTemplate";
			this.toolStripMenuItemExcelTemplate.Size = new System.Drawing.Size(179, 22);
			this.toolStripMenuItemExcelTemplate.Text = "Excel Şablonu Ver";
			this.toolStripMenuItemExcelTemplate.Click += new System.EventHandler(this.toolStripMenuItemExcelTemplate_Click);
			// 
			// toolStripMenuItemExportExcel
			// 
			this.toolStripMenuItemExportExcel.Image = global::PelraVex.Properties.Resources.excel_export_24;
			this.toolStripMenuItemExportExcel.Name = "toolStripMenuItemExportExcel";
			this.toolStripMenuItemExportExcel.Size = new System.Drawing.Size(179, 22);
			this.toolStripMenuItemExportExcel.Text = "Verileri Excel\'e Aktar";
			this.toolStripMenuItemExportExcel.Click += new System.EventHandler(this.toolStripMenuItemExportExcel_Click);
			// 
			// toolStripMenuItemImportExcel
			// 
			this.toolStripMenuItemImportExcel.Image = global::PelraVex.Properties.Resources.excel_import_24;
			this.toolStripMenuItemImportExcel.Name = "toolStripMenuItemImportExcel";
			this.toolStripMenuItemImportExcel.Size = new System.Drawing.Size(179, 22);
			this.toolStripMenuItemImportExcel.Text = "Excel\'den Veri Al";
			this.toolStripMenuItemImportExcel.Click += new System.EventHandler(this.toolStripMenuItemImportExcel_Click);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.DefaultExt = "xlsx";
			this.openFileDialog1.Filter = "Microsoft Excel|*.xlsx|Microsoft Excel 97-2003|*.xls|Tüm dosyalar|*.*";
			this.openFileDialog1.Title = "Excel Dosyası Aç";
			// 
			// FormBolumlerList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(543, 418);
			this.Controls.Add(this.dataGridViewDepartments);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.statusStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "FormBolumlerList";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Bölümler / Programlar";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormBolumlerList_FormClosing);
			this.Load += new System.EventHandler(this.FormBolumlerList_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormBolumlerList_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewDepartments)).EndInit();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip1;

        private System.Windows.Forms.DataGridView dataGridViewDepartments;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_pos;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonNew;
        private System.Windows.Forms.ToolStripButton toolStripButtonEdit;
        private System.Windows.Forms.ToolStripButton toolStripButtonDelete;
        private System.Windows.Forms.ToolStripButton toolStripButtonOK;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.DataGridViewTextBoxColumn bolum_Index;
        private System.Windows.Forms.DataGridViewTextBoxColumn bolum_rumuz;
        private System.Windows.Forms.DataGridViewTextBoxColumn bolum_adi;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButtonMoveUp;
        private System.Windows.Forms.ToolStripButton toolStripButtonMoveDown;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonExcel;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExcelTemplate;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExportExcel;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemImportExcel;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
