using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PelraVex
{
    /// <summary>
    /// Lets the user tick the rooms that the automatic room placement (AutoPlaceRooms) may use.
    /// The ticks are written to derslik_t.Selected only on OK (Başla).
    /// </summary>
    public partial class FormAutoPlaceRooms : Form
    {
        /// <summary>
        /// The table's own room list; the caller passes Tablo.Derslikler.
        /// </summary>
        public List<derslik_t> Rooms { get; set; }

        public FormAutoPlaceRooms()
        {
            InitializeComponent();
            Rooms = new List<derslik_t>();
        }

        private void FormAutoPlaceRooms_Load(object sender, EventArgs e)
        {
            listView.Items.Clear();
            foreach (derslik_t d in Rooms.OrderBy(x => x.Sira))
            {
                ListViewItem v = new ListViewItem(d.Adi);
                v.SubItems.Add(d.Rumuz);
                v.SubItems.Add(d.Kapasite_sinav.ToString());
                v.Checked = d.Selected;
                v.Tag = d;
                listView.Items.Add(v);
            }
        }

        private void SetAll(bool check)
        {
            foreach (ListViewItem v in listView.Items)
            {
                v.Checked = check;
            }
        }

        private void button_tumu_Click(object sender, EventArgs e)
        {
            SetAll(true);
        }

        private void button_hicbiri_Click(object sender, EventArgs e)
        {
            SetAll(false);
        }

        private void button_basla_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem v in listView.Items)
            {
                ((derslik_t)v.Tag).Selected = v.Checked;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
