namespace PelraVex
{
    /// <summary>
    /// Sınıf Adı türlerini listeler
    /// </summary>
    public enum NAMING_STYLE_CLASS
    {
        /// <summary>
        /// Rumuz
        /// </summary>
        [System.ComponentModel.Description("Rumuz")]
        ACRONYM = 10,
        /// <summary>
        /// Adı
        /// </summary>
        [System.ComponentModel.Description("Adı")]
        NAME = 20
    }
}
