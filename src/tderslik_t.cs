/*
 * Records one derslik entry with its Gun and Saat slots, its Yerlesen count and a list of gozetmen
 * indexes. It reads and writes itself as XML, and the versiyon string decides which elements
 * exist. The second GozetmenVarMi looks for a match in tablo's Tabletler rather than in this
 * entry's own list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace PelraVex
{
	public class tderslik_t
	{
		public Int32 DerslikIndex { get; set; } = -1;
		public Int32 Yerlesen { get; set; } = 0;

		public Int32 GunIndex { get; set; }
		public Int32 SaatIndex { get; set; }

		public List<Int32> GozetmenlerIndex = new List<Int32>();


		public Boolean GozetmenVarMi(Int32 index)
		{
			return GozetmenlerIndex.Where(i => i == index).Any();
		}

		/// <summary>
		/// Returns false while either slot index is still -1, before searching tablo. Otherwise it
		/// is true only if a tablet with the same gun, saat and derslik lists o.Index among its
		/// YedekGozetmenlerIndex.
		/// </summary>
		public Boolean GozetmenVarMi(tablo_t tablo, ogrelm_t o)
		{
			if (GunIndex < 0)
				return false;
			
			if(SaatIndex < 0)
				return false;

			var rehber = tablo.Tabletler.Where(t => t.GunIndex == GunIndex && t.SaatIndex == SaatIndex && t.DerslikIndex == DerslikIndex);

			if (!rehber.Any())
				return false;

			foreach (var le in rehber)
			{
				if (le.YedekGozetmenlerIndex.Where(i => i == o.Index).Any())
					return true;
			}

			return false;
		}

		public tderslik_t()
		{
			DerslikIndex = -1;
			Yerlesen = 0;
			GunIndex = -1;
			SaatIndex = -1;
		}

		public tderslik_t(Int32 index, Int32 mevcut)
		{
			DerslikIndex = index;
			Yerlesen = mevcut;
			GunIndex = -1;
			SaatIndex = -1;
		}

		public tderslik_t(Int32 index, Int32 gunindex, Int32 saatindex)
		{
			DerslikIndex = index;
			Yerlesen = 0;
			GunIndex = gunindex;
			SaatIndex = saatindex;
		}

		/// <summary>
		/// Optional elements depend on versiyon checks: 1.02 for the gun and saat slots, and 1.01
		/// for the gozetmen list. When a check fails, those fields keep their constructor defaults
		/// of -1 and an empty list.
		/// </summary>
		public static tderslik_t ReadXml(XmlNode node, String ver)
		{
			if (node == null)
				return null;

			var r = new tderslik_t();
			r.DerslikIndex = Convert.ToInt32(node.SelectSingleNode("tablet_derslik_index").InnerText);
			r.Yerlesen = Convert.ToInt32(node.SelectSingleNode("tablet_derslik_mevcut").InnerText);
			
			if(versiyon.IsFirstEqualOrNewerThanSecond(ver, "1.02"))
			{
				r.GunIndex = Convert.ToInt32(node.SelectSingleNode("tablet_derslik_gun_index").InnerText);
				r.SaatIndex = Convert.ToInt32(node.SelectSingleNode("tablet_derslik_saat_index").InnerText);
			}
			
			if (versiyon.IsFirstEqualOrNewerThanSecond(ver, "1.01"))
			{
				var gnode = node.SelectSingleNode("tablet_derslik_gozetmenler");
				foreach (XmlNode mnode in gnode.SelectNodes("tablet_derslik_gozetmen"))
				{
					var index = Convert.ToInt32(mnode.SelectSingleNode("tablet_derslik_gozetmen_index").InnerText);
					r.GozetmenlerIndex.Add(index);
				}
			}

			return r;
		}

		/// <summary>
		/// Mirrors ReadXml element for element under the same version checks, so output for a given
		/// version matches what ReadXml expects for it.
		/// </summary>
		public void WriteXml(XmlWriter writer, String ver)
		{
			if (writer == null)
				return;

			writer.WriteStartElement("tablet_derslik");

			writer.WriteElementString("tablet_derslik_index", DerslikIndex.ToString());
			writer.WriteElementString("tablet_derslik_mevcut", Yerlesen.ToString());

			if (versiyon.IsFirstEqualOrNewerThanSecond(ver, "1.02"))
			{
				writer.WriteElementString("tablet_derslik_gun_index", GunIndex.ToString());
				writer.WriteElementString("tablet_derslik_saat_index", SaatIndex.ToString());
			}

			if (versiyon.IsFirstEqualOrNewerThanSecond(ver, "1.01"))
			{
				writer.WriteStartElement("tablet_derslik_gozetmenler");
				foreach (var le in GozetmenlerIndex)
				{
					writer.WriteStartElement("tablet_derslik_gozetmen");
					writer.WriteElementString("tablet_derslik_gozetmen_index", le.ToString());
					writer.WriteEndElement();
				}
				writer.WriteEndElement();
			}

			writer.WriteEndElement();
		}

		public override string ToString()
		{
			// Shows only the index, for example derslikler[3].
			return String.Format("derslikler[{0}]", DerslikIndex);
		}
	}
}
