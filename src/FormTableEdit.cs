using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace PelraVex
{
    /// <summary>
    /// Tablo Bilgileri: edits the table's fields, its days (FormWeekDays for a lesson timetable,
    /// FormTarihler for an exam calendar) and its hour rows, with the hour templates of the
    /// settings. Everything is written to Tablo on OK only; FormTablo then rebuilds the grid and,
    /// when the lesson/exam mode changed, the tablets.
    /// </summary>
    public partial class FormTableEdit : Form
    {
        tablo_t Tablo;
        /// <summary>
        /// Working copy of the days: the day dialogs rewrite the Gunler of the table they are
        /// given, so they get this one and Cancel here leaves Tablo.Gunler untouched.
        /// </summary>
        tablo_t GunTablo;
        ToolTip toolTip;

        public FormTableEdit(tablo_t tablo)
        {
            InitializeComponent();
            Tablo = tablo;
            GunTablo = new tablo_t();
            toolTip = new ToolTip();
            toolTip.IsBalloon = true;
        }

        private void FormTableEdit_Load(object sender, EventArgs e)
        {
            radioButton_sinav.Checked = Tablo.SinavTakvimi;
            radioButton_ders.Checked = !Tablo.SinavTakvimi;
            textBox_tabloadi.Text = Tablo.Tabloadi;
            textBox_rumuz.Text = Tablo.Rumuz;
            textBox_okuladi.Text = string.IsNullOrEmpty(Tablo.Okuladi) ? ayarlar.Settings.SchoolName : Tablo.Okuladi;
            textBox_birimadi.Text = string.IsNullOrEmpty(Tablo.Birimadi) ? ayarlar.Settings.Department : Tablo.Birimadi;
            textBox_kapsam.Text = Tablo.Kapsam;
            comboBox_donem.Items.Add(tablo_t.DonemAdi(0));
            comboBox_donem.Items.Add(tablo_t.DonemAdi(1));
            comboBox_donem.SelectedIndex = Tablo.Donem == 1 ? 1 : 0;
            // An unset year (0 or less) starts at the current academic year.
            int yil = Tablo.Yil > 0 ? Tablo.Yil : (DateTime.Now.Month >= 9 ? DateTime.Now.Year : DateTime.Now.Year - 1);
            numericUpDown_yil.Value = Math.Max(numericUpDown_yil.Minimum, Math.Min(numericUpDown_yil.Maximum, yil));
            numericUpDown_yil_ValueChanged(this, EventArgs.Empty);

            GunleriYukle();
            // Attached after the first load so that setting the radio buttons above does not
            // clear the days.
            radioButton_sinav.CheckedChanged += radioButton_sinav_CheckedChanged;

            foreach (saat_t s in Tablo.Saatler)
            {
                dataGridView_saatler.Rows.Add(s.Index, s.Basla.ToString("HH:mm"), s.Bitis.ToString("HH:mm"), s.Birinci, s.Ikinci, s.Not);
            }
            SablonlariYukle();
        }

        private void numericUpDown_yil_ValueChanged(object sender, EventArgs e)
        {
            label_ogretim_yili.Text = $"{numericUpDown_yil.Value}-{numericUpDown_yil.Value + 1}";
        }

        /// <summary>
        /// Weekdays and exam dates do not carry over into each other: in the table's own mode the
        /// working days are its days, in the other mode they start empty.
        /// </summary>
        void GunleriYukle()
        {
            GunTablo.SinavTakvimi = radioButton_sinav.Checked;
            GunTablo.Gunler.Clear();
            if (Tablo.SinavTakvimi == radioButton_sinav.Checked) GunTablo.Gunler.AddRange(Tablo.Gunler);
            GunListesi();
        }

        void GunListesi()
        {
            listBox_gunler.Items.Clear();
            foreach (gun_t g in GunTablo.Gunler)
            {
                listBox_gunler.Items.Add(GunTablo.SinavTakvimi ? g.TarihGunText() : g.Adi);
            }
        }

        private void radioButton_sinav_CheckedChanged(object sender, EventArgs e)
        {
            GunleriYukle();
        }

        private void button_gunler_Click(object sender, EventArgs e)
        {
            Form f = radioButton_sinav.Checked ? (Form)new FormTarihler(GunTablo) : new FormWeekDays(GunTablo);
            f.ShowDialog();
            GunListesi();
        }

        void SablonlariYukle()
        {
            comboBox_sablon.Items.Clear();
            foreach (TableRowHourTemplate t in ayarlar.TableRowHourTemplates)
            {
                comboBox_sablon.Items.Add(t.Name);
            }
        }

        static bool SaatOku(object deger, out DateTime saat)
        {
            return DateTime.TryParseExact(Convert.ToString(deger)?.Trim(), new[] { "H:mm", "HH:mm", "H:mm:ss", "HH:mm:ss" },
                                          CultureInfo.InvariantCulture, DateTimeStyles.None, out saat);
        }

        /// <summary>
        /// The hour rows of the grid as new saat_t objects. A row that came from the table keeps
        /// its Index, so tablets placed there and the availability of that hour stay with it;
        /// other rows get fresh indexes. Null (with a balloon on the grid) when a time is not
        /// "SS:dd".
        /// </summary>
        List<saat_t> SaatleriOku()
        {
            List<saat_t> saatler = new List<saat_t>();
            int yeni = Tablo.Saatler.Count == 0 ? 0 : Tablo.Saatler.Max(s => s.Index) + 1;
            dataGridView_saatler.EndEdit();
            foreach (DataGridViewRow r in dataGridView_saatler.Rows)
            {
                if (r.IsNewRow) continue;
                DateTime basla, bitis;
                if (!SaatOku(r.Cells["saat_basla"].Value, out basla) || !SaatOku(r.Cells["saat_bitis"].Value, out bitis))
                {
                    toolTip.Show($"{r.Index + 1}. satır: saatler SS:dd biçiminde olmalıdır", dataGridView_saatler, 3000);
                    return null;
                }
                saat_t s = new saat_t(basla, bitis, r.Cells["saat_birinci"].Value as bool? == true,
                                      r.Cells["saat_ikinci"].Value as bool? == true, Convert.ToString(r.Cells["saat_not"].Value) ?? "");
                s.Index = (r.Cells["saat_index"].Value is int index && !saatler.Any(x => x.Index == index)) ? index : yeni++;
                saatler.Add(s);
            }
            return saatler;
        }

        private void button_sablon_uygula_Click(object sender, EventArgs e)
        {
            TableRowHourTemplate sablon = ayarlar.TableRowHourTemplates.Find(t => t.Name == comboBox_sablon.Text);
            if (sablon == null) return;
            dataGridView_saatler.Rows.Clear();
            foreach (TableRowHour h in sablon.TableRowHours)
            {
                // An hour of the table with the same times keeps its Index.
                saat_t ayni = null;
                if (SaatOku(h.StartTime, out DateTime basla) && SaatOku(h.EndTime, out DateTime bitis))
                    ayni = Tablo.Saatler.Find(s => s.AyniSaatMi(new saat_t(basla, bitis, false, false, "")));
                dataGridView_saatler.Rows.Add(ayni?.Index, h.StartTime, h.EndTime, h.First, h.Second, h.Note ?? "");
            }
        }

        private void button_sablon_kaydet_Click(object sender, EventArgs e)
        {
            string ad = comboBox_sablon.Text.Trim();
            if (ad.Length == 0)
            {
                toolTip.Show("Şablon adı boş olamaz", comboBox_sablon, 3000);
                return;
            }
            List<saat_t> saatler = SaatleriOku();
            if (saatler == null) return;

            TableRowHourTemplate sablon = new TableRowHourTemplate();
            sablon.Name = ad;
            foreach (saat_t s in saatler)
            {
                sablon.TableRowHours.Add(new TableRowHour
                {
                    StartTime = s.Basla.ToString("HH:mm"),
                    EndTime = s.Bitis.ToString("HH:mm"),
                    Duration = (int)(s.Bitis.TimeOfDay - s.Basla.TimeOfDay).TotalMinutes,
                    First = s.Birinci,
                    Second = s.Ikinci,
                    Note = s.Not
                });
            }
            // A template of the same name is replaced.
            ayarlar.TableRowHourTemplates.RemoveAll(t => t.Name == ad);
            ayarlar.TableRowHourTemplates.Add(sablon);
            ayarlar.SaveSettings();
            SablonlariYukle();
            comboBox_sablon.Text = ad;
        }

        private void button_tamam_Click(object sender, EventArgs e)
        {
            if (!FormTableCreateNew.Dolu(toolTip, textBox_tabloadi, textBox_rumuz, textBox_okuladi, textBox_birimadi)) return;
            if (GunTablo.Gunler.Count == 0)
            {
                toolTip.Show("Program oluşturabilmek için en az bir gün seçili olmalıdır", button_gunler, 3000);
                return;
            }
            List<saat_t> saatler = SaatleriOku();
            if (saatler == null) return;
            if (saatler.Count == 0)
            {
                toolTip.Show("Program oluşturabilmek için en az bir saat tanımlanmalıdır", dataGridView_saatler, 3000);
                return;
            }

            Tablo.SinavTakvimi = radioButton_sinav.Checked;
            Tablo.Tabloadi = textBox_tabloadi.Text.Trim();
            Tablo.Rumuz = textBox_rumuz.Text.Trim();
            Tablo.Okuladi = textBox_okuladi.Text.Trim();
            Tablo.Birimadi = textBox_birimadi.Text.Trim();
            Tablo.Yil = (int)numericUpDown_yil.Value;
            Tablo.Donem = comboBox_donem.SelectedIndex;
            Tablo.Kapsam = textBox_kapsam.Text.Trim();
            Tablo.Gunler.Clear();
            Tablo.Gunler.AddRange(GunTablo.Gunler);
            Tablo.Saatler.Clear();
            Tablo.Saatler.AddRange(saatler);

            // Each availability keeps its value for the days and hours that remain; new slots
            // start unavailable.
            foreach (kosul_t k in Tablo.Kosullar)
            {
                k.Guncelle(Tablo.Gunler, Tablo.Saatler);
            }
            DialogResult = DialogResult.OK;
        }
    }
}
