namespace PelraVex
{
    partial class FormPageSettings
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
            this.label_paper = new System.Windows.Forms.Label();
            this.comboBox_paper = new System.Windows.Forms.ComboBox();
            this.groupBox_orientation = new System.Windows.Forms.GroupBox();
            this.radioButton_portrait = new System.Windows.Forms.RadioButton();
            this.radioButton_landscape = new System.Windows.Forms.RadioButton();
            this.checkBox_color = new System.Windows.Forms.CheckBox();
            this.groupBox_margins = new System.Windows.Forms.GroupBox();
            this.label_top = new System.Windows.Forms.Label();
            this.numericUpDown_top = new System.Windows.Forms.NumericUpDown();
            this.label_right = new System.Windows.Forms.Label();
            this.numericUpDown_right = new System.Windows.Forms.NumericUpDown();
            this.label_bottom = new System.Windows.Forms.Label();
            this.numericUpDown_bottom = new System.Windows.Forms.NumericUpDown();
            this.label_left = new System.Windows.Forms.Label();
            this.numericUpDown_left = new System.Windows.Forms.NumericUpDown();
            this.checkBox_fit = new System.Windows.Forms.CheckBox();
            this.label_scaling = new System.Windows.Forms.Label();
            this.numericUpDown_scaling = new System.Windows.Forms.NumericUpDown();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.groupBox_orientation.SuspendLayout();
            this.groupBox_margins.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_top)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_scaling)).BeginInit();
            this.SuspendLayout();
            // 
            // label_paper
            // 
            this.label_paper.AutoSize = true;
            this.label_paper.Location = new System.Drawing.Point(12, 15);
            this.label_paper.Name = "label_paper";
            this.label_paper.TabIndex = 0;
            this.label_paper.Text = "Kağıt Boyutu";
            // 
            // comboBox_paper
            // 
            this.comboBox_paper.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_paper.Location = new System.Drawing.Point(120, 12);
            this.comboBox_paper.Name = "comboBox_paper";
            this.comboBox_paper.Size = new System.Drawing.Size(338, 24);
            this.comboBox_paper.TabIndex = 1;
            // 
            // groupBox_orientation
            // 
            this.groupBox_orientation.Controls.Add(this.radioButton_portrait);
            this.groupBox_orientation.Controls.Add(this.radioButton_landscape);
            this.groupBox_orientation.Location = new System.Drawing.Point(12, 48);
            this.groupBox_orientation.Name = "groupBox_orientation";
            this.groupBox_orientation.Size = new System.Drawing.Size(446, 64);
            this.groupBox_orientation.TabIndex = 2;
            this.groupBox_orientation.TabStop = false;
            this.groupBox_orientation.Text = "Sayfa Yönü";
            // 
            // radioButton_portrait
            // 
            this.radioButton_portrait.Checked = true;
            this.radioButton_portrait.Image = global::PelraVex.Properties.Resources.page_portrait;
            this.radioButton_portrait.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.radioButton_portrait.Location = new System.Drawing.Point(16, 22);
            this.radioButton_portrait.Name = "radioButton_portrait";
            this.radioButton_portrait.Size = new System.Drawing.Size(120, 32);
            this.radioButton_portrait.TabIndex = 0;
            this.radioButton_portrait.TabStop = true;
            this.radioButton_portrait.Text = "Dikey";
            this.radioButton_portrait.UseVisualStyleBackColor = true;
            // 
            // radioButton_landscape
            // 
            this.radioButton_landscape.Image = global::PelraVex.Properties.Resources.page_landscape;
            this.radioButton_landscape.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.radioButton_landscape.Location = new System.Drawing.Point(160, 22);
            this.radioButton_landscape.Name = "radioButton_landscape";
            this.radioButton_landscape.Size = new System.Drawing.Size(120, 32);
            this.radioButton_landscape.TabIndex = 1;
            this.radioButton_landscape.Text = "Yatay";
            this.radioButton_landscape.UseVisualStyleBackColor = true;
            // 
            // checkBox_color
            // 
            this.checkBox_color.AutoSize = true;
            this.checkBox_color.Location = new System.Drawing.Point(12, 226);
            this.checkBox_color.Name = "checkBox_color";
            this.checkBox_color.TabIndex = 3;
            this.checkBox_color.Text = "Renkli";
            this.checkBox_color.UseVisualStyleBackColor = true;
            // 
            // groupBox_margins
            // 
            this.groupBox_margins.Controls.Add(this.label_top);
            this.groupBox_margins.Controls.Add(this.numericUpDown_top);
            this.groupBox_margins.Controls.Add(this.label_right);
            this.groupBox_margins.Controls.Add(this.numericUpDown_right);
            this.groupBox_margins.Controls.Add(this.label_bottom);
            this.groupBox_margins.Controls.Add(this.numericUpDown_bottom);
            this.groupBox_margins.Controls.Add(this.label_left);
            this.groupBox_margins.Controls.Add(this.numericUpDown_left);
            this.groupBox_margins.Location = new System.Drawing.Point(12, 122);
            this.groupBox_margins.Name = "groupBox_margins";
            this.groupBox_margins.Size = new System.Drawing.Size(446, 90);
            this.groupBox_margins.TabIndex = 4;
            this.groupBox_margins.TabStop = false;
            this.groupBox_margins.Text = "Kenar Boşlukları (mm)";
            // 
            // label_top
            // 
            this.label_top.AutoSize = true;
            this.label_top.Location = new System.Drawing.Point(16, 26);
            this.label_top.Name = "label_top";
            this.label_top.TabIndex = 0;
            this.label_top.Text = "Üst";
            // 
            // numericUpDown_top
            // 
            this.numericUpDown_top.DecimalPlaces = 1;
            this.numericUpDown_top.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            this.numericUpDown_top.Location = new System.Drawing.Point(70, 24);
            this.numericUpDown_top.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDown_top.Name = "numericUpDown_top";
            this.numericUpDown_top.Size = new System.Drawing.Size(80, 22);
            this.numericUpDown_top.TabIndex = 1;
            // 
            // label_right
            // 
            this.label_right.AutoSize = true;
            this.label_right.Location = new System.Drawing.Point(230, 26);
            this.label_right.Name = "label_right";
            this.label_right.TabIndex = 2;
            this.label_right.Text = "Sağ";
            // 
            // numericUpDown_right
            // 
            this.numericUpDown_right.DecimalPlaces = 1;
            this.numericUpDown_right.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            this.numericUpDown_right.Location = new System.Drawing.Point(284, 24);
            this.numericUpDown_right.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDown_right.Name = "numericUpDown_right";
            this.numericUpDown_right.Size = new System.Drawing.Size(80, 22);
            this.numericUpDown_right.TabIndex = 3;
            // 
            // label_bottom
            // 
            this.label_bottom.AutoSize = true;
            this.label_bottom.Location = new System.Drawing.Point(16, 58);
            this.label_bottom.Name = "label_bottom";
            this.label_bottom.TabIndex = 4;
            this.label_bottom.Text = "Alt";
            // 
            // numericUpDown_bottom
            // 
            this.numericUpDown_bottom.DecimalPlaces = 1;
            this.numericUpDown_bottom.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            this.numericUpDown_bottom.Location = new System.Drawing.Point(70, 56);
            this.numericUpDown_bottom.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDown_bottom.Name = "numericUpDown_bottom";
            this.numericUpDown_bottom.Size = new System.Drawing.Size(80, 22);
            this.numericUpDown_bottom.TabIndex = 5;
            // 
            // label_left
            // 
            this.label_left.AutoSize = true;
            this.label_left.Location = new System.Drawing.Point(230, 58);
            this.label_left.Name = "label_left";
            this.label_left.TabIndex = 6;
            this.label_left.Text = "Sol";
            // 
            // numericUpDown_left
            // 
            this.numericUpDown_left.DecimalPlaces = 1;
            this.numericUpDown_left.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            this.numericUpDown_left.Location = new System.Drawing.Point(284, 56);
            this.numericUpDown_left.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDown_left.Name = "numericUpDown_left";
            this.numericUpDown_left.Size = new System.Drawing.Size(80, 22);
            this.numericUpDown_left.TabIndex = 7;
            // 
            // checkBox_fit
            // 
            this.checkBox_fit.AutoSize = true;
            this.checkBox_fit.Location = new System.Drawing.Point(12, 258);
            this.checkBox_fit.Name = "checkBox_fit";
            this.checkBox_fit.TabIndex = 5;
            this.checkBox_fit.Text = "Sayfaya Sığdır";
            this.checkBox_fit.UseVisualStyleBackColor = true;
            this.checkBox_fit.CheckedChanged += new System.EventHandler(this.checkBox_fit_CheckedChanged);
            // 
            // label_scaling
            // 
            this.label_scaling.AutoSize = true;
            this.label_scaling.Location = new System.Drawing.Point(170, 259);
            this.label_scaling.Name = "label_scaling";
            this.label_scaling.TabIndex = 6;
            this.label_scaling.Text = "Ölçek (yakınlaştırma)";
            // 
            // numericUpDown_scaling
            // 
            this.numericUpDown_scaling.DecimalPlaces = 2;
            this.numericUpDown_scaling.Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            this.numericUpDown_scaling.Location = new System.Drawing.Point(378, 256);
            this.numericUpDown_scaling.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDown_scaling.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDown_scaling.Name = "numericUpDown_scaling";
            this.numericUpDown_scaling.Size = new System.Drawing.Size(80, 22);
            this.numericUpDown_scaling.TabIndex = 7;
            // 
            // button_ok
            // 
            this.button_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.button_ok.Image = global::PelraVex.Properties.Resources.dialog_ok_24;
            this.button_ok.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_ok.Location = new System.Drawing.Point(365, 294);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(93, 43);
            this.button_ok.TabIndex = 8;
            this.button_ok.Text = "Tamam";
            this.button_ok.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_ok.UseVisualStyleBackColor = true;
            // 
            // button_cancel
            // 
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.button_cancel.Image = global::PelraVex.Properties.Resources.dialog_cancel_24;
            this.button_cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_cancel.Location = new System.Drawing.Point(256, 294);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(99, 43);
            this.button_cancel.TabIndex = 9;
            this.button_cancel.Text = "İptal";
            this.button_cancel.UseVisualStyleBackColor = true;
            // 
            // FormPageSettings
            // 
            this.AcceptButton = this.button_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new System.Drawing.Size(470, 349);
            this.Controls.Add(this.label_paper);
            this.Controls.Add(this.comboBox_paper);
            this.Controls.Add(this.groupBox_orientation);
            this.Controls.Add(this.checkBox_color);
            this.Controls.Add(this.groupBox_margins);
            this.Controls.Add(this.checkBox_fit);
            this.Controls.Add(this.label_scaling);
            this.Controls.Add(this.numericUpDown_scaling);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_cancel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPageSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sayfa Ayarları";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_top)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_scaling)).EndInit();
            this.groupBox_orientation.ResumeLayout(false);
            this.groupBox_margins.ResumeLayout(false);
            this.groupBox_margins.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_paper;
        private System.Windows.Forms.ComboBox comboBox_paper;
        private System.Windows.Forms.GroupBox groupBox_orientation;
        private System.Windows.Forms.RadioButton radioButton_portrait;
        private System.Windows.Forms.RadioButton radioButton_landscape;
        private System.Windows.Forms.CheckBox checkBox_color;
        private System.Windows.Forms.GroupBox groupBox_margins;
        private System.Windows.Forms.Label label_top;
        private System.Windows.Forms.NumericUpDown numericUpDown_top;
        private System.Windows.Forms.Label label_right;
        private System.Windows.Forms.NumericUpDown numericUpDown_right;
        private System.Windows.Forms.Label label_bottom;
        private System.Windows.Forms.NumericUpDown numericUpDown_bottom;
        private System.Windows.Forms.Label label_left;
        private System.Windows.Forms.NumericUpDown numericUpDown_left;
        private System.Windows.Forms.CheckBox checkBox_fit;
        private System.Windows.Forms.Label label_scaling;
        private System.Windows.Forms.NumericUpDown numericUpDown_scaling;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_cancel;
    }
}
