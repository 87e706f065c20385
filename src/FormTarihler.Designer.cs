namespace PelraVex
{
    partial class FormTarihler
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTarihler));
            this.label12 = new System.Windows.Forms.Label();
            this.dataGridView_gunler = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_iptal = new System.Windows.Forms.Button();
            this.button_tamam = new System.Windows.Forms.Button();
            this.button_gun_sil = new System.Windows.Forms.Button();
            this.button_gun_ekle = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.dateTimePickerAddDate = new System.Windows.Forms.DateTimePicker();
            this.buttonMoveUp = new System.Windows.Forms.Button();
            this.buttonMoveDown = new System.Windows.Forms.Button();
            this.linkLabelSort = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_gunler)).BeginInit();
            this.SuspendLayout();
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(9, 51);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(138, 16);
            this.label12.TabIndex = 16;
            this.label12.Text = "Sınav Tarih ve Günleri";
            // 
            // dataGridView_gunler
            // 
            this.dataGridView_gunler.AllowDrop = true;
            this.dataGridView_gunler.AllowUserToAddRows = false;
            this.dataGridView_gunler.AllowUserToDeleteRows = false;
            this.dataGridView_gunler.AllowUserToResizeColumns = false;
            this.dataGridView_gunler.AllowUserToResizeRows = false;
            this.dataGridView_gunler.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView_gunler.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_gunler.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1});
            this.dataGridView_gunler.Location = new System.Drawing.Point(13, 71);
            this.dataGridView_gunler.Margin = new System.Windows.Forms.Padding(4);
            this.dataGridView_gunler.MultiSelect = false;
            this.dataGridView_gunler.Name = "dataGridView_gunler";
            this.dataGridView_gunler.ReadOnly = true;
            this.dataGridView_gunler.RowHeadersVisible = false;
            this.dataGridView_gunler.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_gunler.Size = new System.Drawing.Size(317, 369);
            this.dataGridView_gunler.TabIndex = 15;
            this.dataGridView_gunler.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_gunler_CellDoubleClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle1.Format = "D";
            dataGridViewCellStyle1.NullValue = null;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewTextBoxColumn1.HeaderText = "Tarih / Gün";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 280;
            // 
            // button_iptal
            // 
            this.button_iptal.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_iptal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.button_iptal.Image = global::PelraVex.Properties.Resources.dialog_cancel_24;
            this.button_iptal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_iptal.Location = new System.Drawing.Point(118, 460);
            this.button_iptal.Name = "button_iptal";
            this.button_iptal.Size = new System.Drawing.Size(98, 40);
            this.button_iptal.TabIndex = 19;
            this.button_iptal.Text = "İptal";
            this.button_iptal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_iptal.UseVisualStyleBackColor = true;
            // 
            // button_tamam
            // 
            this.button_tamam.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_tamam.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.button_tamam.Image = global::PelraVex.Properties.Resources.dialog_ok_24;
            this.button_tamam.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_tamam.Location = new System.Drawing.Point(232, 459);
            this.button_tamam.Margin = new System.Windows.Forms.Padding(4);
            this.button_tamam.Name = "button_tamam";
            this.button_tamam.Size = new System.Drawing.Size(98, 40);
            this.button_tamam.TabIndex = 18;
            this.button_tamam.Text = "Tamam";
            this.button_tamam.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_tamam.UseVisualStyleBackColor = true;
            // 
            // button_gun_sil
            // 
            this.button_gun_sil.Image = global::PelraVex.Properties.Resources.item_remove_24;
            this.button_gun_sil.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_gun_sil.Location = new System.Drawing.Point(272, 22);
            this.button_gun_sil.Margin = new System.Windows.Forms.Padding(4);
            this.button_gun_sil.Name = "button_gun_sil";
            this.button_gun_sil.Size = new System.Drawing.Size(60, 28);
            this.button_gun_sil.TabIndex = 14;
            this.button_gun_sil.Text = "Sil";
            this.button_gun_sil.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_gun_sil.UseVisualStyleBackColor = true;
            this.button_gun_sil.Click += new System.EventHandler(this.button_gun_sil_Click);
            // 
            // button_gun_ekle
            // 
            this.button_gun_ekle.Image = global::PelraVex.Properties.Resources.item_add_24;
            this.button_gun_ekle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_gun_ekle.Location = new System.Drawing.Point(194, 20);
            this.button_gun_ekle.Margin = new System.Windows.Forms.Padding(4);
            this.button_gun_ekle.Name = "button_gun_ekle";
            this.button_gun_ekle.Size = new System.Drawing.Size(70, 28);
            this.button_gun_ekle.TabIndex = 13;
            this.button_gun_ekle.Text = "Ekle";
            this.button_gun_ekle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_gun_ekle.UseVisualStyleBackColor = true;
            this.button_gun_ekle.Click += new System.EventHandler(this.button_gun_ekle_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(9, 5);
            this.label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(105, 16);
            this.label13.TabIndex = 17;
            this.label13.Text = "Eklenecek Tarih";
            // 
            // dateTimePickerAddDate
            // 
            this.dateTimePickerAddDate.CustomFormat = "dd MMM yyyy ddd";
            this.dateTimePickerAddDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerAddDate.Location = new System.Drawing.Point(13, 25);
            this.dateTimePickerAddDate.Margin = new System.Windows.Forms.Padding(4);
            this.dateTimePickerAddDate.Name = "dateTimePickerAddDate";
            this.dateTimePickerAddDate.Size = new System.Drawing.Size(148, 22);
            this.dateTimePickerAddDate.TabIndex = 12;
            // 
            // buttonMoveUp
            // 
            this.buttonMoveUp.Image = global::PelraVex.Properties.Resources.arrow_up_24;
            this.buttonMoveUp.Location = new System.Drawing.Point(335, 71);
            this.buttonMoveUp.Name = "buttonMoveUp";
            this.buttonMoveUp.Size = new System.Drawing.Size(29, 37);
            this.buttonMoveUp.TabIndex = 20;
            this.buttonMoveUp.UseVisualStyleBackColor = true;
            this.buttonMoveUp.Click += new System.EventHandler(this.buttonMoveUp_Click);
            // 
            // buttonMoveDown
            // 
            this.buttonMoveDown.Image = global::PelraVex.Properties.Resources.arrow_down_24;
            this.buttonMoveDown.Location = new System.Drawing.Point(335, 114);
            this.buttonMoveDown.Name = "buttonMoveDown";
            this.buttonMoveDown.Size = new System.Drawing.Size(29, 37);
            this.buttonMoveDown.TabIndex = 21;
            this.buttonMoveDown.UseVisualStyleBackColor = true;
            this.buttonMoveDown.Click += new System.EventHandler(this.buttonMoveDown_Click);
            // 
            // linkLabelSort
            // 
            this.linkLabelSort.AutoSize = true;
            this.linkLabelSort.Location = new System.Drawing.Point(215, 52);
            this.linkLabelSort.Name = "linkLabelSort";
            this.linkLabelSort.Size = new System.Drawing.Size(117, 16);
            this.linkLabelSort.TabIndex = 22;
            this.linkLabelSort.TabStop = true;
            this.linkLabelSort.Text = "Tarihe Göre Sırala";
            this.linkLabelSort.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelSort_LinkClicked);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label1.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label1.Location = new System.Drawing.Point(13, 442);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(265, 13);
            this.label1.TabIndex = 23;
            this.label1.Text = "Tarihlerin üzerine çift tıklayarak tarihleri değiştirebilirsiniz";
            // 
            // FormTarihler
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(371, 510);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.linkLabelSort);
            this.Controls.Add(this.buttonMoveDown);
            this.Controls.Add(this.buttonMoveUp);
            this.Controls.Add(this.button_iptal);
            this.Controls.Add(this.button_tamam);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.dateTimePickerAddDate);
            this.Controls.Add(this.button_gun_sil);
            this.Controls.Add(this.button_gun_ekle);
            this.Controls.Add(this.dataGridView_gunler);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormTarihler";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Sınav Tarihleri";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTarihler_FormClosing);
            this.Load += new System.EventHandler(this.FormTarihler_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormTarihler_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_gunler)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button button_gun_sil;
        private System.Windows.Forms.Button button_gun_ekle;
        private System.Windows.Forms.DataGridView dataGridView_gunler;
        private System.Windows.Forms.Button button_tamam;
        private System.Windows.Forms.Button button_iptal;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.DateTimePicker dateTimePickerAddDate;
        private System.Windows.Forms.Button buttonMoveUp;
        private System.Windows.Forms.Button buttonMoveDown;
        private System.Windows.Forms.LinkLabel linkLabelSort;
        private System.Windows.Forms.Label label1;
    }
}
