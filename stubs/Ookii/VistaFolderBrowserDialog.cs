// Stand-in for Ookii.Dialogs.WinForms (not served here): the folder dialog hands on to WinForms' FolderBrowserDialog.
using System.Windows.Forms;

namespace Ookii.Dialogs.WinForms
{
    public class VistaFolderBrowserDialog
    {
        public string Description { get; set; }
        /// <summary>
        /// Ignored in this stub; in Ookii it makes Description the dialog title.
        /// </summary>
        public bool UseDescriptionForTitle { get; set; }
        public string SelectedPath { get; set; }

        public DialogResult ShowDialog()
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = Description;
                dialog.SelectedPath = SelectedPath;
                DialogResult result = dialog.ShowDialog();
                if (result == DialogResult.OK)
                    SelectedPath = dialog.SelectedPath;
                return result;
            }
        }
    }
}
