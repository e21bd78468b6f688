/*
 * A Label subclass that draws itself as a pill-shaped button with rounded ends and recolours its
 * border, fill and text as the mouse enters, presses, releases and leaves. Each mouse override
 * copies one of three colour sets (Enter, Down, Leave) into the shared border pen, a new fill
 * brush and ForeColor, then invalidates. OnPaint only reads that pen and brush, so what is drawn
 * follows the last mouse event. Most Color properties just store values for later events, but the
 * Leave border setter and all three fill setters also change what is drawn at once. The mouse-up
 * handler runs only after the EnabledMouseUp setter has attached it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System;

namespace CALNOREN
{
    /// <summary>
    /// 自定义普通按钮4.0版
    /// </summary>
    class ButtonAdvB : Label
    {
        /// <summary>
        /// Hover border colour, copied into m_PenBorder by OnMouseEnter and by the mouse-up
        /// handler.
        /// </summary>
        Color m_ColorBorderMouseEnter = Color.FromArgb(246, 82, 17);
        Color m_ColorBorderMouseDown = Color.FromArgb(246, 55, 17);// 鼠标按下时, 按钮边框的颜色
        Color m_ColorBorderMouseLeave = Color.FromArgb(205, 205, 205);// 鼠标离开时, 按钮边框的颜色

        /// <summary>
        /// Hover fill colour; OnMouseEnter and the mouse-up handler build m_BrushFill from it.
        /// </summary>
        Color m_ColorFillMouseEnter = Color.FromArgb(249, 234, 228);
        Color m_ColorFillMouseDown = Color.FromArgb(253, 223, 215);// 鼠标按下时, 按钮中填色的颜色
        Color m_ColorFillMouseLeave = Color.FromArgb(233, 233, 233);// 鼠标离开时, 按钮中填色的颜色

        /// <summary>
        /// Text colours are written to ForeColor, which the base Label uses when it draws the text.
        /// </summary>
        Color m_ColorForeMouseEnter = Color.FromArgb(246, 82, 17);
        Color m_ColorForeMouseDown = Color.FromArgb(246, 55, 17);// 鼠标按下时, 按钮的前景色
        Color m_ColorForeMouseLeave = Color.FromArgb(246, 82, 17);// 鼠标离开时, 按钮的前景色

        /// <summary>
        /// Paints the strips beside the rounded ends in BackColor, so the area outside the arcs
        /// matches the control's background.
        /// </summary>
        private Brush m_BrushRectangle;
        /// <summary>
        /// Current fill; every mouse state change and every fill setter replaces it with a new
        /// brush.
        /// </summary>
        private Brush m_BrushFill;
        /// <summary>
        /// A single pen lives as long as the control; handlers change only its Color, so the border
        /// width stays 1.
        /// </summary>
        private Pen m_PenBorder;
        private string m_OriginalText;

        bool m_EnabledMouseUp = true;	// 鼠标松开后，是否更改按钮的状态

        /// <summary>
        /// Constructor
        /// </summary>
        public ButtonAdvB()
        {
            // Border and fill start in the idle (Leave) colours, matching the state before any
            // mouse event.
            m_PenBorder = new Pen(m_ColorBorderMouseLeave, 1);
            m_BrushRectangle = new SolidBrush(this.BackColor);
            m_BrushFill = new SolidBrush(m_ColorFillMouseLeave);
            this.TextAlign = ContentAlignment.MiddleCenter;
        }
        /// <summary>
        /// 设置背景色后, 要刷新边缘部分的画刷
        /// </summary>
        public override Color BackColor
        {
            set
            {
                base.BackColor = value;
                m_BrushRectangle = new SolidBrush(value);
            }
            get
            {
                return base.BackColor;
            }
        }

        /// <summary>
        /// 重绘
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // The corners take the BackColor in effect now, which may come from the parent.
            ((SolidBrush)m_BrushRectangle).Color = this.BackColor;
            // Worked example with Width 100 and Height 30: the border rectangle spans 0..99 by
            // 0..29, and the fill covers the inside from (1,1), 98 by 28.
            g.DrawRectangle(m_PenBorder, 0, 0, this.Width - 1, this.Height - 1);
            g.FillRectangle(m_BrushFill, 1, 1, this.Width - 2, this.Height - 2);
            // Covers the square left corners with background, 13 px wide (30 / 2 - 2); the
            // half-circle drawn next restores the rounded part.
            g.FillRectangle(m_BrushRectangle, 0, 0, this.Height / 2 - 2, this.Height);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality; // 消除画图中锯齿 
            // Angles run clockwise from the positive x axis, so starting at 90 (bottom) and
            // sweeping 180 through the left gives the left half of a 30 by 29 ellipse.
            g.FillPie(m_BrushFill, 0, 0, this.Height, this.Height - 1, 90, 180);
            g.DrawArc(m_PenBorder, 0, 0, this.Height, this.Height - 1, 90, 180);
            // Right strip starts at x = 85 (100 - 15) and runs from y = -1 to 31, erasing the
            // straight border over the full height there.
            g.FillRectangle(m_BrushRectangle, this.Width - this.Height / 2, -1, this.Height / 2, this.Height + 2);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality; // 消除画图中锯齿 
            // Starts at 270 (top) and sweeps through 0, so the right half of the circle spanning x
            // 70..99 forms the right end.
            g.FillPie(m_BrushFill, this.Width - this.Height, 0, this.Height - 1, this.Height - 1, 270, 180);
            g.DrawArc(m_PenBorder, this.Width - this.Height, 0, this.Height - 1, this.Height - 1, 270, 180);

            // Called last so the Label draws the text over the shape; the constructor's TextAlign
            // centres it.
            base.OnPaint(e);
        }

        #region Properties


        /// <summary>
        /// OriginalText Property
        /// </summary>
        [DefaultValue(null), Browsable(true)]
        public string OriginalText
        {
            // DefaultValue(null) keeps the designer from serialising the property while it is
            // null.
            get { return m_OriginalText; }
            set { m_OriginalText = value; }
        }

        /// <summary>
        /// ColorBorderMouseEnter Property
        /// </summary>

        public Color ColorBorderMouseEnter
        {
            set
            {
                // Only stored; the pen picks it up at the next OnMouseEnter or mouse-up, so this
                // Invalidate shows no change until then.
                m_ColorBorderMouseEnter = value;
                this.Invalidate(); // Refresh control
            }

            get { return m_ColorBorderMouseEnter; }
        }

        /// <summary>
        /// ColorBorderMouseDown Property
        /// </summary>

        public Color ColorBorderMouseDown
        {
            set
            {
                m_ColorBorderMouseDown = value;
                this.Invalidate(); // Refresh control
            }

            get { return m_ColorBorderMouseDown; }
        }

        /// <summary>
        /// ColorBorderMouseLeave Property
        /// </summary>

        public Color ColorBorderMouseLeave
        {
            set
            {
                m_ColorBorderMouseLeave = value;
                // The idle border takes the new colour at once; hover and press set their own.
                m_PenBorder.Color = value;
                this.Invalidate(); // Refresh control
            }

            get { return m_ColorBorderMouseLeave; }
        }

        /// <summary>
        /// ColorFillMouseEnter Property
        /// </summary>

        public Color ColorFillMouseEnter
        {
            set
            {
                m_ColorFillMouseEnter = value;
                // The new fill shows at once, whatever the mouse state, until the next mouse event
                // swaps the brush again.
                m_BrushFill = new SolidBrush(value);
                this.Invalidate(); // Refresh control
            }

            get { return m_ColorFillMouseEnter; }
        }

        /// <summary>
        /// ColorFillMouseDown Property
        /// </summary>

        public Color ColorFillMouseDown
        {
            set
            {
                m_ColorFillMouseDown = value;
                m_BrushFill = new SolidBrush(value);
                this.Invalidate(); // Refresh control
            }

            get { return m_ColorFillMouseDown; }
        }

        /// <summary>
        /// ColorFillMouseLeave Property
        /// </summary>

        public Color ColorFillMouseLeave
        {
            set
            {
                m_ColorFillMouseLeave = value;
                // The idle fill also shows at once; OnMouseLeave rebuilds the brush from the
                // stored field later.
                m_BrushFill = new SolidBrush(value);
                this.Invalidate(); // Refresh control
            }

            get { return m_ColorFillMouseLeave; }
        }

        /// <summary>
        /// ColorForeMouseEnter Property
        /// </summary>
        public Color ColorForeMouseEnter
        {
            set
            {
                // ForeColor itself is left alone; the text takes this colour at the next enter or
                // mouse-up.
                m_ColorForeMouseEnter = value;
                this.Invalidate(); // Refresh control
            }

            get { return m_ColorForeMouseEnter; }
        }

        /// <summary>
        /// ColorForeMouseDown Property
        /// </summary>

        public Color ColorForeMouseDown
        {
            set
            {
                m_ColorForeMouseDown = value;
                this.Invalidate(); // Refresh control
            }

            get { return m_ColorForeMouseDown; }
        }

        /// <summary>
        /// ColorForeMouseLeave Property
        /// </summary>

        public Color ColorForeMouseLeave
        {
            set
            {
                m_ColorForeMouseLeave = value;
                this.Invalidate(); // Refresh control
            }

            get { return m_ColorForeMouseLeave; }
        }
        #endregion  End of Properties
        #region Events

        /// <summary>
        /// Mouse On
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseEnter(EventArgs e)
        {
            this.ForeColor = m_ColorForeMouseEnter;
            // Switches to the hover set; Invalidate makes OnPaint redraw with the changed pen and
            // brush.
            m_BrushFill = new SolidBrush(m_ColorFillMouseEnter);
            m_PenBorder.Color = m_ColorBorderMouseEnter;
            this.Invalidate();

            // Base runs after the switch, so MouseEnter subscribers see the hover colours already
            // applied.
            base.OnMouseEnter(e);
        }

        /// <summary>
        /// Mouse Down Event
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // The pressed set stays until mouse-up or leave.
            this.ForeColor = m_ColorForeMouseDown;
            m_BrushFill = new SolidBrush(m_ColorFillMouseDown);
            m_PenBorder.Color = m_ColorBorderMouseDown;
            this.Invalidate();

            base.OnMouseDown(e);
        }

        /// <summary>
        /// Mouse Up Event
        /// </summary>
        private void ButtonAdvB_MouseUp(object sender, MouseEventArgs e)
        {
            // Returns to the hover colours rather than the idle ones; OnMouseLeave is what
            // restores the idle set.
            this.ForeColor = m_ColorForeMouseEnter;
            m_BrushFill = new SolidBrush(m_ColorFillMouseEnter);
            m_PenBorder.Color = m_ColorBorderMouseEnter;
            this.Invalidate();
        }

        /// <summary>
        /// Mouse Leave Event
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            this.ForeColor = m_ColorForeMouseLeave;
            m_BrushFill = new SolidBrush(m_ColorFillMouseLeave);
            m_PenBorder.Color = m_ColorBorderMouseLeave;
            this.Invalidate();

            base.OnMouseLeave(e);
        }

        #endregion
        #region Method
        /// <summary>
        /// EnabledMouseUp Property
        /// </summary>
        public bool EnabledMouseUp
        {
            set
            {
                m_EnabledMouseUp = value;
                // False detaches the handler, and true attaches it once.
                this.MouseUp -= new MouseEventHandler(ButtonAdvB_MouseUp);
                if (m_EnabledMouseUp)
                {
                    this.MouseUp += new MouseEventHandler(ButtonAdvB_MouseUp);
                }
            }

            get { return m_EnabledMouseUp; }
        }

        #endregion

    }
}
