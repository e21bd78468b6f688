using System.Drawing;
using System.Windows.Forms;

namespace CALNOREN
{
    /// <summary>Lets the user move a borderless form by dragging one of its controls.</summary>
    internal static class DragControl
    {
        public static void SetDrag(Control control)
        {
            Point ptStart = Point.Empty;
            bool bDragging = false;
            control.MouseDown += delegate (object sender, MouseEventArgs e)
            {
                bDragging = e.Button == MouseButtons.Left;
                ptStart = e.Location;
            };
            control.MouseMove += delegate (object sender, MouseEventArgs e)
            {
                Form form = control.FindForm();
                if (bDragging && form != null)
                    form.Location = new Point(form.Left + e.X - ptStart.X, form.Top + e.Y - ptStart.Y);
            };
            control.MouseUp += delegate { bDragging = false; };
        }
    }
}
