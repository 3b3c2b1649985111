/*
 * Starts the kiosk: it enables visual styles and default text rendering, then runs the main menu
 * form until that form closes.
 */
using System;
using System.Windows.Forms;

namespace BrimeFen
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainMenu());
        }
    }
}
