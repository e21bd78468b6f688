/*
 * A tab button that keeps its background on the pressed image while checked and draws its own
 * text. Setting Checked, leaving the button with the mouse and releasing a press all go through
 * ShowStateImage, so the checked state, not the last mouse event, picks the image.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CALNOREN
{
    /// <summary>
    /// A tab of the main window: shows its pressed image while checked, its text LeftMargin
    /// pixels from the left, and names the page (SelectedControl) it brings to the front.
    /// </summary>
    public class TabButtonAdv : ButtonAdv
    {
        private int m_LeftMargin;

        public int LeftMargin
        {
            get { return m_LeftMargin; }
            // Repaints at once so the text moves to the new margin.
            set { m_LeftMargin = value; Invalidate(); }
        }

        public Control SelectedControl { get; set; }

        /// <summary>
        /// Hides the base property, so only sets made through this type swap the image.
        /// </summary>
        public new bool Checked
        {
            get { return base.Checked; }
            set
            {
                base.Checked = value;
                ShowStateImage();
            }
        }

        private void ShowStateImage()
        {
            Image img = base.Checked ? UMouseDownImg : UMouseLeaveImg;
            // A missing image leaves the current background in place; the button is still
            // repainted.
            if (img != null)
                this.BackgroundImage = img;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            ShowStateImage();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            ShowStateImage();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            using (Brush brush = new SolidBrush(this.Enabled ? UTextForeColor : Color.Gray))
            {
                Font font = UTextFont ?? this.Font;
                SizeF size = pe.Graphics.MeasureString(this.Text ?? "", font);
                // Centres the text vertically: with Height 30 and a measured text height of 14 it
                // is drawn at y 8.
                pe.Graphics.DrawString(this.Text ?? "", font, brush, m_LeftMargin, (this.Height - size.Height) / 2);
            }
        }
    }
}
