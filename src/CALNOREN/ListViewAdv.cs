using System.Windows.Forms;

namespace CALNOREN
{
    /// <summary>The program's list view, double-buffered so that updating rows does not flicker.</summary>
    public class ListViewAdv : ListView
    {
        public ListViewAdv()
        {
            this.DoubleBuffered = true;
        }
    }

    /// <summary>The scroll bar of the scan result rows.</summary>
    public class VScrollBarAdv : VScrollBar
    {
    }

    /// <summary>The panel shown while a scan runs, double-buffered.</summary>
    public class PanelScanning : Panel
    {
        public PanelScanning()
        {
            this.DoubleBuffered = true;
        }
    }
}
