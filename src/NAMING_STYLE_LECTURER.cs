namespace PelraVex
{
    /// <summary>
    /// Öğretim Elemanı Adı türlerini listeler
    /// </summary>
    public enum NAMING_STYLE_LECTURER
    {
        /// <summary>
        /// Rumuz
        /// </summary>
        [System.ComponentModel.Description("Rumuz")]
        ACRONYM = 10,
        /// <summary>
        /// Adı Bası.+ Soyadı
        /// </summary>
        [System.ComponentModel.Description("A. Soyadı")]
        N_SURNAME = 20,
        /// <summary>
        /// Adı + Soyadı
        /// </summary>
        [System.ComponentModel.Description("Adı Soyadı")]
        NAME_SURNAME = 30,
        /// <summary>
        /// Unvanı + Soyadı
        /// </summary>
        [System.ComponentModel.Description("Unvan Soyadı")]
        TITLE_SURNAME = 40,
        /// <summary>
        /// Unvanı + Adı Bası.+ Soyadı
        /// </summary>
        [System.ComponentModel.Description("Unvan A. Soyadı")]
        TITLE_N_SURNAME = 50,
        /// <summary>
        /// Unvanı + Adı + Soyadı
        /// </summary>
        [System.ComponentModel.Description("Unvan Adı Soyadı")]
        TITLE_NAME_SURNAME = 60
    }
}
