/*
 * Defines a fixed-size dialog whose checkboxes, arranged in four group boxes, let the user pick
 * automatic placement options, then press Başla, which closes it with DialogResult.OK, or İptal,
 * which closes it with Cancel. On load the form passes itself to ayarlar.LoadFormPositionSize, and
 * on closing to ayarlar.SaveFormPositionSize, so its placement is carried between openings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using SourceGrid;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Views;
using SourceGrid.Cells.Controllers;

namespace PelraVex
{
	public class FormYerlestir : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button button_basla;
		private System.Windows.Forms.Button button_iptal;
		private System.Windows.Forms.GroupBox groupBox_yerlestir;
		private System.Windows.Forms.CheckBox checkBox_gozetmenler;
		private System.Windows.Forms.CheckBox checkBox_derslikler;
		private System.Windows.Forms.CheckBox checkBox_dersler;
		private System.Windows.Forms.GroupBox groupBox_ders;
		private System.Windows.Forms.GroupBox groupBox_derslikler;
		private System.Windows.Forms.GroupBox groupBox_gozetmenler;
		private System.Windows.Forms.CheckBox checkBox_ders_blok;
		private System.Windows.Forms.CheckBox checkBox_ders_elleme;
		private System.Windows.Forms.CheckBox checkBox_derslik_yon;
		private System.Windows.Forms.CheckBox checkBox_derslik_ortak;
		private System.Windows.Forms.CheckBox checkBox_gozetmen_saat;
		private System.Windows.Forms.CheckBox checkBox_ders_gunler;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FormYerlestir()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void FormYerlestir_Load(object sender, System.EventArgs e)
		{
			// StartPosition is Manual in InitializeComponent, so any Location set here is kept
			// rather than replaced by a default placement.
			ayarlar.LoadFormPositionSize(this);
		}

		private void FormYerlestir_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Runs on every close, including OK and Cancel through the buttons' DialogResult.
			ayarlar.SaveFormPositionSize(this);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed disposal releases the designer container; the base call runs either
			// way.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormYerlestir));
			this.button_basla = new System.Windows.Forms.Button();
			this.button_iptal = new System.Windows.Forms.Button();
			this.groupBox_yerlestir = new System.Windows.Forms.GroupBox();
			this.checkBox_gozetmenler = new System.Windows.Forms.CheckBox();
			this.checkBox_derslikler = new System.Windows.Forms.CheckBox();
			this.checkBox_dersler = new System.Windows.Forms.CheckBox();
			this.groupBox_ders = new System.Windows.Forms.GroupBox();
			this.checkBox_ders_gunler = new System.Windows.Forms.CheckBox();
			this.checkBox_ders_blok = new System.Windows.Forms.CheckBox();
			this.checkBox_ders_elleme = new System.Windows.Forms.CheckBox();
			this.groupBox_derslikler = new System.Windows.Forms.GroupBox();
			this.checkBox_derslik_yon = new System.Windows.Forms.CheckBox();
			this.checkBox_derslik_ortak = new System.Windows.Forms.CheckBox();
			this.groupBox_gozetmenler = new System.Windows.Forms.GroupBox();
			this.checkBox_gozetmen_saat = new System.Windows.Forms.CheckBox();
			this.groupBox_yerlestir.SuspendLayout();
			this.groupBox_ders.SuspendLayout();
			this.groupBox_derslikler.SuspendLayout();
			this.groupBox_gozetmenler.SuspendLayout();
			this.SuspendLayout();
			// 
			// button_basla
			// 
			this.button_basla.Location = new System.Drawing.Point(397, 258);
			this.button_basla.Name = "button_basla";
			this.button_basla.Size = new System.Drawing.Size(80, 43);
			this.button_basla.TabIndex = 0;
			this.button_basla.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_basla.Text = "Başla";
			this.button_basla.UseVisualStyleBackColor = true;
			// 
			// button_iptal
			// 
			this.button_iptal.Location = new System.Drawing.Point(300, 258);
			this.button_iptal.Name = "button_iptal";
			this.button_iptal.Size = new System.Drawing.Size(80, 43);
			this.button_iptal.TabIndex = 1;
			this.button_iptal.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_iptal.Text = "İptal";
			this.button_iptal.UseVisualStyleBackColor = true;
			// 
			// groupBox_yerlestir
			// 
			this.groupBox_yerlestir.Controls.Add(this.checkBox_gozetmenler);
			this.groupBox_yerlestir.Controls.Add(this.checkBox_derslikler);
			this.groupBox_yerlestir.Controls.Add(this.checkBox_dersler);
			this.groupBox_yerlestir.Location = new System.Drawing.Point(12, 12);
			this.groupBox_yerlestir.Name = "groupBox_yerlestir";
			this.groupBox_yerlestir.Size = new System.Drawing.Size(209, 96);
			this.groupBox_yerlestir.TabIndex = 2;
			this.groupBox_yerlestir.TabStop = false;
			this.groupBox_yerlestir.Text = "Otomatik Yerleştirme Seçenekleri";
			// 
			// checkBox_gozetmenler
			// 
			this.checkBox_gozetmenler.AutoSize = true;
			this.checkBox_gozetmenler.Location = new System.Drawing.Point(16, 65);
			this.checkBox_gozetmenler.Name = "checkBox_gozetmenler";
			this.checkBox_gozetmenler.Size = new System.Drawing.Size(115, 17);
			this.checkBox_gozetmenler.TabIndex = 2;
			this.checkBox_gozetmenler.Text = "Gözetmenleri Dağıt";
			this.checkBox_gozetmenler.UseVisualStyleBackColor = true;
			// 
			// checkBox_derslikler
			// 
			this.checkBox_derslikler.AutoSize = true;
			this.checkBox_derslikler.Location = new System.Drawing.Point(16, 42);
			this.checkBox_derslikler.Name = "checkBox_derslikler";
			this.checkBox_derslikler.Size = new System.Drawing.Size(99, 17);
			this.checkBox_derslikler.TabIndex = 1;
			this.checkBox_derslikler.Text = "Derslikleri Dağıt";
			this.checkBox_derslikler.UseVisualStyleBackColor = true;
			// 
			// checkBox_dersler
			// 
			this.checkBox_dersler.AutoSize = true;
			this.checkBox_dersler.Location = new System.Drawing.Point(16, 19);
			this.checkBox_dersler.Name = "checkBox_dersler";
			this.checkBox_dersler.Size = new System.Drawing.Size(89, 17);
			this.checkBox_dersler.TabIndex = 0;
			this.checkBox_dersler.Text = "Dersleri Dağıt";
			this.checkBox_dersler.UseVisualStyleBackColor = true;
			// 
			// groupBox_ders
			// 
			this.groupBox_ders.Controls.Add(this.checkBox_ders_gunler);
			this.groupBox_ders.Controls.Add(this.checkBox_ders_blok);
			this.groupBox_ders.Controls.Add(this.checkBox_ders_elleme);
			this.groupBox_ders.Location = new System.Drawing.Point(240, 12);
			this.groupBox_ders.Name = "groupBox_ders";
			this.groupBox_ders.Size = new System.Drawing.Size(237, 96);
			this.groupBox_ders.TabIndex = 3;
			this.groupBox_ders.TabStop = false;
			this.groupBox_ders.Text = "Ders Dağılımı";
			// 
			// checkBox_ders_gunler
			// 
			this.checkBox_ders_gunler.AutoSize = true;
			this.checkBox_ders_gunler.Location = new System.Drawing.Point(16, 65);
			this.checkBox_ders_gunler.Name = "checkBox_ders_gunler";
			this.checkBox_ders_gunler.Size = new System.Drawing.Size(174, 17);
			this.checkBox_ders_gunler.TabIndex = 2;
			this.checkBox_ders_gunler.Text = "Dersleri günlere dengeli yerleştir";
			this.checkBox_ders_gunler.UseVisualStyleBackColor = true;
			// 
			// checkBox_ders_blok
			// 
			this.checkBox_ders_blok.AutoSize = true;
			this.checkBox_ders_blok.Location = new System.Drawing.Point(16, 42);
			this.checkBox_ders_blok.Name = "checkBox_ders_blok";
			this.checkBox_ders_blok.Size = new System.Drawing.Size(212, 17);
			this.checkBox_ders_blok.TabIndex = 1;
			this.checkBox_ders_blok.Text = "Dersleri 2 saatlik bloklar halinde yerleştir";
			this.checkBox_ders_blok.UseVisualStyleBackColor = true;
			// 
			// checkBox_ders_elleme
			// 
			this.checkBox_ders_elleme.AutoSize = true;
			this.checkBox_ders_elleme.Location = new System.Drawing.Point(16, 19);
			this.checkBox_ders_elleme.Name = "checkBox_ders_elleme";
			this.checkBox_ders_elleme.Size = new System.Drawing.Size(161, 17);
			this.checkBox_ders_elleme.TabIndex = 0;
			this.checkBox_ders_elleme.Text = "Elle yerleştirilenlere dokunma";
			this.checkBox_ders_elleme.UseVisualStyleBackColor = true;
			// 
			// groupBox_derslikler
			// 
			this.groupBox_derslikler.Controls.Add(this.checkBox_derslik_yon);
			this.groupBox_derslikler.Controls.Add(this.checkBox_derslik_ortak);
			this.groupBox_derslikler.Location = new System.Drawing.Point(12, 137);
			this.groupBox_derslikler.Name = "groupBox_derslikler";
			this.groupBox_derslikler.Size = new System.Drawing.Size(209, 100);
			this.groupBox_derslikler.TabIndex = 4;
			this.groupBox_derslikler.TabStop = false;
			this.groupBox_derslikler.Text = "Derslikler";
			// 
			// checkBox_derslik_yon
			// 
			this.checkBox_derslik_yon.AutoSize = true;
			this.checkBox_derslik_yon.Location = new System.Drawing.Point(16, 44);
			this.checkBox_derslik_yon.Name = "checkBox_derslik_yon";
			this.checkBox_derslik_yon.Size = new System.Drawing.Size(164, 17);
			this.checkBox_derslik_yon.TabIndex = 1;
			this.checkBox_derslik_yon.Text = "Yön bilgisine göre dağılım yap";
			this.checkBox_derslik_yon.UseVisualStyleBackColor = true;
			// 
			// checkBox_derslik_ortak
			// 
			this.checkBox_derslik_ortak.AutoSize = true;
			this.checkBox_derslik_ortak.Location = new System.Drawing.Point(16, 21);
			this.checkBox_derslik_ortak.Name = "checkBox_derslik_ortak";
			this.checkBox_derslik_ortak.Size = new System.Drawing.Size(152, 17);
			this.checkBox_derslik_ortak.TabIndex = 0;
			this.checkBox_derslik_ortak.Text = "Derslikler ortak kullanılabilir";
			this.checkBox_derslik_ortak.UseVisualStyleBackColor = true;
			// 
			// groupBox_gozetmenler
			// 
			this.groupBox_gozetmenler.Controls.Add(this.checkBox_gozetmen_saat);
			this.groupBox_gozetmenler.Location = new System.Drawing.Point(240, 137);
			this.groupBox_gozetmenler.Name = "groupBox_gozetmenler";
			this.groupBox_gozetmenler.Size = new System.Drawing.Size(237, 100);
			this.groupBox_gozetmenler.TabIndex = 5;
			this.groupBox_gozetmenler.TabStop = false;
			this.groupBox_gozetmenler.Text = "Gözetmenler";
			// 
			// checkBox_gozetmen_saat
			// 
			this.checkBox_gozetmen_saat.AutoSize = true;
			this.checkBox_gozetmen_saat.Location = new System.Drawing.Point(16, 21);
			this.checkBox_gozetmen_saat.Name = "checkBox_gozetmen_saat";
			this.checkBox_gozetmen_saat.Size = new System.Drawing.Size(172, 17);
			this.checkBox_gozetmen_saat.TabIndex = 0;
			this.checkBox_gozetmen_saat.Text = "Herkese eşit gözetmenlik sayısı";
			this.checkBox_gozetmen_saat.UseVisualStyleBackColor = true;
			// 
			// FormYerlestir
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(493, 313);
			this.Controls.Add(this.groupBox_gozetmenler);
			this.Controls.Add(this.groupBox_derslikler);
			this.Controls.Add(this.groupBox_ders);
			this.Controls.Add(this.groupBox_yerlestir);
			this.Controls.Add(this.button_iptal);
			this.Controls.Add(this.button_basla);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormYerlestir";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "FormYerlestir";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormYerlestir_FormClosing);
			this.Load += new System.EventHandler(this.FormYerlestir_Load);
			this.groupBox_yerlestir.ResumeLayout(false);
			this.groupBox_yerlestir.PerformLayout();
			this.groupBox_ders.ResumeLayout(false);
			this.groupBox_ders.PerformLayout();
			this.groupBox_derslikler.ResumeLayout(false);
			this.groupBox_derslikler.PerformLayout();
			this.groupBox_gozetmenler.ResumeLayout(false);
			this.groupBox_gozetmenler.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
