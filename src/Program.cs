using System;
using System.Windows.Forms;

namespace KMLCreator
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Visual styles are left off: with them, Mono lays out lvData's group in virtual mode
            // and throws before the main window opens.
            Application.SetCompatibleTextRenderingDefault(false);

            frmMain main = Start();
            if (main != null)
                Application.Run(main);
        }

        /// <summary>
        /// Shows the licence agreement; only "I Agree" gives the main window, otherwise null.
        /// </summary>
        internal static frmMain Start()
        {
            using (frmDisclaimer disclaimer = new frmDisclaimer())
            {
                if (disclaimer.ShowDialog() != DialogResult.Yes)
                    return null;
            }
            return new frmMain();
        }
    }
}
