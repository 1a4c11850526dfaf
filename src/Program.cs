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
            // An error that leaves a handler shows the standard dialog, as .NET Framework does: Continue
            // goes on, Quit ends the program.
            Application.ThreadException += (sender, e) =>
            {
                if (new ThreadExceptionDialog(e.Exception).ShowDialog() == DialogResult.Abort)
                {
                    Application.Exit();
                }
            };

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
