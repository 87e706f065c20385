namespace PelraVex
{
    /// <summary>
    /// Rapor türlerini listeler
    /// </summary>
    public enum RAPOR
    {
        /// <summary>
        /// Tüm Rapor
        /// </summary>
        TUM_PROGRAM = 1001,

        /// <summary>
        /// Öğretim Elemanlarının Ders Atamaları
        /// </summary>
        OGRELM_DERS_ATAMALARI = 2101,

        /// <summary>
        /// Öğretim Elemanlarının Bilgisi İçin Resmi Yazı(Ders)
        /// </summary>
        OGRELM_DERS_TEBLIG = 2102,

        /// <summary>
        /// Öğretim Elemanlarının Bilgisi İçin Yük Tablolu Resmi Yazı(Ders)
        /// </summary>
        OGRELM_DERS_TEBLIG_YUK = 2103,

        /// <summary>
        /// Öğretim Elemanlarının Ders Görevlendirme Yük Tablosu
        /// </summary>
        OGRELM_DERS_YUKU = 2104,

        /// <summary>
        /// Öğretim Elemanlarının Bilgisi İçin Resmi Yazı(Sınav, Öğretim Elemanına Göre)
        /// </summary>
        OGRELM_SINAV_TEBLIG_KENDI = 2201,

        /// <summary>
        /// Öğretim Elemanlarının Bilgisi İçin Yük Tablolu Resmi Yazı(Sınav, Öğretim Elemanına Göre)
        /// </summary>
        OGRELM_SINAV_TEBLIG_KENDI_YUK = 2202,

        /// <summary>
        /// Öğretim Elemanlarının Bilgisi İçin Resmi Yazı(Sınav, Programa Göre)
        /// </summary>
        OGRELM_SINAV_TEBLIG_HEPSI = 2203,

        /// <summary>
        /// Öğretim Elemanlarının Bilgisi İçin Yük Tablolu Resmi Yazı(Sınav, Programa Göre)
        /// </summary>
        OGRELM_SINAV_TEBLIG_HEPSI_YUK = 2204,

        /// <summary>
        /// Öğretim Elemanlarının Sınav Görevlendirme Yük Tablosu. The first digit of each code
        /// groups reports by subject (2 lecturers, 3 department, 4 classes, 5 rooms) and the second
        /// splits course (1) from exam (2) reports, so new codes should follow that pattern.
        /// </summary>
        OGRELM_SINAV_YUKU = 2205,

        /// <summary>
        /// Öğretim Elemanlarının Gözetmenlik Yük Tablosu. Values may be stored or compared as
        /// numbers, so existing codes should not be renumbered.
        /// </summary>
        OGRELM_GOZETMEN_YUKU_TABLOSU = 2206,

        /// <summary>
        /// Bölüm Ders Programı
        /// </summary>
        BOLUM_DERS_TEBLIG = 3101,

        /// <summary>
        /// Bölüm Sınav Programı
        /// </summary>
        BOLUM_SINAV_TEBLIG = 3201,

        /// <summary>
        /// Sınıflar Ders Programı
        /// </summary>
        SINIFLAR_DERS_TEBLIG = 4101,

        /// <summary>
        /// Sınıflar Sınav Programı
        /// </summary>
        SINIFLAR_SINAV_TEBLIG = 4201,

        /// <summary>
        /// Derslik Semboller Tablosu
        /// </summary>
        DERSLIK_KAPI_TABLOSU = 5001,

        /// <summary>
        /// Derslik Kullanım Tablosu (Derslik Bazlı Atama Bilgisi)
        /// </summary>
        DERSLIK_KULLANIM_TABLOSU_1 = 5002,

        /// <summary>
        /// Derslik Kullanım Tablosu (Gün Bazlı Boş Derslikler)
        /// </summary>
        DERSLIK_KULLANIM_TABLOSU_2 = 5003,

        /// <summary>
        /// Öğrenci Yoğunluk Haritası
        /// </summary>
        OGRENCI_YOGUNLUK_HARITASI = 1010
    }
}
