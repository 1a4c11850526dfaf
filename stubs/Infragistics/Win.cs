// Stands in for the Infragistics control library (Infragistics.Win): the appearance of grid rows
// and columns, the group box and the progress bar, built on WinForms' own controls.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True }

    /// <summary>Colors and font of a grid row or column, kept in a cell style.</summary>
    public class Appearance
    {
        private readonly DataGridViewCellStyle m_style;
        private readonly Control m_grid;

        internal Appearance(DataGridViewCellStyle style, Control grid)
        {
            m_style = style;
            m_grid = grid;
        }

        public Color BackColor { get { return m_style.BackColor; } set { m_style.BackColor = value; m_grid.Invalidate(); } }
        public Color ForeColor { get { return m_style.ForeColor; } set { m_style.ForeColor = value; m_grid.Invalidate(); } }
        public FontData FontData => new FontData(m_style, m_grid);
    }

    public class FontData
    {
        private readonly DataGridViewCellStyle m_style;
        private readonly Control m_grid;

        internal FontData(DataGridViewCellStyle style, Control grid)
        {
            m_style = style;
            m_grid = grid;
        }

        public DefaultableBoolean Bold
        {
            get { return m_style.Font != null && m_style.Font.Bold ? DefaultableBoolean.True : DefaultableBoolean.Default; }
            set
            {
                m_style.Font = new Font(m_grid.Font, value == DefaultableBoolean.True ? FontStyle.Bold : FontStyle.Regular);
                m_grid.Invalidate();
            }
        }
    }
}

namespace Infragistics.Win.Misc
{
    public class UltraGroupBox : GroupBox
    {
    }
}

namespace Infragistics.Win.UltraWinProgressBar
{
    public class UltraProgressBar : ProgressBar
    {
    }
}
