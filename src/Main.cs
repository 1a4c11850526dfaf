using System;
using System.Windows.Forms;

namespace BusinessWorksBridge
{
    /// <summary>
    /// The start of the program: the tax window by default, the older bridge window when the
    /// first argument is frmMain.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (args.Length > 0 && args[0] == "frmMain")
            {
                Application.Run(new frmMain());
            }
            else
            {
                Application.Run(new frmTaxOptimizer());
            }
        }
    }
}
