/*
 * Keeps one time slot: start and end times, Birinci and Ikinci flags and a free-text note, and
 * stores it in and restores it from a "saat" XML element. Each new instance takes its Index from
 * the shared static Seed counter. Loading overwrites that Index with the stored value, and
 * ToString uses the two-line text form.
 */
using System;
using System.Media;
using System.Xml;

namespace PelraVex
{
    public class saat_t
    {
        /// <summary>
        /// Shared by all instances for the process lifetime. Each constructor reads it and then
        /// increments it, so the slots numbered so far are 0, 1, 2 and so on, unless Seed is set.
        /// </summary>
        public static int Seed { get; set; }
        public int Index { get; set; }
        public DateTime Basla { get; set; }
        public DateTime Bitis { get; set; }
        public bool Birinci { get; set; }
        public bool Ikinci { get; set; }
        public string Not { get; set; }
        public saat_t()
        {
            Index = Seed++;
            Basla = DateTime.Now;
            Bitis = DateTime.Now;
            Birinci = false;
            Ikinci = false;
            Not = "";
        }
        public saat_t(DateTime basla, DateTime bitis,bool birinci,bool ikinci,string not)
        {
            Index = Seed++;
            Basla = basla;
            Bitis = bitis;
            Birinci = birinci;
            Ikinci = ikinci;
            Not = not;
            
        }
        /// <summary>
        /// Compares whole DateTime values, dates included. Two slots with equal clock times on
        /// different days are unequal here but equal under AyniSaatMi.
        /// </summary>
        public bool Ayni(saat_t s)
        {
            return Basla == s.Basla && Bitis == s.Bitis;
        }
        /// <summary>
        /// Checks hour, minute and second of both ends only. 09:00:00.400 on one day therefore
        /// matches 09:00:00 on another, because milliseconds and dates are ignored.
        /// </summary>
        public bool AyniSaatMi(saat_t s)
        {
            return Basla.Hour == s.Basla.Hour &&
                   Basla.Minute == s.Basla.Minute &&
                   Basla.Second == s.Basla.Second &&
                   Bitis.Hour == s.Bitis.Hour &&
                   Bitis.Minute == s.Bitis.Minute &&
                   Bitis.Second == s.Bitis.Second;
        }
        public string Saat_TekSatir()
        {
            return Basla.ToShortTimeString() + " - " + Bitis.ToShortTimeString();
        }
        public string Saat_CiftSatir()
        {
            return Basla.ToShortTimeString() + Environment.NewLine + Bitis.ToShortTimeString();
        }
        public string Saat_SadeceBaslangic()
        {
            return Basla.ToShortTimeString();
        }
        /// <summary>
        /// Returns null for a null node. Every child element must exist, because SelectSingleNode
        /// returns null for a missing one and reading InnerText then throws. Bad number, date or
        /// boolean text makes Convert throw. The constructor still advances Seed before the stored
        /// Index replaces its value.
        /// </summary>
        public static saat_t ReadXml(XmlNode node, string ver)
        {
            if (node == null)
                return null;
            saat_t s = new saat_t()
            {
                Index = Convert.ToInt32(node.SelectSingleNode("saat_index").InnerText),
                Basla = Convert.ToDateTime(node.SelectSingleNode("saat_basla").InnerText),
                Bitis = Convert.ToDateTime(node.SelectSingleNode("saat_bitis").InnerText),
                Birinci = Convert.ToBoolean(node.SelectSingleNode("saat_birinci_ogretim").InnerText),
                Ikinci = Convert.ToBoolean(node.SelectSingleNode("saat_ikinci_ogretim").InnerText),
                Not = node.SelectSingleNode("saat_not").InnerText,
            };
            return s;
        }
        public void WriteXml(XmlWriter writer, string ver)
        {
            if (writer == null)
                return;
            writer.WriteStartElement("saat");
            writer.WriteElementString("saat_index", Index.ToString());
            // Only the short time text is stored, so the date is dropped. Parsing it back with
            // Convert.ToDateTime gives that time on the current date.
            writer.WriteElementString("saat_basla", Basla.ToShortTimeString());
            writer.WriteElementString("saat_bitis", Bitis.ToShortTimeString());
            writer.WriteElementString("saat_birinci_ogretim", Birinci.ToString());
            writer.WriteElementString("saat_ikinci_ogretim", Ikinci.ToString());
            writer.WriteElementString("saat_not", Not);
            writer.WriteEndElement();
        }
        public override string ToString()
        {
            return Saat_CiftSatir();
        }
    }
}
