/*
 * About dialog that writes the version from versiyon.Current into the title on load and opens the
 * web link when it is clicked. With KeyPreview on, Enter ends it with OK and Escape with Cancel.
 */
using PelraVex.Properties;
using System;
using System.Windows.Forms;

namespace PelraVex
{
    public partial class FormHakkinda : Form
    {
        public FormHakkinda()
        {
            InitializeComponent();
        }

        private void FormHakkinda_KeyDown(object sender, KeyEventArgs e)
        {
            // Marking the key handled stops the focused control from also acting on it.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                this.DialogResult = DialogResult.OK;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void linkLabelWeb_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://ders-programi.example");
        }

        private void FormHakkinda_Load(object sender, EventArgs e)
        {
            this.labelTitle.Text = "PelraVex v" + versiyon.Current;
        }
    }
}
