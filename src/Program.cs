using System;
using System.IO;
using System.Windows.Forms;
using DevOperate;

namespace AppClient
{
    static class Program
    {
        /// <summary>
        /// Makes the row of the device from the shipped defaults and runs the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            CSysMess.CreateDevRow(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DevDefault.txt"));
            Application.Run(new FrmMain());
        }
    }
}
