using System.Windows.Forms;

namespace PelraVex
{
    /// <summary>
    /// The floating preview of the timetable of a lecturer, class or room, shown and hidden by the
    /// preview strip of FormTablo. It is a tool window that does not take the focus, so the table
    /// window keeps the keyboard while the preview follows the mouse.
    /// </summary>
    public partial class FormPreview : Form
    {
        public FormPreview()
        {
            InitializeComponent();
        }

        protected override bool ShowWithoutActivation { get { return true; } }

        public void SetHtml(string html)
        {
            webBrowser1.DocumentText = html;
        }
    }
}
