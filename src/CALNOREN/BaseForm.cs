using System;
using System.Drawing;
using System.Windows.Forms;

namespace CALNOREN
{
    /// <summary>
    /// Borderless form of the program, with its own close and minimise buttons at the top right.
    /// A form that starts transparent (Opacity 0) is shown when it appears, faded in when the
    /// form was made with fade-in.
    /// </summary>
    public class BaseForm : Form
    {
        private readonly bool m_FadeIn;
        private readonly ButtonAdv btnClose = new ButtonAdv();
        private readonly ButtonAdv btnMin = new ButtonAdv();
        private readonly Timer tmrFade = new Timer();

        public BaseForm()
            : this(true)
        {
        }

        public BaseForm(bool bFadeIn)
        {
            m_FadeIn = bFadeIn;
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            InitTitleButton(btnClose, ButtonAdv.ButtonType.Close, "X");
            InitTitleButton(btnMin, ButtonAdv.ButtonType.Min, "_");
            tmrFade.Interval = 30;
            tmrFade.Tick += delegate
            {
                this.Opacity = Math.Min(1, this.Opacity + 0.1);
                if (this.Opacity >= 1)
                    tmrFade.Stop();
            };
        }

        public bool ShowMinButton
        {
            get { return btnMin.Visible; }
            set { btnMin.Visible = value; }
        }

        private void InitTitleButton(ButtonAdv button, ButtonAdv.ButtonType type, string strText)
        {
            button.UButtonType = type;
            button.Size = new Size(24, 20);
            button.UTextForeColor = Color.White;
            button.UTextFont = new Font(FontFamily.GenericSansSerif, 9F, FontStyle.Bold);
            button.Text = strText;
            button.Cursor = Cursors.Hand;
            button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Controls.Add(button);
        }

        protected override void OnLoad(EventArgs e)
        {
            btnClose.Location = new Point(this.ClientSize.Width - 30, 6);
            btnMin.Location = new Point(this.ClientSize.Width - 56, 6);
            btnClose.BringToFront();
            btnMin.BringToFront();
            base.OnLoad(e);
        }

        protected override void OnShown(EventArgs e)
        {
            if (m_FadeIn && this.Opacity < 1)
                tmrFade.Start();
            else
                this.Opacity = 1;
            base.OnShown(e);
        }
    }
}
