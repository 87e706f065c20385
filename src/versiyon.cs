using System;
using System.Globalization;

namespace PelraVex
{
    /// <summary>
    /// Program and file-format version. Versions are "x.yy" numbers compared as decimals; a null,
    /// empty or unreadable version counts as the oldest (0).
    /// </summary>
    public static class versiyon
    {
        /// <summary>
        /// The file format the element classes read and write (the highest layout they test).
        /// </summary>
        public static string Current { get { return "1.02"; } }

        static decimal Deger(string v)
        {
            decimal d;
            if (string.IsNullOrEmpty(v) || !decimal.TryParse(v.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out d))
                return 0;
            return d;
        }

        public static bool IsCurrent(string v)
        {
            return Deger(v) == Deger(Current);
        }

        public static bool IsFirstOlderThanSecond(string first, string second)
        {
            return Deger(first) < Deger(second);
        }

        public static bool IsFirstNewerThanSecond(string first, string second)
        {
            return Deger(first) > Deger(second);
        }

        public static bool IsFirstEqualOrNewerThanSecond(string first, string second)
        {
            return Deger(first) >= Deger(second);
        }
    }
}
