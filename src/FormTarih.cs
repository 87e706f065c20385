using System;
using System.Windows.Forms;

namespace PelraVex
{
    /// <summary>
    /// Changes one exam date for FormTarihler. The caller sets DateTime, and reads it back after
    /// OK; only the date part is kept.
    /// </summary>
    public partial class FormTarih : Form
    {
        public DateTime DateTime
        {
            get { return dateTimePicker1.Value.Date; }
            set { dateTimePicker1.Value = value; }
        }

        public FormTarih()
        {
            InitializeComponent();
        }
    }
}
