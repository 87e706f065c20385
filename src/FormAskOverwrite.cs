using System.Windows.Forms;

namespace PelraVex
{
    /// <summary>
    /// Asks whether an existing file is replaced during an export. Yes overwrites this file,
    /// Ignore overwrites this and every further file of the run, No skips this file and Cancel
    /// stops the run.
    /// </summary>
    public partial class FormAskOverwrite : Form
    {
        public FormAskOverwrite()
        {
            InitializeComponent();
        }

        public string Message
        {
            get
            {
                return this.label_message.Text;
            }
            set
            {
                this.label_message.Text = value;
            }
        }
    }
}
