/*
 * Holds one schedulable item that links to other lists through SinifIndex, DersIndex, OgrelmIndex,
 * DerslikIndex and OrtakIndex. Ata places the item at a GunIndex and SaatIndex pair, and
 * AtamayiKaldir undoes that and clears the placement data: Yerlesen and the extra derslik and
 * gozetmen index lists. ReadXml and WriteXml move it through a "tablet" element, and the ver
 * string decides which optional parts appear. TabletEqualityComparer groups items that share the
 * same SinifIndex, DersIndex and OgrelmIndex.
 */
using System;
using System.Media;
using System.Xml;
using System.Collections;
using System.Collections.Generic;

namespace PelraVex
{
    public class tablet_t
    {
        #region values
        public static int Seed { get; set; }                    //program acik kaldigi surece kaydedilir

        public int Index { get; set; }
        public bool Sinav { get; set; }
        public bool Atandi { get; set; }
        public string TeoUyg { get; set; }
        public int Mevcut { get; set; }
        /// <summary>
        /// Mevcut minus Yerlesen, floored at zero. Mevcut 40 with Yerlesen 25 gives 15, while
        /// Yerlesen 45 gives 0 rather than -5.
        /// </summary>
        public int Kalan {
            get {
                int ret=Mevcut - Yerlesen;
                if (ret < 0)
                    ret = 0;
                return ret;
            }
        }
        /// <summary>
        /// Not set by the constructor, so it starts at 0. It is never written to or read from XML,
        /// and AtamayiKaldir resets it.
        /// </summary>
        public int Yerlesen { get; set; }                       //program acik kaldigi surece kaydedilir

        public int GunIndex { get; set; }
        public int SaatIndex { get; set; }
        public int SinifIndex { get; set; }
        public int DersIndex { get; set; }
        public int OgrelmIndex { get; set; }
        public int DerslikIndex { get; set; }

        /// <summary>
        /// Stays -1 unless set or loaded from a file of version 1.01 or later.
        /// </summary>
        public int OrtakIndex { get; set; }

        /// <summary>
        /// Public fields the constructor creates empty. ReadXml appends to them and AtamayiKaldir
        /// clears them.
        /// </summary>
        public List<int> DersliklerIndex;
        public List<int> YedekGozetmenlerIndex;

