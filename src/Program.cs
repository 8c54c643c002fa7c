/*
 * Starts the Windows Forms application with visual styles enabled and runs the Connect form as its
 * main window.
 */
using System;
using System.Windows.Forms;

namespace MPPT
{
    static class Program
    {
        /// <summary>
        /// 應用程式的主要進入點。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Connect());
        }
    }
}
