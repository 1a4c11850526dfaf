using System.Windows.Forms;

namespace BusinessWorksBridge
{
    /// <summary>
    /// The blank borderless window shown while frmTaxOptimizer loads.
    /// </summary>
    public class frmSplash : Form
    {
        public frmSplash()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Size = new System.Drawing.Size(400, 250);
        }
    }
}
