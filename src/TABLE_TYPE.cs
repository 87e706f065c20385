namespace PelraVex
{
    /// <summary>
    /// Rapor Hazırlama Anında kullanacağımız, hangi ÇERÇEVE tipinde tablo (Ders- sınav ) verisi olduğunu belrileyen sınıf
    /// </summary>
    public enum TABLE_TYPE
    {
        /// <summary>
        /// Genel Program
        /// </summary>
        [System.ComponentModel.Description("Genel Program")]
        COMMON_TABLE = 0,
        /// <summary>
        /// Haftalık Ders Programı
        /// </summary>
        [System.ComponentModel.Description("Haftalık Ders Programı")]
        COURSE_TABLE = 1,
        /// <summary>
        /// Sınav Takvimi
        /// </summary>
        [System.ComponentModel.Description("Sınav Takvimi")]
        EXAM_TABLE = 2
    }
}
