using System;
using PelraVex;

namespace PelraVex.Tests
{
    /// <summary>
    /// A small table built through the model's own API, for every test file:
    /// departments BIL, ELK; classes BIL1 (BIL, room D1), ELK1 (ELK, second shift);
    /// lecturers AY (BIL, with an availability condition: day 0 hour 2 not available) and MK (ELK);
    /// courses BIL101 (Teo 2, Uyg 1, room D1, term 0) and ELK101 (Teo 1, term 0);
    /// rooms D1 (lesson 40 / exam 30) and D2 (50 / 20); three days, three hours (the third
    /// second-shift only).
    /// Lesson timetable (sinav = false): 3 tablets BIL1-BIL101-AY (Teo, Teo, Uyg) and 1 tablet
    /// ELK1-ELK101-MK; the first BIL tablet is placed at day 0 hour 0 in room D1, the rest are
    /// not placed.
    /// Exam calendar (sinav = true): dates from 2024-01-15 (Mon) on; one tablet per course,
    /// BIL101 with 40 students placed at day 0 hour 0 in rooms D1 and D2 with MK as room D1's
    /// supervisor, ELK101 with 25 students not placed.
    /// </summary>
    public static class TestData
    {
        public static tablo_t Tablo(bool sinav = false)
        {
            tablo_t t = new tablo_t
            {
                Okuladi = "Test Üniversitesi",
                Birimadi = "Mühendislik Fakültesi",
                Tabloadi = sinav ? "Test Sınav Takvimi" : "Test Ders Programı",
                Rumuz = sinav ? "sinav" : "ders",
                Kapsam = "Tüm Bölümler",
                Donem = 0,
                Yil = 2023,
                SinavTakvimi = sinav,
                Versiyon = versiyon.Current
            };

            gun_t.Seed = 0;
            for (int i = 0; i < 3; i++)
                t.Gunler.Add(sinav ? new gun_t(new DateTime(2024, 1, 15).AddDays(i)) : new gun_t((int)Gun.PAZARTESI + i));

            saat_t.Seed = 0;
            t.Saatler.Add(new saat_t(new DateTime(2024, 1, 1, 9, 0, 0), new DateTime(2024, 1, 1, 9, 50, 0), true, false, ""));
            t.Saatler.Add(new saat_t(new DateTime(2024, 1, 1, 10, 0, 0), new DateTime(2024, 1, 1, 10, 50, 0), true, false, ""));
            t.Saatler.Add(new saat_t(new DateTime(2024, 1, 1, 17, 0, 0), new DateTime(2024, 1, 1, 17, 50, 0), false, true, ""));

            bolum_t.Seed = t.BolumGenerateIndex;
            bolum_t bil = new bolum_t("Bilgisayar Mühendisliği", "BIL") { Sira = 0 };
            t.Bolumler.Add(bil);
            bolum_t elk = new bolum_t("Elektrik Mühendisliği", "ELK") { Sira = 1 };
            t.Bolumler.Add(elk);

            derslik_t.Seed = 0;
            derslik_t d1 = new derslik_t { Sira = 0, Adi = "Derslik 1", Rumuz = "D1", Bina = "A", Kat = "1", Kapasite_ders = 40, Kapasite_sinav = 30 };
            t.Derslikler.Add(d1);
            derslik_t d2 = new derslik_t { Sira = 1, Adi = "Derslik 2", Rumuz = "D2", Bina = "A", Kat = "2", Kapasite_ders = 50, Kapasite_sinav = 20 };
            t.Derslikler.Add(d2);

            sinif_t.Seed = t.SinifGenerateIndex;
            sinif_t bil1 = new sinif_t(1, bil.Index, "Bilgisayar 1. Sınıf", "BIL1", false) { Sira = 0, Xref_derslik = d1.Index };
            t.Siniflar.Add(bil1);
            sinif_t elk1 = new sinif_t(1, elk.Index, "Elektrik 1. Sınıf", "ELK1", true) { Sira = 1 };
            t.Siniflar.Add(elk1);

            kosul_t.Seed = 0;
            kosul_t kosul = new kosul_t();
            kosul.Guncelle(t.Gunler, t.Saatler);
            foreach (gun_t g in t.Gunler)
                foreach (saat_t s in t.Saatler)
                    kosul.Uygun(g, s, !(g.Index == 0 && s.Index == 2));
            t.Kosullar.Add(kosul);

            ogrelm_t.Seed = t.OgrElmGenerateIndex;
            ogrelm_t ay = new ogrelm_t { Sira = 0, Unvan = "Dr.", AdSoyad = "Ayşe Yılmaz", Rumuz = "AY", Xref_bolum = bil.Index, Xref_kosul = kosul.Index, Telefon = "111", Eposta = "ay@example.com", Not = "" };
            t.OgrElmlar.Add(ay);
            ogrelm_t.Seed = t.OgrElmGenerateIndex;
            ogrelm_t mk = new ogrelm_t { Sira = 1, Unvan = "Prof. Dr.", AdSoyad = "Mehmet Kaya", Rumuz = "MK", Xref_bolum = elk.Index, Xref_kosul = -1 };
            t.OgrElmlar.Add(mk);

            ders_t.Seed = t.DersGenerateIndex;
            ders_t bil101 = new ders_t { Kodu = "BIL101", Adi = "Programlamaya Giriş", ZorSec = "Zorunlu", Teo = 2, Uyg = 1, Saat = 3, Kredi = 2.5f, Akts = 5, Yil = 1, Donem = 0, Xref_bolum = bil.Index, Xref_derslik = d1.Index };
            t.Dersler.Add(bil101);
            ders_t.Seed = t.DersGenerateIndex;
            ders_t elk101 = new ders_t { Kodu = "ELK101", Adi = "Devre Analizi", ZorSec = "Zorunlu", Teo = 1, Uyg = 0, Saat = 1, Kredi = 1, Akts = 2, Yil = 1, Donem = 0, Xref_bolum = elk.Index };
            t.Dersler.Add(elk101);

            if (!sinav)
            {
                foreach (string teouyg in new[] { "Teo", "Teo", "Uyg" })
                    Tablet(t, bil1, bil101, ay, teouyg, 0);
                Tablet(t, elk1, elk101, mk, "Teo", 0);
                tablet_t ilk = t.Tabletler[0];
                ilk.Ata(t.Gunler[0].Index, t.Saatler[0].Index);
                ilk.DerslikIndex = d1.Index;
            }
            else
            {
                tablet_t sb = Tablet(t, bil1, bil101, ay, "", 40);
                Tablet(t, elk1, elk101, mk, "", 25);
                sb.Ata(t.Gunler[0].Index, t.Saatler[0].Index);
                foreach (derslik_t d in new[] { d1, d2 })
                {
                    sb.DersliklerIndex.Add(d.Index);
                    t.TabletDersligiYoksaEkle(d.Index, sb.GunIndex, sb.SaatIndex);
                }
                t.TabletDersligi(sb.GunIndex, sb.SaatIndex, d1.Index).GozetmenlerIndex.Add(mk.Index);
            }
            t.DerslikMevcutlariniGuncelle();
            return t;
        }

        static tablet_t Tablet(tablo_t t, sinif_t s, ders_t d, ogrelm_t o, string teouyg, int mevcut)
        {
            tablet_t tb = new tablet_t
            {
                Index = t.TabletGenerateIndex,
                Sinav = t.SinavTakvimi,
                SinifIndex = s.Index,
                DersIndex = d.Index,
                OgrelmIndex = o.Index,
                TeoUyg = teouyg,
                Mevcut = mevcut
            };
            t.Tabletler.Add(tb);
            return tb;
        }
    }
}
