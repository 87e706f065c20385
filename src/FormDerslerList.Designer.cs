namespace PelraVex
{
    partial class FormDerslerList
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDerslerList));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_New = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Edit = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Delete = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_tamam = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripDropDownButtonExcel = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItemExcelTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemExcelExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemExcelImport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonOgrElmAta = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonEnterNum = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabelSeason = new System.Windows.Forms.ToolStripLabel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel_pos = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_toplam = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.listBox_siniflar = new System.Windows.Forms.ListBox();
            this.listView_dersler = new System.Windows.Forms.ListView();
            this.columnHeader_kod = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_ders = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_mevcut = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_zorsec = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_teo = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_uyg = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_saat = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_kredi = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_akts = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_ogrelm = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStripOgrElm = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_New,
            this.toolStripButton_Edit,
            this.toolStripButton_Delete,
            this.toolStripButton_tamam,
            this.toolStripSeparator1,
            this.toolStripDropDownButtonExcel,
            this.toolStripSeparator3,
            this.toolStripButtonOgrElmAta,
            this.toolStripButtonEnterNum,
            this.toolStripSeparator2,
            this.toolStripLabelSeason});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(852, 31);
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
            this.toolStripButton_Edit.Size = new System.Drawing.Size(75, 28);
            this.toolStripButton_Edit.Text = "Değiştir";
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
            // toolStripButton_tamam
            // 
            this.toolStripButton_tamam.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton_tamam.Image = global::PelraVex.Properties.Resources.dialog_ok_24;
            this.toolStripButton_tamam.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_tamam.Name = "toolStripButton_tamam";
            this.toolStripButton_tamam.Size = new System.Drawing.Size(74, 28);
            this.toolStripButton_tamam.Text = "Tamam";
            this.toolStripButton_tamam.Click += new System.EventHandler(this.toolStripButton_tamam_Click);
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
            this.toolStripMenuItemExcelExport.Text = "Verileri Excel\'e Aktar";
            this.toolStripMenuItemExcelExport.Click += new System.EventHandler(this.toolStripMenuItemExcelExport_Click);
            // 
            // toolStripMenuItemExcelImport
            // 
            this.toolStripMenuItemExcelImport.Image = global::PelraVex.Properties.Resources.excel_import_24;
            this.toolStripMenuItemExcelImport.Name = "toolStripMenuItemExcelImport";
            this.toolStripMenuItemExcelImport.Size = new System.Drawing.Size(179, 22);
            this.toolStripMenuItemExcelImport.Text = "Excel\'den Veri Al";
            this.toolStripMenuItemExcelImport.Click += new System.EventHandler(this.toolStripMenuItemExcelImport_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripButtonOgrElmAta
            // 
            this.toolStripButtonOgrElmAta.AutoToolTip = false;
            this.toolStripButtonOgrElmAta.Image = global::PelraVex.Properties.Resources.lecturer3_24;
            this.toolStripButtonOgrElmAta.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonOgrElmAta.Name = "toolStripButtonOgrElmAta";
            this.toolStripButtonOgrElmAta.Size = new System.Drawing.Size(145, 28);
            this.toolStripButtonOgrElmAta.Text = "Öğretim Elemanı Ata";
            this.toolStripButtonOgrElmAta.Click += new System.EventHandler(this.toolStripButtonOgrElmAta_Click);
            // 
            // toolStripButtonEnterNum
            // 
            this.toolStripButtonEnterNum.AutoToolTip = false;
            this.toolStripButtonEnterNum.Image = global::PelraVex.Properties.Resources.class_24;
            this.toolStripButtonEnterNum.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonEnterNum.Name = "toolStripButtonEnterNum";
            this.toolStripButtonEnterNum.Size = new System.Drawing.Size(125, 28);
            this.toolStripButtonEnterNum.Text = "Mevcut Sayısı Gir";
            this.toolStripButtonEnterNum.Click += new System.EventHandler(this.toolStripLabelMevcutGir_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripLabelSeason
            // 
            this.toolStripLabelSeason.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabelSeason.Name = "toolStripLabelSeason";
            this.toolStripLabelSeason.Size = new System.Drawing.Size(48, 28);
            this.toolStripLabelSeason.Text = "Dönem";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_pos});
            this.statusStrip1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.statusStrip1.Location = new System.Drawing.Point(0, 492);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(852, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel_pos
            // 
            this.toolStripStatusLabel_pos.Name = "toolStripStatusLabel_pos";
            this.toolStripStatusLabel_pos.Size = new System.Drawing.Size(35, 17);
            this.toolStripStatusLabel_pos.Text = "0 / 0";
            // 
            // toolStripStatusLabel_toplam
            // 
            this.toolStripStatusLabel_toplam.Name = "toolStripStatusLabel_toplam";
            this.toolStripStatusLabel_toplam.Size = new System.Drawing.Size(13, 17);
            this.toolStripStatusLabel_toplam.Text = "-";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 31);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.listBox_siniflar);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.listView_dersler);
            this.splitContainer1.Size = new System.Drawing.Size(852, 461);
            this.splitContainer1.SplitterDistance = 200;
            this.splitContainer1.TabIndex = 2;
            // 
            // listBox_siniflar
            // 
            this.listBox_siniflar.BackColor = System.Drawing.SystemColors.Window;
            this.listBox_siniflar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox_siniflar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.listBox_siniflar.FormattingEnabled = true;
            this.listBox_siniflar.ItemHeight = 16;
            this.listBox_siniflar.Location = new System.Drawing.Point(0, 0);
            this.listBox_siniflar.Name = "listBox_siniflar";
            this.listBox_siniflar.Size = new System.Drawing.Size(200, 461);
            this.listBox_siniflar.TabIndex = 0;
            this.listBox_siniflar.SelectedIndexChanged += new System.EventHandler(this.listBox_siniflar_SelectedIndexChanged);
            // 
            // listView_dersler
            // 
            this.listView_dersler.BackColor = System.Drawing.SystemColors.Window;
            this.listView_dersler.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_kod,
            this.columnHeader_ders,
            this.columnHeader_mevcut,
            this.columnHeader_zorsec,
            this.columnHeader_teo,
            this.columnHeader_uyg,
            this.columnHeader_saat,
            this.columnHeader_kredi,
            this.columnHeader_akts,
            this.columnHeader_ogrelm});
            this.listView_dersler.ContextMenuStrip = this.contextMenuStripOgrElm;
            this.listView_dersler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView_dersler.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.listView_dersler.FullRowSelect = true;
            this.listView_dersler.HideSelection = false;
            this.listView_dersler.Location = new System.Drawing.Point(0, 0);
            this.listView_dersler.MultiSelect = false;
            this.listView_dersler.Name = "listView_dersler";
            this.listView_dersler.Size = new System.Drawing.Size(648, 461);
            this.listView_dersler.TabIndex = 0;
            this.listView_dersler.UseCompatibleStateImageBehavior = false;
            this.listView_dersler.View = System.Windows.Forms.View.Details;
            this.listView_dersler.SelectedIndexChanged += new System.EventHandler(this.listView_dersler_SelectedIndexChanged);
            this.listView_dersler.DoubleClick += new System.EventHandler(this.listView_dersler_DoubleClick);
            this.listView_dersler.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView_dersler_KeyDown);
            // 
            // columnHeader_kod
            // 
            this.columnHeader_kod.Text = "Kod";
            // 
            // columnHeader_ders
            // 
            this.columnHeader_ders.Text = "Ders";
            // 
            // columnHeader_mevcut
            // 
            this.columnHeader_mevcut.Text = "Mevcut";
            // 
            // columnHeader_zorsec
            // 
            this.columnHeader_zorsec.Text = "Tür";
            // 
            // columnHeader_teo
            // 
            this.columnHeader_teo.Text = "Teo";
            // 
            // columnHeader_uyg
            // 
            this.columnHeader_uyg.Text = "Uyg";
            // 
            // columnHeader_saat
            // 
            this.columnHeader_saat.Text = "Saat";
            // 
            // columnHeader_kredi
            // 
            this.columnHeader_kredi.Text = "Kredi";
            // 
            // columnHeader_akts
            // 
            this.columnHeader_akts.Text = "AKTS";
            // 
            // columnHeader_ogrelm
            // 
            this.columnHeader_ogrelm.Text = "Öğr. Elm.";
            this.columnHeader_ogrelm.Width = 95;
            // 
            // contextMenuStripOgrElm
            // 
            this.contextMenuStripOgrElm.Name = "contextMenuStrip_ogrelm";
            this.contextMenuStripOgrElm.Size = new System.Drawing.Size(61, 4);
            this.contextMenuStripOgrElm.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripOgrElm_Opening);
            this.contextMenuStripOgrElm.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ogrelm_ItemClicked);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "xlsx";
            this.openFileDialog1.Filter = "Microsoft Excel|*.xlsx|Microsoft Excel 97-2003|*.xls|Tüm dosyalar|*.*";
            this.openFileDialog1.Title = "Excel Dosyası Aç";
            // 
            // FormDerslerList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(852, 514);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FormDerslerList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Dersler";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDerslerList2_FormClosing);
            this.Load += new System.EventHandler(this.FormDerslerList_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormDerslerList_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton_New;
        private System.Windows.Forms.ToolStripButton toolStripButton_Edit;
        private System.Windows.Forms.ToolStripButton toolStripButton_Delete;
        private System.Windows.Forms.ToolStripButton toolStripButton_tamam;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_pos;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_toplam;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ListBox listBox_siniflar;
        private System.Windows.Forms.ListView listView_dersler;
        private System.Windows.Forms.ColumnHeader columnHeader_mevcut;
        private System.Windows.Forms.ColumnHeader columnHeader_ders;
        private System.Windows.Forms.ColumnHeader columnHeader_kod;
        private System.Windows.Forms.ColumnHeader columnHeader_teo;
        private System.Windows.Forms.ColumnHeader columnHeader_uyg;
        private System.Windows.Forms.ColumnHeader columnHeader_saat;
        private System.Windows.Forms.ColumnHeader columnHeader_kredi;
        private System.Windows.Forms.ColumnHeader columnHeader_akts;
        private System.Windows.Forms.ColumnHeader columnHeader_ogrelm;
        private System.Windows.Forms.ColumnHeader columnHeader_zorsec;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripOgrElm;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonOgrElmAta;
        private System.Windows.Forms.ToolStripButton toolStripButtonEnterNum;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel toolStripLabelSeason;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonExcel;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExcelTemplate;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExcelExport;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExcelImport;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
