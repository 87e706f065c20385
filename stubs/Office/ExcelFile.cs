// Stand-in for Microsoft Excel (COM automation): reads .xlsx and HTML tables, writes .xlsx.
using System;
using System.IO;

namespace Microsoft.Office.Interop.Excel
{
    internal static class ExcelFile
    {
        /// <summary>A valid sheet name: no []:*?/\ and at most 31 characters.</summary>
        internal static string SheetName(string s)
        {
            foreach (char ch in "[]:*?/\\") s = s.Replace(ch, '_');
            return s.Length > 31 ? s.Substring(0, 31) : s.Length == 0 ? "Sheet1" : s;
        }

        internal static void Read(Workbook wb, string path) { throw new NotImplementedException(); }

        internal static void Write(Workbook wb, string path) { throw new NotImplementedException(); }
    }
}
