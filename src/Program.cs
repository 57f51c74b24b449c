/*
 * Starts the program by enabling visual styles and GDI-based text rendering, which must be set
 * before any form exists, and then runs FrmArchiver's message loop until it closes.
 */
using System;
using System.Windows.Forms;

namespace Archiver
{
    /// <summary>
    /// Main program 'main'.
    /// </summary>
    /// 
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // enable visual styles
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // use windows form
            Application.Run(new FrmArchiver());
        }
    }
}
