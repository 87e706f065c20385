/*
 * Holds one room of a table and saves it to, or rebuilds it from, a <derslik> XML element with one
 * child per saved property. tablo_t looks rooms up by Index and shows Rumuz on tablet tiles. In an
 * exam calendar it caps each room's seated students at Kapasite_sinav per day and hour.
 */
using System;
using System.Xml;

namespace PelraVex
{
    /// <summary>
    /// Derslik (room). Selected is the run-time choice of rooms for automatic placement and is
    /// not saved.
    /// </summary>
    public class derslik_t
    {
        public static int Seed { get; set; }
        public int Index { get; set; }
        public int Sira { get; set; }
        public string Adi { get; set; }
        public string Rumuz { get; set; }
        public string Bina { get; set; }
        public string Kat { get; set; }
        public int Kapasite_ders { get; set; }
        /// <summary>
        /// For each tablet, tablo_t adds min(max(Kapasite_sinav minus seats taken, 0), students
        /// left). E.g. capacity 40 with 30 seats taken and 25 students left seats 10 more.
        /// </summary>
        public int Kapasite_sinav { get; set; }
        public bool Online { get; set; }
        public int Xref_kosul { get; set; }
        /// <summary>
        /// Selected is neither written nor read, so a loaded room starts unselected from the
        /// constructor.
        /// </summary>
        public bool Selected { get; set; }

        public derslik_t()
        {
            Index = Seed++;
            Sira = 0;
            Adi = "";
            Rumuz = "";
            Bina = "";
            Kat = "";
            Kapasite_ders = 0;
            Kapasite_sinav = 0;
            Online = false;
            Xref_kosul = -1;
            Selected = false;
        }

        /// <summary>
        /// Each listed child must exist and parse, or this throws; tablo_t.ReadXml turns that into
        /// a null table. A null node gives null.
        /// </summary>
        public static derslik_t ReadXml(XmlNode node, string ver)
        {
            if (node == null)
                return null;
            derslik_t d = new derslik_t
            {
                Index = Convert.ToInt32(node.SelectSingleNode("derslik_index").InnerText),
                Sira = Convert.ToInt32(node.SelectSingleNode("derslik_sira").InnerText),
                Adi = node.SelectSingleNode("derslik_adi").InnerText,
                Rumuz = node.SelectSingleNode("derslik_rumuz").InnerText,
                Bina = node.SelectSingleNode("derslik_bina").InnerText,
                Kat = node.SelectSingleNode("derslik_kat").InnerText,
                Kapasite_ders = Convert.ToInt32(node.SelectSingleNode("derslik_kapasite_ders").InnerText),
                Kapasite_sinav = Convert.ToInt32(node.SelectSingleNode("derslik_kapasite_sinav").InnerText),
                Online = Convert.ToBoolean(node.SelectSingleNode("derslik_online").InnerText),
                Xref_kosul = Convert.ToInt32(node.SelectSingleNode("derslik_xref_kosul").InnerText)
            };
            // The initializer has already replaced the Index taken from Seed with the stored one.
            return d;
        }

        public void WriteXml(XmlWriter writer, string ver)
        {
            if (writer == null)
                return;
            writer.WriteStartElement("derslik");
            writer.WriteElementString("derslik_index", Index.ToString());
            writer.WriteElementString("derslik_sira", Sira.ToString());
            writer.WriteElementString("derslik_adi", Adi);
            writer.WriteElementString("derslik_rumuz", Rumuz);
            writer.WriteElementString("derslik_bina", Bina);
            writer.WriteElementString("derslik_kat", Kat);
            writer.WriteElementString("derslik_kapasite_ders", Kapasite_ders.ToString());
            writer.WriteElementString("derslik_kapasite_sinav", Kapasite_sinav.ToString());
            // Boolean.ToString writes "True" or "False", which ReadXml's Convert.ToBoolean reads
            // back regardless of case.
            writer.WriteElementString("derslik_online", Online.ToString());
            writer.WriteElementString("derslik_xref_kosul", Xref_kosul.ToString());
            writer.WriteEndElement();
        }

        /// <summary>
        /// This returns only Adi, so two rooms with the same name look alike wherever this text is
        /// shown.
        /// </summary>
        public override string ToString()
        {
            return Adi;
        }
    }
}
