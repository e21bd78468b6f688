using System.Drawing;
using System.Windows.Forms;

namespace CALNOREN
{
    public partial class PanelOperation: UserControl
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PanelOperation()
        {
            InitializeComponent();
        }

        public override Color BackColor
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return base.BackColor;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                base.BackColor = value;
                // Both buttons follow the panel colour, replacing the 246,246,246 grey the
                // designer gives them.
                btnIgnore.BackColor = btnOpen.BackColor = this.BackColor;
            }
        }
    }
}
