using System;
using System.Windows.Forms;

namespace PelraVex
{
    static class Program
    {
        /// <summary>
        /// The program's start. A file given on the command line (e.g. a double-clicked .ott) is
        /// opened at start.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain(args.Length > 0 ? args[0] : ""));
        }
    }
}
