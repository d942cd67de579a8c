using System;
using System.Windows.Forms;

namespace SMETester
{
    /// <summary>
    /// Every message Form1 shows. OK closes with DialogResult.OK and Cancel with
    /// DialogResult.Cancel, which fnPromptUserForCash tells apart.
    /// </summary>
    public partial class MemMessage : Form
    {
        public MemMessage()
        {
            InitializeComponent();
        }

        public string MyMessage
        {
            get { return lblMessage.Text; }
            set { lblMessage.Text = value; }
        }
    }
}
