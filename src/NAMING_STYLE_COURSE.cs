namespace PelraVex
{
    /// <summary>
    /// Ders Adı türlerini listeler
    /// </summary>
    public enum NAMING_STYLE_COURSE
    {
        /// <summary>
        /// Ders kodu
        /// </summary>
        [System.ComponentModel.Description("Kodu")]
        CODE = 10,
        /// <summary>
        /// Ders adı
        /// </summary>
        [System.ComponentModel.Description("Adı")]
        NAME = 20,
        /// <summary>
        /// Ders kodu+adı
        /// </summary>
        [System.ComponentModel.Description("Kodu Adı")]
        CODE_NAME = 30
    }
}
