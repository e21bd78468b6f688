/*
 * A thin bar holding the Ignore and Open buttons; setting its BackColor copies the colour to both
 * buttons so they match the panel.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CALNOREN
{
    public partial class PanelOperation: UserControl
    {
        public PanelOperation()
        {
            InitializeComponent();
        }

        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
                btnIgnore.BackColor = btnOpen.BackColor = this.BackColor;
            }
        }
    }
}
