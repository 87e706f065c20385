using System;
using System.Windows.Forms;

namespace PelraVex
{
    /// <summary>
    /// Modeless progress window for long runs (Excel exports and imports, report exports). The
    /// caller shows it, advances it after each step and polls Cancel, which its İptal button sets.
    /// Some callers (FormRapor) never pump messages themselves, so the window repaints and handles
    /// its button each time it advances.
    /// </summary>
    public partial class FormProgress : Form
    {
        public FormProgress()
        {
            InitializeComponent();
        }

        public FormProgress(int min, int max) : this()
        {
            ProgressSet(min, max);
        }

        public FormProgress(int min, int max, string text) : this(min, max)
        {
            label_text.Text = text;
        }

        /// <summary>
        /// A single step with no count (one file being saved): the bar runs as a marquee.
        /// </summary>
        public FormProgress(string text) : this()
        {
            label_text.Text = text;
            progressBar1.Style = ProgressBarStyle.Marquee;
        }

        /// <summary>
        /// True once the user pressed İptal; the caller stops at its next check.
        /// </summary>
        public bool Cancel { get; private set; }

        public string LabelText
        {
            set { label_text.Text = value; Pump(); }
        }

        public ProgressBarStyle ProgressStyle
        {
            set { progressBar1.Style = value; Pump(); }
        }

        public void ProgressSet(int min, int max)
        {
            progressBar1.Minimum = min;
            progressBar1.Maximum = max;
            progressBar1.Value = min;
            Pump();
        }

        public void ProgressIncrement()
        {
            if (progressBar1.Value < progressBar1.Maximum)
                progressBar1.Value++;
            Pump();
        }

        public void ProgressIncrement(string caption)
        {
            label_text.Text = caption;
            ProgressIncrement();
        }

        /// <summary>
        /// Repaints the window and lets it handle a click on İptal while the caller's loop runs
        /// on the UI thread.
        /// </summary>
        private void Pump()
        {
            if (!Visible)
                return;
            Refresh();
            Application.DoEvents();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            Pump();
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            Cancel = true;
            button_cancel.Enabled = false;
            label_text.Text = "İptal ediliyor...";
        }
    }
}
