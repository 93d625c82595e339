/*
 * Starts the application by enabling visual styles and the default text rendering, then runs
 * CommunicationForm as the main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace MineTec.CommunicationModule
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new CommunicationForm());

        }
    }
}
