/*
 * Lets the user open another timetable file and copy chosen records from it into the table being
 * edited. The active table comes in through the constructor. The other table is read from a chosen
 * .ott file by utils.LoadTablo and stays null until a load succeeds, which keeps the lists and
 * tabs disabled. The selected category tab decides which collection LoadAndUpdateData shows in the
 * two checkbox list views, and each row carries its record object in Tag. The arrow button appends
 * the checked left-hand records to the active table's collections and then rebuilds both lists,
 * while OK and Cancel, from the toolbar or from Enter and Escape, only set DialogResult.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Collections.Generic;

using Newtonsoft.Json;
using PelraVex.Properties;

namespace PelraVex
{
    public class FormTableImport : System.Windows.Forms.Form
    {
        /// <summary>
        /// Table read from the file the user picks. It is null until a load succeeds, and while it
        /// is null UpdateControls disables the lists, tabs and select-all boxes.
        /// </summary>
        private tablo_t tabloOteki;
        /// <summary>
        /// The caller's table, edited in place. Records moved by the arrow button are added to its
        /// collections at once, and nothing in this form removes them if the dialog is then
        /// cancelled.
        /// </summary>
        private tablo_t tabloAktif;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListView listViewOteki;
        private System.Windows.Forms.ListView listViewAktif;
        private System.Windows.Forms.Label labelOtherTable;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button_baska_to_aktif;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.CheckBox checkBox_ortak_tumunu_sec;
        private System.Windows.Forms.CheckBox checkBox_tablo_tumunu_sec;
        private System.Windows.Forms.TabControl tabControlKategori;
        private System.Windows.Forms.TabPage tabPage_bolumler;
        private System.Windows.Forms.TabPage tabPage_siniflar;
        private System.Windows.Forms.TabPage tabPage_ogrelmlar;
        private System.Windows.Forms.TabPage tabPage_dersler;
        private System.Windows.Forms.TabPage tabPage_derslikler;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.TabPage tabPage_gunler;
        private System.Windows.Forms.TabPage tabPage_saatler;
        private System.Windows.Forms.LinkLabel linkLabelDelete;
        private System.Windows.Forms.TabPage tabPage_atamalar;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonOpen;
        private System.Windows.Forms.ToolStripButton toolStripButtonOK;
        private System.Windows.Forms.ToolStripButton toolStripButtonCancel;

        /// <summary>
        /// Only stores the active table. The other table is loaded later from a file, so both lists
        /// start empty.
        /// </summary>
        public FormTableImport(tablo_t AktifTablo)
        {
            this.InitializeComponent();

            tabloOteki = null;
            tabloAktif = AktifTablo;
        }

        private void FormAktar_Load(object sender, System.EventArgs e)
        {
            // Restores the saved window bounds; FormAktar_FormClosing saves them again.
            ayarlar.LoadFormPositionSize(this);

            // Starts on the first category. No data loads here, because the other table is still
            // null and LoadAndUpdateData returns early in that case.
            tabControlKategori.SelectTab(0);
        }

        /// <summary>
        /// Recomputes enablement from current state instead of tracking it, so every handler that
        /// changes the data or the checks calls this last. The arrow button depends only on the
        /// left list's check count: with 0 checked rows it is disabled even when a table is loaded.
        /// </summary>
        private void UpdateControls()
        {
            tabControlKategori.Enabled = tabloOteki != null;
            listViewOteki.Enabled = tabloOteki != null;
            listViewAktif.Enabled = tabloOteki != null;
            checkBox_tablo_tumunu_sec.Enabled = tabloOteki != null;
            checkBox_ortak_tumunu_sec.Enabled = tabloOteki != null;
            linkLabelDelete.Enabled = tabloOteki != null;

            button_baska_to_aktif.Enabled = listViewOteki.CheckedItems.Count > 0;
        }

        private void checkBox_baska_tumunu_sec_CheckedChanged(object sender, System.EventArgs e)
        {
            // Row check handlers set this box to Indeterminate, which turns Checked from false to
            // true and raises this event. Returning here keeps that change from checking every
            // row.
            if (checkBox_ortak_tumunu_sec.CheckState == CheckState.Indeterminate) return;

            // The row handler is detached while looping, so each row's change does not set the box
            // back to Indeterminate mid-loop. It must be reattached afterwards, or single row
            // checks would stop updating the box and the arrow button.
            listViewOteki.ItemChecked -= listView_baska_ItemChecked;
            foreach (ListViewItem i in listViewOteki.Items) i.Checked = checkBox_ortak_tumunu_sec.Checked;
            listViewOteki.ItemChecked += listView_baska_ItemChecked;

            this.UpdateControls();
        }

        private void checkBox_aktif_tumunu_sec_CheckedChanged(object sender, System.EventArgs e)
        {
            // Same guard as for the left list: an Indeterminate state comes from a single row
            // check, not from the user asking to select or clear all.
            if (checkBox_tablo_tumunu_sec.CheckState == CheckState.Indeterminate) return;

            listViewAktif.ItemChecked -= listView_aktif_ItemChecked;
            foreach (ListViewItem i in listViewAktif.Items) i.Checked = checkBox_tablo_tumunu_sec.Checked;
            listViewAktif.ItemChecked += listView_aktif_ItemChecked;

            this.UpdateControls();
        }

        private void listView_baska_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
        {
            // A manual check leaves the list neither all checked nor all clear, so the next click
            // on the select-all box picks a definite state again.
            checkBox_ortak_tumunu_sec.CheckState = CheckState.Indeterminate;

            this.UpdateControls();
        }

        private void listView_aktif_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
        {
            checkBox_tablo_tumunu_sec.CheckState = CheckState.Indeterminate;

            this.UpdateControls();
        }

        private void FormAktar_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            ayarlar.SaveFormPositionSize(this);
        }

        private void LoadAndUpdateData()
        {
            // Both tables are needed because every branch fills both lists. Before a file is
            // opened, this returns without touching either list.
            if (tabloOteki == null || tabloAktif == null)
                return;

            // Layout and repaint are held for both lists during the rebuild and resumed at the
            // end. Each BeginUpdate needs its EndUpdate, or the list stops repainting.
            listViewOteki.SuspendLayout();
            listViewOteki.BeginUpdate();
            listViewAktif.SuspendLayout();
            listViewAktif.BeginUpdate();

            // The branch numbers follow the order the pages are added to tabControlKategori: 0
            // Gunler, 1 Saatler, 2 Bolumler, 3 Siniflar, 4 OgrElmlar, 5 Dersler, 6 Derslikler, 7
            // Tabletler. Reordering the pages without changing these numbers shows the wrong
            // collection. Each branch clears a list before refilling it, so all check marks are
            // lost on every tab switch and every transfer.
            if (tabControlKategori.SelectedIndex == 0)
            {
                listViewOteki.Items.Clear();

                // When DersTakvimi is set, a day row shows Adi; otherwise it shows TarihGunText().
                // The active table is tested separately, so the two lists can use different forms.
                if (tabloOteki.DersTakvimi)
                    foreach (var i in tabloOteki.Gunler)
                    {
                        var item = new ListViewItem(i.Adi);
                        item.Tag = i;
                        listViewOteki.Items.Add(item);
                    }
                else
                    foreach (var i in tabloOteki.Gunler)
                    {
                        var item = new ListViewItem(i.TarihGunText());
                        item.Tag = i;
                        listViewOteki.Items.Add(item);
                    }

                listViewAktif.Items.Clear();

                if (tabloAktif.DersTakvimi)
                    foreach (var i in tabloAktif.Gunler)
                    {
                        var item = new ListViewItem(i.Adi);
                        item.Tag = i;
                        listViewAktif.Items.Add(item);
                    }
                else
                    foreach (var i in tabloAktif.Gunler)
                    {
                        var item = new ListViewItem(i.TarihGunText());
                        item.Tag = i;
                        listViewAktif.Items.Add(item);
                    }
            }
            else if (tabControlKategori.SelectedIndex == 1)
            {
                listViewOteki.Items.Clear();
                foreach (var i in tabloOteki.Saatler)
                {
                    string yazi;

                    // Row text is the hour text, then the markers, then the note. For example,
                    // hour text S with Birinci set, Ikinci clear and Not "x" gives "S - I.Ö - x".
                    // With both flags set the markers run together as "I.ÖII.Ö".
                    yazi = i.Saat_TekSatir();

                    yazi += " - ";
                    if (i.Birinci) yazi += "I.Ö";
                    if (i.Ikinci) yazi += "II.Ö";

                    yazi += " - " + i.Not;

                    var item = new ListViewItem(yazi);
                    item.Tag = i;
                    listViewOteki.Items.Add(item);
                }

                listViewAktif.Items.Clear();
                foreach (var i in tabloAktif.Saatler)
                {
                    string yazi;

                    yazi = i.Saat_TekSatir();

                    yazi += " - ";
                    if (i.Birinci) yazi += "I.Ö";
                    if (i.Ikinci) yazi += "II.Ö";

                    yazi += " - " + i.Not;

                    var item = new ListViewItem(yazi);
                    item.Tag = i;
                    listViewAktif.Items.Add(item);
                }
            }
            else if (tabControlKategori.SelectedIndex == 2)
            {
                listViewOteki.Items.Clear();
                foreach (var i in tabloOteki.Bolumler)
                {
                    var item = new ListViewItem(i.Rumuz + " - " + i.Adi);
                    item.Tag = i;
                    listViewOteki.Items.Add(item);
                }

                listViewAktif.Items.Clear();
                foreach (var i in tabloAktif.Bolumler)
                {
                    var item = new ListViewItem(i.Rumuz + " - " + i.Adi);
                    item.Tag = i;
                    listViewAktif.Items.Add(item);
                }
            }
            else if (tabControlKategori.SelectedIndex == 3)
            {
                listViewOteki.Items.Clear();
                foreach (var i in tabloOteki.Siniflar)
                {
                    // The department is looked up in the same table the class came from. A failed
                    // lookup shows "Bölüm Yok"; for example, Rumuz "A1", Adi "B" and Yil 2 give
                    // "A1 - B - Yıl:2 (Bölüm Yok)".
                    var b = tabloOteki.Bolum(i.Xref_bolum);
                    string bl = (b != null) ? b.Adi : "Bölüm Yok";

                    var item = new ListViewItem(String.Format("{0} - {1} - Yıl:{2} ({3})", i.Rumuz, i.Adi, i.Yil, bl));
                    item.Tag = i;
                    listViewOteki.Items.Add(item);
                }

                listViewAktif.Items.Clear();
                foreach (var i in tabloAktif.Siniflar)
                {
                    var b = tabloAktif.Bolum(i.Xref_bolum);
                    string bl = (b != null) ? b.Adi : "Bölüm Yok";

                    var item = new ListViewItem(String.Format("{0} - {1} - Yıl:{2} ({3})", i.Rumuz, i.Adi, i.Yil, bl));
                    item.Tag = i;
                    listViewAktif.Items.Add(item);
                }
            }
            else if (tabControlKategori.SelectedIndex == 4)
            {
                listViewOteki.Items.Clear();
                foreach (var i in tabloOteki.OgrElmlar)
                {
                    // Staff rows use the same lookup, giving Rumuz, UnvanAdSoyad and the
                    // department name in brackets.
                    var b = tabloOteki.Bolum(i.Xref_bolum);
                    string bl = (b != null) ? b.Adi : "Bölüm Yok";

                    var item = new ListViewItem(i.Rumuz + " - " + i.UnvanAdSoyad + " (" + bl + ")");
                    item.Tag = i;
                    listViewOteki.Items.Add(item);
                }

                listViewAktif.Items.Clear();
                foreach (var i in tabloAktif.OgrElmlar)
                {
                    var b = tabloAktif.Bolum(i.Xref_bolum);
                    string bl = (b != null) ? b.Adi : "Bölüm Yok";

                    var item = new ListViewItem(i.Rumuz + " - " + i.UnvanAdSoyad + " (" + bl + ")");
                    item.Tag = i;
                    listViewAktif.Items.Add(item);
                }
            }
            else if (tabControlKategori.SelectedIndex == 5)
            {
                listViewOteki.Items.Clear();

                foreach (var i in tabloOteki.Dersler)
                {
                    var b = tabloOteki.Bolum(i.Xref_bolum);
                    string bl = (b != null) ? b.Adi : "Bölüm Yok";

                    // For example, Kodu "K1", Adi "D", Yil 1, Donem 2 and no department give "K1 D
                    // Yıl:1 Dönem:2 (Bölüm Yok)".
                    var item = new ListViewItem(String.Format("{0} {1} Yıl:{2} Dönem:{3} ({4})", i.Kodu, i.Adi, i.Yil, i.Donem, bl));
                    item.Tag = i;
                    listViewOteki.Items.Add(item);
                }

                listViewAktif.Items.Clear();
                foreach (var i in tabloAktif.Dersler)
                {
                    var b = tabloAktif.Bolum(i.Xref_bolum);
                    string bl = (b != null) ? b.Adi : "Bölüm Yok";

                    var item = new ListViewItem(String.Format("{0} {1} Yıl:{2} Dönem:{3} ({4})", i.Kodu, i.Adi, i.Yil, i.Donem, bl));
                    item.Tag = i;
                    listViewAktif.Items.Add(item);
                }
            }
            else if (tabControlKategori.SelectedIndex == 6)
            {
                listViewOteki.Items.Clear();
                foreach (var i in tabloOteki.Derslikler)
                {
                    var item = new ListViewItem(i.Rumuz + " - " + i.Adi);
                    item.Tag = i;
                    listViewOteki.Items.Add(item);
                }

                listViewAktif.Items.Clear();
                foreach (var i in tabloAktif.Derslikler)
                {
                    var item = new ListViewItem(i.Rumuz + " - " + i.Adi);
                    item.Tag = i;
                    listViewAktif.Items.Add(item);
                }
            }
            else if (tabControlKategori.SelectedIndex == 7)
            {
                listViewOteki.Items.Clear();

                string ders_ad = "";
                string bolum_ad = "";
                string ogrElm_ad = "";

                foreach (var i in tabloOteki.Tabletler)
                {
                    // Each assignment row is labelled from its course, with that course's
                    // department, and from its staff member. Both are looked up by index in the
                    // same table, and missing ones show "Yok", giving text like "D (B): U".
                    var d = tabloOteki.Ders(i.DersIndex);
                    if (d != null)
                    {
                        ders_ad = d.Adi;
                        var b = tabloOteki.Bolum(d.Xref_bolum);
                        bolum_ad = (b != null) ? (b.Adi ?? "") : "Yok";
                    }
                    else
                        ders_ad = "Yok";
                    var o = tabloOteki.OgrElm(i.OgrelmIndex);
                    ogrElm_ad = (o != null) ? (o.UnvanAdSoyad ?? "") : "Yok";

                    var item = new ListViewItem(ders_ad + " (" + bolum_ad + "): " + ogrElm_ad);
                    item.Tag = i;
                    listViewOteki.Items.Add(item);
                }

                listViewAktif.Items.Clear();
                foreach (var i in tabloAktif.Tabletler)
                {
                    var d = tabloAktif.Ders(i.DersIndex);
                    if (d != null)
                    {
                        ders_ad = d.Adi;
                        var b = tabloAktif.Bolum(d.Xref_bolum);
                        bolum_ad = (b != null) ? (b.Adi ?? "") : "Yok";
                    }
                    else
                        ders_ad = "Yok";
                    var o = tabloAktif.OgrElm(i.OgrelmIndex);
                    ogrElm_ad = (o != null) ? (o.UnvanAdSoyad ?? "") : "Yok";

                    var item = new ListViewItem(ders_ad + " (" + bolum_ad + "): " + ogrElm_ad);
                    item.Tag = i;
                    listViewAktif.Items.Add(item);
                }
            }

            // Columns are fitted to the new content before drawing resumes. UpdateControls then
            // leaves the arrow button disabled, because the rebuilt left list has no checked rows.
            listViewAktif.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            listViewAktif.EndUpdate();
            listViewAktif.ResumeLayout();

            listViewOteki.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            listViewOteki.EndUpdate();
            listViewOteki.ResumeLayout();

            this.UpdateControls();
        }

        private void button_ortak_to_tablo_Click(object sender, System.EventArgs e)
        {
            foreach (ListViewItem item in listViewOteki.CheckedItems)
            {
                // Tag holds the record object from the other table, so the same object, not a
                // copy, is added to the active table's collection.
                var i = item.Tag;

                // The record's runtime type picks the target collection. Staff and classrooms get
                // Xref_kosul set to -1 and assignments have AtamayiKaldir called before being
                // added. Because the object is shared, these changes also show in the other table.
                // Nothing checks whether the active table already holds the record, so moving the
                // same row twice adds it twice.
                if (i is saat_t) tabloAktif.Saatler.Add((i as saat_t));
                if (i is gun_t) tabloAktif.Gunler.Add((i as gun_t));

                else if (i is bolum_t) tabloAktif.Bolumler.Add((i as bolum_t));
                else if (i is sinif_t) tabloAktif.Siniflar.Add((i as sinif_t));
                else if (i is ogrelm_t)
                {
                    (i as ogrelm_t).Xref_kosul = -1;
                    tabloAktif.OgrElmlar.Add((i as ogrelm_t));
                }
                else if (i is ders_t) tabloAktif.Dersler.Add((i as ders_t));
                else if (i is derslik_t)
                {
                    var d = (i as derslik_t);
                    d.Xref_kosul = -1;
                    tabloAktif.Derslikler.Add(d);
                }
                else if (i is tablet_t)
                {
                    var tb = (i as tablet_t);
                    tb.AtamayiKaldir();
                    tabloAktif.Tabletler.Add(tb);
                }
                else if (i is kosul_t)  tabloAktif.Kosullar.Add((i as kosul_t));
            }
        
            // Rebuilds both lists so the added records appear on the right; as a result the left
            // list's checks are cleared.
            LoadAndUpdateData();
        }


        private void button_browse_Click(object sender, System.EventArgs e)
        {
            // The dialog opens in the last used folder from settings; this form reads that setting
            // but does not update it.
            openFileDialog1.InitialDirectory = ayarlar.Settings.LastUsedFolder;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The previous other table is replaced even when loading fails. A null result then
                // clears the left list, and UpdateControls disables the controls again.
                tabloOteki = utils.LoadTablo(openFileDialog1.FileName);
                if (tabloOteki != null)
                    LoadAndUpdateData();
                else
                {
                    listViewOteki.Items.Clear();
                    MessageBox.Show("Tablo açılamadı.");
                }

                UpdateControls();
            }
        }

        private void toolStripButtonOK_Click(object sender, System.EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it with that result. Any
            // transfers have already changed the active table, whichever button is used.
            DialogResult = DialogResult.OK;
        }

        private void toolStripButtonCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void tabControlKategori_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            LoadAndUpdateData();
        }

        /// <summary>
        /// KeyPreview is set on the form, so Enter and Escape reach this handler even when a child
        /// control has focus. Each key is marked handled before the result is set.
        /// </summary>
        private void FormTableImport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                this.DialogResult = DialogResult.OK;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on explicit disposal; the base class then
            // releases the form itself.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTableImport));
            this.listViewOteki = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.listViewAktif = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.labelOtherTable = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.button_baska_to_aktif = new System.Windows.Forms.Button();
            this.checkBox_ortak_tumunu_sec = new System.Windows.Forms.CheckBox();
            this.checkBox_tablo_tumunu_sec = new System.Windows.Forms.CheckBox();
            this.tabControlKategori = new System.Windows.Forms.TabControl();
            this.tabPage_gunler = new System.Windows.Forms.TabPage();
            this.tabPage_saatler = new System.Windows.Forms.TabPage();
            this.tabPage_bolumler = new System.Windows.Forms.TabPage();
            this.tabPage_siniflar = new System.Windows.Forms.TabPage();
            this.tabPage_ogrelmlar = new System.Windows.Forms.TabPage();
            this.tabPage_dersler = new System.Windows.Forms.TabPage();
            this.tabPage_derslikler = new System.Windows.Forms.TabPage();
            this.tabPage_atamalar = new System.Windows.Forms.TabPage();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.linkLabelDelete = new System.Windows.Forms.LinkLabel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonOpen = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonOK = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCancel = new System.Windows.Forms.ToolStripButton();
            this.tabControlKategori.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewOteki
            // 
            this.listViewOteki.BackColor = System.Drawing.SystemColors.Window;
            this.listViewOteki.CheckBoxes = true;
            this.listViewOteki.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.listViewOteki.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.listViewOteki.FullRowSelect = true;
            this.listViewOteki.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewOteki.HideSelection = false;
            this.listViewOteki.Location = new System.Drawing.Point(12, 95);
            this.listViewOteki.MultiSelect = false;
            this.listViewOteki.Name = "listViewOteki";
            this.listViewOteki.ShowItemToolTips = true;
            this.listViewOteki.Size = new System.Drawing.Size(388, 441);
            this.listViewOteki.TabIndex = 2;
            this.listViewOteki.UseCompatibleStateImageBehavior = false;
            this.listViewOteki.View = System.Windows.Forms.View.Details;
            this.listViewOteki.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listView_baska_ItemChecked);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Öğe";
            this.columnHeader2.Width = 351;
            // 
            // listViewAktif
            // 
            this.listViewAktif.BackColor = System.Drawing.SystemColors.Window;
            this.listViewAktif.CheckBoxes = true;
            this.listViewAktif.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listViewAktif.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.listViewAktif.FullRowSelect = true;
            this.listViewAktif.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewAktif.HideSelection = false;
            this.listViewAktif.Location = new System.Drawing.Point(469, 95);
            this.listViewAktif.MultiSelect = false;
            this.listViewAktif.Name = "listViewAktif";
            this.listViewAktif.ShowItemToolTips = true;
            this.listViewAktif.Size = new System.Drawing.Size(388, 441);
            this.listViewAktif.TabIndex = 3;
            this.listViewAktif.UseCompatibleStateImageBehavior = false;
            this.listViewAktif.View = System.Windows.Forms.View.Details;
            this.listViewAktif.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listView_aktif_ItemChecked);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Öğe";
            this.columnHeader1.Width = 351;
            // 
            // labelOtherTable
            // 
            this.labelOtherTable.Location = new System.Drawing.Point(12, 79);
            this.labelOtherTable.Name = "labelOtherTable";
            this.labelOtherTable.Size = new System.Drawing.Size(295, 14);
            this.labelOtherTable.TabIndex = 4;
            this.labelOtherTable.Text = "Harici Tablo Öğeleri";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(466, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(106, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Geçerli Tablo Öğeleri";
            // 
            // button_baska_to_aktif
            // 
            this.button_baska_to_aktif.Image = global::PelraVex.Properties.Resources.arrow_right_24;
            this.button_baska_to_aktif.Location = new System.Drawing.Point(406, 95);
            this.button_baska_to_aktif.Name = "button_baska_to_aktif";
            this.button_baska_to_aktif.Size = new System.Drawing.Size(57, 43);
            this.button_baska_to_aktif.TabIndex = 6;
            this.button_baska_to_aktif.UseVisualStyleBackColor = true;
            this.button_baska_to_aktif.Click += new System.EventHandler(this.button_ortak_to_tablo_Click);
            // 
            // checkBox_ortak_tumunu_sec
            // 
            this.checkBox_ortak_tumunu_sec.AutoSize = true;
            this.checkBox_ortak_tumunu_sec.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_ortak_tumunu_sec.Location = new System.Drawing.Point(313, 75);
            this.checkBox_ortak_tumunu_sec.Name = "checkBox_ortak_tumunu_sec";
            this.checkBox_ortak_tumunu_sec.Size = new System.Drawing.Size(87, 17);
            this.checkBox_ortak_tumunu_sec.TabIndex = 10;
            this.checkBox_ortak_tumunu_sec.Text = "Tümünü Seç";
            this.checkBox_ortak_tumunu_sec.UseVisualStyleBackColor = true;
            this.checkBox_ortak_tumunu_sec.CheckedChanged += new System.EventHandler(this.checkBox_baska_tumunu_sec_CheckedChanged);
            // 
            // checkBox_tablo_tumunu_sec
            // 
            this.checkBox_tablo_tumunu_sec.AutoSize = true;
            this.checkBox_tablo_tumunu_sec.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_tablo_tumunu_sec.Location = new System.Drawing.Point(770, 76);
            this.checkBox_tablo_tumunu_sec.Name = "checkBox_tablo_tumunu_sec";
            this.checkBox_tablo_tumunu_sec.Size = new System.Drawing.Size(87, 17);
            this.checkBox_tablo_tumunu_sec.TabIndex = 11;
            this.checkBox_tablo_tumunu_sec.Text = "Tümünü Seç";
            this.checkBox_tablo_tumunu_sec.UseVisualStyleBackColor = true;
            this.checkBox_tablo_tumunu_sec.CheckedChanged += new System.EventHandler(this.checkBox_aktif_tumunu_sec_CheckedChanged);
            // 
            // tabControlKategori
            // 
            this.tabControlKategori.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControlKategori.Controls.Add(this.tabPage_gunler);
            this.tabControlKategori.Controls.Add(this.tabPage_saatler);
            this.tabControlKategori.Controls.Add(this.tabPage_bolumler);
            this.tabControlKategori.Controls.Add(this.tabPage_siniflar);
            this.tabControlKategori.Controls.Add(this.tabPage_ogrelmlar);
            this.tabControlKategori.Controls.Add(this.tabPage_dersler);
            this.tabControlKategori.Controls.Add(this.tabPage_derslikler);
            this.tabControlKategori.Controls.Add(this.tabPage_atamalar);
            this.tabControlKategori.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControlKategori.HotTrack = true;
            this.tabControlKategori.Location = new System.Drawing.Point(0, 31);
            this.tabControlKategori.Name = "tabControlKategori";
            this.tabControlKategori.SelectedIndex = 0;
            this.tabControlKategori.Size = new System.Drawing.Size(869, 20);
            this.tabControlKategori.TabIndex = 23;
            this.tabControlKategori.SelectedIndexChanged += new System.EventHandler(this.tabControlKategori_SelectedIndexChanged);
            // 
            // tabPage_gunler
            // 
            this.tabPage_gunler.Location = new System.Drawing.Point(4, 25);
            this.tabPage_gunler.Name = "tabPage_gunler";
            this.tabPage_gunler.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_gunler.Size = new System.Drawing.Size(861, 0);
            this.tabPage_gunler.TabIndex = 5;
            this.tabPage_gunler.Text = "Günler";
            this.tabPage_gunler.UseVisualStyleBackColor = true;
            // 
            // tabPage_saatler
            // 
            this.tabPage_saatler.Location = new System.Drawing.Point(4, 25);
            this.tabPage_saatler.Name = "tabPage_saatler";
            this.tabPage_saatler.Size = new System.Drawing.Size(861, 0);
            this.tabPage_saatler.TabIndex = 6;
            this.tabPage_saatler.Text = "Saatler";
            this.tabPage_saatler.UseVisualStyleBackColor = true;
            // 
            // tabPage_bolumler
            // 
            this.tabPage_bolumler.Location = new System.Drawing.Point(4, 25);
            this.tabPage_bolumler.Name = "tabPage_bolumler";
            this.tabPage_bolumler.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_bolumler.Size = new System.Drawing.Size(861, 0);
            this.tabPage_bolumler.TabIndex = 0;
            this.tabPage_bolumler.Text = "Bölümler";
            this.tabPage_bolumler.UseVisualStyleBackColor = true;
            // 
            // tabPage_siniflar
            // 
            this.tabPage_siniflar.Location = new System.Drawing.Point(4, 25);
            this.tabPage_siniflar.Name = "tabPage_siniflar";
            this.tabPage_siniflar.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_siniflar.Size = new System.Drawing.Size(861, 0);
            this.tabPage_siniflar.TabIndex = 1;
            this.tabPage_siniflar.Text = "Sınıflar";
            this.tabPage_siniflar.UseVisualStyleBackColor = true;
            // 
            // tabPage_ogrelmlar
            // 
            this.tabPage_ogrelmlar.Location = new System.Drawing.Point(4, 25);
            this.tabPage_ogrelmlar.Name = "tabPage_ogrelmlar";
            this.tabPage_ogrelmlar.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_ogrelmlar.Size = new System.Drawing.Size(861, 0);
            this.tabPage_ogrelmlar.TabIndex = 2;
            this.tabPage_ogrelmlar.Text = "Öğretim Elemanları";
            this.tabPage_ogrelmlar.UseVisualStyleBackColor = true;
            // 
            // tabPage_dersler
            // 
            this.tabPage_dersler.Location = new System.Drawing.Point(4, 25);
            this.tabPage_dersler.Name = "tabPage_dersler";
            this.tabPage_dersler.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_dersler.Size = new System.Drawing.Size(861, 0);
            this.tabPage_dersler.TabIndex = 3;
            this.tabPage_dersler.Text = "Dersler";
            this.tabPage_dersler.UseVisualStyleBackColor = true;
            // 
            // tabPage_derslikler
            // 
            this.tabPage_derslikler.Location = new System.Drawing.Point(4, 25);
            this.tabPage_derslikler.Name = "tabPage_derslikler";
            this.tabPage_derslikler.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_derslikler.Size = new System.Drawing.Size(861, 0);
            this.tabPage_derslikler.TabIndex = 4;
            this.tabPage_derslikler.Text = "Derslikler";
            this.tabPage_derslikler.UseVisualStyleBackColor = true;
            // 
            // tabPage_atamalar
            // 
            this.tabPage_atamalar.Location = new System.Drawing.Point(4, 25);
            this.tabPage_atamalar.Name = "tabPage_atamalar";
            this.tabPage_atamalar.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_atamalar.Size = new System.Drawing.Size(861, 0);
            this.tabPage_atamalar.TabIndex = 7;
            this.tabPage_atamalar.Text = "Ders Atamaları";
            this.tabPage_atamalar.UseVisualStyleBackColor = true;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "OTT dosyaları|*.ott";
            this.openFileDialog1.Title = "Verilerini almak istediğiniz .ott dosyasını seçiniz.";
            // 
            // linkLabelDelete
            // 
            this.linkLabelDelete.AutoSize = true;
            this.linkLabelDelete.Location = new System.Drawing.Point(639, 80);
            this.linkLabelDelete.Name = "linkLabelDelete";
            this.linkLabelDelete.Size = new System.Drawing.Size(69, 13);
            this.linkLabelDelete.TabIndex = 27;
            this.linkLabelDelete.TabStop = true;
            this.linkLabelDelete.Text = "Seçilenleri Sil";
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonOpen,
            this.toolStripButtonOK,
            this.toolStripButtonCancel});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(869, 31);
            this.toolStrip1.TabIndex = 28;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonOpen
            // 
            this.toolStripButtonOpen.Image = global::PelraVex.Properties.Resources.file_open_24;
            this.toolStripButtonOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonOpen.Name = "toolStripButtonOpen";
            this.toolStripButtonOpen.Size = new System.Drawing.Size(179, 28);
            this.toolStripButtonOpen.Text = "Verileri Alınacak Dosyayı Aç";
            this.toolStripButtonOpen.Click += new System.EventHandler(this.button_browse_Click);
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
            // toolStripButtonCancel
            // 
            this.toolStripButtonCancel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonCancel.Image = global::PelraVex.Properties.Resources.dialog_cancel_24;
            this.toolStripButtonCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCancel.Name = "toolStripButtonCancel";
            this.toolStripButtonCancel.Size = new System.Drawing.Size(58, 28);
            this.toolStripButtonCancel.Text = "İptal";
            this.toolStripButtonCancel.Click += new System.EventHandler(this.toolStripButtonCancel_Click);
            // 
            // FormTableImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(869, 548);
            this.Controls.Add(this.tabControlKategori);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.linkLabelDelete);
            this.Controls.Add(this.checkBox_tablo_tumunu_sec);
            this.Controls.Add(this.checkBox_ortak_tumunu_sec);
            this.Controls.Add(this.button_baska_to_aktif);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labelOtherTable);
            this.Controls.Add(this.listViewAktif);
            this.Controls.Add(this.listViewOteki);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTableImport";
            this.Text = "Başka Dosyadan Veri Aktar";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAktar_FormClosing);
            this.Load += new System.EventHandler(this.FormAktar_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormTableImport_KeyDown);
            this.tabControlKategori.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
