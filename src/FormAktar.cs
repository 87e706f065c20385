/*
 * Lets the user copy schedule entries between the active table given to the constructor and a
 * second table loaded from an .ott file, one category at a time. Picking a file sets tablo_baska
 * through the combo box, and every change of file or tab rebuilds both list views from the two
 * tables. Each list item keeps its source object in Tag, so the arrow buttons can add the checked
 * objects to the other table's matching collection and then rebuild both lists. The "select all"
 * boxes and the item check events keep each other in step, and UpdateControls enables each arrow
 * only while its list has checked items.
 */
using System;
using System.Windows.Forms;

namespace PelraVex {
    public partial class FormAktar : Form {
        const int MAX_TOOLTIP_ITEM = 10;

        /// <summary>
        /// Stays null until a table is chosen in comboBox_files; the list refresh does nothing
        /// while it is null.
        /// </summary>
        tablo_t tablo_baska;
        tablo_t tablo_aktif;

        public FormAktar(tablo_t AktifTablo) {
            InitializeComponent();
            tablo_baska = null;
            tablo_aktif = AktifTablo;
        }

        /// <summary>
        /// Selecting tab 0 fills no lists yet, because tablo_baska is still null when the form
        /// loads.
        /// </summary>
        private void FormAktar_Load(object sender, EventArgs e) {
            ayarlar.LoadFormPosition(this);
            tabControlKategori.SelectTab(0);
        }

        /// <summary>
        /// Called after every change to checks or list contents, so an arrow button is only usable
        /// when there is something checked to copy from its side.
        /// </summary>
        void UpdateControls() {
            button_baska_to_aktif.Enabled = listView_baska.CheckedItems.Count > 0;
            button_aktif_to_baska.Enabled = listView_aktif.CheckedItems.Count > 0;
        }

        /// <summary>
        /// The Indeterminate guard is needed because listView_baska_ItemChecked sets this box to
        /// Indeterminate, which raises CheckedChanged again; without it, checking one item would
        /// check or uncheck the whole list. The item handler is detached during the loop so that
        /// checking each item does not push the box back to Indeterminate partway through.
        /// </summary>
        private void checkBox_baska_tumunu_sec_CheckedChanged(object sender, EventArgs e) {
            if (checkBox_ortak_tumunu_sec.CheckState == CheckState.Indeterminate) {
                return;
            }
            listView_baska.ItemChecked -= listView_baska_ItemChecked;
            foreach (ListViewItem item in listView_baska.Items) {
                item.Checked = checkBox_ortak_tumunu_sec.Checked;
            }
            listView_baska.ItemChecked += listView_baska_ItemChecked;
            UpdateControls();
        }

        /// <summary>
        /// Same scheme as the left-hand box: ignore the Indeterminate state the item handler sets,
        /// and detach that handler while applying the box's state to every item.
        /// </summary>
        private void checkBox_aktif_tumunu_sec_CheckedChanged(object sender, EventArgs e) {
            if (checkBox_tablo_tumunu_sec.CheckState == CheckState.Indeterminate) {
                return;
            }
            listView_aktif.ItemChecked -= listView_aktif_ItemChecked;
            foreach (ListViewItem item in listView_aktif.Items) {
                item.Checked = checkBox_tablo_tumunu_sec.Checked;
            }
            listView_aktif.ItemChecked += listView_aktif_ItemChecked;
            UpdateControls();
        }

        /// <summary>
        /// A single item check means the list may no longer be all checked or all unchecked, so the
        /// box shows Indeterminate until the user clicks it again.
        /// </summary>
        private void listView_baska_ItemChecked(object sender, ItemCheckedEventArgs e) {
            checkBox_ortak_tumunu_sec.CheckState = CheckState.Indeterminate;
            UpdateControls();
        }

        private void listView_aktif_ItemChecked(object sender, ItemCheckedEventArgs e) {
            checkBox_tablo_tumunu_sec.CheckState = CheckState.Indeterminate;
            UpdateControls();
        }

        private void FormAktar_FormClosing(object sender, FormClosingEventArgs e) {
            ayarlar.SaveFormPosition(this);
        }

