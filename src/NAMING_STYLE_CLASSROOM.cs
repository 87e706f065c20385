namespace PelraVex
{
    /// <summary>
    /// Derslik Adı türlerini listeler
    /// </summary>
    public enum NAMING_STYLE_CLASSROOM
    {
        /// <summary>
        /// Rumuz
        /// </summary>
        [System.ComponentModel.Description("Rumuz")]
        ACRONYM = 10,
        /// <summary>
        /// Derslik Adı
        /// </summary>
        [System.ComponentModel.Description("Adı")]
        NAME = 20,
        /// <summary>
        /// Kat/Rumuz
        /// </summary>
        [System.ComponentModel.Description("Kat/Rumuz")]
        FLOOR_ACRONYM = 30,
        /// <summary>
        /// Bina/Rumuz
        /// </summary>
        [System.ComponentModel.Description("Bina/Rumuz")]
        BUILDING_ACRONYM = 40,
        /// <summary>
        /// Bina/Kat/Rumuz
        /// </summary>
        [System.ComponentModel.Description("Bina/Kat/Rumuz")]
        BUILDING_FLOOR_ACRONYM = 50,
    }
}
