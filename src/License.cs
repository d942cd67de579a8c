using System;
using System.Windows.Forms;

namespace SMETester
{
    /// <summary>
    /// Asks for the owner's name and the passcode and has the licence-key library check them:
    /// Yes when the key is accepted, No when it is refused, Cancel when the user gives up.
    /// </summary>
    public partial class License : Form
    {
        public License()
        {
            InitializeComponent();
        }

        public string OwnerName
        {
            get { return txtOwnerName.Text; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if ((txtOwnerName.Text.Length == 0) || (txtPasscode.Text.Length == 0))
            {
                MemMessage memMessage = new MemMessage();
                memMessage.MyMessage = "Please enter both the owner's name and the passcode.";
                memMessage.ShowDialog();
                return;
            }
            DialogResult = LicenseKey.KeyCheck.IsValid(OwnerName, txtPasscode.Text) ? DialogResult.Yes : DialogResult.No;
        }
    }
}
