using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PelraVex
{
    /// <summary>
    /// Page settings of the PDF export (utils.HtmlToPDF): paper size (a key of utils.PaperSizes),
    /// orientation, colour, margins in mm, and a zoom factor that applies only when the page is
    /// not fitted. FormRapor copies the settings in and reads them back on OK.
    /// </summary>
    public partial class FormPageSettings : Form
    {
        public FormPageSettings()
        {
            InitializeComponent();

            comboBox_paper.DisplayMember = "Value";
            foreach (KeyValuePair<string, string> paper in utils.PaperSizes)
                comboBox_paper.Items.Add(paper);
        }

        public string PageKind
        {
            get { return ((KeyValuePair<string, string>)comboBox_paper.SelectedItem).Key; }
            set { comboBox_paper.SelectedItem = utils.PaperSizes.FirstOrDefault(x => x.Key == value); }
        }
        public bool PageLandscape
        {
            get { return radioButton_landscape.Checked; }
            set { radioButton_landscape.Checked = value; radioButton_portrait.Checked = !value; }
        }
        public bool PageColorMode
        {
            get { return checkBox_color.Checked; }
            set { checkBox_color.Checked = value; }
        }
        public float PageMarginsTop
        {
            get { return (float)numericUpDown_top.Value; }
            set { numericUpDown_top.Value = (decimal)value; }
        }
        public float PageMarginsRight
        {
            get { return (float)numericUpDown_right.Value; }
            set { numericUpDown_right.Value = (decimal)value; }
        }
        public float PageMarginsBottom
        {
            get { return (float)numericUpDown_bottom.Value; }
            set { numericUpDown_bottom.Value = (decimal)value; }
        }
        public float PageMarginsLeft
        {
            get { return (float)numericUpDown_left.Value; }
            set { numericUpDown_left.Value = (decimal)value; }
        }
        public float Scaling
        {
            get { return (float)numericUpDown_scaling.Value; }
            set { numericUpDown_scaling.Value = (decimal)value; }
        }
        public bool FitToPage
        {
            get { return checkBox_fit.Checked; }
            set { checkBox_fit.Checked = value; }
        }

        /// <summary>
        /// A page fitted to the paper is shrunk by the converter, so the zoom factor is not used.
        /// </summary>
        private void checkBox_fit_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDown_scaling.Enabled = !checkBox_fit.Checked;
        }
    }
}
