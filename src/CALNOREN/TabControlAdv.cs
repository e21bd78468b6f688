/*
 * Keeps every tab page on one background colour: the setter recolours the pages already present,
 * and OnControlAdded colours each page added later.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CALNOREN
{
    /// <summary>A tab control whose pages take its background colour, myBackColor.</summary>
    public class TabControlAdv : TabControl
    {
        private Color m_BackColor = SystemColors.Control;

        public Color myBackColor
        {
            get { return m_BackColor; }
            set
            {
                m_BackColor = value;
                foreach (TabPage page in this.TabPages)
                    page.BackColor = value;
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            // Set before the base handler runs, so the page has the colour as soon as it is added.
            e.Control.BackColor = m_BackColor;
            base.OnControlAdded(e);
        }
    }
}
