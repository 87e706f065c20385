/*
 * Holds a Gun and Saat pair with an Uygun flag, and the default constructor marks both as unset
 * with -1.
 */
using System;

namespace PelraVex
{
	public class sart_t
	{
		public Int32 Gun { get; set; }
		public Int32 Saat { get; set; }
		public Boolean Uygun { get; set; }

		public sart_t()
		{
			Gun = -1;
			Saat = -1;
			Uygun = true;
		}

		public sart_t(Int32 _gun, Int32 _saat, Boolean _uygun)
		{
			Gun = _gun;
			Saat = _saat;
			Uygun = _uygun;
		}
	}
}
