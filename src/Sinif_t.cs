/*
 * Holds a record with Adi, Rumuz, Yil, Sira, an Ikinci_ogretim flag and two cross-reference
 * indices, Xref_bolum and Xref_derslik. It reads and writes the record as a "sinif" XML element.
 * Index is drawn from the static Seed counter at construction and replaced by the stored value
 * when loading. A value of -1 in a cross-reference field means no link is set.
 */
using System;
using System.Media;
using System.Xml;

namespace PelraVex
{
    public class sinif_t
    {
        public static int Seed { get; set; }             //uygulamayi kapatira kadar kaydedilir
        public int Index { get; set; }                  //dosyaya (XML)kaydedilir
        public int Sira { get; set; }                   //dosyaya (XML)kaydedilir

        public string Adi { get; set; }                 //dosyaya (XML)kaydedilir
        public string Rumuz { get; set; }               //dosyaya (XML)kaydedilir
        public int Xref_bolum { get; set; }             //dosyaya (XML)kaydedilir
        public int Xref_derslik { get; set; }           //dosyaya (XML)kaydedilir
        public int Yil { get; set; }                    //dosyaya (XML)kaydedilir
        public bool Ikinci_ogretim { get;set; }             //dosyaya (XML)kaydedilir

        /// <summary>
        /// Strings start empty rather than null, and both cross-references start at -1 as the
        /// unlinked value.
        /// </summary>
        public sinif_t()
        {
            Index = Seed++;
            Sira = 0;
            Yil = 0;
            Xref_bolum = -1;
            Xref_derslik = -1;
            Adi = "";
            Rumuz = "";
            Ikinci_ogretim = false;
        }
        /// <summary>
        /// Xref_derslik is not a parameter and always starts at -1 here, and Sira starts at 0 in
        /// both constructors.
        /// </summary>
        public sinif_t(int yil,int bolum, string adi, string rumuz, bool ikinci_ogr)
        {
            Index = Seed++;
            Sira = 0;
            Yil = yil;
            Xref_bolum = bolum;
            Xref_derslik = -1;
            Adi = adi;
            Rumuz = rumuz;
            Ikinci_ogretim = ikinci_ogr;
        }
        /// <summary>
        /// Returns null for a null node. Each child element must be present, since SelectSingleNode
        /// gives null for a missing one and InnerText then throws. Non-numeric or non-boolean text
        /// makes Convert throw. The parameterless constructor consumes a Seed value before the
        /// initializer sets Index from the file.
        /// </summary>
        public static sinif_t ReadXml(XmlNode node, string ver)
        {
            if (node == null)
                return null;
            sinif_t s = new sinif_t()
            {
                Index = Convert.ToInt32(node.SelectSingleNode("sinif_index").InnerText),
                Sira = Convert.ToInt32(node.SelectSingleNode("sinif_sira").InnerText),
                Xref_bolum = Convert.ToInt32(node.SelectSingleNode("sinif_xref_bolum").InnerText),
                Xref_derslik = Convert.ToInt32(node.SelectSingleNode("sinif_xref_derslik").InnerText),
                Yil = Convert.ToInt32(node.SelectSingleNode("sinif_yil").InnerText),
                Adi = node.SelectSingleNode("sinif_adi").InnerText,
                Rumuz = node.SelectSingleNode("sinif_rumuz").InnerText,
                Ikinci_ogretim = Convert.ToBoolean(node.SelectSingleNode("sinif_ikinci_ogretim").InnerText)
            };
            return s;
        }
        /// <summary>
        /// Element names must match the ones ReadXml selects; it finds them by name, so their order
        /// does not matter. Booleans are written as "True" or "False", which Convert.ToBoolean
        /// parses back.
        /// </summary>
        public void WriteXml(XmlWriter writer,string ver)
        {
            if (writer == null)
                return;
            writer.WriteStartElement("sinif");
            writer.WriteElementString("sinif_index", Index.ToString());
            writer.WriteElementString("sinif_sira", Sira.ToString());
            writer.WriteElementString("sinif_xref_bolum", Xref_bolum.ToString());
            writer.WriteElementString("sinif_xref_derslik", Xref_derslik.ToString());
            writer.WriteElementString("sinif_yil", Yil.ToString());
            writer.WriteElementString("sinif_adi", Adi);
            writer.WriteElementString("sinif_rumuz", Rumuz);
            writer.WriteElementString("sinif_ikinci_ogretim", Ikinci_ogretim.ToString());            
            writer.WriteEndElement();
        }
        /// <summary>
        /// Any string conversion of the object shows Adi alone.
        /// </summary>
        public override string ToString()
        {
            return Adi;
        }
    }
}