        /// <summary>
        /// Counts the YedekGozetmenlerIndex entries; there is no separate counter to keep in step.
        /// </summary>
        public int Gozetmen_Sayisi { get { return YedekGozetmenlerIndex.Count; } }
        #endregion
        public tablet_t()
        {
            Index = Seed++;
            Sinav = false;
            Atandi = false;
            TeoUyg = "";
            Mevcut = 0;
            GunIndex = -1;
            SaatIndex= -1;
            SinifIndex = -1;
            DersIndex = -1;
            OgrelmIndex = -1;
            DerslikIndex = -1;
            OrtakIndex=-1;
            DersliklerIndex = new List<int>();
            YedekGozetmenlerIndex = new List<int>();
        }
        /// <summary>
        /// Sets only the flag and the two slot indices. Yerlesen, DerslikIndex and both lists stay
        /// as they are, so call AtamayiKaldir first to start from a clean placement.
        /// </summary>
        public void Ata(int gunIndex,int saatIndex)
        {
            Atandi = true;
            GunIndex = gunIndex;
            SaatIndex = saatIndex;
        }
        /// <summary>
        /// Keeps Sinav, Mevcut, TeoUyg and the SinifIndex, DersIndex, OgrelmIndex and OrtakIndex
        /// links, and clears everything tied to a placement.
        /// </summary>
        public void AtamayiKaldir()
        {
            Atandi = false;
            Yerlesen = 0;
            GunIndex = -1;
            SaatIndex = -1;
            DerslikIndex = -1;
            DersliklerIndex.Clear();
            YedekGozetmenlerIndex.Clear();
        }
        /// <summary>
        /// Returns null for a null node. The required elements must exist and hold convertible
        /// text, or SelectSingleNode's null result or Convert will throw. Index from the file
        /// replaces the Seed value the constructor drew.
        /// </summary>
        public static tablet_t ReadXml(XmlNode node, string ver)
        {
            if (node == null)
                return null;
            tablet_t t = new tablet_t();
            t.Index = Convert.ToInt32(node.SelectSingleNode("tablet_index").InnerText);
            t.Sinav = Convert.ToBoolean(node.SelectSingleNode("tablet_sinav").InnerText);
            t.Atandi = Convert.ToBoolean(node.SelectSingleNode("tablet_atandi").InnerText);
            t.Mevcut = Convert.ToInt32(node.SelectSingleNode("tablet_mevcut").InnerText);
            t.TeoUyg = node.SelectSingleNode("tablet_teouyg").InnerText;
            t.GunIndex = Convert.ToInt32(node.SelectSingleNode("tablet_gun_index").InnerText);
            t.SaatIndex = Convert.ToInt32(node.SelectSingleNode("tablet_saat_index").InnerText);
            t.SinifIndex = Convert.ToInt32(node.SelectSingleNode("tablet_sinif_index").InnerText);
            t.DersIndex = Convert.ToInt32(node.SelectSingleNode("tablet_ders_index").InnerText);
            t.OgrelmIndex = Convert.ToInt32(node.SelectSingleNode("tablet_ogrelm_index").InnerText);
            t.DerslikIndex = Convert.ToInt32(node.SelectSingleNode("tablet_derslik_index").InnerText);
            // With a ver older than 1.01, OrtakIndex keeps the constructor's -1.
            if (versiyon.IsFirstEqualOrNewerThanSecond(ver, "1.01"))
                t.OrtakIndex = Convert.ToInt32(node.SelectSingleNode("tablet_ortak_index").InnerText);
            // From 1.02, each tablet_derslik holds a plain index. With ver older than 1.01, no
            // derslik list is read and the list stays empty.
            if (versiyon.IsFirstEqualOrNewerThanSecond(ver, "1.02"))
            {
                XmlNodeList lnk = node.SelectSingleNode("tablet_derslikler").SelectNodes("tablet_derslik");
                foreach (XmlNode n in lnk)
                {
                    int derslik = Convert.ToInt32(n.SelectSingleNode("tablet_derslik_index").InnerText);
                    t.DersliklerIndex.Add(derslik);                    
                }
            }
            else if(versiyon.IsFirstEqualOrNewerThanSecond(ver, "1.01"))
            {
                XmlNodeList lnk = node.SelectSingleNode("tablet_derslikler").SelectNodes("tablet_derslik");
                foreach (XmlNode n in lnk)
                {
                    // In 1.01 files the entry is a nested record read by tderslik_t.ReadXml, and
                    // only its DerslikIndex is kept.
                    tderslik_t derslik = tderslik_t.ReadXml(n,ver);
                    t.DersliklerIndex.Add(derslik.DerslikIndex);
                }
            }
            // Read for every version, so this element must exist in any file. An empty element
            // yields an empty list.
            XmlNodeList gzmnIndexListesi = node.SelectSingleNode("tablet_gozetmenler").SelectNodes("tablet_gozetmen");
            foreach (XmlNode n in gzmnIndexListesi)
            {
                int gzmn = Convert.ToInt32(n.SelectSingleNode("tablet_gozetmen_index").InnerText);
                t.YedekGozetmenlerIndex.Add(gzmn);
            }
            return t;
        }
        /// <summary>
        /// ver decides the optional parts: OrtakIndex is written for 1.01 or later, and the derslik
        /// list only for 1.02 or later, in the plain-index form. Yerlesen is never written. Returns
        /// without output when writer is null.
        /// </summary>
        public void WriteXml(XmlWriter writer, string ver)
        {
            if (writer == null)
                return;
            writer.WriteStartElement("tablet");
            writer.WriteElementString("tablet_index", Index.ToString());
            writer.WriteElementString("tablet_sinav", Sinav.ToString());
            writer.WriteElementString("tablet_atandi", Atandi.ToString());
            writer.WriteElementString("tablet_mevcut", Mevcut.ToString());
            writer.WriteElementString("tablet_teouyg", TeoUyg);
            writer.WriteElementString("tablet_gun_index", GunIndex.ToString());
            writer.WriteElementString("tablet_saat_index", SaatIndex.ToString());
            writer.WriteElementString("tablet_sinif_index", SinifIndex.ToString());
            writer.WriteElementString("tablet_ders_index", DersIndex.ToString());
            writer.WriteElementString("tablet_ogrelm_index", OgrelmIndex.ToString());
            writer.WriteElementString("tablet_derslik_index", DerslikIndex.ToString());
            if (versiyon.IsFirstEqualOrNewerThanSecond(ver, "1.01"))
                writer.WriteElementString("tablet_ortak_index", OrtakIndex.ToString());
            if (versiyon.IsFirstEqualOrNewerThanSecond(ver, "1.02"))
            {
                writer.WriteStartElement("tablet_derslikler");
                foreach (int derslik in DersliklerIndex)
                {
                    writer.WriteStartElement("tablet_derslik");
                    writer.WriteElementString("tablet_derslik_index", derslik.ToString());
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            writer.WriteStartElement("tablet_gozetmenler");
            foreach (int gzmn in YedekGozetmenlerIndex)
            {
                writer.WriteStartElement("tablet_gozetmen");
                writer.WriteElementString("tablet_gozetmen_index", gzmn.ToString());
                writer.WriteEndElement();
            }
            // This call closes tablet_gozetmenler, and the next closes the tablet element opened
            // at the start. Removing either one would leave the writer's nesting unbalanced.
            writer.WriteEndElement();
            writer.WriteEndElement();
        }
        public override string ToString()
        {
            return string.Format("Tablet[{0}]",Index);
        }
    }
    public class TabletEqualityComparer : IEqualityComparer<tablet_t>
    {
        /// <summary>
        /// Equal when all three links match. Assignment state, Index and the lists are ignored, so
        /// copies placed at different slots count as the same item.
        /// </summary>
        public bool Equals(tablet_t x, tablet_t y)
        {
            return x.SinifIndex == y.SinifIndex &&
                x.DersIndex == y.DersIndex &&
                x.OgrelmIndex == y.OgrelmIndex;           
        }

        public int GetHashCode(tablet_t obj)
        {
            // Items that are equal produce the same string and therefore the same hash. Distinct
            // triples can also collide: 1,23,4 and 12,3,4 both give "1234". Equals still tells
            // those apart.
            string str = string.Format("{0}{1}{2}", obj.SinifIndex, obj.DersIndex, obj.OgrelmIndex);
            return str.GetHashCode();
        }
    }    
}
