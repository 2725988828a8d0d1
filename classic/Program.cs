using System;
using System.Windows.Forms;

namespace Garvevio.Classic
{
    static class Program
    {
        /// <summary>
        /// The classic main window; its constructor logs in through the login dialog.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
