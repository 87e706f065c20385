/*
 * Fills a list view with one row per Conflict (kind, name, day, time, departments) and selects the
 * first row. Git or a double-click stores the selected row's Conflict in SelectedConflict and
 * closes with OK. The Load handler reads Conflicts and Sinav, so callers set both before showing
 * the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PelraVex
{
    /// <summary>
    /// Shows the clash list that FormTablo's conflict check builds. OK (Git, or a double-click)
    /// returns the chosen clash in SelectedConflict so the grid can scroll to it.
    /// </summary>
    public partial class FormConflictList : Form
    {
        /// <summary>
        /// Exam calendar: days are shown by date, otherwise by weekday name.
        /// </summary>
        public bool Sinav { get; set; }
        public List<Conflict> Conflicts { get; set; }
        public Conflict SelectedConflict { get; private set; }

        public FormConflictList()
        {
            InitializeComponent();
            Conflicts = new List<Conflict>();
        }

        private void FormConflictList_Load(object sender, EventArgs e)
        {
            listView.Items.Clear();
            foreach (Conflict c in Conflicts)
            {
                ListViewItem v = new ListViewItem(KindText(c.Kind));
                v.SubItems.Add(c.Name);
                // A null date leaves the column empty.
                v.SubItems.Add(c.Date == null ? "" : (Sinav ? c.Date.TarihText() : c.Date.Adi));
                v.SubItems.Add(c.Time == null ? "" : c.Time.Saat_TekSatir());
                // Null departments are skipped, so a clash with none gives an empty column.
                v.SubItems.Add(string.Join(", ", c.Departments.Where(s => s != null).Select(s => s.Adi)));
                v.Tag = c;
                listView.Items.Add(v);
            }

            label_durum.Text = Conflicts.Count == 0 ? "Çakışma bulunamadı." : Conflicts.Count + " çakışma bulundu.";
            // With no rows, Git stays disabled and only closing the form is left.
            button_git.Enabled = Conflicts.Count > 0;
            if (listView.Items.Count > 0)
            {
                listView.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// Matches by runtime type; any other kind, null included, gives an empty column.
        /// </summary>
        private static string KindText(object kind)
        {
            if (kind is ogrelm_t) return "Öğretim Elemanı";
            if (kind is bolum_t) return "Bölüm";
            if (kind is derslik_t) return "Derslik";
            return "";
        }

        private void button_git_Click(object sender, EventArgs e)
        {
            // With no row selected, Git does nothing and the form stays open.
            if (listView.SelectedItems.Count == 0)
            {
                return;
            }
            // Tag holds the Conflict attached to this row in Load.
            SelectedConflict = listView.SelectedItems[0].Tag as Conflict;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void listView_DoubleClick(object sender, EventArgs e)
        {
            button_git_Click(sender, e);
        }
    }
}
