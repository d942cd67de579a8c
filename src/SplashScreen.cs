using System;
using System.IO;
using System.Windows.Forms;

namespace SMETester
{
    /// <summary>
    /// The splash Form1_Load shows, on Form1's own thread, while it loads. It shows only when the
    /// settings file mem.txt holds SplashOnStartup=1; otherwise every call does nothing.
    /// </summary>
    public partial class SplashScreen : Form
    {
        static SplashScreen ms_frmSplash = null;

        public SplashScreen()
        {
            InitializeComponent();
        }

        public static void ShowSplashScreen()
        {
            if (!fnSplashOnStartup())
            {
                return;
            }
            ms_frmSplash = new SplashScreen();
            ms_frmSplash.Show();
            ms_frmSplash.Refresh();
        }

        // the text is shown and the bar steps on
        public static void SetStatus(string newStatus)
        {
            SetStatus(newStatus, true);
        }

        // Form1_Load sleeps between calls, so each call repaints at once
        public static void SetStatus(string newStatus, bool bIncrement)
        {
            if (ms_frmSplash == null)
            {
                return;
            }
            ms_frmSplash.lblStatus.Text = newStatus;
            ms_frmSplash.lblStatus.Refresh();
            if (bIncrement)
            {
                ms_frmSplash.progressBar.PerformStep();
            }
            ms_frmSplash.Refresh();
        }

        public static void CloseForm()
        {
            if (ms_frmSplash == null)
            {
                return;
            }
            ms_frmSplash.Close();
            ms_frmSplash = null;
        }

        // the user's setting, in the file fnSaveWriteAppSettingsFile writes
        private static bool fnSplashOnStartup()
        {
            if (!File.Exists(@"C:\Program Files\Memorizer\msf\mem.txt"))
            {
                return false;
            }
            foreach (string strLine in File.ReadAllLines(@"C:\Program Files\Memorizer\msf\mem.txt"))
            {
                if (strLine.Trim() == "SplashOnStartup=1")
                {
                    return true;
                }
            }
            return false;
        }
    }
}
