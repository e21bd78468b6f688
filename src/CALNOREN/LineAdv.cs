using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CALNOREN
{
    /// <summary>A separator line through the middle of the control, across its longer side.</summary>
    public class LineAdv : PictureBox, ISupportInitialize
    {
        private Color m_LineColor = Color.Silver;
        private DashStyle m_LineStyle = DashStyle.Solid;

        public Color LineColor
        {
            get { return m_LineColor; }
            set { m_LineColor = value; Invalidate(); }
        }

        public DashStyle LineStyle
        {
            get { return m_LineStyle; }
            set { m_LineStyle = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            using (Pen pen = new Pen(m_LineColor) { DashStyle = m_LineStyle })
            {
                if (this.Width >= this.Height)
                    pe.Graphics.DrawLine(pen, 0, this.Height / 2, this.Width, this.Height / 2);
                else
                    pe.Graphics.DrawLine(pen, this.Width / 2, 0, this.Width / 2, this.Height);
            }
        }
    }
}
