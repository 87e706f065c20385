namespace PelraVex
{
    partial class FormRapor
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRapor));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonPageSettings = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripDropDownButtonCSS = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonPreferences = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_html = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_word = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_excel = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_pdf = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonFolder = new System.Windows.Forms.ToolStripButton();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.checkedListBox_liste = new System.Windows.Forms.CheckedListBox();
            this.panelSelection = new System.Windows.Forms.Panel();
            this.buttonInvert = new System.Windows.Forms.Button();
            this.checkBoxSelectAll = new System.Windows.Forms.CheckBox();
            this.labelItemHeader = new System.Windows.Forms.Label();
            this.comboBox_kategori = new System.Windows.Forms.ComboBox();
            this.labelReportHeader = new System.Windows.Forms.Label();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolStripDropDownButtonPrinter = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPrintPageSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panelSelection.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButtonPrinter,
            this.toolStripSeparator1,
            this.toolStripButtonPageSettings,
            this.toolStripSeparator3,
            this.toolStripDropDownButtonCSS,
            this.toolStripSeparator5,
            this.toolStripButtonPreferences,
            this.toolStripSeparator4,
            this.toolStripButton_html,
            this.toolStripButton_word,
            this.toolStripButton_excel,
            this.toolStripButton_pdf,
            this.toolStripSeparator2,
            this.toolStripButtonFolder});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(908, 31);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripButtonPageSettings
            // 
            this.toolStripButtonPageSettings.Image = global::PelraVex.Properties.Resources.page_margin_24;
            this.toolStripButtonPageSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPageSettings.Name = "toolStripButtonPageSettings";
            this.toolStripButtonPageSettings.Size = new System.Drawing.Size(106, 28);
            this.toolStripButtonPageSettings.Text = "Sayfa Ayarları";
            this.toolStripButtonPageSettings.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripDropDownButtonCSS
            // 
            this.toolStripDropDownButtonCSS.Image = global::PelraVex.Properties.Resources.page_style_24;
            this.toolStripDropDownButtonCSS.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButtonCSS.Name = "toolStripDropDownButtonCSS";
            this.toolStripDropDownButtonCSS.Size = new System.Drawing.Size(87, 28);
            this.toolStripDropDownButtonCSS.Text = "Biçimler";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripButtonPreferences
            // 
            this.toolStripButtonPreferences.Image = global::PelraVex.Properties.Resources.settings_24;
            this.toolStripButtonPreferences.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPreferences.Name = "toolStripButtonPreferences";
            this.toolStripButtonPreferences.Size = new System.Drawing.Size(91, 28);
            this.toolStripButtonPreferences.Text = "Seçenekler";
            this.toolStripButtonPreferences.Click += new System.EventHandler(this.toolStripButtonPreferences_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripButton_html
            // 
            this.toolStripButton_html.Image = global::PelraVex.Properties.Resources.file_html_24;
            this.toolStripButton_html.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_html.Name = "toolStripButton_html";
            this.toolStripButton_html.Size = new System.Drawing.Size(67, 28);
            this.toolStripButton_html.Text = "HTML";
            this.toolStripButton_html.Click += new System.EventHandler(this.toolStripButtonHTML_Click);
            // 
            // toolStripButton_word
            // 
            this.toolStripButton_word.Image = global::PelraVex.Properties.Resources.file_word_24;
            this.toolStripButton_word.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_word.Name = "toolStripButton_word";
            this.toolStripButton_word.Size = new System.Drawing.Size(64, 28);
            this.toolStripButton_word.Text = "Word";
            this.toolStripButton_word.Click += new System.EventHandler(this.toolStripButtonWORD_Click);
            // 
            // toolStripButton_excel
            // 
            this.toolStripButton_excel.Image = global::PelraVex.Properties.Resources.file_excel_24;
            this.toolStripButton_excel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_excel.Name = "toolStripButton_excel";
            this.toolStripButton_excel.Size = new System.Drawing.Size(62, 28);
            this.toolStripButton_excel.Text = "Excel";
            this.toolStripButton_excel.Click += new System.EventHandler(this.toolStripButtonEXCEL_Click);
            // 
            // toolStripButton_pdf
            // 
            this.toolStripButton_pdf.Image = global::PelraVex.Properties.Resources.file_pdf_24;
            this.toolStripButton_pdf.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_pdf.Name = "toolStripButton_pdf";
            this.toolStripButton_pdf.Size = new System.Drawing.Size(56, 28);
            this.toolStripButton_pdf.Text = "PDF";
            this.toolStripButton_pdf.Click += new System.EventHandler(this.toolStripButtonPDF_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripButtonFolder
            // 
            this.toolStripButtonFolder.Image = global::PelraVex.Properties.Resources.file_open_24;
            this.toolStripButtonFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFolder.Name = "toolStripButtonFolder";
            this.toolStripButtonFolder.Size = new System.Drawing.Size(91, 28);
            this.toolStripButtonFolder.Text = "Klasörü Aç";
            this.toolStripButtonFolder.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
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
            this.splitContainer1.Panel1.Controls.Add(this.checkedListBox_liste);
            this.splitContainer1.Panel1.Controls.Add(this.panelSelection);
            this.splitContainer1.Panel1.Controls.Add(this.labelItemHeader);
            this.splitContainer1.Panel1.Controls.Add(this.comboBox_kategori);
            this.splitContainer1.Panel1.Controls.Add(this.labelReportHeader);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.webBrowser1);
            this.splitContainer1.Size = new System.Drawing.Size(908, 521);
            this.splitContainer1.SplitterDistance = 240;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 3;
            // 
            // checkedListBox_liste
            // 
            this.checkedListBox_liste.BackColor = System.Drawing.SystemColors.Window;
            this.checkedListBox_liste.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkedListBox_liste.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.checkedListBox_liste.FormattingEnabled = true;
            this.checkedListBox_liste.Location = new System.Drawing.Point(0, 80);
            this.checkedListBox_liste.Name = "checkedListBox_liste";
            this.checkedListBox_liste.Size = new System.Drawing.Size(240, 441);
            this.checkedListBox_liste.TabIndex = 1;
            this.checkedListBox_liste.ThreeDCheckBoxes = true;
            this.checkedListBox_liste.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBox_liste_ItemCheck);
            this.checkedListBox_liste.SelectedIndexChanged += new System.EventHandler(this.checkedListBox_liste_SelectedIndexChanged);
            this.checkedListBox_liste.KeyDown += new System.Windows.Forms.KeyEventHandler(this.checkedListBox_liste_KeyDown);
            // 
            // panelSelection
            // 
            this.panelSelection.Controls.Add(this.buttonInvert);
            this.panelSelection.Controls.Add(this.checkBoxSelectAll);
            this.panelSelection.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSelection.Location = new System.Drawing.Point(0, 56);
            this.panelSelection.Name = "panelSelection";
            this.panelSelection.Size = new System.Drawing.Size(240, 24);
            this.panelSelection.TabIndex = 2;
            // 
            // buttonInvert
            // 
            this.buttonInvert.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonInvert.Location = new System.Drawing.Point(194, 0);
            this.buttonInvert.Name = "buttonInvert";
            this.buttonInvert.Size = new System.Drawing.Size(46, 24);
            this.buttonInvert.TabIndex = 1;
            this.buttonInvert.Text = "Tersle";
            this.buttonInvert.UseVisualStyleBackColor = true;
            this.buttonInvert.Click += new System.EventHandler(this.buttonInvert_Click);
            // 
            // checkBoxSelectAll
            // 
            this.checkBoxSelectAll.AutoSize = true;
            this.checkBoxSelectAll.Location = new System.Drawing.Point(3, 4);
            this.checkBoxSelectAll.Name = "checkBoxSelectAll";
            this.checkBoxSelectAll.Size = new System.Drawing.Size(85, 17);
            this.checkBoxSelectAll.TabIndex = 0;
            this.checkBoxSelectAll.Text = "Tümünü seç";
            this.checkBoxSelectAll.UseVisualStyleBackColor = true;
            this.checkBoxSelectAll.CheckStateChanged += new System.EventHandler(this.checkBoxSelectAll_CheckStateChanged);
            // 
            // labelItemHeader
            // 
            this.labelItemHeader.BackColor = System.Drawing.SystemColors.Control;
            this.labelItemHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelItemHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelItemHeader.Location = new System.Drawing.Point(0, 40);
            this.labelItemHeader.Name = "labelItemHeader";
            this.labelItemHeader.Size = new System.Drawing.Size(240, 16);
            this.labelItemHeader.TabIndex = 4;
            this.labelItemHeader.Text = "2. Raporu Alınacak Öğeyi Seçiniz";
            // 
            // comboBox_kategori
            // 
            this.comboBox_kategori.BackColor = System.Drawing.SystemColors.Window;
            this.comboBox_kategori.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBox_kategori.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_kategori.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.comboBox_kategori.FormattingEnabled = true;
            this.comboBox_kategori.Location = new System.Drawing.Point(0, 16);
            this.comboBox_kategori.Name = "comboBox_kategori";
            this.comboBox_kategori.Size = new System.Drawing.Size(240, 24);
            this.comboBox_kategori.TabIndex = 0;
            this.comboBox_kategori.SelectedIndexChanged += new System.EventHandler(this.comboBox_kategori_SelectedIndexChanged);
            // 
            // labelReportHeader
            // 
            this.labelReportHeader.BackColor = System.Drawing.SystemColors.Control;
            this.labelReportHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelReportHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelReportHeader.Location = new System.Drawing.Point(0, 0);
            this.labelReportHeader.Name = "labelReportHeader";
            this.labelReportHeader.Size = new System.Drawing.Size(240, 16);
            this.labelReportHeader.TabIndex = 3;
            this.labelReportHeader.Text = "1. Rapor Türünü Seçiniz";
            // 
            // webBrowser1
            // 
            this.webBrowser1.AllowNavigation = false;
            this.webBrowser1.AllowWebBrowserDrop = false;
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScriptErrorsSuppressed = true;
            this.webBrowser1.Size = new System.Drawing.Size(663, 521);
            this.webBrowser1.TabIndex = 0;
            // 
            // pageSetupDialog1
            // 
            this.pageSetupDialog1.EnableMetric = true;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 552);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(908, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Title = "Dosyaların Çıkarılacağı Klasörü Seçniz";
            // 
            // toolStripDropDownButtonPrinter
            // 
            this.toolStripDropDownButtonPrinter.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemPrint,
            this.toolStripMenuItemPrintPreview,
            this.toolStripMenuItemPrintPageSettings});
            this.toolStripDropDownButtonPrinter.Image = global::PelraVex.Properties.Resources.print_24;
            this.toolStripDropDownButtonPrinter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButtonPrinter.Name = "toolStripDropDownButtonPrinter";
            this.toolStripDropDownButtonPrinter.Size = new System.Drawing.Size(75, 28);
            this.toolStripDropDownButtonPrinter.Text = "Yazdır";
            this.toolStripDropDownButtonPrinter.ToolTipText = "Yazdır";
            // 
            // toolStripMenuItemPrint
            // 
            this.toolStripMenuItemPrint.Image = global::PelraVex.Properties.Resources.print_24;
            this.toolStripMenuItemPrint.Name = "toolStripMenuItemPrint";
            this.toolStripMenuItemPrint.Size = new System.Drawing.Size(188, 30);
            this.toolStripMenuItemPrint.Text = "Yazdır...";
            this.toolStripMenuItemPrint.ToolTipText = "Yazdır...";
            this.toolStripMenuItemPrint.Click += new System.EventHandler(this.toolStripButton_yazdir_Click);
            // 
            // toolStripMenuItemPrintPreview
            // 
            this.toolStripMenuItemPrintPreview.Image = global::PelraVex.Properties.Resources.print_preview_24;
            this.toolStripMenuItemPrintPreview.Name = "toolStripMenuItemPrintPreview";
            this.toolStripMenuItemPrintPreview.Size = new System.Drawing.Size(188, 30);
            this.toolStripMenuItemPrintPreview.Text = "Ön İzleme";
            this.toolStripMenuItemPrintPreview.ToolTipText = "Ön İzleme";
            this.toolStripMenuItemPrintPreview.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripMenuItemPrintPageSettings
            // 
            this.toolStripMenuItemPrintPageSettings.Image = global::PelraVex.Properties.Resources.page_margin_24;
            this.toolStripMenuItemPrintPageSettings.Name = "toolStripMenuItemPrintPageSettings";
            this.toolStripMenuItemPrintPageSettings.Size = new System.Drawing.Size(188, 30);
            this.toolStripMenuItemPrintPageSettings.Text = "Sayfa Ayarları";
            this.toolStripMenuItemPrintPageSettings.ToolTipText = "Sayfa Ayarları";
            this.toolStripMenuItemPrintPageSettings.Click += new System.EventHandler(this.toolStripButton_printer_setup_Click);
            // 
            // FormRapor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(908, 574);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FormRapor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Raporlar";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormYazdir_FormClosing);
            this.Load += new System.EventHandler(this.FormRapor_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormRapor_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panelSelection.ResumeLayout(false);
            this.panelSelection.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.CheckedListBox checkedListBox_liste;
        private System.Windows.Forms.ComboBox comboBox_kategori;
        private System.Windows.Forms.ToolStripButton toolStripButton_pdf;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripButton toolStripButton_word;
        private System.Windows.Forms.ToolStripButton toolStripButton_excel;
        private System.Windows.Forms.ToolStripButton toolStripButton_html;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.ToolStripButton toolStripButtonFolder;
        private System.Windows.Forms.ToolStripButton toolStripButtonPageSettings;
        private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Panel panelSelection;
        private System.Windows.Forms.CheckBox checkBoxSelectAll;
        private System.Windows.Forms.Button buttonInvert;
        private System.Windows.Forms.Label labelReportHeader;
        private System.Windows.Forms.Label labelItemHeader;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonCSS;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton toolStripButtonPreferences;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonPrinter;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPrint;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPrintPageSettings;
    }
}
