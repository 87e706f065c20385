/*
 * Holds a named item (Adi, Rumuz, Sira) keyed by an Index drawn from the static Seed counter, and
 * round-trips it through an XML bolum element with one child per property. Every construction
 * takes the next Seed value, including the one inside ReadXml. ReadXml then overwrites Index with
 * the stored value, so loaded Index values are kept.
 */
using System;
using System.Xml;

namespace PelraVex
{
    public class bolum_t
    {
        public static int Seed { get; set; }
        public int Index { get; set; }
        public int Sira { get; set; }
        public string Adi { get; set; }
        public string Rumuz { get; set; }

        public bolum_t()
        {
            this.Index = bolum_t.Seed++;
            this.Sira = 0;
            this.Adi = "";
            this.Rumuz = "";
        }

        public bolum_t(string adi, string rumuz)
        {
            this.Index = bolum_t.Seed++;
            this.Sira = 0;
            this.Adi = adi;
            this.Rumuz = rumuz;
        }

        public static bolum_t ReadXml(XmlNode node, string ver)
        {
            if (node == null)
            {
                return null;
            }

            // A missing child element makes SelectSingleNode return null and InnerText throw, and
            // non-numeric text makes Convert.ToInt32 throw; nothing here catches either.
            bolum_t bolum = new bolum_t
            {
                Index = Convert.ToInt32(node.SelectSingleNode("bolum_index").InnerText),
                Sira = Convert.ToInt32(node.SelectSingleNode("bolum_sira").InnerText),
                Adi = node.SelectSingleNode("bolum_adi").InnerText,
                Rumuz = node.SelectSingleNode("bolum_rumuz").InnerText
                
            };

            return bolum;
        }

        /// <summary>
        /// The element names match the ones ReadXml looks for, so a written item reads back
        /// unchanged.
        /// </summary>
        public void WriteXml(XmlWriter writer, string ver)
        {
            if (writer == null)
            {
                return;
            }
            writer.WriteStartElement("bolum");
            writer.WriteElementString("bolum_index", Index.ToString());
            writer.WriteElementString("bolum_sira", Sira.ToString());
            writer.WriteElementString("bolum_adi", Adi);
            writer.WriteElementString("bolum_rumuz", Rumuz);
            writer.WriteEndElement();
        }

        public override string ToString()
        {
            return Adi;
        }
    }
}
