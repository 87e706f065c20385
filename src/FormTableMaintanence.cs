/*
 * Shows one category of the records held in a tablo_t in a details list view, sorts the rows by
 * any clicked column, and lets the user delete selected records or strip unresolved supervisor
 * ids. On load the combo box receives the category enum names, and each selection change rebuilds
 * the columns, groups and rows from the tablo_t given to the constructor, with each row keeping
 * its source record in Tag. Six of the eight categories split rows into a "sorunlu" group, for
 * records with a reference that does not resolve, and a "normal" group. The context menu is
 * rebuilt every time it opens. Its delete and fix actions edit the tablo_t collections directly
 * and then refill the list from them, so the grouping always reflects the edited data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PelraVex
{
    public class FormTableMaintanence : Form
    {
        /// <summary>
        /// Each value is used both as a combo box item index and as a switch label. GetEnumNames
        /// returns names ordered by value, so combo item i is the member with value i. The values
        /// must therefore stay contiguous from 0 for the casts of SelectedIndex to pick the right
        /// case.
        /// </summary>
        enum KATEGORI
        {
            BOLUMLER_PROGRAMLAR = 0,
            SINFLAR = 1,
            OGRETIM_ELEMANLARI = 2,
            DERSLIKLER = 3,
            DERSLER = 4,
            ATAMALAR = 5,
            TABLET_DERSLIKLERI = 6,
            KOSULLAR = 7,
        }

        /// <summary>
        /// Record set passed to the constructor. Every fill reads its collections, and the delete
        /// and fix actions change them in place.
        /// </summary>
        private tablo_t t;
        /// <summary>
        /// Created once and never reset. FillListView rebuilds the columns but leaves SortColumn
        /// and Order untouched, so a column position chosen in one category still applies after
        /// switching to another.
        /// </summary>
        private ListViewColumnSorter lvwColumnSorter;

        private System.ComponentModel.IContainer components;
        private Button button_kapat;
        private ComboBox comboBox_kategori;
        private ListView listView;
        private ColumnHeader columnHeader_index;
        private ColumnHeader columnHeader_sira;
        private ColumnHeader columnHeader_adi;
        private Panel panelTop;
        private ContextMenuStrip contextMenuStrip1;

        /// <summary>
        /// Stores the record set, builds the designer controls, and then attaches the column
        /// sorter. The sorter is attached only after InitializeComponent, because listView does not
        /// exist until that call creates it.
        /// </summary>
        public FormTableMaintanence(tablo_t Tablo)
        {
            t = Tablo;

            InitializeComponent();

            lvwColumnSorter = new ListViewColumnSorter();
            listView.ListViewItemSorter = lvwColumnSorter;
        }

        /// <summary>
        /// Replaces every column, group and row with the ones for the chosen category. Each row's
        /// first cell is the record's id, and its Tag is the record itself, which Sil and
        /// GozetmenDuzelt later inspect.
        /// </summary>
        private void FillListView(KATEGORI kategori)
        {
            // BeginUpdate and SuspendLayout are paired with EndUpdate and ResumeLayout at the end
            // of the method. They stop the control from redrawing after each added row.
            listView.SuspendLayout();
            listView.BeginUpdate();
            listView.Items.Clear();
            // Each case creates new group objects, so the old groups must be cleared or they would
            // pile up with every refill.
            listView.Groups.Clear();
            // Column sets differ per category, so they are rebuilt each time. The ID column is
            // always first, and each case adds sub-items in the same order as its headers so the
            // cells line up.
            listView.Columns.Clear();
            // This width only lasts until AutoResizeColumns at the end resizes every column to its
            // content.
            listView.Columns.Add("id", "ID", 20);

            // The switch reads the combo box's current index. While nothing is selected (index
            // -1), no case matches and only the ID column remains.
            KATEGORI secim = (KATEGORI)(comboBox_kategori.SelectedIndex);

            switch (secim)
            {
                // Departments have no references to check, so this case adds no groups.
                case KATEGORI.BOLUMLER_PROGRAMLAR:
                    listView.Columns.Add("sira", "Sıra");
                    listView.Columns.Add("rumuz", "Rumuz");
                    listView.Columns.Add("adi", "Adı");
                    foreach (bolum_t e in t.Bolumler)
                    {
                        ListViewItem v = new ListViewItem(e.Index.ToString());
                        // Sil uses the runtime type of this Tag to decide which collection the
                        // record is removed from.
                        v.Tag = e;
                        v.SubItems.Add(e.Sira.ToString());
                        v.SubItems.Add(e.Rumuz);
                        v.SubItems.Add(e.Adi);
                        listView.Items.Add(v);
                    }

                    break;
                case KATEGORI.SINFLAR:
                    {
                    // The group objects are local to this case, so rows can only be put into
                    // groups that were added to listView just above.
                    ListViewGroup listViewGroup1 = new ListViewGroup("sorunlu", "Bölümü / Dersliği Geçersiz Olan Sınıflar");
                    ListViewGroup listViewGroup2 = new ListViewGroup("normal", "Sorunsuz Sınıflar");
                        listView.Groups.Add(listViewGroup1);
                        listView.Groups.Add(listViewGroup2);
                        listView.Columns.Add("sira", "Sıra");
                        listView.Columns.Add("rumuz", "Rumuz");
                        listView.Columns.Add("adi", "Adı");
                        listView.Columns.Add("bolum", "Bölümü");
                        listView.Columns.Add("derslik", "Derslik");
                        foreach (sinif_t s in t.Siniflar)
                        {
                        bool sorunlu = false;

                        // The department reference has no ">= 0" guard, unlike the classroom check
                        // below. For example, Xref_bolum = -1 is flagged unless some bolum has
                        // Index -1, while Xref_derslik = -1 is skipped and counts as no classroom.
                        if (t.Bolumler.Where(b => b.Index == s.Xref_bolum).Any() == false)
                            {
                                sorunlu = true;
                            }
                        if (s.Xref_derslik >= 0 && t.Derslikler.Where(d => d.Index == s.Xref_derslik).Any() == false)
                            {
                                sorunlu = true;
                            }

                            ListViewItem v = new ListViewItem(s.Index.ToString());
                            v.Tag = s;
                            if (sorunlu)
                            {
                                v.Group = listViewGroup1;
                            }
                            else
                            {
                                v.Group = listViewGroup2;
                            }


                            v.SubItems.Add(s.Sira.ToString());
                            v.SubItems.Add(s.Rumuz);
                            v.SubItems.Add(s.Adi);

                        // Names are looked up through t.Bolum and t.Derslik. A null result still
                        // adds an empty cell, so later cells stay under their own headers.
                        bolum_t bo = t.Bolum(s.Xref_bolum);
                        if (bo != null)
                            {
                                v.SubItems.Add(bo.Adi);
                            }
                            else
                            {
                                v.SubItems.Add("");
                            }

                            derslik_t de = t.Derslik(s.Xref_derslik);
                            if (de != null)
                            {
                                v.SubItems.Add(de.Adi);
                            }
                            else
                            {
                                v.SubItems.Add("");
                            }

                            listView.Items.Add(v);
                        }

                        break;
                    }
                case KATEGORI.OGRETIM_ELEMANLARI:
                    {
                        // Instructors are flagged only for a non-negative department or condition
                        // id that matches no Index. A negative id means no reference and is not an
                        // error.
                        ListViewGroup listViewGroup1 = new ListViewGroup("sorunlu", "Bölümü / Koşulu Geçersiz Olan Öğretim Elemanları");
                        ListViewGroup listViewGroup2 = new ListViewGroup("normal", "Sorunsuz Öğretim Elemanları");
                        listView.Groups.Add(listViewGroup1);
                        listView.Groups.Add(listViewGroup2);
                        listView.Columns.Add("sira", "Sıra");
                        listView.Columns.Add("unvan", "Ünvan");
                        listView.Columns.Add("adi", "Adı Soyadı");
                        listView.Columns.Add("bolum", "Bölümü");
                        listView.Columns.Add("kosul", "Koşul");
                        foreach (ogrelm_t OE in t.OgrElmlar)
                        {
                        bool sorunlu = false;
                        if (OE.Xref_bolum >= 0 && t.Bolumler.Where(b => b.Index == OE.Xref_bolum).Any() == false)
                            {
                                sorunlu = true;
                            }
                        if (OE.Xref_kosul >= 0 && t.Kosullar.Where(k => k.Index == OE.Xref_kosul).Any() == false)
                            {
                                sorunlu = true;
                            }

                            ListViewItem v = new ListViewItem(OE.Index.ToString());
                            v.Tag = OE;
                            if (sorunlu)
                            {
                                v.Group = listViewGroup1;
                            }
                            else
                            {
                                v.Group = listViewGroup2;
                            }

                            v.SubItems.Add(OE.Sira.ToString());
                            v.SubItems.Add(OE.Unvan);
                            v.SubItems.Add(OE.AdSoyad);
                        bolum_t bo = t.Bolum(OE.Xref_bolum);
                        if (bo != null)
                            {
                                v.SubItems.Add(bo.Adi);
                            }
                            else
                            {
                                v.SubItems.Add("");
                            }

                            // The condition column shows the raw reference number, not a resolved
                            // name. Sorting on it therefore compares its text.
                            v.SubItems.Add(OE.Xref_kosul.ToString());

                            listView.Items.Add(v);
                        }

                        break;
                    }
                case KATEGORI.DERSLIKLER:
                    {
                        // Classrooms have a single reference to check: the condition id, guarded
                        // the same way as for instructors.
                        ListViewGroup listViewGroup1 = new ListViewGroup("sorunlu", "Koşulu Geçersiz Olan Derslikler");
                        ListViewGroup listViewGroup2 = new ListViewGroup("normal", "Sorunsuz Derslikler");
                        listView.Groups.Add(listViewGroup1);
                        listView.Groups.Add(listViewGroup2);
                        listView.Columns.Add("sira", "Sıra");
                        listView.Columns.Add("rumuz", "Rumuz");
                        listView.Columns.Add("adi", "Adı");
                        listView.Columns.Add("kat", "Kat");
                        listView.Columns.Add("kap_ders", "Ders Kapasitesi");
                        listView.Columns.Add("kap_sinav", "Sınav Kapasitesi");
                        listView.Columns.Add("kosul", "Koşul");
                        foreach (derslik_t der in t.Derslikler)
                        {
                        bool sorunlu = false;
                        if (der.Xref_kosul >= 0 && t.Kosullar.Where(k => k.Index == der.Xref_kosul).Any() == false)
                            {
                                sorunlu = true;
                            }

                            ListViewItem v = new ListViewItem(der.Index.ToString());
                            v.Tag = der;
                            if (sorunlu)
                            {
                                v.Group = listViewGroup1;
                            }
                            else
                            {
                                v.Group = listViewGroup2;
                            }

                            v.SubItems.Add(der.Sira.ToString());
                            v.SubItems.Add(der.Rumuz);
                            v.SubItems.Add(der.Adi);
                            // Floor and both capacities are written with ToString, so the sorter
                            // sees them as text.
                            v.SubItems.Add(der.Kat.ToString());
                            v.SubItems.Add(der.Kapasite_ders.ToString());
                            v.SubItems.Add(der.Kapasite_sinav.ToString());
                            v.SubItems.Add(der.Xref_kosul.ToString());

                            listView.Items.Add(v);
                        }

                        break;
                    }
                case KATEGORI.DERSLER:
                    {
                        ListViewGroup listViewGroup1 = new ListViewGroup("sorunlu", "Bölümü / Koşulu Geçersiz Olan Dersler");
                        ListViewGroup listViewGroup2 = new ListViewGroup("normal", "Sorunsuz Dersler");
                        listView.Groups.Add(listViewGroup1);
                        listView.Groups.Add(listViewGroup2);
                        listView.Columns.Add("sira", "Sıra");
                        listView.Columns.Add("kod", "Kod");
                        listView.Columns.Add("adi", "Adı");
                        listView.Columns.Add("teo", "Teo");
                        listView.Columns.Add("uyg", "Uyg");
                        listView.Columns.Add("saat", "Saat");
                        listView.Columns.Add("kredi", "Kredi");
                        listView.Columns.Add("akts", "AKTS");
                        listView.Columns.Add("zorsec", "Tür");
                        listView.Columns.Add("yil", "Yıl");
                        listView.Columns.Add("donem", "Dönem");
                        listView.Columns.Add("bolum", "Bölüm");
                        listView.Columns.Add("derslik", "Derslik");

                        // Courses follow the same rule as classes: the department id is always
                        // checked, and the classroom id only when it is non-negative.
                        foreach (ders_t D in t.Dersler)
                        {
                        bool sorunlu = false;
                        if (t.Bolumler.Where(b => b.Index == D.Xref_bolum).Any() == false)
                            {
                                sorunlu = true;
                            }
                        if (D.Xref_derslik >= 0 && t.Derslikler.Where(d => d.Index == D.Xref_derslik).Any() == false)
                            {
                                sorunlu = true;
                            }

                            ListViewItem v = new ListViewItem(D.Index.ToString());
                            v.Tag = D;
                            if (sorunlu)
                            {
                                v.Group = listViewGroup1;
                            }
                            else
                            {
                                v.Group = listViewGroup2;
                            }

                            v.SubItems.Add(D.Sira.ToString());
                            v.SubItems.Add(D.Kodu);
                            v.SubItems.Add(D.Adi);
                            v.SubItems.Add(D.Teo.ToString());
                            v.SubItems.Add(D.Uyg.ToString());
                            v.SubItems.Add(D.Saat.ToString());
                            v.SubItems.Add(D.Kredi.ToString());
                            v.SubItems.Add(D.Akts.ToString());
                            v.SubItems.Add(D.ZorSec);
                            v.SubItems.Add(D.Yil.ToString());
                            v.SubItems.Add(D.Donem.ToString());

                        // An unresolved department or classroom leaves an empty cell, and the row
                        // has already been placed in the problem group above.
                        bolum_t bo = t.Bolum(D.Xref_bolum);
                        if (bo != null)
                            {
                                v.SubItems.Add(bo.Adi);
                            }
                            else
                            {
                                v.SubItems.Add("");
                            }

                            derslik_t de = t.Derslik(D.Xref_derslik);
                            if (de != null)
                            {
                                v.SubItems.Add(de.Adi);
                            }
                            else
                            {
                                v.SubItems.Add("");
                            }
                            listView.Items.Add(v);
                        }

                        break;
                    }
                case KATEGORI.ATAMALAR:
                    {
                        ListViewGroup listViewGroup1 = new ListViewGroup("sorunlu", "Ders / Öğr. Elm. / Derslik Geçersiz Olan Atamalar");
                        ListViewGroup listViewGroup2 = new ListViewGroup("normal", "Sorunsuz Atalamar");
                        listView.Groups.Add(listViewGroup1);
                        listView.Groups.Add(listViewGroup2);
                        listView.Columns.Add("atandi", "Atandı");
                        listView.Columns.Add("gun", "Gün");
                        listView.Columns.Add("saat", "Saat");
                        listView.Columns.Add("ders", "Ders");
                        listView.Columns.Add("ogrelm", "Öğretim Elemanı");
                        listView.Columns.Add("derslik", "Derslik");
                        listView.Columns.Add("sinif", "Sınıf");
                        // Each tablet_t is one assignment. Its course, instructor, classroom and
                        // class ids are validated, each only when it is non-negative.
                        foreach (tablet_t tab in t.Tabletler)
                        {
                        bool sorunlu = false;
                        if (tab.DersIndex >= 0 && t.Dersler.Where(d => d.Index == tab.DersIndex).Any() == false)
                            {
                                sorunlu = true;
                            }
                        if (tab.OgrelmIndex >= 0 && t.OgrElmlar.Where(o => o.Index == tab.OgrelmIndex).Any() == false)
                            {
                                sorunlu = true;
                            }
                        if (tab.DerslikIndex >= 0 && t.Derslikler.Where(d => d.Index == tab.DerslikIndex).Any() == false)
                            {
                                sorunlu = true;
                            }
                        if (tab.SinifIndex >= 0 && t.Siniflar.Where(s => s.Index == tab.SinifIndex).Any() == false)
                            {
                                sorunlu = true;
                            }

                            ListViewItem v = new ListViewItem(tab.Index.ToString());
                            v.Tag = tab;
                            if (sorunlu)
                            {
                                v.Group = listViewGroup1;
                            }
                            else
                            {
                                v.Group = listViewGroup2;
                            }

                            // The boolean is shown as the words "Evet" or "Hayır", so sorting this
                            // column orders those words.
                            string atandi = tab.Atandi ? "Evet" : "Hayır";
                            v.SubItems.Add(atandi);
                        // Day and hour ids are not part of the validity test above. If they do not
                        // resolve, the cell is just left blank.
                        gun_t g = t.Gun(tab.GunIndex);
                        if (g != null)
                            {
                                // The SinavTakvimi flag decides between TarihText and
                                // TarihGunText. The same choice is made for tablet classrooms and
                                // for conditions.
                                if (t.SinavTakvimi)
                                {
                                    v.SubItems.Add(g.TarihText());
                                }
                                else
                                {
                                    v.SubItems.Add(g.TarihGunText());
                                }
                            }
                            else
                            {
                                v.SubItems.Add("");
                            }

                            saat_t h = t.Saat(tab.SaatIndex);
                            if (h != null)
                            {
                                v.SubItems.Add(h.Saat_TekSatir());
                            }
                            else
                            {
                                v.SubItems.Add("");
                            }

                            ders_t dr = t.Ders(tab.DersIndex);
                            if (dr != null)
                            {
                                v.SubItems.Add(dr.Adi);
                            }
                            else
                            {
                                v.SubItems.Add("");
                            }

                            ogrelm_t oe = t.OgrElm(tab.OgrelmIndex);
                            if (oe != null)
                            {
                                v.SubItems.Add(oe.UnvanAdSoyad);
                            }
                            else
                            {
                                v.SubItems.Add("");
                            }

                            derslik_t der = t.Derslik(tab.DerslikIndex);
                            if (der != null)
                            {
                                v.SubItems.Add(der.Adi);
                            }
                            else
                            {
                                v.SubItems.Add("");
                            }

                            sinif_t si = t.Sinif(tab.SinifIndex);
                            if (si != null)
                            {
                                v.SubItems.Add(si.Adi);
                            }
                            else
                            {
                                v.SubItems.Add("");
                            }

                            listView.Items.Add(v);
                        }

                        break;
                    }
                case KATEGORI.TABLET_DERSLIKLERI:
                    {
                        // These tderslik_t rows use DerslikIndex as their first cell, because the
                        // loop reads no Index member for them.
                        ListViewGroup listViewGroup1 = new ListViewGroup("sorunlu", "Sorunlu Tablo Derslikleri");
                        ListViewGroup listViewGroup2 = new ListViewGroup("normal", "Sorunsuz Tablo Derslikleri");
                        listView.Groups.Add(listViewGroup1);
                        listView.Groups.Add(listViewGroup2);
                        listView.Columns.Add("id", "Id");
                        // The "Mevcut" column is filled from Yerlesen.
                        listView.Columns.Add("mevcut", "Mevcut");
                        listView.Columns.Add("gun", "Gün");
                        listView.Columns.Add("saat", "Saat");
                        listView.Columns.Add("gozetmenler", "Gözetmenler");
                        foreach (tderslik_t td in t.TabletDerslikleri)
                        {
                        bool sorunlu = false;
                        // Day and hour ids are checked only when non-negative, in the same way as
                        // references in the other categories.
                        if (td.GunIndex >= 0 && t.Gunler.Where(d => d.Index == td.GunIndex).Any() == false)
                            {
                                sorunlu = true;
                            }
                        if (td.SaatIndex >= 0 && t.Saatler.Where(o => o.Index == td.SaatIndex).Any() == false)
                            {
                                sorunlu = true;
                            }

                        // A null supervisor list means there are no supervisors and is not
                        // flagged. Any id for which t.OgrElm returns null flags the row, and the
                        // break stops at the first such id.
                        if (td.GozetmenlerIndex != null)
                            {
                                foreach (int i in td.GozetmenlerIndex)
                                {
                                    if (t.OgrElm(i) == null)
                                    {
                                        sorunlu = true;
                                        break;
                                    }
                                }
                            }

                            ListViewItem v = new ListViewItem(td.DerslikIndex.ToString());
                            v.Tag = td;
                            if (sorunlu)
                            {
                                v.Group = listViewGroup1;
                            }
                            else
                            {
                                v.Group = listViewGroup2;
                            }

                            v.SubItems.Add(td.DerslikIndex.ToString());
                            v.SubItems.Add(td.Yerlesen.ToString());
                        gun_t g = t.Gun(td.GunIndex);
                        if (g != null)
                            {
                                if (t.SinavTakvimi)
                                {
                                    v.SubItems.Add(g.TarihText());
                                }
                                else
                                {
                                    v.SubItems.Add(g.TarihGunText());
                                }
                            }
                            else
                            {
                                v.SubItems.Add("");
                            }

                        saat_t h = t.Saat(td.SaatIndex);
                        if (h != null)
                            {
                                v.SubItems.Add(h.Saat_TekSatir());
                            }
                            else
                            {
                                v.SubItems.Add("");
                            }

                            // Each supervisor id adds either the instructor's Rumuz or "NULL(id)",
                            // followed by a space. For example, ids [3, 9] where only 3 resolves
                            // give "<Rumuz of 3> NULL(9) ". This is the same test GozetmenDuzelt
                            // uses to pick which ids to remove.
                            string Goz = "";
                            if (td.GozetmenlerIndex != null)
                            {
                                foreach (int i in td.GozetmenlerIndex)
                                {
                                    if (t.OgrElm(i) == null)
                                    {
                                        Goz += string.Format("NULL({0})", i);
                                    }
                                    else
                                    {
                                        Goz += t.OgrElm(i).Rumuz;
                                    }

                                    Goz += " ";
                                }
                            }
                            v.SubItems.Add(Goz);

                            listView.Items.Add(v);
                        }

                        break;
                    }
                // Conditions get one text column and no groups, because nothing in them is
                // validated here.
                case KATEGORI.KOSULLAR:
                    listView.Columns.Add("kosul", "Koşullar");
                    foreach (kosul_t k in t.Kosullar)
                    {
                        ListViewItem v = new ListViewItem(k.Index.ToString());
                        v.Tag = k;
                        string s = "";
                        // Only entries with Uygun set contribute. Each one adds its day and hour
                        // text when both resolve, then " / ". For example, two fitting entries
                        // that resolve give "<day> <hour> / <day> <hour> / ". An entry whose day
                        // or hour is missing adds only " / ".
                        foreach (sart_t s1 in k.Sartlar)
                        {
                            if (s1.Uygun)
                            {
                                gun_t g = t.Gun(s1.Gun);
                                saat_t h = t.Saat(s1.Saat);
                                if (g != null && h != null)
                                {
                                    if (t.SinavTakvimi)
                                    {
                                        s += g.TarihText();

                                    }
                                    else
                                    {
                                        s += g.TarihGunText();
                                    }

                                    s += " " + h.Saat_TekSatir();
                                }
                                s += " / ";
                            }
                        }
                        v.SubItems.Add(s);

                        listView.Items.Add(v);
                    }
                    break;
            }

            // Resizing runs after all rows are added, so each width fits the longest cell or
            // header in the current category.
            listView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);

            listView.EndUpdate();
            listView.ResumeLayout();
        }

        /// <summary>
        /// Runs on every selection change. It is the only path from picking a category to filling
        /// the list.
        /// </summary>
        private void comboBox_kategori_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillListView((KATEGORI)(comboBox_kategori.SelectedIndex));
        }

        /// <summary>
        /// Clicking the current sort column flips its direction. Clicking any other column sorts by
        /// that column, ascending.
        /// </summary>
        private void ListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // e.Column is the header's position in the current column set, with 0 always being the
            // ID column.
            if (e.Column == lvwColumnSorter.SortColumn)
            {
                // Ters çevir
                if (lvwColumnSorter.Order == SortOrder.Ascending)
                {
                    lvwColumnSorter.Order = SortOrder.Descending;
                }
                else
                {
                    lvwColumnSorter.Order = SortOrder.Ascending;
                }
            }
            else
            {
                // Yeni sütun
                lvwColumnSorter.SortColumn = e.Column;
                // After the column and direction are set, listView.Sort asks the attached sorter
                // to reorder every row.
                lvwColumnSorter.Order = SortOrder.Ascending;
            }

            // Yeniden sırala
            listView.Sort();
        }

        /// <summary>
        /// Fills the category list on load without selecting an item, so the list view stays empty
        /// until the user picks a category.
        /// </summary>
        private void FormBakim_Load(object sender, EventArgs e)
        {
            comboBox_kategori.Items.Clear();
            // Names come back in value order, which keeps combo positions equal to enum values.
            comboBox_kategori.Items.AddRange(typeof(KATEGORI).GetEnumNames());
        }

        /// <summary>
        /// Removes each selected row's record from the collection that matches its Tag type. A Tag
        /// of any other type, such as the tderslik_t rows, is left untouched. The list view is only
        /// refilled after the loop, so SelectedItems does not change while it is being walked.
        /// Records that still refer to a removed one are not edited. For example, after deleting a
        /// department, classes pointing to its Index land in the problem group the next time that
        /// category is shown.
        /// </summary>
        private void Sil(object sender, EventArgs e)
        {
            for (int i = 0; i < listView.SelectedItems.Count; i++)
            {
                if (listView.SelectedItems[i].Tag is bolum_t)
                {
                    bolum_t b = (bolum_t)(listView.SelectedItems[i].Tag);
                    t.Bolumler.Remove(b);
                }
                if (listView.SelectedItems[i].Tag is sinif_t)
                {
                    sinif_t b = (sinif_t)(listView.SelectedItems[i].Tag);
                    t.Siniflar.Remove(b);
                }
                if (listView.SelectedItems[i].Tag is ogrelm_t)
                {
                    ogrelm_t b = (ogrelm_t)(listView.SelectedItems[i].Tag);
                    t.OgrElmlar.Remove(b);
                }
                if (listView.SelectedItems[i].Tag is ders_t)
                {
                    ders_t b = (ders_t)(listView.SelectedItems[i].Tag);
                    t.Dersler.Remove(b);
                }
                if (listView.SelectedItems[i].Tag is derslik_t)
                {
                    derslik_t b = (derslik_t)(listView.SelectedItems[i].Tag);
                    t.Derslikler.Remove(b);
                }
                if (listView.SelectedItems[i].Tag is tablet_t)
                {
                    tablet_t b = (tablet_t)(listView.SelectedItems[i].Tag);
                    t.Tabletler.Remove(b);
                }
                if (listView.SelectedItems[i].Tag is kosul_t)
                {
                    kosul_t b = (kosul_t)(listView.SelectedItems[i].Tag);
                    t.Kosullar.Remove(b);
                }
            }

            // Refilling shows the removals and recomputes the problem groups from the changed
            // collections.
            FillListView((KATEGORI)(comboBox_kategori.SelectedIndex));
        }

        /// <summary>
        /// For each selected tablet classroom, removes the supervisor ids that t.OgrElm cannot
        /// resolve. These are the ones shown as "NULL(id)" in the list.
        /// </summary>
        private void GozetmenDuzelt(object sender, EventArgs e)
        {
            for (int i = 0; i < listView.SelectedItems.Count; i++)
            {
                if (listView.SelectedItems[i].Tag is tderslik_t)
                {
                    tderslik_t b = (tderslik_t)(listView.SelectedItems[i].Tag);
                    if (b.GozetmenlerIndex != null)
                    {
                        for (int j = 0; j < b.GozetmenlerIndex.Count; j++)
                        {
                            int gid = b.GozetmenlerIndex[j];
                            // Only ids with no instructor behind them are removed, so valid
                            // supervisors are kept.
                            if (t.OgrElm(gid) == null)
                            {
                                // The removal is applied to the record that t.TabletDersligi finds
                                // for the row's day, hour and classroom. The null checks skip the
                                // removal when no such record or list exists.
                                tderslik_t td = t.TabletDersligi(b.GunIndex, b.SaatIndex, b.DerslikIndex);
                                if (td != null && td.GozetmenlerIndex != null)
                                {
                                    td.GozetmenlerIndex.Remove(gid);
                                }
                            }
                        }
                    }
                }
            }

            // Refilling recomputes the supervisor text and moves fixed rows into the "normal"
            // group.
            FillListView((KATEGORI)(comboBox_kategori.SelectedIndex));
        }

        /// <summary>
        /// The menu's items are cleared and rebuilt on every opening, so the header and actions
        /// always match the current category and selection, and handlers are not added twice.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            contextMenuStrip1.Items.Clear();

            // With no rows selected, the menu shows only a hint between separators. Returning here
            // means no action item is offered, although the menu still opens.
            if (listView.SelectedItems.Count == 0)
            {
                contextMenuStrip1.Items.Add(new ToolStripSeparator());
                contextMenuStrip1.Items.Add(string.Format("Lütfen işlem görecek satır(lar)ı seçiniz"));
                contextMenuStrip1.Items.Add(new ToolStripSeparator());
                return;
            }

            // Each test is independent and compares against a distinct value, so at most one
            // header line is added. Its text reports how many rows are selected.
            if (comboBox_kategori.SelectedIndex == (int)KATEGORI.BOLUMLER_PROGRAMLAR)
            {
                contextMenuStrip1.Items.Add(string.Format("Bölüm: {0} adet seçili", listView.SelectedItems.Count));
            }
            if (comboBox_kategori.SelectedIndex == (int)KATEGORI.SINFLAR)
            {
                contextMenuStrip1.Items.Add(string.Format("Sınıf: {0} adet seçili", listView.SelectedItems.Count));
            }
            if (comboBox_kategori.SelectedIndex == (int)KATEGORI.OGRETIM_ELEMANLARI)
            {
                contextMenuStrip1.Items.Add(string.Format("Öğretim Elemanı: {0} adet seçili", listView.SelectedItems.Count));
            }
            if (comboBox_kategori.SelectedIndex == (int)KATEGORI.DERSLER)
            {
                contextMenuStrip1.Items.Add(string.Format("Ders: {0} adet seçili", listView.SelectedItems.Count));
            }
            if (comboBox_kategori.SelectedIndex == (int)KATEGORI.DERSLIKLER)
            {
                contextMenuStrip1.Items.Add(string.Format("Derslik: {0} adet seçili", listView.SelectedItems.Count));
            }
            if (comboBox_kategori.SelectedIndex == (int)KATEGORI.TABLET_DERSLIKLERI)
            {
                contextMenuStrip1.Items.Add(string.Format("Tablo Dersliği: {0} adet seçili", listView.SelectedItems.Count));
            }
            if (comboBox_kategori.SelectedIndex == (int)KATEGORI.ATAMALAR)
            {
                contextMenuStrip1.Items.Add(string.Format("Atama: {0} adet seçili", listView.SelectedItems.Count));
            }
            if (comboBox_kategori.SelectedIndex == (int)KATEGORI.KOSULLAR)
            {
                contextMenuStrip1.Items.Add(string.Format("Koşul: {0} adet seçili", listView.SelectedItems.Count));
            }

            contextMenuStrip1.Items.Add(new ToolStripSeparator());

            // Delete is offered for every category. Sil itself skips any Tag type it does not
            // handle.
            contextMenuStrip1.Items.Add(new ToolStripMenuItem("Sil", null, Sil));

            // The supervisor fix only applies to tderslik_t rows, so it appears only in that
            // category.
            if (comboBox_kategori.SelectedIndex == (int)KATEGORI.TABLET_DERSLIKLERI)
            {
                contextMenuStrip1.Items.Add(new ToolStripMenuItem("Gözetmenleri Düzelt", null, GozetmenDuzelt));
            }
        }

        /// <summary>
        /// The components container owns contextMenuStrip1, which was created with it, so disposing
        /// the container also disposes the menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The three design-time columns are replaced on the first
        /// FillListView call. listView is added to Controls before panelTop, and because docking is
        /// applied in reverse z-order, the top panel is docked first and the list fills the space
        /// below it. The close button's DialogResult.OK closes the form when it is shown with
        /// ShowDialog.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTableMaintanence));
            button_kapat = new Button();
            comboBox_kategori = new ComboBox();
            listView = new ListView();
            columnHeader_index = new ColumnHeader();
            columnHeader_sira = new ColumnHeader();
            columnHeader_adi = new ColumnHeader();
            contextMenuStrip1 = new ContextMenuStrip(components);
            panelTop = new Panel();
            panelTop.SuspendLayout();
            SuspendLayout();

            button_kapat.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            button_kapat.DialogResult = DialogResult.OK;
            button_kapat.Image = Properties.Resources.dialog_ok_24;
            button_kapat.ImageAlign = ContentAlignment.MiddleLeft;
            button_kapat.Location = new Point(705, 12);
            button_kapat.Name = "button_kapat";
            button_kapat.Size = new Size(89, 34);
            button_kapat.TabIndex = 1;
            button_kapat.Text = "Kapat";
            button_kapat.TextAlign = ContentAlignment.MiddleRight;
            button_kapat.UseVisualStyleBackColor = true;

            comboBox_kategori.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_kategori.FormattingEnabled = true;
            comboBox_kategori.Location = new Point(12, 12);
            comboBox_kategori.Name = "comboBox_kategori";
            comboBox_kategori.Size = new Size(294, 24);
            comboBox_kategori.TabIndex = 2;
            comboBox_kategori.SelectedIndexChanged += new EventHandler(comboBox_kategori_SelectedIndexChanged);

            listView.Columns.AddRange(new ColumnHeader[] { columnHeader_index, columnHeader_sira, columnHeader_adi });
            listView.ContextMenuStrip = contextMenuStrip1;
            listView.Dock = DockStyle.Fill;
            listView.FullRowSelect = true;
            listView.HideSelection = false;
            listView.Location = new Point(0, 53);
            listView.Name = "listView";
            listView.Size = new Size(806, 553);
            listView.TabIndex = 3;
            listView.UseCompatibleStateImageBehavior = false;
            listView.View = View.Details;
            listView.ColumnClick += new ColumnClickEventHandler(ListView_ColumnClick);

            columnHeader_index.Text = "Index";
            columnHeader_index.Width = 47;

            columnHeader_sira.Text = "Sıra";
            columnHeader_sira.Width = 44;

            columnHeader_adi.Text = "Adı";
            columnHeader_adi.Width = 442;

            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new Size(61, 4);
            contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(contextMenuStrip1_Opening);

            panelTop.Controls.Add(comboBox_kategori);
            panelTop.Controls.Add(button_kapat);
            panelTop.Dock = DockStyle.Top;
            panelTop.Location = new Point(0, 0);
            panelTop.Name = "panelTop";
            panelTop.Size = new Size(806, 53);
            panelTop.TabIndex = 5;

            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(806, 606);
            Controls.Add(listView);
            Controls.Add(panelTop);
            Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            Margin = new Padding(4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormTableMaintanence";
            Text = "Tablo Bakım Onarım";
            Load += new EventHandler(FormBakim_Load);
            panelTop.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