        /// <summary>
        /// Also called directly with a null EventArgs after a copy or a file change; e is never
        /// read. Returns without touching the lists until both tables exist.
        /// </summary>
        private void tabControlKategori_SelectedIndexChanged(object sender, EventArgs e) {
            if (tablo_baska == null || tablo_aktif == null) {
                return;
            }
            // Both lists are rebuilt together inside BeginUpdate/EndUpdate so the redraw happens
            // once per list instead of once per added item.
            listView_baska.SuspendLayout();
            listView_baska.BeginUpdate();

            listView_aktif.SuspendLayout();
            listView_aktif.BeginUpdate();

            // Indexes 0 to 6 follow the page order in tabControlKategori: days, hours,
            // departments, classes, teaching staff, courses, classrooms. Every branch clears the
            // list first, so all checks are dropped on rebuild.
            if (tabControlKategori.SelectedIndex == 0) {
                listView_baska.Items.Clear();
                foreach (gun_t o in tablo_baska.Gunler) {
                    ListViewItem item = new ListViewItem(o.Adi); item.Tag = o;
                    listView_baska.Items.Add(item);
                }
                listView_aktif.Items.Clear();
                foreach (gun_t o in tablo_aktif.Gunler) {
                    ListViewItem item = new ListViewItem(o.Adi); item.Tag = o;
                    listView_aktif.Items.Add(item);
                }
            } else if (tabControlKategori.SelectedIndex == 1) {
                listView_baska.Items.Clear();
                foreach (saat_t o in tablo_baska.Saatler) {
                    // Hours are shown by their single-line text; most other categories show Adi,
                    // and staff show PUAdSoyad.
                    ListViewItem item = new ListViewItem(o.Saat_TekSatir());
                    item.Tag = o;
                    listView_baska.Items.Add(item);
                }
                listView_aktif.Items.Clear();
                foreach (saat_t o in tablo_aktif.Saatler) {
                    ListViewItem item = new ListViewItem(o.Saat_TekSatir()); item.Tag = o;
                    listView_aktif.Items.Add(item);
                }
            } else if (tabControlKategori.SelectedIndex == 2) {
                listView_baska.Items.Clear();
                foreach (bolum_t o in tablo_baska.Bolumler) {
                    ListViewItem item = new ListViewItem(o.Adi); item.Tag = o;
                    listView_baska.Items.Add(item);
                }
                listView_aktif.Items.Clear();
                foreach (bolum_t o in tablo_aktif.Bolumler) {
                    ListViewItem item = new ListViewItem(o.Adi); item.Tag = o;
                    listView_aktif.Items.Add(item);
                }
            } else if (tabControlKategori.SelectedIndex == 3) {
                listView_baska.Items.Clear();
                foreach (sinif_t o in tablo_baska.Siniflar) {
                    ListViewItem item = new ListViewItem(o.Adi); item.Tag = o;
                    listView_baska.Items.Add(item);
                }
                listView_aktif.Items.Clear();
                foreach (sinif_t o in tablo_aktif.Siniflar) {
                    ListViewItem item = new ListViewItem(o.Adi); item.Tag = o;
                    listView_aktif.Items.Add(item);
                }
            } else if (tabControlKategori.SelectedIndex == 4) {
                listView_baska.Items.Clear();
                foreach (ogrelm_t o in tablo_baska.OgrElmlar) {
                    ListViewItem item = new ListViewItem(o.PUAdSoyad); item.Tag = o;
                    listView_baska.Items.Add(item);
                }
                listView_aktif.Items.Clear();
                foreach (ogrelm_t o in tablo_aktif.OgrElmlar) {
                    ListViewItem item = new ListViewItem(o.PUAdSoyad); item.Tag = o;
                    listView_aktif.Items.Add(item);
                }
            } else if (tabControlKategori.SelectedIndex == 5) {
                listView_baska.Items.Clear();
                foreach (ders_t o in tablo_baska.Dersler) {
                    ListViewItem item = new ListViewItem(o.Adi); item.Tag = o;
                    listView_baska.Items.Add(item);
                }
                listView_aktif.Items.Clear();
                foreach (ders_t o in tablo_aktif.Dersler) {
                    ListViewItem item = new ListViewItem(o.Adi); item.Tag = o;
                    listView_aktif.Items.Add(item);
                }
            } else if (tabControlKategori.SelectedIndex == 6) {
                listView_baska.Items.Clear();
                foreach (derslik_t o in tablo_baska.Derslikler) {
                    ListViewItem item = new ListViewItem(o.Adi); item.Tag = o;
                    listView_baska.Items.Add(item);
                }
                listView_aktif.Items.Clear();
                foreach (derslik_t o in tablo_aktif.Derslikler) {
                    ListViewItem item = new ListViewItem(o.Adi); item.Tag = o;
                    listView_aktif.Items.Add(item);
                }
            } else if (tabControlKategori.SelectedIndex == 7) {
                listView_baska.Items.Clear();
                foreach (tablet_t o in tablo_baska.Tabletler) {
                    ListViewItem item = new ListViewItem(o.Index.ToString()); item.Tag = o;
                    listView_baska.Items.Add(item);
                }
                listView_aktif.Items.Clear();
                foreach (tablet_t o in tablo_aktif.Tabletler) {
                    ListViewItem item = new ListViewItem(o.Index.ToString()); item.Tag = o;
                    listView_aktif.Items.Add(item);
                }
            }

            listView_aktif.EndUpdate();
            listView_aktif.ResumeLayout();

            listView_baska.EndUpdate();
            listView_baska.ResumeLayout();

            // The rebuilt lists start with nothing checked, so this normally disables both arrows.
            UpdateControls();
        }

