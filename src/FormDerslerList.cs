/*
 * Shows the ders_t records of a tablo_t by sinif_t and lets the user add, edit and delete them,
 * give a sinif/ders pair an ogrelm_t, type a Mevcut count, and move ders_t data to and from Excel
 * through COM interop. The left ListBox holds the sorted classes plus one trailing text entry;
 * picking an entry rebuilds the right ListView, and LoadDersler sets off that rebuild by restoring
 * the earlier selection. The Index property keeps the selected ders_t's Index across rebuilds, so
 * handlers that change data set it first and then call LoadDersler. Class/ders/ogrelm links live
 * as tablet_t entries in Tablo.Tabletler, which AssignLecturer and UpdateTablets add, relabel or
 * remove. Handlers that change Tablo call SetDegisti(true) on the open FormTablo, and Ctrl+S calls
 * its Save and then SetDegisti(false).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Excel = Microsoft.Office.Interop.Excel;
using System.Drawing;

namespace PelraVex
{
    public partial class FormDerslerList : Form
    {
        /// <summary>
        /// Shared data model that every handler reads and changes in place; the form builds no copy
        /// of it, so edits here show up directly in the caller's tablo_t.
        /// </summary>
        tablo_t Tablo;
        System.Windows.Forms.ToolTip toolTip;
        /// <summary>
        /// index is the Index of the ders_t to preselect once the list is first built; any value
        /// that matches no ders_t just leaves nothing selected.
        /// </summary>
        public FormDerslerList(tablo_t tablo, int index)
        {
            InitializeComponent();
            Tablo = tablo;
            Index = index;
            // The ToolTip is set up as an active animated balloon when the form is built, before
            // any control is shown.
            toolTip = new System.Windows.Forms.ToolTip();
            toolTip.UseAnimation = true;
            toolTip.UseFading = true;
            toolTip.IsBalloon = true;
            toolTip.Active = true;
        }
        /// <summary>
        /// Index of the currently selected ders_t, or a negative value when none is selected. The
        /// rebuild in listBox_siniflar_SelectedIndexChanged reselects the row whose ders_t carries
        /// this Index, so code that changes data sets it before calling LoadDersler.
        /// </summary>
        public int Index { get; set; }
        /// <summary>
        /// Rebuilds the class list and puts the old selected position back; setting SelectedIndex
        /// raises listBox_siniflar_SelectedIndexChanged, which is what actually refills the ders_t
        /// ListView.
        /// </summary>
        void LoadDersler()
        {
            listBox_siniflar.SuspendLayout();
            // Must be read before Items.Clear, which drops the selection.
            int oldSelIndex = listBox_siniflar.SelectedIndex;
            listBox_siniflar.Items.Clear();
            listBox_siniflar.Items.AddRange(Tablo.SiniflarSirali.ToArray());
            // This entry is a string, not a sinif_t, so choosing it makes the "as sinif_t" cast in
            // the selection handler yield null and show the records that fit no class.
            listBox_siniflar.Items.Add("[Sınıfı Olmayan Dersler]");
            listBox_siniflar.SelectedIndex = oldSelIndex;
            listBox_siniflar.ResumeLayout();
        }
        /// <summary>
        /// Refills the ders_t ListView for the chosen left-hand entry. A sinif_t shows the records
        /// for that class split into two Donem groups; the trailing entry, or no selection, shows
        /// the records that fit no class, grouped by bolum, year and Donem. BeginUpdate/EndUpdate
        /// keep the control from repainting for each added row.
        /// </summary>
        private void listBox_siniflar_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.listView_dersler.SuspendLayout();
            this.listView_dersler.BeginUpdate();
            this.listView_dersler.Items.Clear();
            this.listView_dersler.Groups.Clear();
            // Holds the row whose ders_t.Index equals Index so it can be selected once the list is
            // fully built.
            ListViewItem items = null;
            sinif_t sinif = this.listBox_siniflar.SelectedItem as sinif_t;
            if (sinif == null)
            {
                // Records whose Xref_bolum names an existing bolum_t and for which some sinif_t
                // has the same bolum and the same Yil; these fit a class.
                IEnumerable<ders_t> iders = Tablo.Dersler.Where(d => Tablo.Bolumler.Any(b => b.Index == d.Xref_bolum) && Tablo.Siniflar.Any(s => s.Xref_bolum == d.Xref_bolum && s.Yil == d.Yil));
                // Records with no bolum (negative Xref_bolum) whose Yil matches the Yil of at
                // least one sinif_t of any bolum; these also fit a class.
                IEnumerable<ders_t> oders = Tablo.Dersler.Where(d => d.Xref_bolum < 0 && Tablo.Siniflar.Any(s => s.Yil == d.Yil));
                IEnumerable<ders_t> except = iders.Concat(oders);
                // Except leaves every record in neither set, so this view lists records whose
                // bolum is missing or which no class matches, ordered by bolum, year, Donem and
                // code.
                foreach (ders_t item in Tablo.Dersler.Except(except).OrderBy(x => x.Xref_bolum).ThenBy(x => x.Yil).ThenBy(x => x.Donem).ThenBy(x => x.Kodu))
                {
                    ListViewItem viewitem = new System.Windows.Forms.ListViewItem(item.Kodu);
                    viewitem.Tag = item;
                    viewitem.SubItems.Add(item.Adi);
                    // No class is chosen here, so there is no tablet_t to take a Mevcut value
                    // from.
                    viewitem.SubItems.Add("--");
                    viewitem.SubItems.Add(item.ZorSec);
                    viewitem.SubItems.Add(item.Teo.ToString());
                    viewitem.SubItems.Add(item.Uyg.ToString());
                    viewitem.SubItems.Add(item.Saat.ToString());
                    viewitem.SubItems.Add(item.Kredi.ToString());
                    viewitem.SubItems.Add(item.Akts.ToString());
                    string gname = string.Empty;
                    bolum_t bolum = Tablo.Bolum(item.Xref_bolum);
                    string gtext = string.Empty;
                    if (bolum != null)
                    {
                        // Group key per bolum, year and Donem; for example bolum.Index 3, Yil 2,
                        // Donem 1 gives "listViewGroup_3_2_1", so every record with those three
                        // values shares one header.
                        gname = string.Format("listViewGroup_{0}_{1}_{2}", bolum.Index, item.Yil, item.Donem);
                        gtext = bolum.Adi;
                    }
                    else
                    {
                        // Records whose Xref_bolum finds no bolum_t share an "E" key per year and
                        // Donem, so they group apart from any real bolum.
                        gname = string.Format("listViewGroup_E_{0}_{1}", item.Yil, item.Donem);
                        gtext = "[Ortak Ders]";
                    }
                    // Looking up by Name returns null the first time a key is seen, which is when
                    // the group is made and added.
                    ListViewGroup group = listView_dersler.Groups[gname];
                    if (group == null)
                    {
                        group = new System.Windows.Forms.ListViewGroup(string.Format("{0} / {1}. Yıl / {2}", gtext, item.Yil, tablo_t.DonemAdi(item.Donem)), System.Windows.Forms.HorizontalAlignment.Left);
                        group.Name = gname;
                        listView_dersler.Groups.Add(group);
                    }
                    group.HeaderAlignment = System.Windows.Forms.HorizontalAlignment.Left;
                    viewitem.Group = group;
                    // The lecturer column is a named subitem so it can be found by name; in this
                    // view it always reads as unassigned because no class is chosen.
                    ListViewItem.ListViewSubItem sub_ogrelm = new ListViewItem.ListViewSubItem();
                    sub_ogrelm.Name = "sub_ogrelm";
                    sub_ogrelm.Tag = null;
                    sub_ogrelm.Text = "-- Yok --";
                    viewitem.SubItems.Add(sub_ogrelm);
                    if (item.Index == Index)
                    {
                        items = this.listView_dersler.Items.Add(viewitem);
                    }
                    else
                    {
                        this.listView_dersler.Items.Add(viewitem);
                    }
                }
            }
            else
            {
                ListViewGroup group1 = new ListViewGroup("GÜZ", HorizontalAlignment.Left);
                group1.HeaderAlignment = HorizontalAlignment.Left;
                listView_dersler.Groups.Add(group1);
                ListViewGroup group2 = new ListViewGroup("BAHAR", HorizontalAlignment.Left);
                group2.HeaderAlignment = HorizontalAlignment.Left;
                listView_dersler.Groups.Add(group2);

                // Keeps records whose Xref_bolum is -1 or this class's bolum and whose Yil is 0 or
                // this class's year. Sorting by Kodu first and then grouping by ZorSec keeps code
                // order inside each type; groups are ranked Zorunlu, Mesleki, Seçmeli, Alan Dışı,
                // then any other value, and OrderBy is stable so the leftover types keep the order
                // they first appear in. SelectMany flattens the groups back into one sequence.
                foreach (ders_t item in Tablo.Dersler.Where(d => (d.Xref_bolum == -1 || d.Xref_bolum == sinif.Xref_bolum) && (d.Yil == 0 || d.Yil == sinif.Yil)).OrderBy(d => d.Kodu).GroupBy(d => d.ZorSec, groups => groups).OrderBy(item => item.Key == "Zorunlu" ? 1 : item.Key == "Mesleki" ? 2 : item.Key == "Seçmeli" ? 3 : item.Key == "Alan Dışı" ? 4 : 5).SelectMany(sm => sm))
                {
                    // First tablet_t linking this class to this ders_t, or null when none exists;
                    // its Mevcut and OgrelmIndex fill the Mevcut and lecturer columns.
                    tablet_t tablet = Tablo.Tabletler.Where(t => t.SinifIndex == sinif.Index && t.DersIndex == item.Index).DefaultIfEmpty(null).FirstOrDefault();
                    ListViewItem viewitem = new System.Windows.Forms.ListViewItem(item.Kodu);
                    viewitem.Tag = item;
                    viewitem.SubItems.Add(item.Adi);
                    viewitem.SubItems.Add((tablet == null) ? "--" : tablet.Mevcut.ToString());
                    viewitem.SubItems.Add(item.ZorSec);
                    viewitem.SubItems.Add(item.Teo.ToString());
                    viewitem.SubItems.Add(item.Uyg.ToString());
                    viewitem.SubItems.Add(item.Saat.ToString());
                    viewitem.SubItems.Add(item.Kredi.ToString());
                    viewitem.SubItems.Add(item.Akts.ToString());
                    // Only Donem 0 and 1 are placed in a group; a record with any other Donem is
                    // added without one.
                    if (item.Donem == 0) { viewitem.Group = group1; }
                    if (item.Donem == 1) { viewitem.Group = group2; }
                    ListViewItem.ListViewSubItem sub_ogrelm = new ListViewItem.ListViewSubItem();
                    sub_ogrelm.Name = "sub_ogrelm";
                    if (tablet != null)
                    {
                        // The ogrelm_t is kept in the subitem Tag so its object is at hand and not
                        // just its display text.
                        sub_ogrelm.Tag = Tablo.OgrElm(tablet.OgrelmIndex);
                        sub_ogrelm.Text = Tablo.OgrElm(tablet.OgrelmIndex).UnvanAdSoyad;
                    }
                    else
                    {
                        sub_ogrelm.Tag = null;
                        sub_ogrelm.Text = "-- Yok --";
                    }
                    viewitem.SubItems.Add(sub_ogrelm);
                    if (item.Index == Index)
                    {
                        items = this.listView_dersler.Items.Add(viewitem);
                    }
                    else
                    {
                        this.listView_dersler.Items.Add(viewitem);
                    }
                }
            }
            // Sizes each column to fit its header text.
            this.listView_dersler.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            this.listView_dersler.EndUpdate();
            this.listView_dersler.ResumeLayout();
            // Selecting after EndUpdate raises listView_dersler_SelectedIndexChanged, which sets
            // Index again from this row and updates the position label.
            if (items != null)
            {
                items.Selected = true;
                items.Focused = true;
            }
        }

        /// <summary>
        /// Keeps Index in step with the focused row and shows its one-based position against the
        /// row count, e.g. the third of ten rows shows "3/10".
        /// </summary>
        private void listView_dersler_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.listView_dersler.FocusedItem != null)
            {
                // Reset first so a focused row whose Tag is not a ders_t leaves Index at -1.
                Index = -1;
                ders_t ders = this.listView_dersler.FocusedItem.Tag as ders_t;
                if (ders != null) Index = ders.Index;
                this.toolStripStatusLabel_pos.Text = string.Format("{0}/{1}", this.listView_dersler.FocusedItem.Index + 1, this.listView_dersler.Items.Count);
            }
            else
            {
                this.toolStripStatusLabel_pos.Text = "-- BOŞ --";
            }
        }

        /// <summary>
        /// Restores the saved window placement and splitter width, shows the season name, turns the
        /// Excel menu on or off by whether Excel is installed, and then builds the lists.
        /// </summary>
        private void FormDerslerList_Load(object sender, EventArgs e)
        {
            ayarlar.LoadFormPositionSize(this);
            int sp = ayarlar.Settings.DerslerSplitPosition;
            // A stored value of zero or less is ignored so the designer's splitter width of 200
            // stays in place.
            if (sp > 0) { this.splitContainer1.SplitterDistance = sp; }
            string donemadi = Tablo.DonemAdi();
            this.toolStripLabelSeason.Text = "Dönem: " + donemadi;
            if (utils.ExcelInstalled)
            {
                this.toolStripDropDownButtonExcel.Enabled = true;
            }
            else
            {
                this.toolStripDropDownButtonExcel.Enabled = false;
                // The disabled Excel button shows the reason as its tooltip text.
                this.toolStripDropDownButtonExcel.ToolTipText = Properties.Lang.ExcelNotInstalledOrVersionNotMeet;
            }
            LoadDersler();
        }

        /// <summary>
        /// Deletes the selected ders_t after a Yes/No prompt, together with every tablet_t that
        /// points at it, and then selects the record that moved into its place in Tablo.Dersler.
        /// </summary>
        private void toolStripButton_Delete_Click(object sender, EventArgs e)
        {
            if (this.listView_dersler.FocusedItem != null && this.listView_dersler.SelectedItems.Count > 0 && Index >= 0)
            {
                if (System.Windows.Forms.MessageBox.Show(Tablo.Ders(Index).Adi + " Kaydını silmek istediğinizden emin misiniz ?", "Silme Onayı", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
                else
                {
                    // The position in Tablo.Dersler is taken before removal so the next record can
                    // be chosen afterwards.
                    int curIndex = Tablo.Dersler.IndexOf(Tablo.Ders(Index));
                    // Tablets are removed first so no tablet_t is left pointing at a ders_t Index
                    // that no longer exists.
                    Tablo.Tabletler.RemoveAll(t => t.DersIndex == Index);
                    Tablo.Dersler.RemoveAll(d => d.Index == Index);
                    // Clamp after removal: with five records and the last one (position 4)
                    // deleted, the count drops to 4 and curIndex becomes 3; deleting the only
                    // record gives -1, so Index becomes -1.
                    if (curIndex >= Tablo.Dersler.Count()) { curIndex = Tablo.Dersler.Count() - 1; }
                    Index = (curIndex >= 0) ? Tablo.Dersler[curIndex].Index : -1;
                    LoadDersler();

                    FormTablo form = System.Windows.Forms.Application.OpenForms["FormTablo"] as FormTablo;
                    if (form != null)
                    {
                        form.SetDegisti(true);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the ders_t editor for a new record prefilled from the current context, and keeps
        /// opening it while the editor returns Retry so several records can be entered in a row.
        /// </summary>
        private void toolStripButton_New_Click(object sender, EventArgs e)
        {
            // Defaults come from the selected class when there is one; the selected ders_t, when
            // there is one, then overrides them, including Xref_derslik, which a class does not
            // supply.
            sinif_t sinifKriter = this.listBox_siniflar.SelectedItem as sinif_t;
            ders_t dersKriter = Tablo.Ders(Index);
            ders_t de = new ders_t();
            if (sinifKriter != null)
            {
                de.ZorSec = string.Empty;
                de.Yil = sinifKriter.Yil;
                de.Donem = 0;
                de.Xref_bolum = sinifKriter.Xref_bolum;
            }
            if (dersKriter != null)
            {
                de.ZorSec = dersKriter.ZorSec;
                de.Yil = dersKriter.Yil;
                de.Donem = dersKriter.Donem;
                de.Xref_bolum = dersKriter.Xref_bolum;
                de.Xref_derslik = dersKriter.Xref_derslik;
            }
            DialogResult res;
            do
            {
                // The static Seed is set from Tablo.DersGenerateIndex just before each new ders_t
                // is built, so every record made in this loop takes its Index from the table.
                ders_t.Seed = Tablo.DersGenerateIndex;
                ders_t d = new ders_t();
                if (de != null) {
                    d.ZorSec = de.ZorSec;
                    d.Yil = de.Yil;
                    d.Donem = de.Donem;
                    d.Xref_bolum = de.Xref_bolum;
                    d.Xref_derslik = de.Xref_derslik;
                }
                FormDerslerEdit frm = new FormDerslerEdit(Tablo, d);
                res = frm.ShowDialog();
                // OK and Retry both save the record; Retry also keeps the loop going. Its values
                // are copied back into de so the next blank record starts with the same type,
                // year, Donem, bolum and derslik.
                if (res == System.Windows.Forms.DialogResult.OK || res == System.Windows.Forms.DialogResult.Retry)
                {
                    Tablo.Dersler.Add(frm.Ders);
                    de.ZorSec = frm.Ders.ZorSec;
                    de.Yil = frm.Ders.Yil;
                    de.Donem = frm.Ders.Donem;
                    de.Xref_bolum = frm.Ders.Xref_bolum;
                    de.Xref_derslik = frm.Ders.Xref_derslik;
                    FormTablo tablo = System.Windows.Forms.Application.OpenForms["FormTablo"] as FormTablo;
                    if (tablo != null)
                    {
                        tablo.SetDegisti(true);
                    }
                }
                // Rebuilt after each pass, whatever the editor returned, so records added so far
                // show in the list while the loop is still running.
                LoadDersler();
            } while (res == System.Windows.Forms.DialogResult.Retry);
        }
        /// <summary>
        /// Opens the editor on the selected ders_t. After OK, the selected class's tablet_t entries
        /// for the old Index are pointed at frm.Ders.Index, and when those entries already have a
        /// lecturer, UpdateTablets brings their count back in line with the edited Teo and Uyg
        /// values.
        /// </summary>
        private void toolStripButton_Edit_Click(object sender, EventArgs e)
        {
            // Index is negative when no course is selected.
            if (Index < 0) return;
            FormDerslerEdit frm = new FormDerslerEdit(Tablo, Tablo.Ders(Index));
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                sinif_t sinif = this.listBox_siniflar.SelectedItem as sinif_t;
                if (sinif != null)
                {
                    // Only the chosen class's tablets are touched; with the trailing entry
                    // selected, sinif is null and no tablet_t changes.
                    IEnumerable<tablet_t> tablets = Tablo.Tabletler.Where(t => t.SinifIndex == sinif.Index && t.DersIndex == Index);
                    if (tablets.Any())
                    {
                        foreach (tablet_t tablet in tablets)
                        {
                            tablet.DersIndex = frm.Ders.Index;
                        }
                        // A negative OgrelmIndex on the first tablet means no lecturer, so the
                        // tablet count is left alone.
                        if (tablets.First().OgrelmIndex >= 0)
                        {
                            ogrelm_t ogrelm = Tablo.OgrElm(tablets.First().OgrelmIndex);
                            if (ogrelm != null)
                            {
                                UpdateTablets(sinif, frm.Ders, ogrelm);
                            }
                        }
                    }
                }
                FormTablo tablo = System.Windows.Forms.Application.OpenForms["FormTablo"] as FormTablo;
                if (tablo != null)
                {
                    tablo.SetDegisti(true);
                }
            }
            // Runs whatever the editor returned, so a cancelled edit still rebuilds the list.
            LoadDersler();
        }

        private void toolStripButton_tamam_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it is shown modally and gives OK back to
            // the caller.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Double-click edits only when a row is selected, so double-clicking empty space does
        /// nothing.
        /// </summary>
        private void listView_dersler_DoubleClick(object sender, EventArgs e)
        {
            if (this.listView_dersler.SelectedItems.Count > 0)
            {
                toolStripButton_Edit_Click(this.toolStripButton_Edit, null);
            }
        }

        /// <summary>
        /// F2 edits and Delete deletes the selected record. Any digit key, top row or numpad, opens
        /// an inline TextBox over the Mevcut column of the current row that starts with that digit;
        /// leaving the box writes the number to the class's tablet_t entries for that ders_t.
        /// </summary>
        private void listView_dersler_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2 && this.listView_dersler.SelectedItems.Count > 0)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                toolStripButton_Edit_Click(this.toolStripButton_Edit, null);
            }
            else if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                toolStripButton_Delete_Click(this, null);
            }
            else if (this.listView_dersler.Controls["textBox_mevcut"] == null)
            {
                // Numpad digits have key values that char.IsDigit does not see as digits, so they
                // are listed one by one; the IsDigit test catches the top-row digits, whose key
                // values are the character codes '0' to '9'.
                if (e.KeyCode == Keys.NumPad0 || e.KeyCode == Keys.NumPad1 || e.KeyCode == Keys.NumPad2 || e.KeyCode == Keys.NumPad3 || e.KeyCode == Keys.NumPad4 || e.KeyCode == Keys.NumPad5 || e.KeyCode == Keys.NumPad6 || e.KeyCode == Keys.NumPad7 || e.KeyCode == Keys.NumPad8 || e.KeyCode == Keys.NumPad9 || char.IsDigit((char)e.KeyValue))
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    TextBox tb = new TextBox();

                    tb.Parent = this.listView_dersler;
                    tb.Name = "textBox_mevcut";
                    // The box sits over column 2 (Mevcut) by adding the widths of the two columns
                    // to its left.
                    tb.Left = this.listView_dersler.Columns[0].Width + this.listView_dersler.Columns[1].Width;
                    tb.Width = this.listView_dersler.Columns[2].Width;
                    if (this.listView_dersler.FocusedItem != null)
                    {
                        tb.Top = this.listView_dersler.FocusedItem.Bounds.Top;
                    }
                    else if (this.listView_dersler.SelectedItems != null && this.listView_dersler.SelectedItems.Count > 0)
                    {
                        tb.Top = this.listView_dersler.SelectedItems[0].Bounds.Top;
                    }
                    else
                    {
                        // With no current row there is nothing to attach the value to, so the box
                        // is dropped without being shown.
                        return;
                    }
                    tb.BackColor = Color.LightYellow;
                    // Turns the pressed key into the first character: numpad keys are mapped by
                    // hand, and top-row digits turn into their character straight from the key
                    // value, e.g. the 7 key gives "7".
                    if (e.KeyCode == Keys.NumPad0) { tb.Text += "0"; } else if (e.KeyCode == Keys.NumPad1) { tb.Text += "1"; } else if (e.KeyCode == Keys.NumPad2) { tb.Text += "2"; } else if (e.KeyCode == Keys.NumPad3) { tb.Text += "3"; } else if (e.KeyCode == Keys.NumPad4) { tb.Text += "4"; } else if (e.KeyCode == Keys.NumPad5) { tb.Text += "5"; } else if (e.KeyCode == Keys.NumPad6) { tb.Text += "6"; } else if (e.KeyCode == Keys.NumPad7) { tb.Text += "7"; } else if (e.KeyCode == Keys.NumPad8) { tb.Text += "8"; } else if (e.KeyCode == Keys.NumPad9) { tb.Text += "9"; } else { tb.Text = char.ConvertFromUtf32(e.KeyValue); }
                    // Commit on focus loss: the text is read before Dispose, then an empty or
                    // non-integer entry, no class selected, or no current ders_t ends it without
                    // any change.
                    tb.Leave += delegate (System.Object Sender, System.EventArgs ea)
                    {
                        int mevcut = 0;
                        string text = tb.Text;
                        tb.Dispose();
                        if (text.Length == 0 || !int.TryParse(text, out mevcut)) { return; }
                        sinif_t sinif = this.listBox_siniflar.SelectedItem as sinif_t;
                        if (sinif == null) return;
                        ders_t ders = null;
                        if (this.listView_dersler.FocusedItem != null)
                        {
                            ders = this.listView_dersler.FocusedItem.Tag as ders_t;
                        }
                        else if (this.listView_dersler.SelectedItems != null && this.listView_dersler.SelectedItems.Count > 0)
                        {
                            ders = this.listView_dersler.SelectedItems[0].Tag as ders_t;
                        }
                        if (ders == null) return;
                        // Sets Mevcut on every tablet_t for this class and ders_t; when the pair
                        // has no tablet_t, as when no lecturer is assigned, nothing is stored.
                        Tablo.Tabletler.Where(t => t.SinifIndex == sinif.Index && t.DersIndex == ders.Index).ToList().ForEach(t => { t.Mevcut = mevcut; });
                        LoadDersler();
                    };
                    // Tab, Enter, Up and Down move focus back to the list, which raises Leave and
                    // commits. Escape first clears the text so the Leave handler finds it empty
                    // and stores nothing.
                    tb.KeyDown += new System.Windows.Forms.KeyEventHandler(delegate (System.Object Sender, System.Windows.Forms.KeyEventArgs ea)
                    {
                        if (ea.KeyCode == Keys.Tab || ea.KeyCode == Keys.Return || ea.KeyCode == Keys.Down || ea.KeyCode == Keys.Up)
                        {
                            e.Handled = true;
                            ea.SuppressKeyPress = true;
                            this.listView_dersler.Focus();
                        }
                        else if (ea.KeyCode == Keys.Escape)
                        {
                            e.Handled = true;
                            tb.Text = "";
                            ea.SuppressKeyPress = true;
                            this.listView_dersler.Focus();
                        }
                    });
                    this.listView_dersler.Controls.Add(tb);
                    tb.Show();
                    tb.Focus();
                    tb.SelectionStart = tb.Text.Length;
                    // The FormTablo flag is set when the box opens, before any value is committed.
                    FormTablo tablo = System.Windows.Forms.Application.OpenForms["FormTablo"] as FormTablo;
                    if (tablo != null)
                    {
                        tablo.SetDegisti(true);
                    }
                }
            }
        }
        /// <summary>
        /// Brings the tablet_t entries for one class, ders_t and ogrelm_t into line with the table
        /// mode. In ders-calendar mode their count is made equal to Teo + Uyg and each gets a "Teo"
        /// or "Uyg" label; otherwise exactly one is kept. Any null argument makes it return without
        /// a change.
        /// </summary>
        void UpdateTablets(sinif_t s, ders_t d, ogrelm_t o)
        {
            if (s == null || d == null || o == null) return;
            //== Atamayı kaydet
            IOrderedEnumerable<tablet_t> tablets = Tablo.Tabletler.Where(t => t.SinifIndex == s.Index && t.DersIndex == d.Index && t.OgrelmIndex == o.Index).OrderBy(t => t.Atandi).ThenByDescending(t => t.GunIndex).ThenByDescending(t => t.SaatIndex);
            if (Tablo.DersTakvimi)//== Ders Takviminde teo ve uyg dikkate alınacak
            {
                //=== öğretim elemanı seçiliyse ve ders takvimi ise, teo-uyg değerlerine göre tablet ekle/sil                
                int count = tablets.Count();
                // Example: Teo 2 and Uyg 1 give a target of 3; with 5 existing entries the first 2
                // in the trim order are removed, with 1 entry 2 new ones are added.
                int total = d.Teo + d.Uyg;
                int diff = Math.Abs(count - total);
                if (count > total)//== fazla olanları sil
                {
                    foreach (tablet_t item in tablets.Take(diff))
                    {
                        Tablo.Tabletler.Remove(item);
                    }
                }
                else if (count < total)//== azları ekle
                {
                    for (int i = 0; i < diff; i++)
                    {
                        tablet_t yeni = new tablet_t();
                        yeni.Index = Tablo.TabletGenerateIndex;
                        yeni.Sinav = Tablo.SinavTakvimi;
                        yeni.SinifIndex = s.Index;
                        yeni.DersIndex = d.Index;
                        yeni.OgrelmIndex = o.Index;
                        yeni.OrtakIndex = -1;
                        // New entries take the ders_t's derslik when it has one, else the class's,
                        // else -1.
                        if (d.Xref_derslik >= 0)
                        {
                            yeni.DerslikIndex = d.Xref_derslik;
                        }
                        else if (s.Xref_derslik >= 0)
                        {
                            yeni.DerslikIndex = s.Xref_derslik;
                        }
                        else
                        {
                            yeni.DerslikIndex = -1;
                        }
                        yeni.TeoUyg = string.Empty;
                        Tablo.Tabletler.Add(yeni);
                    }
                }
                //= teo uygulama sayısına göre kayıtların teouyg kısmını düzenle
                IEnumerable<tablet_t> tablets2 = Tablo.Tabletler.Where(t => t.SinifIndex == s.Index && t.DersIndex == d.Index && t.OgrelmIndex == o.Index);
                int teo = d.Teo;
                int uyg = d.Uyg;
                foreach (tablet_t item in tablets2)
                {
                    // Post-decrement labels the first Teo entries "Teo" and the next Uyg entries
                    // "Uyg": with Teo 2 and Uyg 1 the three entries become Teo, Teo, Uyg. Once
                    // both counters run out, any further entry keeps its old label.
                    if (teo-- > 0) item.TeoUyg = "Teo";
                    else if (uyg-- > 0) item.TeoUyg = "Uyg";
                }
            }
            else//== Ders Takvimi Değilse
            {
                if (tablets.Any())
                {
                    // Outside ders-calendar mode one entry is the target: all but the last one in
                    // the trim order are removed, so from three entries only the third stays.
                    if (tablets.Count() > 1)
                    {
                        IOrderedEnumerable<tablet_t> sortedTablets = (tablets.OrderBy(t => t.Atandi).ThenByDescending(t => t.GunIndex).ThenByDescending(t => t.SaatIndex));
                        foreach (tablet_t item in sortedTablets.Take(sortedTablets.Count() - 1))
                        {
                            Tablo.Tabletler.Remove(item);
                        }
                    }
                }
                else
                {
                    // With no entry yet, one is added without a derslik and with TeoUyg left
                    // unset.
                    tablet_t item = new tablet_t();
                    item.Index = Tablo.TabletGenerateIndex;
                    item.Sinav = Tablo.SinavTakvimi;
                    item.SinifIndex = s.Index;
                    item.DersIndex = d.Index;
                    item.OgrelmIndex = o.Index;
                    item.OrtakIndex = -1;
                    item.DerslikIndex = -1;
                    Tablo.Tabletler.Add(item);
                }
            }
        }
        /// <summary>
        /// Applies a lecturer choice to the class/ders pair. A null ogrelm_t removes every tablet_t
        /// of the pair; if the pair already has entries, all of them are pointed at the new
        /// lecturer without changing their count; only a pair with no entries goes through
        /// UpdateTablets to create them.
        /// </summary>
        void AssignLecturer(sinif_t s, ders_t d, ogrelm_t o)
        {
            if (s == null || d == null) return;
            if (o == null)
            {
                Tablo.Tabletler.RemoveAll(t => t.SinifIndex == s.Index && t.DersIndex == d.Index);
                return;
            }
            //== Atamayı kaydet
            IEnumerable<tablet_t> tablets = Tablo.Tabletler.Where(t => t.SinifIndex == s.Index && t.DersIndex == d.Index);
            if (tablets.Any())
            {
                foreach (tablet_t tablet in tablets)
                {
                    tablet.OgrelmIndex = o.Index;
                }
            }
            else
            {
                UpdateTablets(s, d, o);
            }
        }
        /// <summary>
        /// The removal item and separators carry no Tag, so picking the removal item gives a null
        /// ogrelm_t, which AssignLecturer treats as removing the assignment. Assignments are tied
        /// to a class, so nothing happens while the trailing entry is selected.
        /// </summary>
        private void contextMenuStrip_ogrelm_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ogrelm_t o = e.ClickedItem.Tag as ogrelm_t;
            if (this.listView_dersler.FocusedItem != null)
            {
                sinif_t sinif = this.listBox_siniflar.SelectedItem as sinif_t;
                if (sinif == null) return;
                ders_t ders = this.listView_dersler.FocusedItem.Tag as ders_t;
                if (ders == null) return;
                AssignLecturer(sinif, ders, o);
                LoadDersler();

                FormTablo tablo = System.Windows.Forms.Application.OpenForms["FormTablo"] as FormTablo;
                if (tablo != null)
                {
                    tablo.SetDegisti(true);
                }
            }
        }

        /// <summary>
        /// Moving focus to the list makes any open comboBox_ogrelm editor lose focus before the
        /// window closes; then the window placement and the splitter width are stored.
        /// </summary>
        private void FormDerslerList2_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.listView_dersler.Controls["comboBox_ogrelm"] != null)
            {
                this.listView_dersler.Focus();
            }
            ayarlar.SaveFormPositionSize(this);
            ayarlar.Settings.DerslerSplitPosition = this.splitContainer1.SplitterDistance;
        }

        /// <summary>
        /// Shows, for three seconds, a tooltip over the list that explains how to enter Mevcut; the
        /// first call with empty text comes before the timed call that shows the real message.
        /// </summary>
        private void toolStripLabelMevcutGir_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.ToolTip tooltip = new ToolTip();
            tooltip.ToolTipIcon = ToolTipIcon.Info;
            tooltip.ToolTipTitle = "Mevcut sayı girmek için;";
            tooltip.Show("", this.listView_dersler, 0, 0);
            tooltip.Show("Seçili kayıt üzerindeyken klavyenizdeki sayısal tuşlara basarak giriş yapabilirsiniz.\r\nAncak hoca ataması olmayan derse mevcut girilemez.", this.listView_dersler, 0, 0, 3000);
        }

        /// <summary>
        /// Same tooltip pattern as the Mevcut button, here pointing the user to the right-click
        /// lecturer menu.
        /// </summary>
        private void toolStripButtonOgrElmAta_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.ToolTip tooltip = new ToolTip();
            tooltip.ToolTipIcon = ToolTipIcon.Info;
            tooltip.ToolTipTitle = "Öğretim Elemanı Atamak için;";
            tooltip.Show("", this.listView_dersler, 0, 0);
            tooltip.Show("Seçili kayıt üzerine sağ tıklayınız.", this.listView_dersler, 0, 0, 3000);
        }

        /// <summary>
        /// Rebuilds the lecturer menu each time it opens, so it follows the current class and
        /// lecturer list. With a class selected, lecturers of the class's bolum come first, then
        /// those of other bolums, then those with no bolum, each block sorted by AdSoyad and set
        /// apart by a separator only when it has entries; with no class, every lecturer is listed
        /// in one sorted block.
        /// </summary>
        private void contextMenuStripOgrElm_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.contextMenuStripOgrElm.SuspendLayout();
            this.contextMenuStripOgrElm.Items.Clear();
            this.contextMenuStripOgrElm.Items.Add("-- Atamayı Kaldır --");
            this.contextMenuStripOgrElm.Items.Add(new ToolStripSeparator());
            sinif_t sinif = this.listBox_siniflar.SelectedItem as sinif_t;
            if (sinif != null)
            {
                foreach (ogrelm_t ogrelm in Tablo.OgrElmlar.Where(o => o.Xref_bolum == sinif.Xref_bolum).OrderBy(o => o.AdSoyad))
                {
                    ToolStripMenuItem item = new System.Windows.Forms.ToolStripMenuItem(ogrelm.UnvanAdSoyad);
                    item.Tag = ogrelm;
                    this.contextMenuStripOgrElm.Items.Add(item);
                }
                IOrderedEnumerable<ogrelm_t> lects2 = Tablo.OgrElmlar.Where(o => o.Xref_bolum >= 0 && !(o.Xref_bolum == sinif.Xref_bolum)).OrderBy(o => o.AdSoyad);
                if (lects2.Any()) { contextMenuStripOgrElm.Items.Add(new ToolStripSeparator()); }
                foreach (ogrelm_t ogrelm in lects2)
                {
                    ToolStripMenuItem item = new System.Windows.Forms.ToolStripMenuItem(ogrelm.UnvanAdSoyad);
                    item.Tag = ogrelm;
                    this.contextMenuStripOgrElm.Items.Add(item);
                }
                IOrderedEnumerable<ogrelm_t> lects3 = Tablo.OgrElmlar.Where(o => o.Xref_bolum < 0).OrderBy(o => o.AdSoyad);
                if (lects3.Any()) { contextMenuStripOgrElm.Items.Add(new ToolStripSeparator()); }
                foreach (ogrelm_t ogrelm in lects3)
                {
                    ToolStripMenuItem item = new System.Windows.Forms.ToolStripMenuItem(ogrelm.UnvanAdSoyad);
                    item.Tag = ogrelm;
                    this.contextMenuStripOgrElm.Items.Add(item);
                }
            }
            else
            {
                foreach (ogrelm_t ogrelm in Tablo.OgrElmlar.OrderBy(o => o.AdSoyad))
                {
                    ToolStripMenuItem item = new System.Windows.Forms.ToolStripMenuItem(ogrelm.UnvanAdSoyad);
                    item.Tag = ogrelm;
                    this.contextMenuStripOgrElm.Items.Add(item);
                }
            }
            this.contextMenuStripOgrElm.ResumeLayout();
            // The menu always opens, even when only the removal item and its separator are in it.
            e.Cancel = false;
        }

        /// <summary>
        /// The designer sets KeyPreview, so Ctrl+S reaches this handler whichever child control has
        /// focus; it saves through the open FormTablo and clears its change flag.
        /// </summary>
        private void FormDerslerList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.S)
            {
                FormTablo tablo = System.Windows.Forms.Application.OpenForms["FormTablo"] as FormTablo;
                if (tablo != null)
                {
                    tablo.Save(); tablo.SetDegisti(false);
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// Opens a blank Excel workbook laid out in the same column order A to K that export writes
        /// and import reads, with drop-down lists for bolum, Donem and type. Both a bolum and a
        /// class must exist first. Excel is left open and visible for the user to fill in.
        /// </summary>
        private void toolStripMenuItemExcelTemplate_Click(object sender, EventArgs e)
        {
            if (Tablo.Bolumler.Count() == 0)
            {
                System.Windows.Forms.MessageBox.Show("Dersler Bölümlere/Programlara bağlı olmalıdır.\r\nAncak Tabloda tanımlı hiç Bölüm/Program yok!\r\n\r\nLütfen önce Bölüm/Program Tanımlayınız.", "Hata", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            if (Tablo.Siniflar.Count() == 0)
            {
                System.Windows.Forms.MessageBox.Show("Dersler Sınıfların altında listelenir.\r\nAncak Tabloda tanımlı hiç Sınıf yok!\r\n\r\nLütfen önce Sınıf Tanımlayınız.", "Hata", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            try
            {
                this.Cursor = Cursors.WaitCursor;
                string bolumlist = string.Empty;
                foreach (bolum_t bolum in this.Tablo.Bolumler)
                {
                    // Builds the list source for the bolum drop-down from bolum names separated by
                    // semicolons; import later matches column A against these same names.
                    bolumlist += bolum.Adi + ";";
                }
                bolumlist = bolumlist.TrimEnd(";".ToCharArray());
                string donemlist = string.Empty;
                donemlist += tablo_t.DonemAdi(0);
                donemlist += ";";
                donemlist += tablo_t.DonemAdi(1);
                donemlist += ";";
                Excel.Application excelApp = new Excel.Application();
                excelApp.Visible = false;
                Excel.Workbook excelBook = excelApp.Workbooks.Add();
                //== Fazla sayfaları sil
                while (excelBook.Sheets.Count > 1) { excelBook.Sheets[excelBook.Sheets.Count].Delete(); }
                excelBook = excelApp.ActiveWorkbook;
                Excel.Worksheet excelSheet = excelBook.ActiveSheet;
                excelSheet.Name = "Dersler";

                excelSheet.Range["1:1"].Font.Bold = true;
                excelSheet.Columns["A:A"].ColumnWidth = 36;
                excelSheet.Range["A1"].Value = "Bölüm/Program";
                // The rule covers row 2 down to the last row of the sheet, leaving the header row
                // free. Delete clears any old rule before Add.
                Excel.Validation bolumValidation = excelSheet.Range[string.Format("A2:A{0}", excelSheet.Rows.Count)].Validation;
                bolumValidation.Delete();
                // A warning-style alert lets the user keep a value that is not in the list after
                // being warned.
                bolumValidation.Add(
                        Excel.XlDVType.xlValidateList,
                        Excel.XlDVAlertStyle.xlValidAlertWarning,
                        Type.Missing,
                        bolumlist,
                        Type.Missing);

                bolumValidation.InCellDropdown = true;
                bolumValidation.IgnoreBlank = true;
                bolumValidation.ShowError = true;
                excelSheet.Columns["B:B"].ColumnWidth = 6;
                excelSheet.Range["B1"].Value = "Yıl";
                excelSheet.Columns["C:C"].ColumnWidth = 12;
                excelSheet.Range["C1"].Value = "Dönem";
                Excel.Validation donemValidation = excelSheet.Range[string.Format("C2:C{0}", excelSheet.Rows.Count)].Validation;
                donemValidation.Delete();
                donemValidation.Add(
                        Excel.XlDVType.xlValidateList,
                        Excel.XlDVAlertStyle.xlValidAlertWarning,
                        Type.Missing,
                        donemlist,
                        Type.Missing);
                donemValidation.InCellDropdown = true;
                // Unlike the bolum and type columns, the Donem rule does not skip blank cells.
                donemValidation.IgnoreBlank = false;
                donemValidation.ShowError = true;
                excelSheet.Columns["D:D"].ColumnWidth = 16;
                excelSheet.Range["D1"].Value = "Türü";
                Excel.Validation zorSecValidation = excelSheet.Range[string.Format("D2:D{0}", excelSheet.Rows.Count)].Validation;
                zorSecValidation.Delete();
                zorSecValidation.Add(
                        Excel.XlDVType.xlValidateList,
                        Excel.XlDVAlertStyle.xlValidAlertWarning,
                        Type.Missing,
                        "Zorunlu;Mesleki;Seçmeli;Alan Dışı",
                        Type.Missing);
                zorSecValidation.InCellDropdown = true;
                zorSecValidation.IgnoreBlank = true;
                // With ShowError off, any text is accepted in the type column; import only
                // requires that it is not empty.
                zorSecValidation.ShowError = false;
                excelSheet.Columns["E:E"].ColumnWidth = 12;
                excelSheet.Range["E1"].Value = "Kodu";
                excelSheet.Columns["F:F"].ColumnWidth = 48;
                excelSheet.Range["F1"].Value = "Adı";
                excelSheet.Columns["G:G"].ColumnWidth = 6;
                excelSheet.Range["G1"].Value = "Teo";
                excelSheet.Columns["H:H"].ColumnWidth = 6;
                excelSheet.Range["H1"].Value = "Uyg";
                excelSheet.Columns["I:I"].ColumnWidth = 6;
                excelSheet.Range["I1"].Value = "Saat";
                excelSheet.Columns["J:J"].ColumnWidth = 6;
                excelSheet.Range["J1"].Value = "Kredi";
                excelSheet.Columns["K:K"].ColumnWidth = 6;
                excelSheet.Range["K1"].Value = "AKTS";
                excelSheet.Range["A2"].Select();
                // Excel is made visible only after the sheet is fully laid out; on an exception it
                // stays hidden and only the message box is shown.
                excelApp.Visible = true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Hata", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Writes every ders_t to a new Excel sheet, first grouped by bolum in BolumlerSirali order
        /// and then the records with no bolum, each block sorted by year, Donem and code. A
        /// progress window can cancel the export; cancelling or any error closes Excel without save
        /// prompts.
        /// </summary>
        private void toolStripMenuItemExcelExport_Click(object sender, EventArgs e)
        {
            FormProgress frm = new FormProgress();
            Excel.Application excelApp = null;
            try
            {
                excelApp = new Excel.Application();
                excelApp.Visible = false;
                Excel.Workbook excelBook = excelApp.Workbooks.Add();
                excelBook.Title = Tablo.Okuladi;
                // Workbook properties carry the school name, year, season and scope so the file
                // can be traced back to its table.
                excelBook.Subject = string.Format("{0} {1} {2}", Tablo.OgretimYili(), tablo_t.DonemAdi(Tablo.Donem), Tablo.Kapsam);
                excelBook.Author = Tablo.Okuladi;
                excelBook.Comments = string.Format("Exported from PelraVex Application on {0}", DateTime.Now);
                //== Fazla sayfaları sil
                while (excelBook.Sheets.Count > 1) { excelBook.Sheets[excelBook.Sheets.Count].Delete(); }
                // The workbook's remaining default sheet is kept aside and deleted once the real
                // sheet exists, since a workbook cannot be left with no sheets.
                Excel.Worksheet fakeSheet = excelBook.ActiveSheet;
                int max = 0;
                // The progress maximum is the total record count, and each written row adds one
                // step.
                max += Tablo.Dersler.Count();
                frm.Show();
                frm.ProgressSet(0, max);
                Excel.Worksheet excelSheet = excelBook.Sheets.Add();
                excelSheet.Name = "Dersler";

                excelSheet.Range["1:1"].Font.Bold = true;
                excelSheet.Range["A1"].Value = "Bölüm/Program";
                excelSheet.Range["B1"].Value = "Yıl";
                excelSheet.Range["C1"].Value = "Dönem";
                excelSheet.Range["D1"].Value = "Türü";
                excelSheet.Range["E1"].Value = "Kodu";
                excelSheet.Range["F1"].Value = "Adı";
                excelSheet.Range["G1"].Value = "Teo";
                excelSheet.Range["H1"].Value = "Uyg";
                excelSheet.Range["I1"].Value = "Saat";
                excelSheet.Range["J1"].Value = "Kredi";
                excelSheet.Range["K1"].Value = "AKTS";
                int rowi = 2;
                foreach (bolum_t item in Tablo.BolumlerSirali)
                {
                    foreach (ders_t d in Tablo.Dersler.Where(x => x.Xref_bolum == item.Index).OrderBy(y => y.Yil).ThenBy(y => y.Donem).ThenBy(y => y.Kodu))
                    {
                        excelSheet.Range[string.Format("A{0}", rowi)].Value = item.Adi;
                        excelSheet.Range[string.Format("B{0}", rowi)].Value = d.Yil;
                        excelSheet.Range[string.Format("C{0}", rowi)].Value = tablo_t.DonemAdi(d.Donem);
                        excelSheet.Range[string.Format("D{0}", rowi)].Value = d.ZorSec;
                        excelSheet.Range[string.Format("E{0}", rowi)].Value = d.Kodu;
                        excelSheet.Range[string.Format("F{0}", rowi)].Value = d.Adi;
                        excelSheet.Range[string.Format("G{0}", rowi)].Value = d.Teo;
                        excelSheet.Range[string.Format("H{0}", rowi)].Value = d.Uyg;
                        excelSheet.Range[string.Format("I{0}", rowi)].Value = d.Saat;
                        excelSheet.Range[string.Format("J{0}", rowi)].Value = d.Kredi;
                        excelSheet.Range[string.Format("K{0}", rowi)].Value = d.Akts;
                        rowi++;
                        // DoEvents keeps the progress window drawing and lets its cancel button be
                        // clicked during this loop on the UI thread.
                        frm.ProgressIncrement("Ders: " + d.Kodu + " " + d.Adi); Application.DoEvents();
                        // Cancelling throws so the catch block quits Excel and reports the
                        // message.
                        if (frm.Cancel) { throw new Exception("İşlem İptal Edildi"); }
                    }
                }
                foreach (ders_t d in Tablo.Dersler.Where(x => x.Xref_bolum < 0).OrderBy(y => y.Yil).ThenBy(y => y.Donem).ThenBy(y => y.Kodu))
                {
                    // Records with no bolum leave column A empty.
                    excelSheet.Range[string.Format("A{0}", rowi)].Value = "";
                    excelSheet.Range[string.Format("B{0}", rowi)].Value = d.Yil;
                    excelSheet.Range[string.Format("C{0}", rowi)].Value = tablo_t.DonemAdi(d.Donem);
                    excelSheet.Range[string.Format("D{0}", rowi)].Value = d.ZorSec;
                    excelSheet.Range[string.Format("E{0}", rowi)].Value = d.Kodu;
                    excelSheet.Range[string.Format("F{0}", rowi)].Value = d.Adi;
                    excelSheet.Range[string.Format("G{0}", rowi)].Value = d.Teo;
                    excelSheet.Range[string.Format("H{0}", rowi)].Value = d.Uyg;
                    excelSheet.Range[string.Format("I{0}", rowi)].Value = d.Saat;
                    excelSheet.Range[string.Format("J{0}", rowi)].Value = d.Kredi;
                    excelSheet.Range[string.Format("K{0}", rowi)].Value = d.Akts;
                    rowi++;
                    frm.ProgressIncrement("Ders: " + d.Kodu + " " + d.Adi); Application.DoEvents();
                    if (frm.Cancel) { throw new Exception("İşlem İptal Edildi"); }
                }
                excelSheet.Columns.AutoFit();
                excelSheet.Rows.AutoFit();
                fakeSheet.Delete();
                excelSheet.Activate();
                excelApp.Visible = true;
            }
            catch (Exception ex)
            {
                if (excelApp != null)
                {
                    // DisplayAlerts is turned off so Quit closes the unsaved workbook without
                    // asking; errors raised while quitting are swallowed so the first exception is
                    // still the one reported.
                    try { excelApp.DisplayAlerts = false; excelApp.Quit(); } catch { }
                }
                System.Windows.Forms.MessageBox.Show(ex.Message, "Bir Hata Oluştu", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally
            {
                frm.Close();

            }
        }

        /// <summary>
        /// Reads ders_t rows from an Excel file in the template's A to K layout, starting at row 2.
        /// Each bad cell is marked pink with a note; rows that are complete and new are added and
        /// painted lime, duplicates are painted light yellow. Excel stays open showing the marks,
        /// and a summary of added, duplicate and failed rows is shown.
        /// </summary>
        private void toolStripMenuItemExcelImport_Click(object sender, EventArgs e)
        {
            if (Tablo.Bolumler.Count() == 0)
            {
                System.Windows.Forms.MessageBox.Show("Dersler Bölümlere/Programlara bağlı olmalıdır.\r\nAncak Tabloda tanımlı hiç Bölüm/Program yok!\r\n\r\nLütfen önce Bölüm/Program Tanımlayınız.", "Hata", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            if (Tablo.Siniflar.Count() == 0)
            {
                System.Windows.Forms.MessageBox.Show("Dersler Sınıfların altında listelenir.\r\nAncak Tabloda tanımlı hiç Sınıf yok!\r\n\r\nLütfen önce Sınıf Tanımlayınız.", "Hata", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            bool refresh = false;
            string fname = string.Empty;
            if (openFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                fname = openFileDialog1.FileName;
                if (!File.Exists(fname))
                {
                    throw new Exception("Excel dosyası bulunamadı.");
                }
                Excel.Application excelApp = new Excel.Application();
                // The workbook's active sheet is read, whatever its name.
                Excel.Workbook excelBook = excelApp.Workbooks.Open(fname);
                Excel.Worksheet excelSheet = excelBook.ActiveSheet;
                excelApp.Visible = true;
                this.Cursor = Cursors.WaitCursor;
                bool excelOk = true;
                if (excelApp == null) excelOk = false;
                else if (excelApp.Workbooks.Count == 0) excelOk = false;
                else if (excelBook == null) excelOk = false;
                else if (excelBook.Worksheets.Count == 0) excelOk = false;
                else if (excelSheet == null) excelOk = false;
                if (!excelOk) { throw new Exception("Excel dosyası bulunamadı.\r\nLütfen tekrar deneyiniz."); }
                // Notes from an earlier import run are cleared so only this run's notes remain.
                excelSheet.UsedRange.ClearNotes();
                int ok = 0;
                int unique = 0;
                int error = 0;
                int row = 2;
                // Assumes the used range starts on row 1: a used range of rows 1 to 51 gives 50
                // data rows, read from row 2 to row 51.
                int total = excelSheet.UsedRange.Rows.Count - 1;
                for (int i = 0; i < total; i++)
                {
                    // Counts the valid cells of the row; all eleven columns, A to K, must pass for
                    // the row to be imported.
                    int valueCount = 0;
                    // Range.Text returns what the cell shows as formatted text, so numbers are
                    // parsed from their displayed form.
                    int BolumIndex = -1; string BolumAdi = ((string)excelSheet.Range[string.Format("A{0}", row)].Text);
                    if (!string.IsNullOrEmpty(BolumAdi))
                    {
                        // Bolum names must match exactly; a row with no bolum, or one naming an
                        // unknown bolum, is rejected, so records with no bolum cannot be imported.
                        bolum_t bolum = Tablo.Bolumler.Find(b => b.Adi == BolumAdi);
                        if (bolum != null) BolumIndex = bolum.Index;
                        if (BolumIndex >= 0)
                        { valueCount++; }
                        else
                        {
                            excelSheet.Range[string.Format("A{0}", row)].NoteText("Bu bölüm kayıtlarda bulunamadı");
                            excelSheet.Range[string.Format("A{0}", row)].Interior.Color = System.Drawing.ColorTranslator.ToOle(Color.Pink);
                        }
                    }
                    else
                    {
                        excelSheet.Range[string.Format("A{0}", row)].NoteText("Bölüm boş olamaz");
                        excelSheet.Range[string.Format("A{0}", row)].Interior.Color = System.Drawing.ColorTranslator.ToOle(Color.Pink);
                    }
                    int Yil = -1; string sYil = (string)(excelSheet.Range[string.Format("B{0}", row)].Text); int nYil;
                    if (!string.IsNullOrEmpty(sYil) && int.TryParse(sYil, out nYil))
                        Yil = nYil;
                    // Zero passes here, as does any non-negative integer.
                    if (Yil >= 0)
                    { valueCount++; }
                    else
                    {
                        excelSheet.Range[string.Format("B{0}", row)].NoteText("Yıl sıfırdan büyük tam sayı olmalı");
                        excelSheet.Range[string.Format("B{0}", row)].Interior.Color = System.Drawing.ColorTranslator.ToOle(Color.Pink);
                    }
                    int Donem = -1; string sDonem = (string)(excelSheet.Range[string.Format("C{0}", row)].Text);
                    if (!string.IsNullOrEmpty(sDonem))
                    {
                        // Donem text must exactly equal the name given by tablo_t.DonemAdi(0) or
                        // DonemAdi(1); anything else leaves -1 and fails the row.
                        if (string.Equals(sDonem, tablo_t.DonemAdi(0)))
                        {
                            Donem = 0;
                        }
                        else if (string.Equals(sDonem, tablo_t.DonemAdi(1)))
                        {
                            Donem = 1;
                        }
                    }
                    if (Donem >= 0)
                    { valueCount++; }
                    else
                    {
                        excelSheet.Range[string.Format("C{0}", row)].NoteText("Dönem boş ya da geçersiz");
                        excelSheet.Range[string.Format("C{0}", row)].Interior.Color = System.Drawing.ColorTranslator.ToOle(Color.Pink);
                    }
                    string ZorSec = (string)(excelSheet.Range[string.Format("D{0}", row)].Text);
                    // Any non-empty type text is accepted, not only the four template values.
                    if (!string.IsNullOrEmpty(ZorSec))
                    { valueCount++; }
                    else
                    {
                        excelSheet.Range[string.Format("D{0}", row)].NoteText("Ders Türü boş olamaz");
                        excelSheet.Range[string.Format("D{0}", row)].Interior.Color = System.Drawing.ColorTranslator.ToOle(Color.Pink);
                    }
                    string Kodu = (string)(excelSheet.Range[string.Format("E{0}", row)].Text);
                    if (!string.IsNullOrEmpty(Kodu))
                    { valueCount++; }
                    else
                    {
                        excelSheet.Range[string.Format("E{0}", row)].NoteText("Ders Kodu boş olamaz");
                        excelSheet.Range[string.Format("E{0}", row)].Interior.Color = System.Drawing.ColorTranslator.ToOle(Color.Pink);
                    }
                    string Adi = (string)(excelSheet.Range[string.Format("F{0}", row)].Text);
                    if (!string.IsNullOrEmpty(Adi))
                    { valueCount++; }
                    else
                    {
                        excelSheet.Range[string.Format("F{0}", row)].NoteText("Ders Adı boş olamaz");
                        excelSheet.Range[string.Format("F{0}", row)].Interior.Color = System.Drawing.ColorTranslator.ToOle(Color.Pink);
                    }
                    int Teo = -1; string sTeo = (string)(excelSheet.Range[string.Format("G{0}", row)].Text); int nTeo;
                    if (!string.IsNullOrEmpty(sTeo) && int.TryParse(sTeo, out nTeo))
                        Teo = nTeo;
                    if (Teo >= 0)
                    { valueCount++; }
                    else
                    {
                        excelSheet.Range[string.Format("G{0}", row)].NoteText("Teori pozitif tam sayı olmalıdır");
                        excelSheet.Range[string.Format("G{0}", row)].Interior.Color = System.Drawing.ColorTranslator.ToOle(Color.Pink);
                    }
                    int Uyg = -1; string sUyg = (string)(excelSheet.Range[string.Format("H{0}", row)].Text); int nUyg;
                    if (!string.IsNullOrEmpty(sUyg) && int.TryParse(sUyg, out nUyg))
                        Uyg = nUyg;
                    if (Uyg >= 0)
                    { valueCount++; }
                    else
                    {
                        excelSheet.Range[string.Format("H{0}", row)].NoteText("Uygulama pozitif tam sayı olmalıdır");
                        excelSheet.Range[string.Format("H{0}", row)].Interior.Color = System.Drawing.ColorTranslator.ToOle(Color.Pink);
                    }
                    int Saat = -1; string sSaat = (string)(excelSheet.Range[string.Format("I{0}", row)].Text); int nSaat;
                    if (!string.IsNullOrEmpty(sSaat) && int.TryParse(sSaat, out nSaat))
                        Saat = nSaat;
                    if (Saat >= 0)
                    { valueCount++; }
                    else
                    {
                        excelSheet.Range[string.Format("I{0}", row)].NoteText("Saat pozitif tam sayı olmalıdır");
                        excelSheet.Range[string.Format("I{0}", row)].Interior.Color = System.Drawing.ColorTranslator.ToOle(Color.Pink);
                    }
                    float Kredi = -1f; string sKredi = (string)(excelSheet.Range[string.Format("J{0}", row)].Text); float nKredi;
                    // float.TryParse with no culture argument uses the current culture, so the
                    // decimal separator in the cell must match it, e.g. "2,5" under a
                    // comma-decimal culture.
                    if (!string.IsNullOrEmpty(sKredi) && float.TryParse(sKredi, out nKredi))
                        Kredi = nKredi;
                    if (Kredi >= 0)
                    { valueCount++; }
                    else
                    {
                        excelSheet.Range[string.Format("J{0}", row)].NoteText("Kredi ondalıklı pozitif sayı olmalıdır");
                        excelSheet.Range[string.Format("J{0}", row)].Interior.Color = System.Drawing.ColorTranslator.ToOle(Color.Pink);
                    }
                    int Akts = -1; string sAkts = (string)(excelSheet.Range[string.Format("K{0}", row)].Text); int nAkts;
                    if (!string.IsNullOrEmpty(sAkts) && int.TryParse(sAkts, out nAkts))
                        Akts = nAkts;
                    if (Akts >= 0)
                    { valueCount++; }
                    else
                    {
                        excelSheet.Range[string.Format("K{0}", row)].NoteText("AKTS pozitif tam sayı olmalıdır");
                        excelSheet.Range[string.Format("K{0}", row)].Interior.Color = System.Drawing.ColorTranslator.ToOle(Color.Pink);
                    }
                    if (valueCount == 11)
                    {
                        // A record counts as a duplicate when Kodu, Adi, Yil, Donem and bolum all
                        // match an existing ders_t; this also catches a repeat of a row added
                        // earlier in the same file.
                        if (!(Tablo.Dersler.Any(d => d.Kodu == Kodu && d.Adi == Adi && d.Yil == Yil && d.Donem == Donem && d.Xref_bolum == BolumIndex)))
                        {
                            // As in the New handler, the Seed is set just before building the
                            // ders_t so it takes the next table Index.
                            ders_t.Seed = Tablo.DersGenerateIndex;
                            ders_t sb = new ders_t();
                            sb.Kodu = Kodu;
                            sb.Adi = Adi;
                            sb.Teo = Teo;
                            sb.Uyg = Uyg;
                            sb.Saat = Saat;
                            sb.Kredi = Kredi;
                            sb.Akts = Akts;
                            sb.ZorSec = ZorSec;
                            sb.Yil = Yil;
                            sb.Donem = Donem;
                            sb.Xref_bolum = BolumIndex;
                            sb.Xref_derslik = -1;
                            sb.Parts = string.Empty;
                            Tablo.Dersler.Add(sb);
                            excelSheet.Range[string.Format("A{0}:K{1}", row, row)].Interior.Color = System.Drawing.ColorTranslator.ToOle(Color.Lime);
                            refresh = true;
                            ok++;
                        }
                        else
                        {
                            unique++;
                            excelSheet.Range[string.Format("A{0}:K{1}", row, row)].Interior.Color = System.Drawing.ColorTranslator.ToOle(Color.LightYellow);
                            excelSheet.Range[string.Format("F{0}", row)].NoteText("Mükerrer Kayıt");
                        }
                    }
                    else
                    {
                        // Rows with any bad cell are only counted here; their cells were already
                        // marked above.
                        error++;
                    }
                    row++;
                    // Moves Excel's selection to the next row so the user can watch progress in
                    // the visible window.
                    excelSheet.Range[string.Format("A{0}:K{1}", row, row)].Select();
                }
                LoadDersler();
                string result = string.Format("{0}/{1} kayıt eklendi.", ok, total);
                if (unique > 0) { result += string.Format("\r\n{0} adet mükerrer kayıt eklenmedi.", unique); }
                if (error > 0) { result += string.Format("\r\n{0} adet eksik/hatalı bilgisi olan kayıt eklenmedi.", error); }
                // Excel is minimized while the summary box is up so the box is not hidden behind
                // it, then put back.
                excelApp.WindowState = Excel.XlWindowState.xlMinimized;
                this.Cursor = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(result ?? "", "İşlem Tamamlandı", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                excelApp.WindowState = Excel.XlWindowState.xlNormal;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Hata", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                // Runs in finally so that rows added before an exception still set the change flag
                // on the open FormTablo.
                if (refresh)
                {
                    FormTablo tablo = System.Windows.Forms.Application.OpenForms["FormTablo"] as FormTablo;
                    if (tablo != null)
                    {
                        tablo.SetDegisti(true);
                    }
                }
            }
        }
    }
}
