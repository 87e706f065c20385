namespace PelraVex
{
    /// <summary>
    /// Şuan uygulamada mevcut işlemleri kullanımına göre lisans sınıfı belirleyicilerini listeler
    /// </summary>
    public enum LicenseType
    {
        /// <summary>
        /// Kullanıcı bilgisi/Kullanıcı kodu bilinmiyor, Lisans ücretini bedava kullanan Kullanıcı.
        /// </summary>
        ANONYMOUS_FREE = 0,
        /// <summary>
        /// Kullanıcı bilgisi/Kullanıcı kodu biliniyor, Lisans ücretini bedava kullanan Kullanıcı.
        /// </summary>
        REGISTERED_FREE = 1,
        /// <summary>
        /// Kullanıcı bilgisi/Kullanıcı kodu biliniyor, Lisans Ücretini ödeyen kullanıcı.
        /// </summary>
        REGISTERED_PAID = 2
    }
}
