using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace PelraVex
{
    /// <summary>
    /// The timetable document: a weekly lesson timetable or an exam calendar with its days, hours,
    /// departments, classes, lecturers, courses, rooms, tablets, conditions and exam-room bookings.
    /// Lookups by Index give null when no element has that index.
    /// </summary>
    public class tablo_t
    {
        #region values
        public string Versiyon { get; set; }
        public string Okuladi { get; set; }
        public string Birimadi { get; set; }
        public string Tabloadi { get; set; }
        public string Rumuz { get; set; }
        public string Kapsam { get; set; }
        /// <summary>
        /// 0 = Güz, 1 = Bahar; below 0 = not set.
        /// </summary>
        public int Donem { get; set; }
        /// <summary>
        /// Start year of the academic year; 0 or below = not set.
        /// </summary>
        public int Yil { get; set; }
        public bool SinavTakvimi { get; set; }
        public bool DersTakvimi { get { return !SinavTakvimi; } }
        /// <summary>
        /// Size of one grid cell (and tablet picture); set by the window, not saved.
        /// </summary>
        public Size HucreResimBoyutu { get; set; }

        public List<gun_t> Gunler { get; private set; }
        public List<saat_t> Saatler { get; private set; }
        public List<bolum_t> Bolumler { get; private set; }
        public List<sinif_t> Siniflar { get; private set; }
        public List<ogrelm_t> OgrElmlar { get; private set; }
        public List<ders_t> Dersler { get; private set; }
        public List<derslik_t> Derslikler { get; private set; }
        public List<tablet_t> Tabletler { get; private set; }
        public List<kosul_t> Kosullar { get; private set; }
        /// <summary>
        /// Exam mode: one entry per room, day and hour, with its seated count and supervisors.
        /// </summary>
        public List<tderslik_t> TabletDerslikleri { get; private set; }
        #endregion

        public tablo_t()
        {
            Versiyon = versiyon.Current;
            Okuladi = "";
            Birimadi = "";
            Tabloadi = "";
            Rumuz = "";
            Kapsam = "";
            Donem = -1;
            Yil = 0;
            SinavTakvimi = false;
            HucreResimBoyutu = new Size(100, 50);
            Gunler = new List<gun_t>();
            Saatler = new List<saat_t>();
            Bolumler = new List<bolum_t>();
            Siniflar = new List<sinif_t>();
            OgrElmlar = new List<ogrelm_t>();
            Dersler = new List<ders_t>();
            Derslikler = new List<derslik_t>();
            Tabletler = new List<tablet_t>();
            Kosullar = new List<kosul_t>();
            TabletDerslikleri = new List<tderslik_t>();
        }

        #region metin
        /// <summary>
        /// "2023-2024" for Yil 2023; empty when the year is not set.
        /// </summary>
        public string OgretimYili()
        {
            if (Yil <= 0)
                return "";
            return string.Format("{0}-{1}", Yil, Yil + 1);
        }

        public static string DonemAdi(int donem)
        {
            switch (donem)
            {
                case 0: return "Güz";
                case 1: return "Bahar";
                default: return "";
            }
        }

        public string DonemAdi()
        {
            return DonemAdi(Donem);
        }
        #endregion

        #region sıralı listeler
        public List<bolum_t> BolumlerSirali { get { return Bolumler.OrderBy(x => x.Sira).ToList(); } }
        public List<sinif_t> SiniflarSirali { get { return Siniflar.OrderBy(x => x.Sira).ToList(); } }
        public List<ogrelm_t> OgrElmlarSirali { get { return OgrElmlar.OrderBy(x => x.Sira).ToList(); } }
        public List<derslik_t> DersliklerSirali { get { return Derslikler.OrderBy(x => x.Sira).ToList(); } }

        /// <summary>
        /// Tablets of courses in this table's term.
        /// </summary>
        public IEnumerable<tablet_t> DonemTabletleri()
        {
            return Tabletler.Where(t => { ders_t d = Ders(t.DersIndex); return d != null && d.Donem == Donem; });
        }
        #endregion

        #region index ile arama
        public gun_t Gun(int index) { return Gunler.Find(x => x.Index == index); }
        public saat_t Saat(int index) { return Saatler.Find(x => x.Index == index); }
        public bolum_t Bolum(int index) { return Bolumler.Find(x => x.Index == index); }
        public sinif_t Sinif(int index) { return Siniflar.Find(x => x.Index == index); }
        public ogrelm_t OgrElm(int index) { return OgrElmlar.Find(x => x.Index == index); }
        public ders_t Ders(int index) { return Dersler.Find(x => x.Index == index); }
        public derslik_t Derslik(int index) { return Derslikler.Find(x => x.Index == index); }
        public kosul_t Kosul(int index) { return Kosullar.Find(x => x.Index == index); }

        // A free index for a new element: one above the highest in use (0 for an empty list).
        public int BolumGenerateIndex { get { return Bolumler.Select(x => x.Index + 1).DefaultIfEmpty(0).Max(); } }
        public int SinifGenerateIndex { get { return Siniflar.Select(x => x.Index + 1).DefaultIfEmpty(0).Max(); } }
        public int OgrElmGenerateIndex { get { return OgrElmlar.Select(x => x.Index + 1).DefaultIfEmpty(0).Max(); } }
        public int DersGenerateIndex { get { return Dersler.Select(x => x.Index + 1).DefaultIfEmpty(0).Max(); } }
        public int TabletGenerateIndex { get { return Tabletler.Select(x => x.Index + 1).DefaultIfEmpty(0).Max(); } }
        #endregion

        #region derslik yerleşimi
        /// <summary>
        /// Assigned tablets in the given day and hour.
        /// </summary>
        IEnumerable<tablet_t> SlotTabletleri(int gunIndex, int saatIndex)
        {
            return Tabletler.Where(t => t.Atandi && t.GunIndex == gunIndex && t.SaatIndex == saatIndex);
        }

        /// <summary>
        /// Whether the tablet uses the room: its single room in a lesson timetable, one of its
        /// rooms in an exam calendar.
        /// </summary>
        bool DerslikKullaniyor(tablet_t t, int derslikIndex)
        {
            return DersTakvimi ? t.DerslikIndex == derslikIndex : t.DersliklerIndex.Contains(derslikIndex);
        }

        public tderslik_t TabletDersligi(int gunIndex, int saatIndex, int derslikIndex)
        {
            return TabletDerslikleri.Find(td => td.GunIndex == gunIndex && td.SaatIndex == saatIndex && td.DerslikIndex == derslikIndex);
        }

        /// <summary>
        /// Room first, then day and hour (the order of the tderslik_t constructor).
        /// </summary>
        public void TabletDersligiYoksaEkle(int derslikIndex, int gunIndex, int saatIndex)
        {
            if (TabletDersligi(gunIndex, saatIndex, derslikIndex) == null)
                TabletDerslikleri.Add(new tderslik_t(derslikIndex, gunIndex, saatIndex));
        }

        /// <summary>
        /// Removes the room's booking in that slot when at most one assigned tablet there lists the
        /// room: the caller runs it while the leaving tablet still holds the slot and the room.
        /// </summary>
        public void TabletDersligiTekseYoksaSil(int gunIndex, int saatIndex, int derslikIndex)
        {
            int kullanan = SlotTabletleri(gunIndex, saatIndex).Count(t => t.DersliklerIndex.Contains(derslikIndex));
            if (kullanan <= 1)
                TabletDerslikleri.RemoveAll(td => td.GunIndex == gunIndex && td.SaatIndex == saatIndex && td.DerslikIndex == derslikIndex);
        }

        /// <summary>
        /// Removes the bookings that no assigned tablet refers to, and those of days or hours that
        /// no longer exist.
        /// </summary>
        public void TabletDersligiReferansiOlmayanlariTemizle()
        {
            TabletDerslikleri.RemoveAll(td => Gun(td.GunIndex) == null || Saat(td.SaatIndex) == null
                || !SlotTabletleri(td.GunIndex, td.SaatIndex).Any(t => t.DersliklerIndex.Contains(td.DerslikIndex)));
        }

        /// <summary>
        /// Recomputes the seated counts of every slot; tablets that are not placed seat nobody.
        /// </summary>
        public void DerslikMevcutlariniGuncelle()
        {
            foreach (tablet_t t in Tabletler.Where(t => !t.Atandi))
                t.Yerlesen = 0;
            foreach (gun_t g in Gunler)
                foreach (saat_t s in Saatler)
                    DerslikMevcutlariniGuncelle(g.Index, s.Index);
        }

        /// <summary>
        /// Seats the students of the slot's tablets. In a lesson timetable a tablet with a room
        /// seats all its students; in an exam calendar each tablet's students fill its rooms in
        /// order, up to each room's exam capacity, and the room bookings keep the count.
        /// </summary>
        public void DerslikMevcutlariniGuncelle(int gunIndex, int saatIndex)
        {
            List<tablet_t> tabletler = SlotTabletleri(gunIndex, saatIndex).ToList();
            if (DersTakvimi)
            {
                foreach (tablet_t t in tabletler)
                    t.Yerlesen = Derslik(t.DerslikIndex) != null ? t.Mevcut : 0;
                return;
            }
            foreach (tderslik_t td in TabletDerslikleri.Where(td => td.GunIndex == gunIndex && td.SaatIndex == saatIndex))
                td.Yerlesen = 0;
            foreach (tablet_t t in tabletler)
            {
                t.Yerlesen = 0;
                foreach (int di in t.DersliklerIndex)
                {
                    derslik_t d = Derslik(di);
                    tderslik_t td = TabletDersligi(gunIndex, saatIndex, di);
                    if (d == null || td == null)
                        continue;
                    int yer = Math.Min(Math.Max(d.Kapasite_sinav - td.Yerlesen, 0), t.Kalan);
                    td.Yerlesen += yer;
                    t.Yerlesen += yer;
                }
            }
        }

        /// <summary>
        /// Students of the slot's tablets that use the room.
        /// </summary>
        public int TabletDerslikToplamMevcut(int gunIndex, int saatIndex, int derslikIndex)
        {
            return SlotTabletleri(gunIndex, saatIndex).Where(t => DerslikKullaniyor(t, derslikIndex)).Sum(t => t.Mevcut);
        }

        /// <summary>
        /// Students seated in the room in that slot (after DerslikMevcutlariniGuncelle).
        /// </summary>
        public int TabletDerslikToplamYerlesen(int gunIndex, int saatIndex, int derslikIndex)
        {
            if (DersTakvimi)
                return SlotTabletleri(gunIndex, saatIndex).Where(t => t.DerslikIndex == derslikIndex).Sum(t => t.Yerlesen);
            tderslik_t td = TabletDersligi(gunIndex, saatIndex, derslikIndex);
            return td == null ? 0 : td.Yerlesen;
        }
        #endregion

        #region kontroller
        /// <summary>
        /// true = clash: another placed tablet uses the room in that slot and is not of the same
        /// shared group (ortakIndex >= 0).
        /// </summary>
        public bool KontrolDerslik(int gunIndex, int saatIndex, int derslikIndex, int ortakIndex)
        {
            return SlotTabletleri(gunIndex, saatIndex).Any(t => DerslikKullaniyor(t, derslikIndex) && !(ortakIndex >= 0 && t.OrtakIndex == ortakIndex));
        }

        /// <summary>
        /// true = clash: the lecturer already teaches a placed tablet in that slot outside the same
        /// shared group.
        /// </summary>
        public bool KontrolOgrElm(int gunIndex, int saatIndex, int ogrelmIndex, int ortakIndex)
        {
            return SlotTabletleri(gunIndex, saatIndex).Any(t => t.OgrelmIndex == ogrelmIndex && !(ortakIndex >= 0 && t.OrtakIndex == ortakIndex));
        }

        /// <summary>
        /// The lecturer's own exam is in that slot.
        /// </summary>
        public bool KontrolSinaviVarMi(int gunIndex, int saatIndex, int ogrelmIndex)
        {
            return SlotTabletleri(gunIndex, saatIndex).Any(t => t.OgrelmIndex == ogrelmIndex);
        }

        /// <summary>
        /// The person supervises some room in that slot.
        /// </summary>
        public bool GozetmenlikVarMi(int gunIndex, int saatIndex, int ogrelmIndex)
        {
            return TabletDerslikleri.Any(td => td.GunIndex == gunIndex && td.SaatIndex == saatIndex && td.GozetmenVarMi(ogrelmIndex));
        }

        /// <summary>
        /// The person is a reserve supervisor of a placed tablet in that slot.
        /// </summary>
        public bool YedekGozetmenlikVarMi(int gunIndex, int saatIndex, int ogrelmIndex)
        {
            return SlotTabletleri(gunIndex, saatIndex).Any(t => t.YedekGozetmenlerIndex.Contains(ogrelmIndex));
        }

        public bool BuDerslikGozetmenlikVarMi(int gunIndex, int saatIndex, int derslikIndex, int ogrelmIndex)
        {
            tderslik_t td = TabletDersligi(gunIndex, saatIndex, derslikIndex);
            return td != null && td.GozetmenVarMi(ogrelmIndex);
        }

        public bool BuDerslikHaricindeGozetmenlikVarMi(int gunIndex, int saatIndex, int derslikIndex, int ogrelmIndex)
        {
            return TabletDerslikleri.Any(td => td.GunIndex == gunIndex && td.SaatIndex == saatIndex && td.DerslikIndex != derslikIndex && td.GozetmenVarMi(ogrelmIndex));
        }

        /// <summary>
        /// Room supervisions plus reserve duties on placed tablets.
        /// </summary>
        public int GozetmenlikToplamSayi(int ogrelmIndex)
        {
            return TabletDerslikleri.Sum(td => td.GozetmenlerIndex.Count(g => g == ogrelmIndex))
                + Tabletler.Where(t => t.Atandi).Sum(t => t.YedekGozetmenlerIndex.Count(g => g == ogrelmIndex));
        }
        #endregion

        #region çizim
        /// <summary>
        /// The tablet's tile at HucreResimBoyutu: course code and kind, class, lecturer and rooms.
        /// An exam whose students are not all seated is pink; the selected look is inverted.
        /// </summary>
        public Bitmap TabletImage(tablet_t t, bool selected)
        {
            int w = Math.Max(HucreResimBoyutu.Width, 1);
            int h = Math.Max(HucreResimBoyutu.Height, 1);
            Bitmap bmp = new Bitmap(w, h);
            ders_t ders = Ders(t.DersIndex);
            sinif_t sinif = Sinif(t.SinifIndex);
            ogrelm_t ogrelm = OgrElm(t.OgrelmIndex);
            string derslikler = t.Sinav
                ? string.Join(",", t.DersliklerIndex.Select(i => Derslik(i)).Where(d => d != null).Select(d => d.Rumuz))
                : (Derslik(t.DerslikIndex) != null ? Derslik(t.DerslikIndex).Rumuz : "");

            Color zemin = t.Sinav ? (t.Atandi && t.Kalan > 0 ? Color.Pink : Color.LightYellow) : Color.LightCyan;
            Color yazi = Color.Black;
            if (selected)
            {
                zemin = SystemColors.Highlight;
                yazi = SystemColors.HighlightText;
            }

            using (Graphics g = Graphics.FromImage(bmp))
            using (Brush b = new SolidBrush(zemin))
            using (Brush by = new SolidBrush(yazi))
            using (Font f = new Font("Arial", Math.Max(5f, Math.Min(9f, h / 5.5f)), FontStyle.Regular, GraphicsUnit.Pixel))
            using (Font fb = new Font(f, FontStyle.Bold))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.FillRectangle(b, 0, 0, w, h);
                g.DrawRectangle(Pens.Gray, 0, 0, w - 1, h - 1);
                string ust = (ders != null ? ders.Kodu : "") + (string.IsNullOrEmpty(t.TeoUyg) ? "" : " (" + t.TeoUyg + ")");
                string[] satirlar =
                {
                    sinif != null ? sinif.Rumuz : "",
                    ogrelm != null ? ogrelm.Rumuz : "",
                    derslikler + (t.Sinav ? " [" + t.Mevcut + "]" : "")
                };
                float y = 1;
                g.DrawString(ust, fb, by, new RectangleF(2, y, w - 4, fb.Height));
                y += fb.Height;
                foreach (string s in satirlar)
                {
                    g.DrawString(s, f, by, new RectangleF(2, y, w - 4, f.Height));
                    y += f.Height;
                }
            }
            return bmp;
        }
        #endregion

        #region XML
        static void ListeYaz<T>(XmlWriter writer, string ad, IEnumerable<T> liste, Action<T> yaz)
        {
            writer.WriteStartElement(ad);
            foreach (T x in liste)
                yaz(x);
            writer.WriteEndElement();
        }

        static void ListeOku<T>(XmlNode node, string ad, string oge, List<T> liste, Func<XmlNode, T> oku)
        {
            liste.Clear();
            foreach (XmlNode n in node.SelectSingleNode(ad).SelectNodes(oge))
                liste.Add(oku(n));
        }

        /// <summary>
        /// Reads a table written by WriteXml. The version stored inside the element decides the
        /// layout of each element. null for a null node or a file that cannot be read.
        /// </summary>
        public static tablo_t ReadXml(XmlNode node)
        {
            if (node == null)
                return null;
            try
            {
                tablo_t t = new tablo_t();
                XmlNode vn = node.SelectSingleNode("tablo_versiyon");
                string ver = vn != null ? vn.InnerText : "";
                t.Versiyon = ver;
                t.Okuladi = node.SelectSingleNode("tablo_okuladi").InnerText;
                t.Birimadi = node.SelectSingleNode("tablo_birimadi").InnerText;
                t.Tabloadi = node.SelectSingleNode("tablo_tabloadi").InnerText;
                t.Rumuz = node.SelectSingleNode("tablo_rumuz").InnerText;
                t.Kapsam = node.SelectSingleNode("tablo_kapsam").InnerText;
                t.Donem = Convert.ToInt32(node.SelectSingleNode("tablo_donem").InnerText);
                t.Yil = Convert.ToInt32(node.SelectSingleNode("tablo_yil").InnerText);
                t.SinavTakvimi = Convert.ToBoolean(node.SelectSingleNode("tablo_sinav_takvimi").InnerText);

                ListeOku(node, "tablo_gunler", "gun", t.Gunler, n => gun_t.ReadXml(n, ver));
                ListeOku(node, "tablo_saatler", "saat", t.Saatler, n => saat_t.ReadXml(n, ver));
                ListeOku(node, "tablo_bolumler", "bolum", t.Bolumler, n => bolum_t.ReadXml(n, ver));
                ListeOku(node, "tablo_siniflar", "sinif", t.Siniflar, n => sinif_t.ReadXml(n, ver));
                ListeOku(node, "tablo_ogrelmlar", "ogrelm", t.OgrElmlar, n => ogrelm_t.ReadXml(n, ver));
                ListeOku(node, "tablo_dersler", "ders", t.Dersler, n => ders_t.ReadXml(n, ver));
                ListeOku(node, "tablo_derslikler", "derslik", t.Derslikler, n => derslik_t.ReadXml(n, ver));
                ListeOku(node, "tablo_tabletler", "tablet", t.Tabletler, n => tablet_t.ReadXml(n, ver));
                ListeOku(node, "tablo_kosullar", "kosul", t.Kosullar, n => kosul_t.ReadXml(n, ver));
                ListeOku(node, "tablo_tablet_derslikleri", "tablet_derslik", t.TabletDerslikleri, n => tderslik_t.ReadXml(n, ver));

                // Seated counts are not saved.
                t.DerslikMevcutlariniGuncelle();
                return t;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Writes one &lt;tablo&gt; element in the current format, with the version inside it.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            if (writer == null)
                return;
            string ver = versiyon.Current;
            writer.WriteStartElement("tablo");
            writer.WriteElementString("tablo_versiyon", ver);
            writer.WriteElementString("tablo_okuladi", Okuladi);
            writer.WriteElementString("tablo_birimadi", Birimadi);
            writer.WriteElementString("tablo_tabloadi", Tabloadi);
            writer.WriteElementString("tablo_rumuz", Rumuz);
            writer.WriteElementString("tablo_kapsam", Kapsam);
            writer.WriteElementString("tablo_donem", Donem.ToString());
            writer.WriteElementString("tablo_yil", Yil.ToString());
            writer.WriteElementString("tablo_sinav_takvimi", SinavTakvimi.ToString());

            ListeYaz(writer, "tablo_gunler", Gunler, x => x.WriteXml(writer, ver));
            ListeYaz(writer, "tablo_saatler", Saatler, x => x.WriteXml(writer, ver));
            ListeYaz(writer, "tablo_bolumler", Bolumler, x => x.WriteXml(writer, ver));
            ListeYaz(writer, "tablo_siniflar", Siniflar, x => x.WriteXml(writer, ver));
            ListeYaz(writer, "tablo_ogrelmlar", OgrElmlar, x => x.WriteXml(writer, ver));
            ListeYaz(writer, "tablo_dersler", Dersler, x => x.WriteXml(writer, ver));
            ListeYaz(writer, "tablo_derslikler", Derslikler, x => x.WriteXml(writer, ver));
            ListeYaz(writer, "tablo_tabletler", Tabletler, x => x.WriteXml(writer, ver));
            ListeYaz(writer, "tablo_kosullar", Kosullar, x => x.WriteXml(writer, ver));
            ListeYaz(writer, "tablo_tablet_derslikleri", TabletDerslikleri, x => x.WriteXml(writer, ver));
            writer.WriteEndElement();
        }
        #endregion

        public override string ToString()
        {
            return Tabloadi;
        }
    }
}
