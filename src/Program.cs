using System;
using System.Windows.Forms;

namespace SMETester
{
    static class Program
    {
        /// <summary>
        /// On the refused-licence and lock-out paths Form1 closes and disposes itself inside its
        /// own constructor, so the form is run only when it is still there.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Form1 form1 = new Form1();
            if (!form1.IsDisposed)
            {
                Application.Run(form1);
            }
        }
    }
}
