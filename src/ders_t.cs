/*
 * Holds one course of a table and saves it to, or rebuilds it from, a <ders> XML element whose
 * children match the properties one for one. A new instance takes its Index from the shared Seed
 * counter. ReadXml then replaces that Index with the stored one, so reading also advances Seed.
 * tablo_t.ReadXml and WriteXml call these for each course, and tablets point at a course through
 * its Index.
 */
using System;
using System.Globalization;
using System.Xml;

namespace PelraVex
{
    /// <summary>
    /// Ders (course). Donem: 0 = Güz, 1 = Bahar. Xref_bolum -1 = common course of every
    /// department; Xref_derslik -1 = no default room.
    /// </summary>
    public class ders_t
    {
        public static int Seed { get; set; }
        public int Index { get; set; }
        public int Sira { get; set; }
        public string Kodu { get; set; }
        public string Adi { get; set; }
        public int Yil { get; set; }
        public int Donem { get; set; }
        public string ZorSec { get; set; }
        public int Teo { get; set; }
        public int Uyg { get; set; }
        public int Saat { get; set; }
        /// <summary>
        /// Kredi is a float, so a fractional credit such as 2.5 survives; WriteXml and ReadXml both
        /// use the invariant culture for it.
        /// </summary>
        public float Kredi { get; set; }
        public int Akts { get; set; }
        public int Xref_bolum { get; set; }
        public int Xref_derslik { get; set; }
        public string Parts { get; set; }

        public ders_t()
        {
            Index = Seed++;
            Sira = 0;
            Kodu = "";
            Adi = "";
            Yil = 0;
            Donem = 0;
            ZorSec = "";
            Teo = 0;
            Uyg = 0;
            Saat = 0;
            Kredi = 0;
            Akts = 0;
            Xref_bolum = -1;
            Xref_derslik = -1;
            Parts = "";
        }

        /// <summary>
        /// Every listed child must be present: a missing one makes SelectSingleNode give null and
        /// InnerText throw, and a non-numeric value makes Convert.ToInt32 throw. tablo_t.ReadXml
        /// catches either and returns null for the whole table. A null node gives null.
        /// </summary>
        public static ders_t ReadXml(XmlNode node, string ver)
        {
            if (node == null)
                return null;
            // The initializer runs after the constructor, so the stored values overwrite Index and
            // the -1 defaults. Kredi is parsed with the invariant culture, so a stored "2.5" reads
            // as 2.5 under any culture.
            ders_t d = new ders_t
            {
                Index = Convert.ToInt32(node.SelectSingleNode("ders_index").InnerText),
                Sira = Convert.ToInt32(node.SelectSingleNode("ders_sira").InnerText),
                Kodu = node.SelectSingleNode("ders_kodu").InnerText,
                Adi = node.SelectSingleNode("ders_adi").InnerText,
                Yil = Convert.ToInt32(node.SelectSingleNode("ders_yil").InnerText),
                Donem = Convert.ToInt32(node.SelectSingleNode("ders_donem").InnerText),
                ZorSec = node.SelectSingleNode("ders_zorsec").InnerText,
                Teo = Convert.ToInt32(node.SelectSingleNode("ders_teo").InnerText),
                Uyg = Convert.ToInt32(node.SelectSingleNode("ders_uyg").InnerText),
                Saat = Convert.ToInt32(node.SelectSingleNode("ders_saat").InnerText),
                Kredi = float.Parse(node.SelectSingleNode("ders_kredi").InnerText, CultureInfo.InvariantCulture),
                Akts = Convert.ToInt32(node.SelectSingleNode("ders_akts").InnerText),
                Xref_bolum = Convert.ToInt32(node.SelectSingleNode("ders_xref_bolum").InnerText),
                Xref_derslik = Convert.ToInt32(node.SelectSingleNode("ders_xref_derslik").InnerText),
                Parts = node.SelectSingleNode("ders_parts").InnerText
            };
            return d;
        }

        public void WriteXml(XmlWriter writer, string ver)
        {
            // A null writer writes nothing and raises no error.
            if (writer == null)
                return;
            // The child order need not match ReadXml, which looks each child up by name.
            writer.WriteStartElement("ders");
            writer.WriteElementString("ders_index", Index.ToString());
            writer.WriteElementString("ders_sira", Sira.ToString());
            writer.WriteElementString("ders_kodu", Kodu);
            writer.WriteElementString("ders_adi", Adi);
            writer.WriteElementString("ders_yil", Yil.ToString());
            writer.WriteElementString("ders_donem", Donem.ToString());
            writer.WriteElementString("ders_zorsec", ZorSec);
            writer.WriteElementString("ders_teo", Teo.ToString());
            writer.WriteElementString("ders_uyg", Uyg.ToString());
            writer.WriteElementString("ders_saat", Saat.ToString());
            // Invariant, so a decimal comma of the current culture cannot break the reading.
            writer.WriteElementString("ders_kredi", Kredi.ToString(CultureInfo.InvariantCulture));
            writer.WriteElementString("ders_akts", Akts.ToString());
            writer.WriteElementString("ders_xref_bolum", Xref_bolum.ToString());
            writer.WriteElementString("ders_xref_derslik", Xref_derslik.ToString());
            writer.WriteElementString("ders_parts", Parts);
            writer.WriteEndElement();
        }

        /// <summary>
        /// E.g. Kodu "MAT101" and Adi "Analiz" give "MAT101 Analiz"; an empty Kodu leaves a leading
        /// space.
        /// </summary>
        public override string ToString()
        {
            return Kodu + " " + Adi;
        }
    }
}