        /// <summary>
        /// Copies the left list's checked objects into the active table. The object in Tag is added
        /// as is, by reference, and is not removed from tablo_baska. For example, checking two days
        /// in the left list adds those two gun_t objects to tablo_aktif.Gunler, and after the
        /// refresh they appear in both lists.
        /// </summary>
        private void button_ortak_to_tablo_Click(object sender, EventArgs e) {
            foreach (ListViewItem item in listView_baska.CheckedItems) {
                object o = item.Tag;
                // The Tag's runtime type picks the target collection, so one loop serves every
                // category.
                if (o is gun_t) { tablo_aktif.Gunler.Add(o as gun_t); }
                else if (o is saat_t) { tablo_aktif.Saatler.Add(o as saat_t); }
                else if (o is tablet_t) { tablo_aktif.Tabletler.Add(o as tablet_t); }
                else if (o is bolum_t) { tablo_aktif.Bolumler.Add(o as bolum_t); }
                else if (o is sinif_t) { tablo_aktif.Siniflar.Add(o as sinif_t); }
                else if (o is ogrelm_t) { tablo_aktif.OgrElmlar.Add(o as ogrelm_t); }
                else if (o is ders_t) { tablo_aktif.Dersler.Add(o as ders_t); }
                if (o is derslik_t) { tablo_aktif.Derslikler.Add(o as derslik_t); }
            }
            // Rebuilds both lists so the right-hand list shows the added entries and the checks
            // are cleared.
            tabControlKategori_SelectedIndexChanged(this, null);
        }

        /// <summary>
        /// Mirror of the left-to-right copy: checked objects from the active table are added to
        /// tablo_baska's matching collection, then both lists are rebuilt.
        /// </summary>
        private void button_tablo_to_ortak_Click(object sender, EventArgs e) {
            foreach (ListViewItem item in listView_aktif.CheckedItems) {
                object o = item.Tag;
                if (o is gun_t) { tablo_baska.Gunler.Add(o as gun_t); }
                else if (o is saat_t) { tablo_baska.Saatler.Add(o as saat_t); }
                else if (o is tablet_t) { tablo_baska.Tabletler.Add(o as tablet_t); }
                else if (o is bolum_t) { tablo_baska.Bolumler.Add(o as bolum_t); }
                else if (o is sinif_t) { tablo_baska.Siniflar.Add(o as sinif_t); }
                else if (o is ogrelm_t) { tablo_baska.OgrElmlar.Add(o as ogrelm_t); }
                else if (o is ders_t) { tablo_baska.Dersler.Add(o as ders_t); }
                if (o is derslik_t) { tablo_baska.Derslikler.Add(o as derslik_t); }
            }
            tabControlKategori_SelectedIndexChanged(this, null);
        }

        /// <summary>
        /// A loaded table is added to the combo box and selected, which raises
        /// comboBox_files_SelectedIndexChanged and makes it the source table; if LoadTablo returns
        /// null the user only sees a message and the combo box is left unchanged.
        /// </summary>
        private void button_browse_Click(object sender, EventArgs e) {
            openFileDialog1.InitialDirectory = ayarlar.SonKullanilanKlasor;
            if (openFileDialog1.ShowDialog() == DialogResult.OK) {
                tablo_t yeni = utils.LoadTablo(openFileDialog1.FileName);
                if (yeni != null) {
                    comboBox_files.Items.Add(yeni);
                    comboBox_files.SelectedItem = yeni;
                } else MessageBox.Show("Tablo açılamadı.");
            }
        }

        /// <summary>
        /// The combo box holds tablo_t objects, so the selected item becomes the source table
        /// directly; with no selection the cast gives null and the refresh returns without touching
        /// the lists.
        /// </summary>
        private void comboBox_files_SelectedIndexChanged(object sender, EventArgs e) {
            tablo_baska = comboBox_files.SelectedItem as tablo_t;
            tabControlKategori_SelectedIndexChanged(this, null);
        }
    }
}
