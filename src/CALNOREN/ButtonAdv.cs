/*
 * Draws centered text over a PictureBox and swaps images as the mouse enters, presses, releases
 * and leaves, so an image-based button can act on the window that contains it. OnPaint measures
 * m_Text with m_TextFont and centers it, using a brush chosen by Enabled. Changes to Text,
 * UTextForeColor and Enabled invalidate the control so that drawing runs again. Each mouse
 * override puts its state image into BackgroundImage or Image, depending on UIsBackGroundImg, then
 * raises this class's same-named event and then calls the base method. Release is handled
 * differently, through ButtonAdv_MouseUp, which the EnabledMouseUp setter attaches to the
 * inherited MouseUp. OnClick closes, hides or minimizes the containing form according to
 * UButtonType.
 */
namespace CALNOREN
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ButtonAdv : PictureBox
    {
        /// <summary>
        /// These four events hide the inherited Control events of the same names. A handler
        /// attached through a ButtonAdv reference gets the typed sender. A handler attached through
        /// a Control reference gets the event that the base On... methods raise.
        /// </summary>
        public event MouseEnterDelegate MouseEnter;
        public event MouseDownDelegate MouseDown;
        public event MouseUpDelegate MouseUp;
        public event MouseLeaveDelegate MouseLeave;
        /// <summary>
        /// Normal is the default, and OnClick has no branch for it, so a new button only raises
        /// Click.
        /// </summary>
        private ButtonType m_ButtonType = ButtonType.Normal;
        private Graphics m_LabelGraphics;
        /// <summary>
        /// Opaque, because the three-argument FromArgb sets alpha to 255.
        /// </summary>
        private System.Drawing.Color m_TextForeColor = System.Drawing.Color.FromArgb(0x36, 0x43, 0x48);
        private bool m_EnabledMouseUp = true;
        private System.Drawing.Brush m_BrushDisabledText;
        private System.Drawing.Brush m_BrushText;
        private Font m_TextFont = new Font("", 9f);
        /// <summary>
        /// Selects which property every state image is written to: true uses BackgroundImage, false
        /// uses Image.
        /// </summary>
        private bool m_IsBackGroundImg = false;
        /// <summary>
        /// A null state image leaves whatever image is currently shown, so a button can react to
        /// only some mouse states.
        /// </summary>
        private Image m_MouseDownImg;
        private Image m_MouseEnterImg;
        private Image m_MouseLeaveImg;
        private Image m_MouseUpImg;
        private string m_Text;
        private bool m_Checked;
        private object m_obj1;
        private object m_obj2;
        /// <summary>
        /// 初始化ucButtonAdv实例
        /// </summary>
        public ButtonAdv()
        {
            // UserPaint with double buffering lets OnPaint draw the text without flicker.
            // ResizeRedraw repaints on resize, so the centered position is recomputed from the new
            // Width and Height.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            // The brushes are created once and reused by every OnPaint. The control owns them:
            // UTextForeColor replaces the text brush and Dispose releases both.
            this.m_BrushText = new SolidBrush(this.m_TextForeColor);
            this.m_BrushDisabledText = new SolidBrush(Color.Gray);
        }
        /// <summary>
        /// 重写绘图
        /// </summary>
        /// <param name="pe"></param>
        protected override void OnPaint(PaintEventArgs pe)
        {
            Graphics graphics = pe.Graphics;  //获取绘图面画布;
            SizeF sfText = graphics.MeasureString(this.m_Text, this.m_TextFont);  //测量Text;
            // A disabled button draws its text in gray; otherwise it uses the brush built from
            // UTextForeColor.
            Brush objText = this.Enabled ? this.m_BrushText : this.m_BrushDisabledText;
            // Centers by subtracting half the measured size from half the control size. For
            // example, Width 100 and text width 40 give iX 50 - 20 = 30. Height 30 and text height
            // 14 give iY 15 - 7 = 8, and the text is drawn one pixel lower, at 9. Convert.ToInt32
            // rounds halves to even, so 20.5 becomes 20.
            int iX = this.Width / 2 - Convert.ToInt32(sfText.Width / 2);
            int iY = this.Height / 2 - Convert.ToInt32(sfText.Height / 2);
            graphics.DrawString(this.m_Text, this.m_TextFont, objText, iX, iY + 1);
            base.OnPaint(pe);
        }
        /// <summary>
        /// 重写控件的可用属性
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEnabledChanged(EventArgs e)
        {
            // The brush choice in OnPaint depends on Enabled, so a repaint is needed for the text
            // color to follow the new state.
            this.Invalidate();//使控件无效，强迫调用OnPaint;
            base.OnEnabledChanged(e);  //重写可用属性;
        }
        /// <summary>
        /// 重写单击事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClick(EventArgs e)
        {
            // Close and Hide are tested by separate ifs, and Min is the else of Hide. Exactly one
            // branch matches at most, and Max and Normal match none.
            if (this.m_ButtonType == ButtonType.Close)//如果是关闭按钮，关闭窗体;
            {
                //FindForm()返回控件的并包含该控件的窗体，如果未找到该窗体，则返回null;
                Form frm = this.FindForm();
                if (frm != null)
                {
                    //Close()强制关闭窗体，会释放所有资源并丢失内容，隐藏或最小化窗体不会释放资源;
                    frm.Close();
                }
            }
            if (this.m_ButtonType == ButtonType.Hide)//如果是隐藏按钮，隐藏窗体;
            {
                //FindForm()返回控件的并包含该控件的窗体，如果未找到该窗体，则返回null;
                Form frm = this.FindForm();
                if (frm != null)
                {
                    //Hide()隐藏窗体并使其不可见;
                    frm.Hide();
                }
            }
            else if (this.m_ButtonType == ButtonType.Min)//如果是最小化按钮，最小化窗体;
            {
                //FindForm()返回控件的并包含该控件的窗体，如果未找到该窗体，则返回null;
                Form frm = this.FindForm();
                if (frm != null)
                {
                    // Minimizing leaves the form open and visible in the taskbar, unlike Hide.
                    frm.WindowState = FormWindowState.Minimized;
                }
            }
            // Click subscribers run after the window action. For a Close button they run after
            // frm.Close() has been called.
            base.OnClick(e);//调用基类单击事件;
        }
        /// <summary>
        /// 鼠标进入图片btnClose处理事件
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            
            if (this.m_MouseEnterImg != null)
            {
                if (this.m_IsBackGroundImg == true)
                {
                    this.BackgroundImage = this.m_MouseEnterImg;
                }
                else
                {
                    this.Image = this.m_MouseEnterImg;
                }
            }
         
            // Refers to this class's own event, not the inherited one; base.OnMouseEnter below
            // raises the inherited one.
            if (this.MouseEnter != null)//如果用户委托不为空(即除该控件之外的用户委托方法也可执行);
            {
                this.MouseEnter(this, e);
            }
            base.OnMouseEnter(e);//调用基类进入事件;
        }
        /// <summary>
        /// 鼠标按下图片btnClose处理事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
         
            // Same image rule as OnMouseEnter: the pressed image appears only if one was set.
            if (this.m_MouseDownImg != null)
            {
                if (this.m_IsBackGroundImg == true)
                {
                    this.BackgroundImage = this.m_MouseDownImg;
                }
                else
                {
                    this.Image = this.m_MouseDownImg;
                }
            }
           
            // The typed MouseDown is raised before the base method, so its handlers run before
            // handlers on the inherited event.
            if (this.MouseDown != null)//如果用户委托不为空(即除该控件之外的用户委托方法也可执行);
            {
                this.MouseDown(this, e);
            }
            base.OnMouseDown(e); //调用基类鼠标按下事件;
        }
        /// <summary>
        /// 鼠标抬起图片btnClose处理事件
        /// </summary>
        /// <param name="e"></param>
        private void ButtonAdv_MouseUp(object sender, MouseEventArgs e)
        {
      
            // This handler runs only as a subscriber to the inherited MouseUp, and that
            // subscription is made only by the EnabledMouseUp setter. It is not an override; it
            // raises this class's MouseUp for its subscribers.
            if (this.m_MouseUpImg != null)
            {
                if (this.m_IsBackGroundImg == true)
                {
                    this.BackgroundImage = this.m_MouseUpImg;
                }
                else
                {
                    this.Image = this.m_MouseUpImg;
                }
            }
            if (this.MouseUp != null)//如果用户委托不为空(即除该控件之外的用户委托方法也可执行);
            {
                this.MouseUp(this, e);
            }
        }
        /// <summary>
        /// 鼠标离开图片btnClose处理事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            // Setting the leave image restores the idle look after a hover. Without it, the enter
            // or down image stays.
            if (this.m_MouseLeaveImg != null)
            {
                if (this.m_IsBackGroundImg == true)
                {
                    this.BackgroundImage = this.m_MouseLeaveImg;
                }
                else
                {
                    this.Image = this.m_MouseLeaveImg;
                }
            }
            if (this.MouseLeave != null)//如果用户委托不为空(即除该控件之外的用户委托方法也可执行);
            {
                this.MouseLeave(this, e);
            }
            base.OnMouseLeave(e);//调用基类离开事件;
        }
        /// <summary>
        /// 设置图片是否设为背景属性
        /// </summary>
        [Browsable(true), DefaultValue(false)]
        public bool UIsBackGroundImg
        {
            get
            {
                return this.m_IsBackGroundImg;
            }
            set
            {
                m_IsBackGroundImg = value;
            }
        }
        /// <summary>
        /// 获取或设置按钮的类型属性
        /// </summary>
        [Browsable(true)]
        public ButtonType UButtonType
        {
            get
            {
                return this.m_ButtonType;
            }
            set
            {
                this.m_ButtonType = value;
            }
        }
        /// <summary>
        /// 获取或设置鼠标按下显示图片属性
        /// </summary>
        [DefaultValue((string)null)]
        public Image UMouseDownImg
        {
            get
            {
                return this.m_MouseDownImg;
            }
            set
            {
                this.m_MouseDownImg = value;
            }
        }
        /// <summary>
        /// 获取或设置鼠标进入显示图片属性
        /// </summary>
        [DefaultValue((string)null)]
        public Image UMouseEnterImg
        {
            get
            {
                return this.m_MouseEnterImg;
            }
            set
            {
                this.m_MouseEnterImg = value;
            }
        }
        /// <summary>
        /// 获取或设置鼠标离开显示图片属性
        /// </summary>
        [DefaultValue((string)null)]
        public Image UMouseLeaveImg
        {
            get
            {
                return this.m_MouseLeaveImg;
            }
            set
            {
                this.m_MouseLeaveImg = value;
            }
        }
        /// <summary>
        /// 获取或设置鼠标按键抬起显示图片属性
        /// </summary>
        [DefaultValue((string)null)]
        public Image UMouseUpImg
        {
            get
            {
                return this.m_MouseUpImg;
            }
            set
            {
                this.m_MouseUpImg = value;
            }
        }
        /// <summary>
        /// 获取或设置控件显示的文本属性
        /// </summary>
        [DefaultValue((string)null), Description("显示文本"), Browsable(true)]
        public override string Text
        {
            get
            {
                return m_Text;
            }
            set
            {
                // The text is kept in m_Text, which is what OnPaint draws; Invalidate below makes
                // the change visible at once.
                this.m_Text = value;
                this.Invalidate();//使控件无效，调用OnPaint方法绘图;
            }
        }
        /// <summary>
        /// 获取或设置文本颜色属性
        /// </summary>
        [Browsable(true)]
        public System.Drawing.Color UTextForeColor
        {
            get
            {
                return this.m_TextForeColor;//返回文本颜色值;
            }
            set
            {
                this.m_TextForeColor = value;//将修改的颜色值赋给文本的颜色;
                // The old brush is disposed before it is replaced, because the control owns it and
                // nothing else releases it.
                this.m_BrushText.Dispose();
                this.m_BrushText = new SolidBrush(this.m_TextForeColor);//设置文本颜色;
                this.Invalidate();//使控件无效，调用OnPaint方法绘图;
            }
        }
        /// <summary>
        /// 获取或设置文本字体属性
        /// </summary>
        [Browsable(true)]
        public Font UTextFont
        {
            get
            {
                return m_TextFont;
            }
            set
            {
                // The setter does not invalidate, so the new font shows at the next repaint, for
                // example after a Text or Enabled change or a resize.
                this.m_TextFont = value;
            }
        }
        /// <summary>
        /// A plain stored flag; setting it does not repaint or change any image.
        /// </summary>
        public bool Checked
        {
            get
            {
                return m_Checked;
            }
            set
            {
                m_Checked = value;
            }
        }

        /// <summary>
        /// Object1 and Object2 store any object as given; this class's drawing and click code does
        /// not read them.
        /// </summary>
        public object Object1
        {
            get
            {
                return m_obj1;
            }
            set
            {
                m_obj1 = value;
            }
        }
        public object Object2
        {
            get
            {
                return m_obj2;
            }
            set
            {
                m_obj2 = value;
            }
        }
        /// <summary>
        /// 控制是否响应鼠标抬起事件（在某些情况下不需要 按下与抬起图片变换不一致时）
        /// </summary>
        public bool EnabledMouseUp
        {
            get
            {
                return this.m_EnabledMouseUp;
            }
            set
            {
                this.m_EnabledMouseUp = value;
                // False detaches the handler, and true attaches it once. The field's initial
                // value of true attaches nothing, so ButtonAdv_MouseUp is not attached until this
                // setter runs.
                base.MouseUp -= new MouseEventHandler(this.ButtonAdv_MouseUp);
                if (this.m_EnabledMouseUp == true)
                {
                    base.MouseUp += new MouseEventHandler(this.ButtonAdv_MouseUp);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only managed cleanup touches the brushes. The text brush disposed here is the
                // current one, since UTextForeColor disposes each earlier one.
                this.m_BrushText.Dispose();
                this.m_BrushDisabledText.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 按钮类型
        /// </summary>
        public enum ButtonType
        {
            /// <summary>
            /// OnClick acts on Close, Hide and Min; Max and Normal take no branch there.
            /// </summary>
            Close = 0,
            Hide = 1,
            Min = 2,
            Max = 3,
            Normal = 4,
        }

        /// <summary>
        /// Each delegate passes the sender as ButtonAdv, so handlers can read properties such as
        /// UButtonType or Object1 without a cast.
        /// </summary>
        public delegate void MouseDownDelegate(ButtonAdv sender, MouseEventArgs e);
        public delegate void MouseEnterDelegate(ButtonAdv sender, EventArgs e);
        public delegate void MouseLeaveDelegate(ButtonAdv sender, EventArgs e);
        public delegate void MouseUpDelegate(ButtonAdv sender, MouseEventArgs e);
    }
}
