/*
 * Edits the list of dates of a tablo_t in a dialog. The load handler copies each day's date into
 * the Dates list, and every button, link and double-click edits that list and then calls
 * UpdateDates to rebuild the grid from it. The closing handler writes the list back into
 * Tablo.Gunler only when the dialog result is OK, so Cancel or Escape leaves the table untouched.
 * After each rebuild, grid row n shows Dates[n].
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PelraVex
{
    public partial class FormTarihler : Form
    {
        private tablo_t Tablo;
        /// <summary>
        /// Working copy of the dates in display order; Tablo.Gunler is not changed until the dialog
        /// closes with OK.
        /// </summary>
        private List<DateTime> Dates;

        public FormTarihler(tablo_t _tablo)
        {
            InitializeComponent();
            Tablo = _tablo;
            Dates = new List<DateTime> { };
        }

        /// <summary>
        /// Rebuilds every grid row from Dates and restores a selection. With no argument it keeps
        /// the currently selected row index. If that index no longer exists it falls back to the
        /// last row: with 5 rows and row 4 selected, shrinking the list to 4 makes index 4 out of
        /// range, so row 3 is selected. An empty list leaves nothing selected.
        /// </summary>
        private void UpdateDates(int sel = -1)
        {
            if (sel < 0 && dataGridView_gunler.SelectedRows.Count > 0) sel = dataGridView_gunler.SelectedRows[0].Index;
            dataGridView_gunler.SuspendLayout();
            dataGridView_gunler.Rows.Clear();
            foreach (DateTime d in Dates)
            {
                dataGridView_gunler.Rows.Add(d);
            }
            // Mono keeps the first added row selected too, although MultiSelect is off.
            dataGridView_gunler.ClearSelection();
            if (sel >= 0 && sel < dataGridView_gunler.Rows.Count) dataGridView_gunler.Rows[sel].Selected = true;
            else if (dataGridView_gunler.Rows.Count > 0)
                dataGridView_gunler.Rows[dataGridView_gunler.Rows.Count - 1].Selected = true;
            dataGridView_gunler.ResumeLayout();
        }

        private void FormTarihler_Load(object sender, EventArgs e)
        {
            ayarlar.LoadFormPositionSize(this);

            foreach (gun_t gun in Tablo.Gunler)
            {
                Dates.Add(gun.Tarih);
            }
            UpdateDates();
        }

        private void button_gun_ekle_Click(object sender, EventArgs e) // add date
        {
            // Only the date part is compared and stored, so the same day picked at another time of
            // day counts as a duplicate.
            if (!Dates.Contains(dateTimePickerAddDate.Value.Date))
            {
                Dates.Add(dateTimePickerAddDate.Value.Date);
                UpdateDates(Dates.Count - 1);
                // Advancing the picker by one day lets consecutive days be added with repeated
                // clicks.
                dateTimePickerAddDate.Value = dateTimePickerAddDate.Value.AddDays(1);
            }
            else
            {
                MessageBox.Show("'" + dateTimePickerAddDate.Value.ToLongDateString() + "' tarihi zaten listede var.");
            }
        }

        private void button_gun_sil_Click(object sender, EventArgs e) // remove date
        {
            if (dataGridView_gunler.SelectedRows.Count == 0) return;
            int i = dataGridView_gunler.SelectedRows[0].Index;
            if (i >= 0)
            {
                Dates.RemoveAt(i);
                if (i < dataGridView_gunler.Rows.Count)
                {
                    dataGridView_gunler.Rows[i].Selected = true;
                }
                else if (dataGridView_gunler.Rows.Count > 0)
                {
                    dataGridView_gunler.Rows[dataGridView_gunler.Rows.Count - 1].Selected = true;
                }
            }
            foreach (DataGridViewRow r in dataGridView_gunler.SelectedRows)
            {
                Dates.Remove((DateTime)r.Cells[0].Value);
            }
            UpdateDates();
        }

        private void FormTarihler_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                Tablo.Gunler.Clear();
                // Seed is reset before any gun_t is built from the new list, and the days are
                // created in the list's current order.
                gun_t.Seed = 0;
                foreach (DateTime d in Dates)
                {
                    Tablo.Gunler.Add(new gun_t(d));
                }
            }

            // Runs for both OK and Cancel, so the window position and size are saved on every
            // close.
            ayarlar.SaveFormPositionSize(this);
        }

        private void dataGridView_gunler_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= Dates.Count) return;
            FormTarih dlg = new FormTarih();
            dlg.DateTime = Dates[e.RowIndex];
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // A date that already appears in the list is rejected and this entry keeps its old
                // value; the grid is rebuilt either way.
                if (!Dates.Contains(dlg.DateTime))
                {
                    Dates[e.RowIndex] = dlg.DateTime;
                }
                else
                {
                    MessageBox.Show("'" + dlg.DateTime.ToLongDateString() + "' tarihi zaten listede var.");
                }
            }
            UpdateDates();
        }

        private void dataGridView_gunler_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        private void buttonMoveUp_Click(object sender, EventArgs e)
        {
            if (dataGridView_gunler.SelectedRows.Count == 0) return;
            int i = dataGridView_gunler.SelectedRows[0].Index;
            if (i > 0)
            {
                // Reversing a two-element range swaps the selected date with the one above, so i =
                // 3 swaps Dates[2] and Dates[3]. Selecting row i-1 before the rebuild makes
                // UpdateDates keep the moved date selected.
                Dates.Reverse(i - 1, 2);
                dataGridView_gunler.Rows[i - 1].Selected = true;
            }
            UpdateDates();
        }

        private void buttonMoveDown_Click(object sender, EventArgs e)
        {
            if (dataGridView_gunler.SelectedRows.Count == 0) return;
            int i = dataGridView_gunler.SelectedRows[0].Index;
            if (i < dataGridView_gunler.Rows.Count - 1)
            {
                // Same swap downward: i = 3 swaps Dates[3] and Dates[4], and row 4 is selected so
                // the rebuild follows the moved date.
                Dates.Reverse(i, 2);
                dataGridView_gunler.Rows[i + 1].Selected = true;
            }
            UpdateDates();
        }

        private void linkLabelSort_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Sorts chronologically; the selected row index is kept, so the highlight may land on
            // a different date.
            Dates.Sort();
            UpdateDates();
        }

        /// <summary>
        /// Because KeyPreview is on, Enter and Escape reach this handler before the focused
        /// control. Setting DialogResult closes the modal form, and the closing handler commits the
        /// dates only for OK.
        /// </summary>
        private void FormTarihler_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                DialogResult = DialogResult.OK;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                DialogResult = DialogResult.Cancel;
            }
        }
    }
}
