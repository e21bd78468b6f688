using System.Drawing;
using System.Windows.Forms;

namespace CALNOREN
{
    /// <summary>
    /// LabelAdv, combine two labels together
    /// </summary>
    public class LabelAdv : UserControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// labLeft is docked Left with AutoSize, so it is as wide as its text, and labRight fills
        /// the remaining width.
        /// </summary>
        private Label labLeft;
        private Label labRight;

        /// <summary>
        /// constructor
        /// </summary>
        public LabelAdv()
        {
            // Must run before any property is used, since every property forwards to labLeft or
            // labRight, which are created here.
            InitializeComponent();
        }

        /// <summary>
        /// get/set left text
        /// </summary>
        public string LeftText
        {
            get { return labLeft.Text; }
            set { labLeft.Text = value; }
        }

        /// <summary>
        /// get/set right text
        /// </summary>
        public string RightText
        {
            get { return labRight.Text; }
            set { labRight.Text = value; }
        }

        /// <summary>
        /// get/set the color of left text
        /// </summary>
        public Color LeftTextColor
        {
            get { return labLeft.ForeColor; }
            set { labLeft.ForeColor = value; }
        }

        /// <summary>
        /// get/set the color of right text
        /// </summary>
        public Color RightTextColor
        {
            get { return labRight.ForeColor; }
            set { labRight.ForeColor = value; }
        }

        /// <summary>
        /// get/set the font of left text
        /// </summary>
        public Font LeftTextFont
        {
            // Assigning a font here stops labLeft following the control's own Font.
            get { return labLeft.Font; }
            set { labLeft.Font = value; }
        }

        /// <summary>
        /// get/set the font of right text
        /// </summary>
        public Font RightTextFont
        {
            get { return labRight.Font; }
            set { labRight.Font = value; }
        }

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check lets Dispose run when no components container was created.
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }

            // The base call disposes the child controls, including both labels.
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labRight = new Label();
            this.labLeft = new Label();
            this.SuspendLayout();
            // 
            // labRight
            // 
            this.labRight.AutoSize = true;
            this.labRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labRight.Location = new System.Drawing.Point(3, 0);
            this.labRight.Name = "labRight";
            this.labRight.Size = new System.Drawing.Size(98, 18);
            this.labRight.TabIndex = 0;
            this.labRight.Text = "labRight";
            // 
            // labLeft
            // 
            this.labLeft.AutoSize = true;
            this.labLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.labLeft.Location = new System.Drawing.Point(0, 0);
            this.labLeft.Name = "labLeft";
            this.labLeft.Size = new System.Drawing.Size(3, 18);
            this.labLeft.TabIndex = 0;
            this.labLeft.Text = "labLeft";
            // 
            // LabelAdv
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.labRight);
            this.Controls.Add(this.labLeft);
            this.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "LabelAdv";
            this.Size = new System.Drawing.Size(101, 18);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    } // End class
} // End namespace
