/*
 * A Label that behaves as a clickable text button. It shows a hand cursor, sizes itself to its
 * text, centres that text and swaps its ForeColor as the mouse enters, presses, leaves and, when
 * enabled, releases. All four colour fields copy the base ForeColor at construction, so the label
 * looks unchanged until those colours are set. Each mouse override writes the colour before
 * calling the base handler, so event subscribers already see the new colour.
 */
namespace CALNOREN
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Makes Click the event the Windows Forms designer wires up when the control is
    /// double-clicked.
    /// </summary>
    [DefaultEvent("Click")]
    public class ButtonLabel : Label
    {
        private System.Drawing.Color m_ForeColorMouseDown;
        private Color m_ForeColorMouseEnter;
        private Color m_ForeColorMouseLeave;
        private Color m_ForeColorOnMouseUp;
        private string m_LanTag;
        private string m_OriginalText;
        /// <summary>
        /// Starts true, but the constructor never attaches the MouseUp handler. The release colour
        /// takes effect only after the EnabledMouseUp setter has run with true.
        /// </summary>
        private bool m_EnabledMouseUp = true;
        public ButtonLabel()
        {
            this.m_ForeColorMouseEnter = base.ForeColor;
            this.m_ForeColorMouseDown = base.ForeColor;
            this.m_ForeColorMouseLeave = base.ForeColor;
            this.m_ForeColorOnMouseUp = base.ForeColor;
            base.Cursor = Cursors.Hand;
            base.AutoSize = true;
            this.TextAlign = ContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Subscribed through the MouseUp event rather than an override, so the EnabledMouseUp
        /// setter can attach and detach it.
        /// </summary>
        private void ButtonLabel_MouseUp(object sender, MouseEventArgs e)
        {
            base.ForeColor = this.m_ForeColorOnMouseUp;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.ForeColor = this.m_ForeColorMouseDown;
            base.OnMouseDown(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.ForeColor = this.m_ForeColorMouseEnter;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // Sets its own colour rather than restoring whatever colour was showing before the
            // mouse entered.
            base.ForeColor = this.m_ForeColorMouseLeave;
            base.OnMouseLeave(e);
        }

        public bool EnabledMouseUp
        {
            get
            {
                return this.m_EnabledMouseUp;
            }
            set
            {
                this.m_EnabledMouseUp = value;
                // False detaches the handler, and true attaches it once.
                this.MouseUp -= new MouseEventHandler(this.ButtonLabel_MouseUp);
                if (this.m_EnabledMouseUp)
                {
                    this.MouseUp += new MouseEventHandler(this.ButtonLabel_MouseUp);
                }
            }
        }

        /// <summary>
        /// Browsable and a null default make the designer list this property and serialize it only
        /// when it is non-null.
        /// </summary>
        [Browsable(true), DefaultValue((string)null)]
        public string LanTag
        {
            get
            {
                return this.m_LanTag;
            }
            set
            {
                this.m_LanTag = value;
            }
        }

        [DefaultValue((string)null), Browsable(true)]
        public string OriginalText
        {
            get
            {
                return this.m_OriginalText;
            }
            set
            {
                this.m_OriginalText = value;
            }
        }

        /// <summary>
        /// Stored only; the new colour is read on the next mouse-down and does not repaint the
        /// label now.
        /// </summary>
        public System.Drawing.Color ForeColorMouseDown
        {
            get
            {
                return this.m_ForeColorMouseDown;
            }
            set
            {
                this.m_ForeColorMouseDown = value;
            }
        }

        public System.Drawing.Color ForeColorMouseEnter
        {
            get
            {
                return this.m_ForeColorMouseEnter;
            }
            set
            {
                this.m_ForeColorMouseEnter = value;
            }
        }

        public System.Drawing.Color ForeColorMouseLeave
        {
            get
            {
                return this.m_ForeColorMouseLeave;
            }
            set
            {
                this.m_ForeColorMouseLeave = value;
            }
        }

        public System.Drawing.Color ForeColorOnMouseUp
        {
            get
            {
                return this.m_ForeColorOnMouseUp;
            }
            set
            {
                this.m_ForeColorOnMouseUp = value;
            }
        }
    }
}
