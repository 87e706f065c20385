/*
 * Runs the main MDI window that hosts table editing windows (FormTablo) and a recent-files window
 * (FormLastUsedFiles). Opening a table closes every existing child first. It then merges the new
 * child's menu, tool and status strips into this form's strips and hides the child's own, undoing
 * the merge when the child closes. Closing a FormTablo brings the recent-files window back through
 * OpenLastUsedFilesForm, except when opening another file or exiting, which unhook that handler
 * first. Load reads settings and the license before the window appears. Shown then opens the
 * start-up file or the recent-files window and may check for updates.
 */
using System;
using System.Runtime;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.ComponentModel;

namespace PelraVex {
    public class FormMain : Form {

        /// <summary>
        /// Holds a start-up path only if it existed at construction. Shown opens it once and then
        /// clears it.
        /// </summary>
        private string loadFilename = "";  

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// These three strips are the merge targets for each hosted child's MenuBar, ToolBar and
        /// StatusBar.
        /// </summary>
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFile;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemFileNew;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemFileOpen;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemFileSave;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemFileSaveAs;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemExit;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSettings;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHelp;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemHelpHelp;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemHelpAbout;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemFileClose;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton toolStripButtonNew;
        private System.Windows.Forms.ToolStripButton toolStripButtonOpen;
        private System.Windows.Forms.ToolStripButton toolStripButtonSave;
        private System.Windows.Forms.ToolStripButton toolStripButtonClose;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem lisansToolStripMenuItemHelpLicense;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCheckUpdate;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemReportIssue;
        private System.Windows.Forms.ToolStripLabel toolStripLabel_100_yil;

        /// <summary>
        /// An empty, null or missing path leaves loadFilename empty, so Shown falls back to the
        /// recent-files window.
        /// </summary>
        public FormMain(string filename) {
            InitializeComponent();
            loadFilename = "";
            if(!string.IsNullOrEmpty(filename) && File.Exists(filename)) {
                loadFilename = filename;
            }
        }

        /// <summary>
        /// Looks only at the first MDI child, not the active one. With just the recent-files window
        /// open, Save, Save As and Close are disabled while Open stays enabled.
        /// </summary>
        private void UpdateInterface() {

            bool isopened = false;
            if(MdiChildren.Length > 0 && MdiChildren[0] is FormTablo) {
                isopened = true;
            }

            ToolStripMenuItemFileOpen.Enabled = true;
            ToolStripMenuItemFileSave.Enabled = isopened;
            ToolStripMenuItemFileSaveAs.Enabled = isopened;
            ToolStripMenuItemFileClose.Enabled = isopened;
            toolStripButtonSave.Enabled = isopened;
            toolStripButtonClose.Enabled = isopened;       

        }

        /// <summary>
        /// Settings load first because the license key and the saved position both come from
        /// ayarlar.Settings. If the stored key fails to decode, RegisterToAnonymousFree is used
        /// instead.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e) {
            
            ayarlar.LoadSettings();

            if(!lisans.DecodeLicenseCode(ayarlar.Settings.LicenseKey)) {
                lisans.RegisterToAnonymousFree();
            }

            ayarlar.LoadFormPositionSize(this);

            Text = "PelraVex" + " v" + versiyon.Current;

            utils.CheckOfficeInstallations();

            UpdateInterface();                       

        }

        /// <summary>
        /// Runs after Load once the window is visible, so child windows and dialogs appear over it.
        /// The file is checked again because it may have gone since construction.
        /// </summary>
        private void FormMain_Shown(object sender, EventArgs e) {

            if(!string.IsNullOrEmpty(loadFilename) && File.Exists(loadFilename)) {
                OpenTableFile(null, loadFilename);
                loadFilename = string.Empty;
            } else {
                OpenLastUsedFilesWindow();
            }
            
            UpdateInterface();

            // The update dialog appears only when CheckUpdates returns true. Otherwise the form is
            // closed without being shown.
            if(ayarlar.Settings.AutoCheckUpdate) {
                FormUpdate f = new FormUpdate();
                if(f.CheckUpdates()) {
                    f.ShowDialog();
                } else {
                    f.Close();
                }
            }

        }

