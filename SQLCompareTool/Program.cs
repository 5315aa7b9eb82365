using System;
using System.Windows.Forms;

namespace SQLCompareTool
{
    static class Program
    {
        /// <summary>
        /// The program starts with the main window, which opens the Servers list inside it.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
