/*
 * Shows the current license in a read-only dialog and lets the user load a new license or drop
 * back to the free one. UpdateLicenseInfo rebuilds the text box from lisans.License each time it
 * runs: when the form is first shown, after FormRegister closes with OK, and after a confirmed
 * removal. Removal changes the license through lisans and writes the re-encoded code to
 * ayarlar.Settings.LicenseKey before the refresh. Enter and Escape close the dialog with OK or
 * Cancel, the same results as button2 and button_iptal.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using PelraVex.Properties;

namespace PelraVex
{
    public class FormLisans : Form
    {
        IContainer components;
        Button button_iptal;
        Button button2;
        Label label1;
        TextBox textBoxLicenseInfo;
        Button buttonAddLicense;
        Button buttonRemoveLicense;
        
        public FormLisans()
        {   
            InitializeComponent();
        }

        /// <summary>
        /// Clears the box first, so repeated calls replace the text instead of stacking it. The
        /// text is built in two strings: txt1 holds type, owner and validity, and txt2 holds one
        /// line per feature that is enabled.
        /// </summary>
        void UpdateLicenseInfo()
        {
            textBoxLicenseInfo.Clear();
        
            string txt1 = String.Empty;
            txt1 = txt1 + "Lisans Türü...: " + lisans.LicenseTypeText(lisans.License.LicenseType) + Environment.NewLine;
            txt1 = txt1 + "Lisans Sahibi.: " + lisans.License.LicenseName + Environment.NewLine; 
            txt1 = txt1 + "Lisans Durumu.: ";
            if (lisans.IsValid()) {
            	txt1 = txt1 + "Geçerli (Aktif)" + Environment.NewLine;
            } else {
            	txt1 = txt1 + "Geçersiz (Yenilenmesi gerekiyor)" + Environment.NewLine;
            }
            
            string txt2 = String.Empty;
            txt2 += "+ Temel kullanım fonksiyonları (Sınırsız)";
            txt2 += Environment.NewLine;           
            
            // Reused by all four feature blocks. Each block resets it to true before testing its
            // own limits, so one feature's result never leaks into the next.
            bool unlimit;
            if (lisans.License.Rooms == true) {
            	txt2 += "+ Otomatik DERSLİK dağıtabilirsiniz. ";
            	unlimit = true;
	            // A count limit only applies when it is positive; zero or negative counts are
	            // treated as no count limit.
	            if (lisans.License.RoomsNumLimit > 0) {
	            	unlimit = false;
	            	txt2 += String.Format("({0} takvim günü için)", lisans.License.RoomsNumLimit);
	            }
	            // lisans.InvalidDateTime is the sentinel for "no end date"; any other value is
	            // printed as a short date.
	            if (lisans.License.RoomsTimeLimit != lisans.InvalidDateTime) {
	            	unlimit = false;
	            	txt2 = txt2 + "(" + lisans.License.RoomsTimeLimit.ToShortDateString() + " tarihine kadar)";
	            }
	            // Both limits can apply together. With RoomsNumLimit 30 and a real end date, both
	            // parenthesised suffixes are appended back to back, and "(Sınırsız)" is written
	            // only when neither applies.
	            if (unlimit == true) {
	            	txt2 += "(Sınırsız)";
	            }
	            txt2 += Environment.NewLine;
            }
            
            
            if (lisans.License.Supervisors == true) {
            	txt2 += "+ Otomatik GÖZETMEN dağıtabilirsiniz. ";
            	unlimit = true;
	            if (lisans.License.SupervisorsNumLimit > 0) {
	            	unlimit = false;
	            	txt2 += String.Format("({0} takvim günü için)", lisans.License.SupervisorsNumLimit);
	            }
	            if (lisans.License.SupervisorsTimeLimit != lisans.InvalidDateTime) {
	            	unlimit = false;
	            	txt2 = txt2 + "(" + lisans.License.SupervisorsTimeLimit.ToShortDateString() + " tarihine kadar)";
	            }
	            if (unlimit == true) {
	            	txt2 += "(Sınırsız)";
	            }
	            txt2 += Environment.NewLine;
            }
            
            if (lisans.License.Courses == true) {
            	txt2 += "+ Otomatik DERS dağıtabilirsiniz. ";
            	unlimit = true;
	            if (lisans.License.CoursesNumLimit > 0) {
	            	unlimit = false;
	            	txt2 += String.Format("({0} takvim günü için)", lisans.License.CoursesNumLimit);
	            }
	            if (lisans.License.CoursesTimeLimit != lisans.InvalidDateTime) {
	            	unlimit = false;
	            	txt2 = txt2 + "(" + lisans.License.CoursesTimeLimit.ToShortDateString() + " tarihine kadar)";
	            }
	            if (unlimit == true) {
	            	// For courses and exams this suffix has two leading spaces, unlike rooms and
	            	// supervisors.
	            	txt2 += "  (Sınırsız)";
	            }
	            txt2 += Environment.NewLine;
            }
            
            if (lisans.License.Exams == true) {
            	txt2 += "+ Otomatik SINAV dağıtabilirsiniz. ";
            	unlimit = true;
	            if (lisans.License.ExamsNumLimit > 0) {
	            	unlimit = false;
	            	txt2 += String.Format("({0} takvim günü için)", lisans.License.ExamsNumLimit);
	            }
	            if (lisans.License.ExamsTimeLimit != lisans.InvalidDateTime) {
	            	unlimit = false;
	            	txt2 = txt2 + "(" + lisans.License.ExamsTimeLimit.ToShortDateString() + " tarihine kadar)";
	            }
	            if (unlimit == true) {
	            	txt2 += "  (Sınırsız)";
	            }
	            txt2 += Environment.NewLine;
            }
 
            // Output order: the summary lines, a blank line, the heading with its dashed rule,
            // then the feature lines.
            textBoxLicenseInfo.AppendText(txt1);
            textBoxLicenseInfo.AppendText(Environment.NewLine);
            
            textBoxLicenseInfo.AppendText("Ayrıcalıklar");
            textBoxLicenseInfo.AppendText(Environment.NewLine);
            textBoxLicenseInfo.AppendText("--------------------------------------");
            textBoxLicenseInfo.AppendText(Environment.NewLine);
            
            textBoxLicenseInfo.AppendText(txt2);
        }
        void FormLisans_Shown(object sender, EventArgs e)
        {
            UpdateLicenseInfo();
        }
        
        void buttonAddLicense_Click(object sender, EventArgs e)
        {
            // Shown modally. The text is refreshed only on OK, so a cancelled registration leaves
            // the display untouched. The dialog is disposed explicitly because a form opened with
            // ShowDialog is not disposed when it closes.
            FormRegister fr = new FormRegister();
            if (fr.ShowDialog() == DialogResult.OK) {
            	UpdateLicenseInfo();
            }
            fr.Dispose();
        }
        
        void buttonRemoveLicense_Click(object sender, EventArgs e)
        {
            DialogResult r = MessageBox.Show("Programda tanımlı bulunan lisans kaldırılarak\r\n" +
            	                             "'Ücretsiz Kullanım' lisansına geri dönülecektir.\r\n" +
            	                              "Devam etmek istiyor musunuz?",
            	                             "Lisans Kaldırılıyor",
            	                             MessageBoxButtons.YesNo,
            	                             MessageBoxIcon.Question);
            // On Yes, lisans is switched first, then the encoded result is stored in the settings,
            // then the text is rebuilt. On No, nothing changes.
            if (r == DialogResult.Yes) {
            	lisans.RegisterToAnonymousFree();
            	ayarlar.Settings.LicenseKey = lisans.EncodeLicenseCode();
            	MessageBox.Show("Mevcut lisansınız başarıyla kaldrıldı ve\r\n'ücretsiz Kullanım' lisansı yüklendi.'",
            	                "Lisans Kaldırıldı",
            	                MessageBoxButtons.OK,
            	                MessageBoxIcon.Information);
            	UpdateLicenseInfo();
            }
        }

        void FormLisans_KeyDown(object sender, KeyEventArgs e)
        {
			// KeyPreview is true, so the form sees these keys before the focused control. Setting
			// DialogResult closes a modally shown form.
			if (e.KeyCode == Keys.Return)
			{
				e.Handled = true;
				this.DialogResult = DialogResult.OK;
				return;
			}
			if (e.KeyCode == Keys.Escape)
			{
				e.Handled = true;
				this.DialogResult = DialogResult.Cancel;
				return;
			}
        }

        /// <summary>
        /// Releases components only when disposing is true; the base class handles the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. button2 and button_iptal carry OK and Cancel DialogResults, so they
        /// close the dialog without click handlers. Shown, KeyDown and the two license buttons are
        /// wired to the handlers above.
        /// </summary>
        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLisans));
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxLicenseInfo = new System.Windows.Forms.TextBox();
            this.buttonAddLicense = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button_iptal = new System.Windows.Forms.Button();
            this.buttonRemoveLicense = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(109, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "Lisans Bilgileri";
            // 
            // textBoxLicenseInfo
            // 
            this.textBoxLicenseInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxLicenseInfo.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.textBoxLicenseInfo.Location = new System.Drawing.Point(15, 38);
            this.textBoxLicenseInfo.Multiline = true;
            this.textBoxLicenseInfo.Name = "textBoxLicenseInfo";
            this.textBoxLicenseInfo.ReadOnly = true;
            this.textBoxLicenseInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxLicenseInfo.Size = new System.Drawing.Size(603, 211);
            this.textBoxLicenseInfo.TabIndex = 4;
            // 
            // buttonAddLicense
            // 
            this.buttonAddLicense.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.buttonAddLicense.Image = global::PelraVex.Properties.Resources.item_add_24;
            this.buttonAddLicense.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonAddLicense.Location = new System.Drawing.Point(12, 255);
            this.buttonAddLicense.Name = "buttonAddLicense";
            this.buttonAddLicense.Size = new System.Drawing.Size(139, 37);
            this.buttonAddLicense.TabIndex = 5;
            this.buttonAddLicense.Text = "Lisans Yükle";
            this.buttonAddLicense.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonAddLicense.UseVisualStyleBackColor = true;
            this.buttonAddLicense.Click += new System.EventHandler(this.buttonAddLicense_Click);
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.button2.Image = global::PelraVex.Properties.Resources.dialog_ok_24;
            this.button2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button2.Location = new System.Drawing.Point(526, 255);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(92, 37);
            this.button2.TabIndex = 1;
            this.button2.Text = "Tamam";
            this.button2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button_iptal
            // 
            this.button_iptal.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_iptal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.button_iptal.Image = global::PelraVex.Properties.Resources.dialog_cancel_24;
            this.button_iptal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_iptal.Location = new System.Drawing.Point(419, 255);
            this.button_iptal.Name = "button_iptal";
            this.button_iptal.Size = new System.Drawing.Size(92, 37);
            this.button_iptal.TabIndex = 0;
            this.button_iptal.Text = "İptal";
            this.button_iptal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_iptal.UseVisualStyleBackColor = true;
            // 
            // buttonRemoveLicense
            // 
            this.buttonRemoveLicense.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.buttonRemoveLicense.Image = global::PelraVex.Properties.Resources.item_remove_24;
            this.buttonRemoveLicense.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonRemoveLicense.Location = new System.Drawing.Point(157, 255);
            this.buttonRemoveLicense.Name = "buttonRemoveLicense";
            this.buttonRemoveLicense.Size = new System.Drawing.Size(159, 37);
            this.buttonRemoveLicense.TabIndex = 6;
            this.buttonRemoveLicense.Text = "Bu Lisansı Kaldır";
            this.buttonRemoveLicense.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonRemoveLicense.UseVisualStyleBackColor = true;
            this.buttonRemoveLicense.Click += new System.EventHandler(this.buttonRemoveLicense_Click);
            // 
            // FormLisans
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(630, 301);
            this.Controls.Add(this.buttonRemoveLicense);
            this.Controls.Add(this.buttonAddLicense);
            this.Controls.Add(this.textBoxLicenseInfo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button_iptal);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLisans";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Lisans";
            this.Shown += new System.EventHandler(this.FormLisans_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormLisans_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
