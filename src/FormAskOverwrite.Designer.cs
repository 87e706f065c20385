namespace PelraVex
{
    partial class FormAskOverwrite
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
            this.label_message = new System.Windows.Forms.Label();
            this.button_yes = new System.Windows.Forms.Button();
            this.button_yes_all = new System.Windows.Forms.Button();
            this.button_no = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_message
            // 
            this.label_message.Location = new System.Drawing.Point(12, 12);
            this.label_message.Name = "label_message";
            this.label_message.Size = new System.Drawing.Size(536, 64);
            this.label_message.TabIndex = 0;
            // 
            // button_yes
            // 
            this.button_yes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.button_yes.Image = global::PelraVex.Properties.Resources.dialog_yes_24;
            this.button_yes.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_yes.Location = new System.Drawing.Point(12, 88);
            this.button_yes.Name = "button_yes";
            this.button_yes.Size = new System.Drawing.Size(125, 43);
            this.button_yes.TabIndex = 1;
            this.button_yes.Text = "Evet";
            this.button_yes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_yes.UseVisualStyleBackColor = true;
            // 
            // button_yes_all
            // 
            this.button_yes_all.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.button_yes_all.Image = global::PelraVex.Properties.Resources.dialog_yes_all_24;
            this.button_yes_all.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_yes_all.Location = new System.Drawing.Point(149, 88);
            this.button_yes_all.Name = "button_yes_all";
            this.button_yes_all.Size = new System.Drawing.Size(125, 43);
            this.button_yes_all.TabIndex = 2;
            this.button_yes_all.Text = "Tümüne Evet";
            this.button_yes_all.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_yes_all.UseVisualStyleBackColor = true;
            // 
            // button_no
            // 
            this.button_no.DialogResult = System.Windows.Forms.DialogResult.No;
            this.button_no.Image = global::PelraVex.Properties.Resources.dialog_no_24;
            this.button_no.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_no.Location = new System.Drawing.Point(286, 88);
            this.button_no.Name = "button_no";
            this.button_no.Size = new System.Drawing.Size(125, 43);
            this.button_no.TabIndex = 3;
            this.button_no.Text = "Hayır";
            this.button_no.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_no.UseVisualStyleBackColor = true;
            // 
            // button_cancel
            // 
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Image = global::PelraVex.Properties.Resources.dialog_cancel_24;
            this.button_cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_cancel.Location = new System.Drawing.Point(423, 88);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(125, 43);
            this.button_cancel.TabIndex = 4;
            this.button_cancel.Text = "İptal";
            this.button_cancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_cancel.UseVisualStyleBackColor = true;
            // 
            // FormAskOverwrite
            // 
            this.AcceptButton = this.button_yes;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new System.Drawing.Size(560, 143);
            this.Controls.Add(this.label_message);
            this.Controls.Add(this.button_yes);
            this.Controls.Add(this.button_yes_all);
            this.Controls.Add(this.button_no);
            this.Controls.Add(this.button_cancel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAskOverwrite";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dosya Zaten Var";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_message;
        private System.Windows.Forms.Button button_yes;
        private System.Windows.Forms.Button button_yes_all;
        private System.Windows.Forms.Button button_no;
        private System.Windows.Forms.Button button_cancel;
    }
}
