using System;
using System.Globalization;
using System.Xml;

namespace PelraVex
{
    /// <summary>
    /// Haftanın günleri; GunId değerleri (0 = Pazartesi ... 6 = Pazar).
    /// </summary>
    public enum Gun
    {
        PAZARTESI = 0,
        SALI = 1,
        CARSAMBA = 2,
        PERSEMBE = 3,
        CUMA = 4,
        CUMARTESI = 5,
        PAZAR = 6
    }

    /// <summary>
    /// A day of the table: a weekday for a lesson timetable, a date for an exam calendar. The day
    /// names follow GunId (0 = Monday); for a date, GunId comes from the date's weekday.
    /// </summary>
    public class gun_t
    {
        static readonly string[] adlar = { "Pazartesi", "Salı", "Çarşamba", "Perşembe", "Cuma", "Cumartesi", "Pazar" };
        static readonly string[] rumuzlar = { "Pzt", "Sal", "Çar", "Per", "Cum", "Cmt", "Paz" };

        public static int Seed { get; set; }
        public int Index { get; set; }
        public int GunId { get; set; }
        public DateTime Tarih { get; set; }

        /// <summary>
        /// Day name, from GunId ("" when GunId is out of range).
        /// </summary>
        public string Adi { get { return (GunId >= 0 && GunId < 7) ? adlar[GunId] : ""; } }
        /// <summary>
        /// Same day name as Adi; both names are in use.
        /// </summary>
        public string Gun { get { return Adi; } }
        public string Rumuz { get { return (GunId >= 0 && GunId < 7) ? rumuzlar[GunId] : ""; } }

        public gun_t()
        {
            Index = Seed++;
            GunId = 0;
            Tarih = DateTime.MinValue;
        }

        public gun_t(int gunId)
        {
            Index = Seed++;
            GunId = gunId;
            // A weekday has no date.
            Tarih = DateTime.MinValue;
        }

        public gun_t(DateTime tarih)
        {
            Index = Seed++;
            Tarih = tarih.Date;
            GunId = ((int)tarih.DayOfWeek + 6) % 7;
        }

        /// <summary>
        /// Day name for a .NET DayOfWeek number (Sunday = 0).
        /// </summary>
        public static string GetGun(int day)
        {
            return adlar[((day % 7) + 13) % 7];
        }

        /// <summary>
        /// dd.MM.yyyy (the callers cut the last five characters to drop the year).
        /// </summary>
        public string TarihText()
        {
            return Tarih.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Date and day name; a weekday without a date gives its name only.
        /// </summary>
        public string TarihGunText()
        {
            return Tarih == DateTime.MinValue ? Adi : TarihText() + " " + Adi;
        }

        public static gun_t ReadXml(XmlNode node, string ver)
        {
            if (node == null)
                return null;
            gun_t g = new gun_t
            {
                Index = Convert.ToInt32(node.SelectSingleNode("gun_index").InnerText),
                GunId = Convert.ToInt32(node.SelectSingleNode("gun_gunid").InnerText),
                Tarih = DateTime.ParseExact(node.SelectSingleNode("gun_tarih").InnerText, "yyyy-MM-dd", CultureInfo.InvariantCulture)
            };
            return g;
        }

        public void WriteXml(XmlWriter writer, string ver)
        {
            if (writer == null)
                return;
            writer.WriteStartElement("gun");
            writer.WriteElementString("gun_index", Index.ToString());
            writer.WriteElementString("gun_gunid", GunId.ToString());
            writer.WriteElementString("gun_tarih", Tarih.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            writer.WriteEndElement();
        }

        public override string ToString()
        {
            return TarihGunText();
        }
    }
}
