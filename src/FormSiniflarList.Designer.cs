namespace PelraVex
{
    partial class FormSiniflarList
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSiniflarList));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_New = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Edit = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Delete = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Close = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripDropDownButtonExcel = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItemExcelTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemExcelExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemExcelImport = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel_pos = new System.Windows.Forms.ToolStripStatusLabel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.sinif_index = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sinif_rumu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sinif_adi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sinif_bolum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sinif_yil = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sinif_ikinci = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.sinif_derslik = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_New,
            this.toolStripButton_Edit,
            this.toolStripButton_Delete,
            this.toolStripButton_Close,
            this.toolStripSeparator1,
            this.toolStripDropDownButtonExcel});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(575, 31);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton_New
            // 
            this.toolStripButton_New.Image = global::PelraVex.Properties.Resources.item_add_24;
            this.toolStripButton_New.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_New.Name = "toolStripButton_New";
            this.toolStripButton_New.Size = new System.Drawing.Size(57, 28);
            this.toolStripButton_New.Text = "Yeni";
            this.toolStripButton_New.Click += new System.EventHandler(this.toolStripButton_New_Click);
            // 
            // toolStripButton_Edit
            // 
            this.toolStripButton_Edit.Image = global::PelraVex.Properties.Resources.item_edit_24;
            this.toolStripButton_Edit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Edit.Name = "toolStripButton_Edit";
            this.toolStripButton_Edit.Size = new System.Drawing.Size(77, 28);
            this.toolStripButton_Edit.Text = "Düzenle";
            this.toolStripButton_Edit.Click += new System.EventHandler(this.toolStripButton_Edit_Click);
            // 
            // toolStripButton_Delete
            // 
            this.toolStripButton_Delete.Image = global::PelraVex.Properties.Resources.item_remove_24;
            this.toolStripButton_Delete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Delete.Name = "toolStripButton_Delete";
            this.toolStripButton_Delete.Size = new System.Drawing.Size(47, 28);
            this.toolStripButton_Delete.Text = "Sil";
            this.toolStripButton_Delete.Click += new System.EventHandler(this.toolStripButton_Delete_Click);
            // 
            // toolStripButton_Close
            // 
            this.toolStripButton_Close.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton_Close.Image = global::PelraVex.Properties.Resources.dialog_ok_24;
            this.toolStripButton_Close.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Close.Name = "toolStripButton_Close";
            this.toolStripButton_Close.Size = new System.Drawing.Size(74, 28);
            this.toolStripButton_Close.Text = "Tamam";
            this.toolStripButton_Close.Click += new System.EventHandler(this.toolStripButton_Close_Click);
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
            this.toolStripMenuItemExcelExport,
            this.toolStripMenuItemExcelImport});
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
            // toolStripMenuItemExcelExport
            // 
            this.toolStripMenuItemExcelExport.Image = global::PelraVex.Properties.Resources.excel_export_24;
            this.toolStripMenuItemExcelExport.Name = "toolStripMenuItemExcelExport";
            this.toolStripMenuItemExcelExport.Size = new System.Drawing.Size(179, 22);
            this.toolStripMenuItemExcelExport.Text = "Verileri Excel'e Aktar";
            this.toolStripMenuItemExcelExport.Click += new System.EventHandler(this.toolStripMenuItemExcelExport_Click);
            // 
            // toolStripMenuItemExcelImport
            // 
            this.toolStripMenuItemExcelImport.Image = global::PelraVex.Properties.Resources.excel_import_24;
            this.toolStripMenuItemExcelImport.Name = "toolStripMenuItemExcelImport";
            this.toolStripMenuItemExcelImport.Size = new System.Drawing.Size(179, 22);
            this.toolStripMenuItemExcelImport.Text = "Excel'den Veri Al";
            this.toolStripMenuItemExcelImport.Click += new System.EventHandler(this.toolStripMenuItemExcelImport_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_pos});
            this.statusStrip1.Location = new System.Drawing.Point(0, 384);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(575, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel_pos
            // 
            this.toolStripStatusLabel_pos.Name = "toolStripStatusLabel_pos";
            this.toolStripStatusLabel_pos.Size = new System.Drawing.Size(29, 17);
            this.toolStripStatusLabel_pos.Text = "0 / 0";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sinif_index,
            this.sinif_rumu,
            this.sinif_adi,
            this.sinif_bolum,
            this.sinif_yil,
            this.sinif_ikinci,
            this.sinif_derslik});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 31);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(575, 353);
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            // 
            // sinif_index
            // 
            this.sinif_index.HeaderText = "Index";
            this.sinif_index.Name = "sinif_index";
            this.sinif_index.ReadOnly = true;
            this.sinif_index.Visible = false;
            // 
            // sinif_rumu
            // 
            this.sinif_rumu.FillWeight = 5F;
            this.sinif_rumu.HeaderText = "Rumuz";
            this.sinif_rumu.Name = "sinif_rumu";
            this.sinif_rumu.ReadOnly = true;
            // 
            // sinif_adi
            // 
            this.sinif_adi.FillWeight = 10F;
            this.sinif_adi.HeaderText = "Adı";
            this.sinif_adi.Name = "sinif_adi";
            this.sinif_adi.ReadOnly = true;
            // 
            // sinif_bolum
            // 
            this.sinif_bolum.FillWeight = 10F;
            this.sinif_bolum.HeaderText = "Bölüm";
            this.sinif_bolum.Name = "sinif_bolum";
            this.sinif_bolum.ReadOnly = true;
            // 
            // sinif_yil
            // 
            this.sinif_yil.FillWeight = 2F;
            this.sinif_yil.HeaderText = "Yıl";
            this.sinif_yil.Name = "sinif_yil";
            this.sinif_yil.ReadOnly = true;
            // 
            // sinif_ikinci
            // 
            this.sinif_ikinci.FillWeight = 2F;
            this.sinif_ikinci.HeaderText = "İ.Ö.";
            this.sinif_ikinci.Name = "sinif_ikinci";
            this.sinif_ikinci.ReadOnly = true;
            // 
            // sinif_derslik
            // 
            this.sinif_derslik.FillWeight = 10F;
            this.sinif_derslik.HeaderText = "Derslik";
            this.sinif_derslik.Name = "sinif_derslik";
            this.sinif_derslik.ReadOnly = true;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "xlsx";
            this.openFileDialog1.Filter = "Microsoft Excel|*.xlsx|Microsoft Excel 97-2003|*.xls|Tüm dosyalar|*.*";
            this.openFileDialog1.Title = "Excel Dosyası Aç";
            // 
            // FormSiniflarList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(575, 406);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FormSiniflarList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Sınıflar";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSiniflarList_FormClosing);
            this.Load += new System.EventHandler(this.FormSiniflarList_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormSiniflarList_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ToolStripButton toolStripButton_New;
        private System.Windows.Forms.ToolStripButton toolStripButton_Edit;
        private System.Windows.Forms.ToolStripButton toolStripButton_Delete;
        private System.Windows.Forms.ToolStripButton toolStripButton_Close;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_pos;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.DataGridViewTextBoxColumn sinif_index;
        private System.Windows.Forms.DataGridViewTextBoxColumn sinif_rumu;
        private System.Windows.Forms.DataGridViewTextBoxColumn sinif_adi;
        private System.Windows.Forms.DataGridViewTextBoxColumn sinif_bolum;
        private System.Windows.Forms.DataGridViewTextBoxColumn sinif_yil;
        private System.Windows.Forms.DataGridViewCheckBoxColumn sinif_ikinci;
        private System.Windows.Forms.DataGridViewTextBoxColumn sinif_derslik;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonExcel;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExcelTemplate;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExcelExport;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExcelImport;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
