/*
 * Keeps a day-by-hour grid of sart_t entries, each with Gun and Saat indices and an Uygun flag,
 * together with the operations on it. Guncelle rebuilds the grid for given day and hour lists, the
 * two Uygun overloads read or set one cell, Image paints the grid, and ReadXml and WriteXml
 * round-trip it with matching element names. Each new instance takes its Index from the shared
 * static Seed counter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace PelraVex
{
    /// <summary>
    /// Veri SINIFI
    /// </summary>
    public class kosul_t
    {
        /// <summary>
        /// Replaced on every Image call; it holds the last rendered bitmap.
        /// </summary>
        Bitmap _image;
        /// <summary>
        /// Shared by all instances; each constructor call takes the current value and then
        /// increments it, so ReadXml also advances it before overwriting Index.
        /// </summary>
        public static int Seed { get; set; }
        public int Index { get; set; }
        public List<sart_t> Sartlar { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }

        public kosul_t()
        {
            Index = Seed++;
            Sartlar = new List<sart_t>();
            Width = 50;
            Height = 50;
            _image = new Bitmap(Width, Height);
        }

        /// <summary>
        /// Rebuilds one entry for each day and hour pair in list order. A pair that existed before
        /// keeps its Uygun value; a new pair gets false, and pairs no longer listed are dropped.
        /// Example: 5 days and 8 hours give 40 entries.
        /// </summary>
        public void Guncelle(List<gun_t> gunler, List<saat_t> saatler)
        {
            // mevcut şartlar
            var curr = new sart_t[Sartlar.Count];
            // The copy is needed because the lookups below run after Sartlar has been cleared.
            Sartlar.CopyTo(curr);

            // tüm şartları tekrar ekle
            Sartlar.Clear();
            foreach (var gun in gunler)
            {
                foreach (var saat in saatler)
                {
                    bool uygun = curr
                    .Where(t => t.Gun == gun.Index && t.Saat == saat.Index)
                    .Select(t => t.Uygun).DefaultIfEmpty(false).FirstOrDefault();
                    Sartlar.Add(new sart_t(gun.Index, saat.Index, uygun));
                }
            }
        }

        /// <summary>
        /// A null argument, or a pair with no entry, reads as false; the placeholder with indices
        /// -1 supplies that false.
        /// </summary>
        public bool Uygun(gun_t g, saat_t s)
        {
            if (g == null || s == null)
                return false;
            return Sartlar.Where(sr => sr.Gun == g.Index && sr.Saat == s.Index).DefaultIfEmpty(new sart_t(-1, -1, false)).FirstOrDefault().Uygun;
        }

        /// <summary>
        /// Adds an entry when the pair is absent, otherwise changes the first matching one; null
        /// arguments are ignored.
        /// </summary>
        public void Uygun(gun_t g, saat_t s, bool u)
        {
            if (g == null || s == null)
                return;

            IEnumerable<sart_t> satirlar = Sartlar.Where(sr => sr.Gun == g.Index && sr.Saat == s.Index);
            if (!satirlar.Any())
                Sartlar.Add(new sart_t(g.Index, s.Index, u));
            else
                satirlar.First().Uygun = u;
        }

        public Bitmap Image()
        {
            return Image(Width, Height);
        }
        /// <summary>
        /// Columns follow the distinct Gun values and rows the distinct Saat values, in order of
        /// first appearance; cells are lime where Uygun is set and red elsewhere. Example: 50×50
        /// with 5 days and 8 hours gives cells of 10 by 6.25 pixels. With no entries the divisions
        /// give infinity, no cell is drawn, and the image stays solid green.
        /// </summary>
        public Bitmap Image(int width, int height)
        {
            _image = new Bitmap(width, height);
            Graphics g = Graphics.FromImage(_image);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.PixelOffsetMode = PixelOffsetMode.HighQuality;
            g.FillRectangle(new SolidBrush(System.Drawing.Color.Green), 0, 0, _image.Width, _image.Height);

            IEnumerable<int> gunler = Sartlar.Select(s => s.Gun).Distinct();
            IEnumerable<int> saatler = Sartlar.Select(s => s.Saat).Distinct();

            float x1 = 0, y1 = 0;
            float dx = (float)width / (float)gunler.Count();
            float dy = (float)height / (float)saatler.Count();

            foreach (var gun in gunler)
            {
                foreach (var saat in saatler)
                {
                    if (Sartlar.Where(sr => sr.Gun == gun && sr.Saat == saat).Select(sr => sr.Uygun).DefaultIfEmpty(false).FirstOrDefault())
                        g.FillRectangle(new SolidBrush(System.Drawing.Color.Lime), x1, y1, dx, dy);
                    else
                        g.FillRectangle(new SolidBrush(System.Drawing.Color.Red), x1, y1, dx, dy);
                    y1 += dy;
                }
                x1 += dx;
                y1 = 0;
            }
            
            g.Flush();
            g.Dispose();
            return _image;
        }

        /// <summary>
        /// A missing child element raises a null reference and malformed text raises a format error
        /// from Parse; Width and Height keep their defaults of 50.
        /// </summary>
        public static kosul_t ReadXml(XmlNode node, string ver)
        {
            if (node == null)
                return null;
            kosul_t k = new kosul_t();
            
            k.Index = int.Parse(node.SelectSingleNode("kosul_index").InnerText);

            var snodes = node.SelectSingleNode("kosul_sartlar").SelectNodes("sart");
            k.Sartlar.Clear();
            foreach (XmlNode snode in snodes)
            {
                sart_t s = new sart_t();

                s.Gun = int.Parse(snode.SelectSingleNode("sart_gun").InnerText);
                s.Saat = int.Parse(snode.SelectSingleNode("sart_saat").InnerText);
                s.Uygun = bool.Parse(snode.SelectSingleNode("sart_uygun").InnerText);

                k.Sartlar.Add(s);
            }

            return k;
        }

        /// <summary>
        /// Writes nothing when writer is null. Element names match those ReadXml expects, and Uygun
        /// is written as "True" or "False", which bool.Parse reads back.
        /// </summary>
        public void WriteXml(XmlWriter writer, string ver)
        {
            if (writer == null)
                return;
            writer.WriteStartElement("kosul");
            writer.WriteElementString("kosul_index", Index.ToString());

            writer.WriteStartElement("kosul_sartlar");
            foreach (sart_t s in Sartlar)
            {
                writer.WriteStartElement("sart");
                writer.WriteElementString("sart_gun", s.Gun.ToString());
                writer.WriteElementString("sart_saat", s.Saat.ToString());
                writer.WriteElementString("sart_uygun", s.Uygun.ToString());
                writer.WriteEndElement(); // sart
            }
            writer.WriteEndElement(); // kosul_sartlar

            writer.WriteEndElement(); // kosul
        }
    }
}