        /// <summary>
        /// On OK, the new table's Okuladi and Birimadi are stored in settings. The table then opens
        /// with an empty filename, marking it as never saved.
        /// </summary>
        private void MenuFileNew(object sender, EventArgs e) {

            FormTableCreateNew f = new FormTableCreateNew();
            if(f.ShowDialog() == DialogResult.OK) {
                ayarlar.Settings.SchoolName = f.Tablo.Okuladi;
                ayarlar.Settings.Department = f.Tablo.Birimadi;
                OpenTableFile(f.Tablo, string.Empty);          
            }

        }

        /// <summary>
        /// Does nothing unless the active child is a FormTablo. RevertMerge takes the target strip
        /// first, while Merge takes the source first.
        /// </summary>
        public void ToolBarRevertMerge() {
            FormTablo f = ActiveMdiChild as FormTablo;
            if(f != null) {
                ToolStripManager.RevertMerge(toolStrip, f.ToolBar);
            }
        }

        public void ToolBarMerge() {
            FormTablo f = ActiveMdiChild as FormTablo;
            if(f != null) {
                ToolStripManager.Merge(f.ToolBar, toolStrip);
            }
        }

        //tablo t eğer null ise tablo filename 
        public void OpenTableFile(tablo_t t, string filename) {

            // With neither a table nor a path there is nothing to open, so the call returns
            // without any message.
            if(t == null && string.IsNullOrEmpty(filename)) { return; }

            // A file is read only when no table was passed in. A missing file leaves t null and
            // lands in the warning below.
            if(t == null && File.Exists(filename)) {
                t = utils.LoadTablo(filename);
            }

            if(t == null) {
                MessageBox.Show("'" + Path.GetFileName(filename) + "' dosyası açılamadı." + Environment.NewLine
                    + "Dosya bulunamamış, geçersiz ya da bozulmuş olabilir. Lütfen tekrar yüklemeyi deneyiniz.",
                    "Dosya Yükleme Hatası", MessageBoxButtons.OK, MessageBoxIcon.Warning);                    
                
                return;
            }

            //Burada dosyanın yüklenebilirliği açısından (bu programın sürüm numarası ile) sürüm kontrollerini yapalım.
            //Eğer dosyanın sürüm numarası beni daha büyükse yani dosya daha gelişmiş sonraki sürerimde yapılmışsa bu
            //ana kadar işlem yapmasını engelleyelim.
            if(versiyon.IsFirstNewerThanSecond(t.Versiyon, versiyon.Current) == true) {
                MessageBox.Show("Açmaya çalıştığınız bu dosya daha üst bir sürümde hazırlanmış." + Environment.NewLine 
                    + "Bu dosyada işlem yapabilmek için lütfen bu programın son güncel sürümünü kullanınız.",
                    "Dosya Sürüm Uyumsuzluğu", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The load and version checks come before this loop, so a rejected file leaves the
            // current windows open. The FormClosed handler is removed first so that replacing a
            // window does not reopen the recent-files window.
            for(int i1 = 0; i1 < MdiChildren.Length; i1++) {
                Form child = MdiChildren[i1];
                if(child != null) {
                    child.FormClosed -= OpenLastUsedFilesForm;
                    child.Close();
                }
            }

            // A child that cancels its closing stays in MdiChildren. In that case no new table
            // window is opened.
            if(MdiChildren.Length == 0) {

                // The form is shown before being maximized. Each of its strips is merged into the
                // parent and then hidden so its items appear only once.
                FormTablo f = new FormTablo(t, filename);
                f.MdiParent = this;
                f.Show();
                f.WindowState = FormWindowState.Maximized;
                ToolStripManager.Merge(f.MenuBar, menuStrip);
                f.MenuBar.Hide();
                ToolStripManager.Merge(f.ToolBar, toolStrip);
                f.ToolBar.Hide();
                ToolStripManager.Merge(f.StatusBar, statusStrip);
                f.StatusBar.Hide();
                // Checks Cancel as set by handlers that ran earlier. The merge is undone and the
                // child's strips are restored only when the close goes ahead.
                f.FormClosing += delegate(object sender1, FormClosingEventArgs e1) {                           
                    if(!e1.Cancel) {  
                        ToolStripManager.RevertMerge(menuStrip, f.MenuBar);
                        f.MenuBar.Show();
                        ToolStripManager.RevertMerge(toolStrip, f.ToolBar);
                        f.ToolBar.Show();
                        ToolStripManager.RevertMerge(statusStrip, f.StatusBar);
                        f.StatusBar.Show();
                    }
                };
                f.FormClosed += OpenLastUsedFilesForm;

                // Only a real path updates LastUsedFolder. A brand-new table, whose filename is
                // empty, leaves it unchanged.
                if(!string.IsNullOrEmpty(filename)) {
                    ayarlar.Settings.LastUsedFolder = Path.GetDirectoryName(filename);
                }
            }

            UpdateInterface();

        }

        /// <summary>
        /// Refreshes the commands before reopening the recent-files window.
        /// </summary>
        public void OpenLastUsedFilesForm(object sender, FormClosedEventArgs e) {

            UpdateInterface();
            OpenLastUsedFilesWindow();
        }

        /// <summary>
        /// FileName is cleared so the designer value "openFileDialog1" is not offered. The starting
        /// folder depends on UseLastUsedFolder.
        /// </summary>
        private void MenuFileOpen(object sender, EventArgs e) {

            openFileDialog1.Filter = "Ott files (*.ott)|*.ott|All files (*.*)|*.*";
            if(ayarlar.Settings.UseLastUsedFolder) {
                openFileDialog1.InitialDirectory = ayarlar.Settings.LastUsedFolder;
            } else {
                openFileDialog1.InitialDirectory = ayarlar.Settings.UserFolder;
            }
            openFileDialog1.FileName = "";
                       
            if(openFileDialog1.ShowDialog() == DialogResult.OK) {
                OpenTableFile(null,openFileDialog1.FileName);
            }
        }

        /// <summary>
        /// An existing file is saved in place under a wait cursor. A table without a file on disk,
        /// such as a new one, goes through Save As instead.
        /// </summary>
        private void MenuFileSave(object sender, EventArgs e) {
            if(ActiveMdiChild == null) {
                return;
            }
            FormTablo f = ActiveMdiChild as FormTablo;
            if(f == null) {
                return;
            }
            if(File.Exists(f.Filename)) {
                this.Cursor = Cursors.WaitCursor;
                f.Save();
                this.Cursor = Cursors.Default;
            } else {
                MenuFileSaveAs(this, null);
            }
        }

        /// <summary>
        /// The dialog starts from the current file's folder and name. After saving, the chosen
        /// folder becomes LastUsedFolder.
        /// </summary>
        private void MenuFileSaveAs(object sender, EventArgs e) {
            if(ActiveMdiChild == null) {
                return;
            }
            FormTablo f = ActiveMdiChild as FormTablo;
            if(f == null) {
                return;
            }
            saveFileDialog1.DefaultExt = ".ott";
            saveFileDialog1.InitialDirectory = Path.GetDirectoryName(f.Filename);
            saveFileDialog1.FileName = Path.GetFileName(f.Filename);
            if(saveFileDialog1.ShowDialog() == DialogResult.OK) {
                string filename = saveFileDialog1.FileName;                
                f.Save(filename);
                ayarlar.Settings.LastUsedFolder = Path.GetDirectoryName(filename);
            }

        }

        /// <summary>
        /// Persists the window geometry together with any settings changed during the session, such
        /// as LastUsedFolder or SchoolName.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e) {
            ayarlar.SaveFormPositionSize(this);
            ayarlar.SaveSettings();
        }

        /// <summary>
        /// Unhooks OpenLastUsedFilesForm before each close so that shutting down does not reopen
        /// the recent-files window. It then closes this form, which runs FormMain_FormClosing.
        /// </summary>
        private void ToolStripMenuItemExit_Click(object sender, EventArgs e) {

            for(int i1 = 0; i1 < MdiChildren.Length; i1++) {
                Form child = MdiChildren[i1];
                if(child != null) {
                    child.FormClosed -= OpenLastUsedFilesForm;
                    child.Close();
                }
            }
            Close();
        }

        /// <summary>
        /// Closing a FormTablo here fires OpenLastUsedFilesForm through its FormClosed handler.
        /// </summary>
        private void ToolStripMenuItemFileClose_Click(object sender, EventArgs e) {
            if(ActiveMdiChild != null) {
                ActiveMdiChild.Close();
            }
            UpdateInterface();
        }

        /// <summary>
        /// Scans every child and opens a recent-files window only if none exists. It merges strips
        /// the same way as OpenTableFile but hooks no FormClosed handler.
        /// </summary>
        public void OpenLastUsedFilesWindow() {
            bool isExistLastUsedFilesWindow = false;
            for(int i = 0; i < MdiChildren.Length; i++) {
                if(MdiChildren[i] is FormLastUsedFiles) {
                    isExistLastUsedFilesWindow = true;
                    break;
                }
            }

            if(isExistLastUsedFilesWindow == false) {
                FormLastUsedFiles f = new FormLastUsedFiles();
                f.MdiParent = this;
                f.Show();
                f.WindowState = FormWindowState.Maximized;
                ToolStripManager.Merge(f.MenuBar, menuStrip);
                f.MenuBar.Hide();
                ToolStripManager.Merge(f.ToolBar, toolStrip);
                f.ToolBar.Hide();
                ToolStripManager.Merge(f.StatusBar, statusStrip);
                f.StatusBar.Hide();
                f.FormClosing += delegate(object sender1, FormClosingEventArgs e1) {
                    if(!e1.Cancel) {
                        ToolStripManager.RevertMerge(menuStrip, f.MenuBar);
                        f.MenuBar.Show();
                        ToolStripManager.RevertMerge(toolStrip, f.ToolBar);
                        f.ToolBar.Show();
                        ToolStripManager.RevertMerge(statusStrip, f.StatusBar);
                        f.StatusBar.Show();
                    }
                };
            }

        }

        private void ToolStripMenuItemFileSaveAll_Click(object sender, EventArgs e) {
            
        }

        private void ToolStripMenuItemSettings_Click(object sender, EventArgs e) {

            FormSettings f = new FormSettings();
            f.ShowDialog();
        }

        private void ToolStripMenuItemHelpAbout_Click(object sender, EventArgs e) {
                        
            FormHakkinda a = new FormHakkinda();
            a.ShowDialog();
        }

        private void ToolStripMenuItemHelpHelp_Click(object sender, EventArgs e) {

            // If the help file is missing, the user sees a message rather than an exception.
            string filename = utils.GetLocalHelpFile();
            if(File.Exists(filename)) {
                Help.ShowHelp(this, filename);
            } else {
                MessageBox.Show("Yardım dosyadı bulunamadı." + Environment.NewLine + "Uygulamayı yeniden kurmak bu durumu düzeltebilir.");
            }

        }

        /// <summary>
        /// After the license dialog returns OK, the active table window refreshes its own controls.
        /// </summary>
        private void lisansToolStripMenuItem_Click(object sender, EventArgs e) {
            FormLisans f = new FormLisans();
            if(f.ShowDialog() == DialogResult.OK) {
                
                if(ActiveMdiChild is FormTablo) {
                    FormTablo t = ActiveMdiChild as FormTablo;
                    t.UpdateInterface();
                }

            }
        }

        /// <summary>
        /// Unlike the start-up check in Shown, this shows the dialog whatever CheckUpdates returns.
        /// </summary>
        private void toolStripMenuItemCheckUpdate_Click(object sender, EventArgs e) {
                       
            FormUpdate f = new FormUpdate();
            f.CheckUpdates();
            f.ShowDialog();

        }

        private void toolStripMenuItemReportIssue_Click(object sender, EventArgs e) {
            // Process.Start with an address hands it to the system's default handler.
            Process.Start("http://issues.example/IssueTracker.aspx");
        }

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Toolbar buttons share handlers with the matching menu items, so UpdateInterface covers
        /// both. IsMdiContainer makes this form the MDI parent. A Manual StartPosition lets the
        /// position restored in Load take effect.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemFileNew = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemFileSave = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemFileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemFileClose = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemHelpHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.lisansToolStripMenuItemHelpLicense = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCheckUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemReportIssue = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonOpen = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel_100_yil = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.menuStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFile,
            this.toolStripMenuItemHelp});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(845, 24);
            this.menuStrip.TabIndex = 4;
            // 
            // toolStripMenuItemFile
            // 
            this.toolStripMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemFileNew,
            this.ToolStripMenuItemFileOpen,
            this.ToolStripMenuItemFileSave,
            this.ToolStripMenuItemFileSaveAs,
            this.ToolStripMenuItemFileClose,
            this.toolStripSeparator2,
            this.ToolStripMenuItemSettings,
            this.toolStripSeparator3,
            this.ToolStripMenuItemExit});
            this.toolStripMenuItemFile.Image = global::PelraVex.Properties.Resources.file_new_16;
            this.toolStripMenuItemFile.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.toolStripMenuItemFile.MergeIndex = 0;
            this.toolStripMenuItemFile.Name = "toolStripMenuItemFile";
            this.toolStripMenuItemFile.Size = new System.Drawing.Size(67, 20);
            this.toolStripMenuItemFile.Text = "Dosya";
            // 
            // ToolStripMenuItemFileNew
            // 
            this.ToolStripMenuItemFileNew.Image = global::PelraVex.Properties.Resources.file_new_16;
            this.ToolStripMenuItemFileNew.Name = "ToolStripMenuItemFileNew";
            this.ToolStripMenuItemFileNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.ToolStripMenuItemFileNew.Size = new System.Drawing.Size(150, 22);
            this.ToolStripMenuItemFileNew.Text = "Yeni...";
            this.ToolStripMenuItemFileNew.Click += new System.EventHandler(this.MenuFileNew);
            // 
            // ToolStripMenuItemFileOpen
            // 
            this.ToolStripMenuItemFileOpen.Image = global::PelraVex.Properties.Resources.file_open_16;
            this.ToolStripMenuItemFileOpen.Name = "ToolStripMenuItemFileOpen";
            this.ToolStripMenuItemFileOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.ToolStripMenuItemFileOpen.Size = new System.Drawing.Size(150, 22);
            this.ToolStripMenuItemFileOpen.Text = "Aç...";
            this.ToolStripMenuItemFileOpen.Click += new System.EventHandler(this.MenuFileOpen);
            // 
            // ToolStripMenuItemFileSave
            // 
            this.ToolStripMenuItemFileSave.Image = global::PelraVex.Properties.Resources.file_save_16;
            this.ToolStripMenuItemFileSave.Name = "ToolStripMenuItemFileSave";
            this.ToolStripMenuItemFileSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.ToolStripMenuItemFileSave.Size = new System.Drawing.Size(150, 22);
            this.ToolStripMenuItemFileSave.Text = "Kaydet";
            this.ToolStripMenuItemFileSave.Click += new System.EventHandler(this.MenuFileSave);
            // 
            // ToolStripMenuItemFileSaveAs
            // 
            this.ToolStripMenuItemFileSaveAs.Image = global::PelraVex.Properties.Resources.file_save_as_16;
            this.ToolStripMenuItemFileSaveAs.Name = "ToolStripMenuItemFileSaveAs";
            this.ToolStripMenuItemFileSaveAs.Size = new System.Drawing.Size(150, 22);
            this.ToolStripMenuItemFileSaveAs.Text = "Farklı Kaydet...";
            this.ToolStripMenuItemFileSaveAs.Click += new System.EventHandler(this.MenuFileSaveAs);
            // 
            // ToolStripMenuItemFileClose
            // 
            this.ToolStripMenuItemFileClose.Image = global::PelraVex.Properties.Resources.file_close_16;
            this.ToolStripMenuItemFileClose.Name = "ToolStripMenuItemFileClose";
            this.ToolStripMenuItemFileClose.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
            this.ToolStripMenuItemFileClose.Size = new System.Drawing.Size(150, 22);
            this.ToolStripMenuItemFileClose.Text = "Kapat";
            this.ToolStripMenuItemFileClose.Click += new System.EventHandler(this.ToolStripMenuItemFileClose_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(147, 6);
            // 
            // ToolStripMenuItemSettings
            // 
            this.ToolStripMenuItemSettings.Image = global::PelraVex.Properties.Resources.settings_16;
            this.ToolStripMenuItemSettings.Name = "ToolStripMenuItemSettings";
            this.ToolStripMenuItemSettings.Size = new System.Drawing.Size(150, 22);
            this.ToolStripMenuItemSettings.Text = "Ayarlar...";
            this.ToolStripMenuItemSettings.Click += new System.EventHandler(this.ToolStripMenuItemSettings_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(147, 6);
            // 
            // ToolStripMenuItemExit
            // 
            this.ToolStripMenuItemExit.Image = global::PelraVex.Properties.Resources.exit_16;
            this.ToolStripMenuItemExit.Name = "ToolStripMenuItemExit";
            this.ToolStripMenuItemExit.Size = new System.Drawing.Size(150, 22);
            this.ToolStripMenuItemExit.Text = "Çıkış";
            this.ToolStripMenuItemExit.Click += new System.EventHandler(this.ToolStripMenuItemExit_Click);
            // 
            // toolStripMenuItemHelp
            // 
            this.toolStripMenuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemHelpHelp,
            this.lisansToolStripMenuItemHelpLicense,
            this.toolStripMenuItemCheckUpdate,
            this.toolStripMenuItemReportIssue,
            this.ToolStripMenuItemHelpAbout});
            this.toolStripMenuItemHelp.Image = global::PelraVex.Properties.Resources.help_16;
            this.toolStripMenuItemHelp.Name = "toolStripMenuItemHelp";
            this.toolStripMenuItemHelp.Size = new System.Drawing.Size(72, 20);
            this.toolStripMenuItemHelp.Text = "Yardım";
            // 
            // ToolStripMenuItemHelpHelp
            // 
            this.ToolStripMenuItemHelpHelp.Image = global::PelraVex.Properties.Resources.help_16;
            this.ToolStripMenuItemHelpHelp.Name = "ToolStripMenuItemHelpHelp";
            this.ToolStripMenuItemHelpHelp.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.ToolStripMenuItemHelpHelp.Size = new System.Drawing.Size(205, 22);
            this.ToolStripMenuItemHelpHelp.Text = "Yardım";
            this.ToolStripMenuItemHelpHelp.Click += new System.EventHandler(this.ToolStripMenuItemHelpHelp_Click);
            // 
            // lisansToolStripMenuItemHelpLicense
            // 
            this.lisansToolStripMenuItemHelpLicense.Image = global::PelraVex.Properties.Resources.license_16;
            this.lisansToolStripMenuItemHelpLicense.Name = "lisansToolStripMenuItemHelpLicense";
            this.lisansToolStripMenuItemHelpLicense.Size = new System.Drawing.Size(205, 22);
            this.lisansToolStripMenuItemHelpLicense.Text = "Lisans Bilgileri...";
            this.lisansToolStripMenuItemHelpLicense.Click += new System.EventHandler(this.lisansToolStripMenuItem_Click);
            // 
            // toolStripMenuItemCheckUpdate
            // 
            this.toolStripMenuItemCheckUpdate.Image = global::PelraVex.Properties.Resources.update_16;
            this.toolStripMenuItemCheckUpdate.Name = "toolStripMenuItemCheckUpdate";
            this.toolStripMenuItemCheckUpdate.Size = new System.Drawing.Size(205, 22);
            this.toolStripMenuItemCheckUpdate.Text = "Güncellemeleri Denetle...";
            this.toolStripMenuItemCheckUpdate.Click += new System.EventHandler(this.toolStripMenuItemCheckUpdate_Click);
            // 
            // toolStripMenuItemReportIssue
            // 
            this.toolStripMenuItemReportIssue.Image = global::PelraVex.Properties.Resources.blog_16;
            this.toolStripMenuItemReportIssue.Name = "toolStripMenuItemReportIssue";
            this.toolStripMenuItemReportIssue.Size = new System.Drawing.Size(205, 22);
            this.toolStripMenuItemReportIssue.Text = "Öneri veya Sorun Bildir...";
            this.toolStripMenuItemReportIssue.Click += new System.EventHandler(this.toolStripMenuItemReportIssue_Click);
            // 
            // ToolStripMenuItemHelpAbout
            // 
            this.ToolStripMenuItemHelpAbout.Image = global::PelraVex.Properties.Resources.about_16;
            this.ToolStripMenuItemHelpAbout.Name = "ToolStripMenuItemHelpAbout";
            this.ToolStripMenuItemHelpAbout.Size = new System.Drawing.Size(205, 22);
            this.ToolStripMenuItemHelpAbout.Text = "Hakkında";
            this.ToolStripMenuItemHelpAbout.Click += new System.EventHandler(this.ToolStripMenuItemHelpAbout_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Location = new System.Drawing.Point(0, 568);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(845, 22);
            this.statusStrip.TabIndex = 5;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // toolStrip
            // 
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonNew,
            this.toolStripButtonOpen,
            this.toolStripButtonSave,
            this.toolStripButtonClose,
            this.toolStripLabel_100_yil});
            this.toolStrip.Location = new System.Drawing.Point(0, 24);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(845, 31);
            this.toolStrip.TabIndex = 7;
            this.toolStrip.Text = "toolStrip1";
            // 
            // toolStripButtonNew
            // 
            this.toolStripButtonNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNew.Image = global::PelraVex.Properties.Resources.file_new_24;
            this.toolStripButtonNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNew.Name = "toolStripButtonNew";
            this.toolStripButtonNew.Size = new System.Drawing.Size(28, 28);
            this.toolStripButtonNew.Text = "Yeni";
            this.toolStripButtonNew.ToolTipText = "Yeni";
            this.toolStripButtonNew.Click += new System.EventHandler(this.MenuFileNew);
            // 
            // toolStripButtonOpen
            // 
            this.toolStripButtonOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonOpen.Image = global::PelraVex.Properties.Resources.file_open_24;
            this.toolStripButtonOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonOpen.Name = "toolStripButtonOpen";
            this.toolStripButtonOpen.Size = new System.Drawing.Size(28, 28);
            this.toolStripButtonOpen.Text = "Dosya aç";
            this.toolStripButtonOpen.ToolTipText = "Aç";
            this.toolStripButtonOpen.Click += new System.EventHandler(this.MenuFileOpen);
            // 
            // toolStripButtonSave
            // 
            this.toolStripButtonSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSave.Image = global::PelraVex.Properties.Resources.file_save_24;
            this.toolStripButtonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSave.Name = "toolStripButtonSave";
            this.toolStripButtonSave.Size = new System.Drawing.Size(28, 28);
            this.toolStripButtonSave.Text = "Kaydet";
            this.toolStripButtonSave.ToolTipText = "Kaydet";
            this.toolStripButtonSave.Click += new System.EventHandler(this.MenuFileSave);
            // 
            // toolStripButtonClose
            // 
            this.toolStripButtonClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonClose.Image = global::PelraVex.Properties.Resources.file_close_24;
            this.toolStripButtonClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonClose.Name = "toolStripButtonClose";
            this.toolStripButtonClose.Size = new System.Drawing.Size(28, 28);
            this.toolStripButtonClose.Text = "Kapat";
            this.toolStripButtonClose.Click += new System.EventHandler(this.ToolStripMenuItemFileClose_Click);
            // 
            // toolStripLabel_100_yil
            // 
            this.toolStripLabel_100_yil.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel_100_yil.Image = global::PelraVex.Properties.Resources._100yil_24;
            this.toolStripLabel_100_yil.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripLabel_100_yil.Name = "toolStripLabel_100_yil";
            this.toolStripLabel_100_yil.Size = new System.Drawing.Size(54, 28);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(845, 590);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "PelraVex";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }

}
