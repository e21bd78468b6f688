/*
 * A text control that draws its own text. Each paint syncs a reused brush to ForeColor, measures
 * the text, widens the control if the text overflows (or sets the width to the text's width when
 * AutoSizeAdv is on), and places the text by one of nine alignments. Setting Text or TextAlign
 * repaints at once. Setting AutoSizeAdv does not repaint, so it takes effect at the next paint.
 * The brush is created in the constructor and released in Dispose.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CALNOREN
{
    /// <summary>
    /// This type shares its name with the Windows Forms Label. Code in the CALNOREN namespace gets this
    /// one.
    /// </summary>
    public class Label : UserControl
    {
        /// <summary>
        /// Kept for the control's lifetime so that each paint does not allocate a brush; only its
        /// colour changes between paints.
        /// </summary>
        private SolidBrush m_SolidBrush;

        private bool m_AutoSize;

        /// <summary>
        /// Starts as MiddleLeft, the same as the DefaultValue on TextAlign, so the designer treats
        /// a new control as unchanged.
        /// </summary>
        private ContentAlignment m_TextAlign = ContentAlignment.MiddleLeft;

        public Label()
        {
            m_SolidBrush = new SolidBrush(ForeColor);
        }

        [Description("自动大小")]
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public bool AutoSizeAdv
        {
            get
            {
                return m_AutoSize;
            }
            set
            {
                m_AutoSize = value;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The brush took ForeColor's value when the control was built, so resetting it here
            // makes later ForeColor changes show.
            m_SolidBrush.Color = ForeColor;
            Graphics graph = e.Graphics;
            SizeF sizeStr = graph.MeasureString(Text, Font);
            // Without AutoSizeAdv the width only grows. A measured width of 80.6 on a 60-pixel
            // control gives 80, because the cast truncates.
            if (sizeStr.Width > Width)
            {
                Width = (int)sizeStr.Width;
            }
            // AutoSizeAdv sets the width even when the text is narrower: a measured 30.2 on a
            // 100-pixel control shrinks it to 30.
            if (m_AutoSize)
            {
                Width = (int)sizeStr.Width;
            }
            // Both offsets stay 0 for TopLeft and for any value outside the nine cases, so the
            // text is drawn at the top-left corner.
            float offX = 0, offY = 0;
            switch (m_TextAlign)
            {
                case ContentAlignment.TopLeft:
                    break;
                case ContentAlignment.TopCenter:
                    // A 100-pixel width with 40-pixel text gives offX 30. After truncation at 48,
                    // offX can be slightly negative, for example (80 - 80.6) / 2 = -0.3.
                    offX = (Width - sizeStr.Width) / 2;
                    break;
                case ContentAlignment.TopRight:
                    offX = Width - sizeStr.Width;
                    break;
                case ContentAlignment.MiddleLeft:
                    // The height is never adjusted, so text taller than the control gives a
                    // negative offY and is shifted up. Height 30 with text 14 high gives offY 8.
                    offY = (Height - sizeStr.Height) / 2;
                    break;
                case ContentAlignment.MiddleCenter:
                    offX = (Width - sizeStr.Width) / 2;
                    offY = (Height - sizeStr.Height) / 2;
                    break;
                case ContentAlignment.MiddleRight:
                    offX = Width - sizeStr.Width;
                    offY = (Height - sizeStr.Height) / 2;
                    break;
                case ContentAlignment.BottomLeft:
                    offY = Height - sizeStr.Height;
                    break;
                case ContentAlignment.BottomCenter:
                    offX = (Width - sizeStr.Width) / 2;
                    offY = Height - sizeStr.Height;
                    break;
                case ContentAlignment.BottomRight:
                    offX = Width - sizeStr.Width;
                    offY = Height - sizeStr.Height;
                    break;
                default:
                    break;
            }
            graph.DrawString(Text, Font, m_SolidBrush, offX, offY);
            // Called after the text is drawn, so Paint handlers on the control draw over it.
            base.OnPaint(e);
        }

        [DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Description("显示文本")]
        public string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                Invalidate();
            }
        }

        /// <summary>
        /// With AutoSize the label takes its text's size, as OnPaint would widen it; Mono sizes a
        /// user control without children to nothing, and nothing is then painted.
        /// </summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            // proposedSize is ignored; the measured size is rounded up, so 80.6 × 14.2 becomes 81
            // × 15.
            using (Graphics graph = CreateGraphics())
                return Size.Ceiling(graph.MeasureString(Text, Font));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                m_SolidBrush.Dispose();
            base.Dispose(disposing);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [DefaultValue(ContentAlignment.MiddleLeft)]
        [Description("文本对齐方式")]
        public ContentAlignment TextAlign
        {
            get
            {
                return m_TextAlign;
            }
            set
            {
                m_TextAlign = value;
                // The new alignment is read only in OnPaint, so this forces a repaint.
                Invalidate();
            }
        }
    }
}
