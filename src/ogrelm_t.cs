/*
 * Holds one lecturer of a table and saves it to, or rebuilds it from, an <ogrelm> XML element with
 * one child per property. tablo_t refers to a lecturer by Index: as a tablet's lecturer, as a room
 * supervisor or reserve supervisor, and in its clash checks and supervision counts.
 */
using System;
using System.Xml;

namespace PelraVex
{
    /// <summary>
    /// Öğretim elemanı (lecturer, also supervisor). Each new instance takes the next Seed value
    /// as its Index; -1 in a cross reference means none.
    /// </summary>
    public class ogrelm_t
    {
        public static int Seed { get; set; }
        public int Index { get; set; }
        public int Sira { get; set; }
        public string Unvan { get; set; }
        public string AdSoyad { get; set; }
        public string Rumuz { get; set; }
        public string Telefon { get; set; }
        public string Eposta { get; set; }
        public string Not { get; set; }
        public int Xref_bolum { get; set; }
        public int Xref_kosul { get; set; }

        /// <summary>
        /// Trim drops the joining space when Unvan is empty, so only AdSoyad remains; if both are
        /// empty the result is "".
        /// </summary>
        public string UnvanAdSoyad { get { return (Unvan + " " + AdSoyad).Trim(); } }

        public ogrelm_t()
        {
            // Seed is static and not saved; ReadXml replaces this Index with the stored one after
            // the constructor has taken a value.
            Index = Seed++;
            Sira = 0;
            Unvan = "";
            AdSoyad = "";
            Rumuz = "";
            Telefon = "";
            Eposta = "";
            Not = "";
            Xref_bolum = -1;
            Xref_kosul = -1;
        }

        /// <summary>
        /// Every listed child must exist and both cross references must be integers, or this throws
        /// and tablo_t.ReadXml returns null for the table. A null node gives null.
        /// </summary>
        public static ogrelm_t ReadXml(XmlNode node, string ver)
        {
            if (node == null)
                return null;
            ogrelm_t o = new ogrelm_t
            {
                Index = Convert.ToInt32(node.SelectSingleNode("ogrelm_index").InnerText),
                Sira = Convert.ToInt32(node.SelectSingleNode("ogrelm_sira").InnerText),
                Unvan = node.SelectSingleNode("ogrelm_unvan").InnerText,
                AdSoyad = node.SelectSingleNode("ogrelm_adsoyad").InnerText,
                Rumuz = node.SelectSingleNode("ogrelm_rumuz").InnerText,
                Telefon = node.SelectSingleNode("ogrelm_telefon").InnerText,
                Eposta = node.SelectSingleNode("ogrelm_eposta").InnerText,
                Not = node.SelectSingleNode("ogrelm_not").InnerText,
                Xref_bolum = Convert.ToInt32(node.SelectSingleNode("ogrelm_xref_bolum").InnerText),
                Xref_kosul = Convert.ToInt32(node.SelectSingleNode("ogrelm_xref_kosul").InnerText)
            };
            return o;
        }

        /// <summary>
        /// A null writer writes nothing. The children come out in a fixed order, though ReadXml
        /// finds them by name.
        /// </summary>
        public void WriteXml(XmlWriter writer, string ver)
        {
            if (writer == null)
                return;
            writer.WriteStartElement("ogrelm");
            writer.WriteElementString("ogrelm_index", Index.ToString());
            writer.WriteElementString("ogrelm_sira", Sira.ToString());
            writer.WriteElementString("ogrelm_unvan", Unvan);
            writer.WriteElementString("ogrelm_adsoyad", AdSoyad);
            writer.WriteElementString("ogrelm_rumuz", Rumuz);
            writer.WriteElementString("ogrelm_telefon", Telefon);
            writer.WriteElementString("ogrelm_eposta", Eposta);
            writer.WriteElementString("ogrelm_not", Not);
            writer.WriteElementString("ogrelm_xref_bolum", Xref_bolum.ToString());
            writer.WriteElementString("ogrelm_xref_kosul", Xref_kosul.ToString());
            writer.WriteEndElement();
        }

        public override string ToString()
        {
            return UnvanAdSoyad;
        }
    }
}
